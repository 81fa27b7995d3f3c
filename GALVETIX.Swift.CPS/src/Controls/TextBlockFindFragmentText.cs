/*
 * Draws the Text string on a single line and highlights every case-insensitive occurrence of
 * FindText in bold blue. The Text, FindText and TextTrimming dependency properties each invalidate
 * measure and visual when they change, so WPF calls OnRender again. OnRender first collects the
 * start index of each match, then builds one FormattedText for Text and styles the matched ranges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GALVETIX.Swift.CPS.Controls
{
    public class TextBlockFindFragmentText : Control
    {
        public static readonly DependencyProperty TextTrimmingProperty = DependencyProperty.Register(
            "TextTrimming", typeof(TextTrimming), typeof(TextBlockFindFragmentText), new FrameworkPropertyMetadata(new PropertyChangedCallback(OnFormattedTextUpdated)));

        public TextTrimming TextTrimming
        {
            get { return (TextTrimming)GetValue(TextTrimmingProperty); }
            set { SetValue(TextTrimmingProperty, value); }
        }

        /// <summary>
        /// Invalidating both measure and visual makes layout and OnRender run again with the new
        /// value.
        /// </summary>
        private static void OnFormattedTextUpdated(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var textBlock = (TextBlockFindFragmentText)dependencyObject;

            textBlock.InvalidateMeasure();
            textBlock.InvalidateVisual();
        }

        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            "Text", typeof(string), typeof(TextBlockFindFragmentText), new FrameworkPropertyMetadata(new PropertyChangedCallback(OnFormattedTextInvalidated)));

        /// <summary>
        /// A new Text value needs new match positions, and OnRender recomputes them on each call.
        /// </summary>
        private static void OnFormattedTextInvalidated(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var textBlock = (TextBlockFindFragmentText)dependencyObject;

            textBlock.InvalidateMeasure();
            textBlock.InvalidateVisual();
        }

        public string Text
        {
            get { return GetValue(TextProperty) as string; }
            set { SetValue(TextProperty, value); }
        }
        public static readonly DependencyProperty FindTextProperty = DependencyProperty.Register(
   "FindText", typeof(string), typeof(TextBlockFindFragmentText), new FrameworkPropertyMetadata(new PropertyChangedCallback(ChangeIP)));

        public string FindText
        {
            get { return (string)GetValue(FindTextProperty); }
            set { SetValue(FindTextProperty, value); }
        }

        private static void ChangeIP(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBlockFindFragmentText textBlockCustom = d as TextBlockFindFragmentText;
            if (textBlockCustom != null && e.NewValue != e.OldValue)
            {
                textBlockCustom.InvalidateMeasure();
                textBlockCustom.InvalidateVisual();
            }
        }
        /// <summary>
        /// Font size is taken from the control's Height, so the measured size scales with it.
        /// </summary>
        private Size MeasureTextSize()
        {
            var ft = new FormattedText(FindText, System.Globalization.CultureInfo.GetCultureInfo("en-US"), FlowDirection.LeftToRight, new Typeface("Times New Roman"), Height, Brushes.Black);

            return new Size(ft.Width, ft.Height);
        }
        protected override void OnRender(DrawingContext drawingContext)
        {
            if (!string.IsNullOrEmpty(Text))
            {
                var txt = Text.ToLower();
                var indexs = new List<int>();
                // Matches are found in a lower-cased copy, and the search resumes after each
                // match, so matches never overlap.
                if (!string.IsNullOrEmpty(FindText))
                {
                    while (txt.Contains(FindText.ToLower()))
                    {
                        var index = txt.IndexOf(FindText.ToLower());
                        txt = txt.Substring(index + FindText.Length);
                        // Each index is relative to the shortened string, so it is turned back
                        // into a position in Text. For Text "abcabc" and FindText "bc": the first
                        // match is at 1 and the remainder is "abc"; the next is at 1 there, giving
                        // 1 + 2 + 1 = 4.
                        index = indexs.Any() ? indexs.Last() + FindText.Length + index : index;
                        indexs.Add(index);
                    }
                }

                // The em size is Height, and the text is limited to one line within 350 by 400
                // units, then drawn 5 units from the left.
                var ft = new FormattedText(Text, System.Globalization.CultureInfo.GetCultureInfo("en-US"), FlowDirection.LeftToRight, new Typeface("Roboto"), Height, Brushes.Black);
                ft.MaxLineCount = 1;
                ft.MaxTextWidth = 350;
                ft.MaxTextHeight = 400;
                if (indexs.Any())
                {
                    foreach(var index in indexs)
                    {
                        // Styling uses the indexes found on the lower-cased copy to mark ranges in
                        // the original Text.
                        ft.SetFontWeight(FontWeights.Bold, index, FindText.Length);
                        ft.SetForegroundBrush(Brushes.Blue, index, FindText.Length);
                    }                   
                }
                drawingContext.DrawText(ft, new Point(5, 0));
            }

            base.OnRender(drawingContext);
        }
    }
}

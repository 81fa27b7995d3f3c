/*
 * A user control that shows the entries of a string-keyed dictionary as checkable nodes, with an
 * optional leading "All" node, and keeps SelectedItems, ResultSource, ResultNotCol and Text in
 * step with those checks. Assigning ItemsSource rebuilds _nodeList through DisplayInControl, and
 * assigning SelectedItems marks the matching nodes through SelectNodes and then refreshes Text. A
 * checkbox click updates the nodes, rebuilds every output in SetSelectedItems, raises
 * ChangedLanguage and then refreshes Text. ItemsSource must be set before SelectedItems, because
 * SelectNodes drops any selected key that has no node yet. When NameObject is "SendTrigger", the
 * selected values are OR-combined as byte flags into ResultNotCol instead of being collected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using DataGrid = System.Windows.Controls.DataGrid;

namespace GALVETIX.Swift.CPS.Rules
{
    /// <summary>
    /// Interaction logic for MultiSelectComboBox.xaml
    /// </summary>
    public partial class MultiSelectComboBox : UserControl
    {
        #region Property DependencyProperty

        /// <summary>
        /// Holds the bitwise OR of the byte values of the selected entries in "SendTrigger" mode;
        /// SetSelectedItems resets it to 0 on every rebuild.
        /// </summary>
        public static readonly DependencyProperty ResultNotColProperty = DependencyProperty.Register("ResultNotCol", typeof(byte), typeof(MultiSelectComboBox), new FrameworkPropertyMetadata((PropertyChangedCallback)null));


        /// <summary>
        /// An empty value puts the dictionary values themselves into ResultSource, any other value
        /// puts the value of that named property, and "SendTrigger" switches to flag mode.
        /// </summary>
        public static readonly DependencyProperty NameObjectProperty = DependencyProperty.Register("NameObject", typeof(string), typeof(MultiSelectComboBox),
        new FrameworkPropertyMetadata(""));

        /// <summary>
        /// Output collection; SetSelectedItems clears and refills this same instance, so listeners
        /// bound to it see the changes.
        /// </summary>
        public static readonly DependencyProperty ResultSourceProperty = DependencyProperty.Register("ResultSource", typeof(System.Collections.ObjectModel.ObservableCollection<object>), typeof(MultiSelectComboBox), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

        /// <summary>
        /// Only assigning a different dictionary fires OnItemsSourceChanged; adding to the current
        /// dictionary does not rebuild the nodes.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(Dictionary<string, object>), typeof(MultiSelectComboBox), new FrameworkPropertyMetadata(null, OnItemsSourceChanged));

        /// <summary>
        /// Holds TitleHidden keys; a reassignment fires OnSelectedItemsChanged, but changing the
        /// contents of the same collection does not.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register("SelectedItems", typeof(System.Collections.ObjectModel.ObservableCollection<object>), typeof(MultiSelectComboBox), new FrameworkPropertyMetadata(null, OnSelectedItemsChanged));

        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(MultiSelectComboBox), new UIPropertyMetadata(string.Empty));

        public static readonly DependencyProperty DefaultTextProperty = DependencyProperty.Register("DefaultText", typeof(string), typeof(MultiSelectComboBox), new UIPropertyMetadata(string.Empty));


        #endregion

        #region Property CLR wrapper and  TypeConvertor for each properties
        public byte ResultNotCol
        {
            get { return (byte)GetValue(ResultNotColProperty); }
            set { SetValue(ResultNotColProperty, value); }
        }

        public string NameObject
        {
            get { return GetValue(NameObjectProperty).ToString(); }
            set { SetValue(NameObjectProperty, value); }
        }

        public System.Collections.ObjectModel.ObservableCollection<object> ResultSource
        {
            get { return (System.Collections.ObjectModel.ObservableCollection<object>)GetValue(ResultSourceProperty); }
            set { SetValue(ResultSourceProperty, value); }
        }

        public Dictionary<string, object> ItemsSource
        {
            get { return (Dictionary<string, object>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public System.Collections.ObjectModel.ObservableCollection<object> SelectedItems
        {
            get { return (System.Collections.ObjectModel.ObservableCollection<object>)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public string DefaultText
        {
            get { return (string)GetValue(DefaultTextProperty); }
            set { SetValue(DefaultTextProperty, value); }
        }

        #endregion

        /// <summary>
        /// List of Nodes
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<Node> _nodeList;

        /// <summary>
        /// ResultSource is created here so the output exists before the user makes any selection.
        /// </summary>
        public MultiSelectComboBox()
        {
            InitializeComponent();
            _nodeList = new System.Collections.ObjectModel.ObservableCollection<Node>();
            ResultSource = new System.Collections.ObjectModel.ObservableCollection<object>();
        }
        /// <summary>
        /// Set Items to Display
        /// </summary>
        /// <param name="d">DependencyObject</param>
        /// <param name="e">DependencyPropertyChangedEventArgs</param>
        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Every ItemsSource reassignment rebuilds the node list from scratch, which clears all
            // checks.
            MultiSelectComboBox control = (MultiSelectComboBox)d;
            control.DisplayInControl();
        }

        /// <summary>
        /// Set Selected Items
        /// </summary>
        /// <param name="d">DependencyObject</param>
        /// <param name="e">DependencyPropertyChangedEventArgs</param>
        private static void OnSelectedItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MultiSelectComboBox control = (MultiSelectComboBox)d;
            // SelectNodes only sets matching nodes to true and never clears them, so earlier
            // checks remain.
            control.SelectNodes();
            control.SetText();
        }

        /// <summary>
        /// Handle Select all checkbox
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            CheckBox cb = (CheckBox)sender;

            // The select-all checkbox is recognised by its Tag "All", and it copies its own state
            // to every node, the All node included.
            if (cb.Tag.ToString() == "All")
            {
                if (cb.IsChecked.Value)
                {
                    foreach (Node node in _nodeList)
                    {
                        node.IsSelected = true;
                    }
                }
                else
                {
                    foreach (Node node in _nodeList)
                    {
                        node.IsSelected = false;
                    }
                }
            }
            else
            {
                // Counts checked nodes other than All; the All node is recognised by Title, so an
                // item whose display name is "All" is treated the same way.
                int count = 0;
                foreach (Node node in _nodeList)
                {
                    if (node.IsSelected && node.Title != "All") count++;
                }

                Node allNode = _nodeList.FirstOrDefault(i => i.Title == "All");
                if (allNode != null)
                {
                    // With nodes All, A and B, checking both items gives count 2 == 3 - 1, so All
                    // becomes checked; a list of All plus one item never checks All here.
                    if (count == _nodeList.Count - 1 && _nodeList.Count > 2)
                    {
                        allNode.IsSelected = true;
                    }
                    else
                    {
                        allNode.IsSelected = false;
                    }
                }
            }
            // SetSelectedItems runs first because it guarantees that SelectedItems is non-null,
            // which SetText requires before it builds the text.
            SetSelectedItems();
            SetText();
        }

        /// <summary>
        /// Select nodes
        /// </summary>
        private void SelectNodes()
        {
            if (SelectedItems != null)
            {
                // Matches the zero-width gaps between words so that Replace inserts a space there,
                // for example "SendTrigger" becomes "Send Trigger" and "Item1" becomes "Item 1";
                // the pattern's own whitespace is ignored.
                Regex r = new Regex(@" (?<=[A-Z])(?=[A-Z][a-z]) |
                                         (?<=[^A-Z])(?=[A-Z]) |
                                         (?<=[A-Za-z])(?=[^A-Za-z])", RegexOptions.IgnorePatternWhitespace);

                // Unmatched keys are collected and removed after the loop, because removing from
                // SelectedItems while enumerating it would throw.
                List<object> noneKeyList = new List<object>();

                foreach (var keyValue in SelectedItems)
                {
                    if (NameObject != "SendTrigger")
                    {
                        var node = _nodeList.FirstOrDefault(i => i.TitleHidden == keyValue.ToString());
                        if (node != null)
                        {
                            node.IsSelected = true;
                        }
                        else
                        {
                            noneKeyList.Add(keyValue);
                        }
                    }
                    else
                    {
                        // In "SendTrigger" mode, keys are split into words before matching, so a
                        // selected key "SendTrigger" matches a node whose TitleHidden is "Send
                        // Trigger".
                        var node = _nodeList.FirstOrDefault(i => i.TitleHidden == r.Replace(keyValue.ToString(), " "));
                        if (node != null)
                        {
                            node.IsSelected = true;
                        }
                        else
                        {
                            noneKeyList.Add(keyValue);
                        }
                    }
                }

                if (noneKeyList.Any())
                {
                    foreach (var keyss in noneKeyList)
                    {
                        // Removes the items in place from the caller's collection; this does not
                        // fire the SelectedItems callback.
                        SelectedItems.Remove(keyss);
                    }
                }

                // Unlike the click path, this check has no more-than-two-nodes condition, so All
                // plus one checked item also checks All.
                if (_nodeList.Any(x => x.Title == "All"))
                {
                    if (!_nodeList.Where(x => x.Title != "All").Any(y => !y.IsSelected))
                    {
                        _nodeList.Where(x => x.Title == "All").FirstOrDefault().IsSelected = true;
                    }
                }
            }
        }
        /// <summary>
        /// Reads a public instance property by reflection and returns null when no such property
        /// exists; a null src throws.
        /// </summary>
        public object GetPropValue(object src, string propName)
        {
            if (src.GetType().GetProperty(propName) == null)
            {
                return null;
            }
            return src.GetType().GetProperty(propName).GetValue(src, null);
        }

        /// <summary>
        /// Set Selected Items
        /// </summary>
        private void SetSelectedItems()
        {
            if (SelectedItems == null)
            {
                // Assigning a new collection fires OnSelectedItemsChanged, which at that point
                // finds nothing to match and only refreshes Text.
                SelectedItems = new System.Collections.ObjectModel.ObservableCollection<object>();
            }
            SelectedItems.Clear();
            ResultNotCol = 0;
            if (ResultSource != null)
            {
                ResultSource.Clear();
            }
            else
            {
                ResultSource = new System.Collections.ObjectModel.ObservableCollection<object>();
            }
            foreach (Node node in _nodeList)
            {
                // A checked node counts only while its key is still in ItemsSource, so keys
                // removed from the dictionary are skipped.
                if (node.IsSelected && node.Title != "All" && ItemsSource != null && ItemsSource.ContainsKey((node.TitleHidden)))
                {
                    if (NameObject != "SendTrigger")
                    {
                        ResultSource.Add(string.IsNullOrEmpty(NameObject)
                          ? ItemsSource[node.TitleHidden]
                          : GetPropValue(ItemsSource[node.TitleHidden], NameObject));
                    }
                    else
                    {
                        // Unboxing requires each value to be a boxed byte; for example, selected
                        // values 1 and 4 give ResultNotCol 5.
                        ResultNotCol |= (byte)ItemsSource[node.TitleHidden];
                    }
                    // Guards against adding a duplicate key, because the comparison is done on
                    // ToString of the existing entries.
                    if (!SelectedItems.Any(x => x.ToString() == node.TitleHidden))
                    {
                        SelectedItems.Add(node.TitleHidden);
                    }
                }
            }

            // Raised only after SelectedItems, ResultSource and ResultNotCol have all been
            // rebuilt, so handlers see the final state.
            RaiseEvent(new RoutedEventArgs(ChangedLanguageEvent));
        }

        #region Event
        public event RoutedEventHandler ChangedLanguage
        {
            add { AddHandler(ChangedLanguageEvent, value); }
            remove { RemoveHandler(ChangedLanguageEvent, value); }
        }

        /// <summary>
        /// A bubbling routed event, so handlers on ancestor elements also receive it.
        /// </summary>
        public static readonly RoutedEvent ChangedLanguageEvent = EventManager.RegisterRoutedEvent("ChangedLanguage", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MultiSelectComboBox));
        #endregion
        /// <summary>
        /// Display Items in Multiselectcombobox
        /// </summary>
        private void DisplayInControl()
        {
            _nodeList.Clear();
            if (ItemsSource != null)
            {
                if (ItemsSource.Count > 0)
                {
                    if (!_nodeList.Any(x => x.Title == "All"))
                    {
                        // An "All" node is added, first in the list, only when the dictionary is
                        // non-empty and has no "None" key.
                        if (!ItemsSource.Keys.Any(x => x == "None"))
                        {
                            _nodeList.Add(new Node("All", "All"));
                        }
                    }
                }

                foreach (KeyValuePair<string, object> keyValue in ItemsSource)
                {
                    // A dictionary key "All" collides with the All node's TitleHidden and is
                    // skipped.
                    if (!_nodeList.Any(x => x.TitleHidden == keyValue.Key))
                    {
                        try
                        {
                            // Uses the value's NameHiddenForUser property as the display title
                            // when it is present and non-null, and falls back to the key
                            // otherwise.
                            object nameForUser = GetPropValue(ItemsSource[keyValue.Key], "NameHiddenForUser");
                            if (nameForUser != null)
                            {
                                _nodeList.Add(new Node(nameForUser.ToString(), keyValue.Key) { IsSelected = false });
                            }
                            else
                            {
                                _nodeList.Add(new Node((keyValue.Key), keyValue.Key) { IsSelected = false });
                            }


                        }
                        catch (Exception)
                        {
                            // Also covers a null dictionary value, for which GetPropValue throws,
                            // so the key is used as the title.
                            _nodeList.Add(new Node((keyValue.Key), keyValue.Key) { IsSelected = false });
                        }
                    }
                }

                MultiSelectCombo.ItemsSource = _nodeList;
            }
        }

        /// <summary>
        /// Set Text in ComboText
        /// </summary>
        private void SetText()
        {
            if (SelectedItems != null)
            {
                StringBuilder sb = new StringBuilder();
                foreach (Node node in _nodeList)
                {
                    if (node.IsSelected == true && node.Title == "All")
                    {
                        // Once All is checked, the text resets to just "All" and the remaining
                        // nodes are ignored.
                        sb = new StringBuilder();
                        sb.Append("All");
                        break;
                    }
                    else if (node.IsSelected == true && node.Title != "All")
                    {
                        sb.Append(node.Title);
                        sb.Append(',');

                    }
                }

                // For checked items A and B the builder holds "A,B,", and the trim removes the
                // trailing comma to give "A,B".
                Text = sb.ToString().TrimEnd(new char[] { ',' });
            }

            // This runs even when SelectedItems is null, so an empty Text always falls back to
            // DefaultText.
            if (string.IsNullOrEmpty(Text))
            {
                Text = DefaultText;
            }
        }
    }
}

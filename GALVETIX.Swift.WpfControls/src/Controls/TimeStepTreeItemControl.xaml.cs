/*
 * Shows one time-line step as a tree item and lets the user edit it. The constructor that takes
 * TimeLineDetails stores it, and setTxt then fills the bound Txt, StepNumberAndDurationString and
 * StepPart2 properties for a restart step, a time-only step or a function step. A double-click
 * calls RunEditor. For a duration, RunEditor opens the inline numeric editor; for a function, it
 * opens the function editor and rebuilds the text. The numeric editor's apply and cancel events
 * hide it again, and apply also writes the new duration into Details.
 */
using GALVETIX.Swift.EL;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.Rule.Actions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALVETIX.Swift.WpfControls.Controls
{
    /// <summary>
    /// Interaction logic for TimeStepTreeItemControl.xaml
    /// </summary>
    public partial class TimeStepTreeItemControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for Details and IsRestartStep; it stays null when the parameterless
        /// constructor is used alone.
        /// </summary>
        private Rule.TimeLineDetails m_timeLineDetails;

        public TimeStepTreeItemControl()
        {
            // The DataContext is set before InitializeComponent so the XAML bindings resolve
            // against this control's own dependency properties.
            DataContext = this;

            InitializeComponent();
        }

        public TimeStepTreeItemControl(Rule.TimeLineDetails details)
            : this()
        {
            m_timeLineDetails = details;
            IsTimeOnly = details.IsTimeOnly;

            setTxt();
            // The editor starts hidden, and this wrapper's setter is what sets numericEditor to
            // Hidden.
            IsShowEditor = false;
        }

        public bool IsRestartStep
        {
            get
            {
                // This is false when there are no details, so the null check lets setTxt and the
                // icon logic run without a TimeLineDetails.
                return m_timeLineDetails != null && m_timeLineDetails.IsRestart;
            }
        }

        /// <summary>
        /// Chooses one of three display modes and fills the bound text properties to match.
        /// StepPart2 is cleared first so that only the time-only branch leaves a duration suffix.
        /// </summary>
        private void setTxt()
        {
            StepPart2 = string.Empty;
            // The restart test comes first, so a restart step takes the restart branch even when
            // IsTimeOnly is also true.
            if (IsTimeOnly || IsRestartStep)
            {
                if (IsRestartStep)
                {
                    txtSecondsText.Visibility = Visibility.Collapsed;
                    Txt = string.Empty;
                    StepNumberAndDurationString = Properties.Resources.txtStepRestart;
                }
                else
                {
                    txtSecondsText.Visibility = Visibility.Visible;

                    Txt = Details.StepDuration.ToString();
                    // For example, StepNumber 3 gives the txtStep resource text, then " 3:".
                    StepNumberAndDurationString = string.Format("{0} {1}:", Properties.Resources.txtStep, Details.StepNumber);
                    StepPart2 = " " + Properties.Resources.txtduration;
                }
            }
            else
            {
                // The as cast yields null when the returned control does not implement
                // IFunctionEditor, and that null sends the code to the plain localized function
                // name.
                IFunctionEditor control = Rule.RuleHelper.GetFunctionEditControl(Details.ElFunction, Details.ElConfig) as IFunctionEditor;
                if (control != null)
                    Txt = createText(control.GetDescriptionText(Details.ElFunction, Details.ElConfig, Details.Rule));
                else
                    Txt = EnumLocalizer.GetFunctionLocalization(Details.ElFunction, Details.ElConfig);
                StepNumberAndDurationString = string.Empty;
            }

            if (IsRestartStep)
            {
                icoCntrl.CustomImg.MaxHeight = 12;
                icoCntrl.CustomImg.MaxWidth = 12;
                icoCntrl.CustomImg.VerticalAlignment = VerticalAlignment.Center;
                icoCntrl.CustomImg.HorizontalAlignment = HorizontalAlignment.Center;
                icoCntrl.CustomImg.Source = WpfHelper.GetImageSource("Restart16x16");
            }
            else
            {
                // Non-restart steps get a zero-width icon, so no space is kept for the restart
                // image.
                icoCntrl.Width = 0;
            }
        }

        /// <summary>
        /// Joins only the Value of each pair, each followed by a space, and ignores the bool key;
        /// [(true,"a"),(false,"b")] gives "a b ". An empty list gives an empty string.
        /// </summary>
        private string createText(List<KeyValuePair<bool, string>> strings)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var str in strings)
            {
                sb.Append(str.Value);
                sb.Append(' ');
            }
            return sb.ToString();
        }

        public Rule.TimeLineDetails Details
        {
            get { return m_timeLineDetails; }
            set { m_timeLineDetails = value; }
        }


        public static readonly DependencyProperty IsTimeOnlyProperty = DependencyProperty.Register("IsTimeOnly", typeof(bool), typeof(TimeStepTreeItemControl));
        public bool IsTimeOnly
        {
            get { return (bool)GetValue(IsTimeOnlyProperty); }
            set { SetValue(IsTimeOnlyProperty, value); onPropertyChanged("IsTimeOnly"); }
        }

        public static readonly DependencyProperty IsShowEditorProperty = DependencyProperty.Register("IsShowEditor", typeof(bool), typeof(TimeStepTreeItemControl));
        public bool IsShowEditor
        {
            get { return (bool)GetValue(IsShowEditorProperty); }
            set
            {
                // Hidden, rather than Collapsed, keeps the editor's layout space. Only assignments
                // through this wrapper change the editor's visibility.
                numericEditor.Visibility = value ? Visibility.Visible : Visibility.Hidden; SetValue(IsShowEditorProperty, value); onPropertyChanged("IsShowEditor");
            }
        }

        public static readonly DependencyProperty TxtProperty = DependencyProperty.Register("Txt", typeof(string), typeof(TimeStepTreeItemControl));
        public string Txt
        {
            get { return (string)GetValue(TxtProperty); }
            set { SetValue(TxtProperty, value); onPropertyChanged("Txt"); }
        }

        public static readonly DependencyProperty StepNumberAndDurationStringProperty = DependencyProperty.Register("StepNumberAndDurationString", typeof(string), typeof(TimeStepTreeItemControl));
        public string StepNumberAndDurationString
        {
            get { return (string)GetValue(StepNumberAndDurationStringProperty); }
            set { SetValue(StepNumberAndDurationStringProperty, value); onPropertyChanged("StepNumberAndDurationString"); }
        }

        public static readonly DependencyProperty StepPart2Property = DependencyProperty.Register("StepPart2", typeof(string), typeof(TimeStepTreeItemControl));
        public string StepPart2
        {
            get { return (string)GetValue(StepPart2Property); }
            set { SetValue(StepPart2Property, value); onPropertyChanged("StepPart2"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void txtBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only a double-click starts editing; a single click does nothing here.
            if (e.ClickCount == 2)
            {
                RunEditor();
            }
        }

        public void RunEditor()
        {
            // Inline numeric editing applies only to time-only steps of a SwiftElTimeStepMoule.
            // Other steps open the function editor if they have a function, and otherwise nothing
            // happens.
            if (IsTimeOnly && Details.TimeStepModuleAbstract is SwiftElTimeStepMoule)
            {
                // The editor is loaded with the current duration and shown before StartEdit is
                // called.
                numericEditor.ValueInt = (int)Details.StepDuration;
                IsShowEditor = true;
                numericEditor.StartEdit();
            }
            else if (Details.ElFunction != null)
            {
                Rule.RuleHelper.ShowFunctionEditor(Details.ElFunction, Details.ElFunction, Details.ElConfig);
                // The text is rebuilt from Details after the editor call returns, so the
                // description reflects any change.
                setTxt();
            }
        }

        private void numericEditor_NeedApplyEvent(object sender, EventArgs e)
        {
            // The edited value is stored back into Details, and Txt is refreshed because setTxt is
            // not called on this path.
            Details.StepDuration = (uint)numericEditor.ValueInt;
            Txt = Details.StepDuration.ToString();
            IsShowEditor = false;
            // Apply and cancel both end by hiding the editor and calling
            // AllowCloseWindowByEscapeKey with true.
            Extensions.AllowCloseWindowByEscapeKey(this, true);
        }

        private void numericEditor_NeedCancelEvent(object sender, EventArgs e)
        {
            IsShowEditor = false;
            Extensions.AllowCloseWindowByEscapeKey(this, true);
        }
    }
}

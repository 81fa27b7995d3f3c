/*
 * Shows a rule's localized type name and an editable rule name for the rule controls that embed
 * it. Init stores the rule and an optional configuration. When the control loads, it aligns its
 * first column with an optional external grid, fills in the type name and pushes the rule's name
 * into the RuleName dependency property. The property's change callback routes edits back through
 * the RuleName setter, which writes them to the rule's Name and raises PropertyChanged.
 */
using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.ComponentModel;
using static GALVETIX.Common.Base;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.WpfControls.Rule.RuleCustomControls
{
    public partial class RuleTypeNameControl : UserControl, INotifyPropertyChanged
    {

        #region Connect to external properties

        /// <summary>
        /// Static and read only by the constructor, so a change affects only controls created
        /// afterwards; false collapses them to zero height.
        /// </summary>
        public static bool ControlIsActive = true;

        /// <summary>
        /// Optional parent grid whose first column is kept as wide as this control's first column.
        /// </summary>
        public static readonly DependencyProperty ExternalGridProperty =  DependencyProperty.Register("ExternalGrid", typeof(Grid), typeof(RuleTypeNameControl));
        public Grid ExternalGrid
        {
            get { return (Grid)GetValue(ExternalGridProperty); }
            set { SetValue(ExternalGridProperty, value); }
        }


        public static readonly DependencyProperty RuleNameProperty =
            DependencyProperty.Register("RuleName", typeof(string), typeof(RuleTypeNameControl), new UIPropertyMetadata(ruleNameChanged));
        #endregion


        public RuleTypeNameControl()
        {
            if (!ControlIsActive)
            {
                MaxHeight = 0;
            }
            InitializeComponent();
            this.Loaded += RuleTypeNameControl_Loaded;
        }

        void RuleTypeNameControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                //Align column settings for rule name grid and rule name control parent grid (if it is)
                if (ExternalGrid != null)
                {
                    // Widens whichever first column is narrower. For example, an external width of
                    // 120 and an own width of 150 set the external MinWidth to 150.
                    if (ExternalGrid.ColumnDefinitions[0].ActualWidth < myGrid.ColumnDefinitions[0].ActualWidth)
                    {
                        ExternalGrid.ColumnDefinitions[0].MinWidth = myGrid.ColumnDefinitions[0].ActualWidth;
                    }
                    else
                    {
                        myGrid.ColumnDefinitions[0].MinWidth = ExternalGrid.ColumnDefinitions[0].ActualWidth;
                    }
                }

                //Set localizated rule type name
                bool isSuccessGet;
                RuleTypeName.Text = Helpers.LocalizeHelper.GetLocalizedRuleTypeName(Rule, out isSuccessGet);

                // Assigning through RuleName writes the name back to the rule and raises
                // PropertyChanged.
                var tmpName = Rule.Name;
                RuleName = tmpName;

            }
            catch (Exception exc)
            {
                // Any exception, such as one from a grid without column definitions, stops the
                // rest of the handler and is only logged.
                Logger.WriteLog(exc);
            }
        }

        /// <summary>
        /// WPF calls this only when the stored value changes, so the setter's SetValue with the
        /// same value does not call back again.
        /// </summary>
        private static void ruleNameChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var myControl = o as RuleTypeNameControl;
            if (myControl != null)
            {
                var nValue = e.NewValue.ToString();
                myControl.RuleName = nValue;
            }
        }


        #region Methods

        public void Init(SwiftElConfiguration elConfiguration, SwiftElEventModule rule)
        {
            ElConfiguration = elConfiguration;
            Rule = rule;
        }
        /// <summary>
        /// Clears any configuration left from an earlier Init.
        /// </summary>
        public void Init(SwiftElEventModule rule)
        {
            ElConfiguration = null;
            Rule = rule;
        }
        #endregion

        #region Properties

        public SwiftElConfiguration ElConfiguration
        {
            get
            {
                return m_elConfiguration;
            }
            set
            {
                m_elConfiguration = value;
            }
        }
        private SwiftElConfiguration m_elConfiguration;

        public SwiftElEventModule Rule
        {
            get
            {
                return m_rule;
            }
            set
            {
                m_rule = value;
            }
        }
        private SwiftElEventModule m_rule;

        /// <summary>
        /// Reading also writes the rule's current name into the dependency property, or an empty
        /// string when there is no rule.
        /// </summary>
        public string RuleName
        {
            get
            {
                string strName = Rule == null ? string.Empty : Rule.Name;
                this.SetValue(RuleNameProperty, strName);
                return strName;
            }
            set
            {
                this.SetValue(RuleNameProperty, value);
                if (Rule != null)
                {
                    Rule.Name = value;
                }
                onPropertyChanged("RuleName");
            }
        }
        #endregion

        #region INotyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        protected void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}

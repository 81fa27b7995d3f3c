/*
 * Shows one time-step function or condition as a single row of auto-width grid columns: an
 * optional state icon, then bold or plain text pieces from the editor control RuleHelper finds for
 * the item. When no editor gives a usable description, the row falls back to a generic label. In a
 * step with several conditions, each later row's leading "And" column takes its minimum width from
 * the shared static FirstColumnWidth. The first condition's row measures that width after loading,
 * and rows built earlier subscribe to FirstColumnMinValueChanged and rebuild once it is set. A
 * double-click opens the matching editor, and Init rebuilds the row afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using GALVETIX.Swift.WpfControls.Rule;

using System.Windows.Interop;
using GALVETIX.Swift.WpfControls.Rule.Actions;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Common.Helpers;

namespace GALVETIX.Swift.WpfControls.Controls
{
    /// <summary>
    /// Interaction logic for TimeStepFunctionTreeItemControl.xaml
    /// </summary>
    public partial class TimeStepFunctionTreeItemControl : UserControl
    {
        /// <summary>
        /// Prefix for the first row of a step with several conditions; the single-condition prefix
        /// in Init uses the singular Condition resource.
        /// </summary>
        public static string Constions_Colon_If_Template { get { return Properties.Resources.Conditions + ": " + Properties.Resources.txtIf; } }
        /// <summary>
        /// Static, so every instance shares it; raised with null sender and arguments whenever
        /// FirstColumnWidth changes.
        /// </summary>
        public static event System.EventHandler FirstColumnMinValueChanged = null;
        /// <summary>
        /// -1 means not yet measured; Init treats any width at or below 1 as unmeasured.
        /// </summary>
        private static double m_firstColumnWidth = -1;
        public static double FirstColumnWidth {
            get
            {
                return m_firstColumnWidth;
            }

            // Only the Loaded handler writes this. The event fires only when
            // ConvertHelper.IsEqualDouble treats the new width as different, so re-measuring the
            // same width rebuilds nothing.
            private set {
                if (!ConvertHelper.IsEqualDouble(value, m_firstColumnWidth)) {
                    m_firstColumnWidth = value;
                    if (FirstColumnMinValueChanged != null)
                        FirstColumnMinValueChanged(null, null);
                }
            }
        }

        public TimeStepFunctionTreeItemControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Init runs only when details are given; the parameterless constructor and the Details
        /// setter leave the grid empty until Init is called.
        /// </summary>
        public TimeStepFunctionTreeItemControl(TimeLineDetails details) :
            this()
        {
            Loaded += TimeStepFunctionTreeItemControl_Loaded;
            m_timeLineDetails = details;
            if (m_timeLineDetails != null)
                Init();
        }

        private TimeLineDetails m_timeLineDetails = null;
        public TimeLineDetails Details
        {
            get
            {
                return m_timeLineDetails;
            }
            set
            {
                m_timeLineDetails = value;
            }
        }

        /// <summary>
        /// Index of the next column to add; Init also uses it to count how many columns the
        /// description produced.
        /// </summary>
        private int m_columnCounter = 0;
        /// <summary>
        /// Every control the add*Column methods create, so clear removes exactly those and leaves
        /// other children of mainGrid alone.
        /// </summary>
        List<Control> m_controls = new List<Control>();
        /// <summary>
        /// Set when this row is the first condition of a multi-condition step, marking it as the
        /// row that measures its first column on Loaded.
        /// </summary>
        bool m_thatIsTheGoods = false;

        public void Init()
        {
             // Starting from an empty grid lets Init be called repeatedly, as RunEditor and the
             // width event do.
             clear();
            

            Swift.WpfControls.Rule.Actions.IFunctionEditor funcImpl =null;
            IConditionEditor condImpl = null;

            EL.Modules.SwiftElTimeStepMoule actStpMdl = Details.TimeStepModuleAbstract
                as EL.Modules.SwiftElTimeStepMoule;
            // Conditions get a condition editor and everything else a function editor, so at most
            // one of condImpl and funcImpl is set.
            if(Details.IsCondition)
                condImpl = RuleHelper.GetConditionControl(Details.Condition, Details.Rule,
                    Details.ElConfig,
                    actStpMdl) as IConditionEditor;
            else
                funcImpl = RuleHelper.GetFunctionEditControl(Details.ElFunction, Details.ElConfig)
                as Swift.WpfControls.Rule.Actions.IFunctionEditor;

            bool wasAdded = false;
            if (funcImpl != null)
            {
                // Function row: an icon column, then one column per non-blank description piece.
                // It counts as described only with more than one column, that is, the icon plus at
                // least one text.
                List<KeyValuePair<bool,string>> someText = funcImpl.GetDescriptionText(Details.ElFunction, Details.ElConfig,
                    Details.Rule);
                if (!Details.IsCondition)
                    addIconColumn(Details.ElFunction.IsContinuously);

                foreach (var item in someText)
                    addTextColumn(item.Key, item.Value);

                if (m_columnCounter > 1)
                    wasAdded = true;
                else if (m_columnCounter == 1 && Details.IsCondition)
                    wasAdded = true;
            }
            else if (condImpl != null)
            {
                List<KeyValuePair<bool,string>> someText = condImpl.GetDescriptionText(Details.Condition, Details.ElConfig);

                if (Details.IsCondition)
                {
                    EL.Modules.SwiftElTimeStepMoule actStpModule = Details.TimeStepModuleAbstract
                        as EL.Modules.SwiftElTimeStepMoule;
                    // With more than one condition in the step, ConditionNumber 0 gets the
                    // "Conditions: If" prefix and later ones get "And". A single condition, or a
                    // step that is not a SwiftElTimeStepMoule, gets "Condition: If".
                    if (actStpModule != null && actStpModule.Conditions.Count > 1)
                    {
                        if (Details.ConditionNumber > 0)
                        {
                            // The And column uses FirstColumnWidth as its minimum; while that is
                            // unmeasured no minimum applies, and the row subscribes to be rebuilt
                            // once the width arrives. Unsubscribing first stops repeated Init
                            // calls from adding the handler twice.
                            addTextColumn(false, Properties.Resources.txtAnd,FirstColumnWidth);
                            if (FirstColumnWidth <= 1)
                            {
                                FirstColumnMinValueChanged -= TimeStepFunctionTreeItemControl_FirstColumnMinValueChanged;
                                FirstColumnMinValueChanged += TimeStepFunctionTreeItemControl_FirstColumnMinValueChanged;
                            }
                        }
                        else
                        {
                            addTextColumn(false, Constions_Colon_If_Template);
                            m_thatIsTheGoods = true;
                        }
                    }
                    else
                    {
                        var txtIF = Properties.Resources.Condition + ": " + Properties.Resources.txtIf;
                        addTextColumn(false, txtIF);
                    }
                }

                foreach (var item in someText)
                    addTextColumn(item.Key, item.Value);

                // A condition row counts as described once it has one column, so the prefix alone
                // is enough.
                if (m_columnCounter > 1)
                    wasAdded = true;
                else if (m_columnCounter == 1 && Details.IsCondition)
                    wasAdded = true;
            }
            else if (Details.IsCondition)
            {
                // No editor for this entry: if the step has conditions but this entry holds none,
                // build a summary of all of them, a bold "Condition:" or "Conditions:" heading
                // followed by each condition's pieces.
                if (actStpMdl != null && actStpMdl.Conditions.Count > 0 && Details.Condition == null)
                {
                    List<KeyValuePair<bool,string>> strRes = new List<KeyValuePair<bool, string>>();

                    var txtWold = actStpMdl.Conditions.Count == 1 ? Properties.Resources.Condition : Properties.Resources.Conditions;
                    addPair(strRes, txtWold + ":", true);
                    int goods = 0;
                    foreach (var cond in actStpMdl.Conditions)
                    {
                        condImpl = RuleHelper.GetConditionControl(cond, Details.Rule, Details.ElConfig, null) as IConditionEditor;
                        if (condImpl != null)
                        {
                            List<KeyValuePair<bool,string>> ress = condImpl.GetDescriptionText(cond, Details.ElConfig);
                            if (ress.Count > 0)
                            {
                                strRes.AddRange(ress);
                                // A separator follows every described condition, and
                                // removeLastRecord drops the trailing one. With conditions
                                // described as A and B, the list becomes heading, A, &, B.
                                // Conditions with no editor or no text add nothing and are not
                                // counted.
                                addPair(strRes, "&", false);
                                goods++;
                            }
                        }
                    }
                    if (goods > 0)
                    {
                        removeLastRecord(strRes);
                        addTextColumn(false, " ");
                        foreach (var ss in strRes)
                        {
                            addTextColumn(ss.Key, ss.Value);
                        }
                        wasAdded = true;
                    }
                }
            }

            // Fallback when nothing usable was built: the partial columns are cleared. A condition
            // then shows "Unknown condition", and a function shows its icon and localized name.
            if (!wasAdded)
            {
                clear();
                if (Details.IsCondition)
                {
                    string strR = "Unknown condition";
                    addTextColumn(false, strR);
                }
                else
                {
                    addIconColumn(Details.ElFunction.IsContinuously);
                    var somestring = Helpers.EnumLocalizer.GetFunctionLocalization(Details.ElFunction, Details.ElConfig);
                    addTextColumn(false, somestring);
                }
            }
        }

        /// <summary>
        /// Removes itself before rebuilding, so this row reacts once; Init then reads the new
        /// FirstColumnWidth.
        /// </summary>
        void TimeStepFunctionTreeItemControl_FirstColumnMinValueChanged(object sender, EventArgs e)
        {
            FirstColumnMinValueChanged -= TimeStepFunctionTreeItemControl_FirstColumnMinValueChanged;
            Init();
        }

        /// <summary>
        /// Runs once per instance, and only the first-condition row measures. The worker waits 250
        /// ms, then reads column 0's ActualWidth on the UI thread through the dispatcher, because
        /// WPF elements can only be used there. Storing the width notifies the rows waiting on it.
        /// </summary>
        void TimeStepFunctionTreeItemControl_Loaded(object sender, RoutedEventArgs e)
        {
            Loaded -= TimeStepFunctionTreeItemControl_Loaded;
            if (m_thatIsTheGoods && mainGrid != null && mainGrid.ColumnDefinitions != null &&
                mainGrid.ColumnDefinitions.Count > 0)
            {
                ThreadPool.QueueUserWorkItem( delegate( object o)
                    {
                        try
                        {
                            System.Threading.Thread.Sleep(250);

                            Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, (Action)delegate
                            {
                                FirstColumnWidth = mainGrid.ColumnDefinitions[0].ActualWidth;
                            });
                        }
                        catch { }
                    }
                    );

            }
        }

         /// <summary>
         /// The key carries the bold flag and the value the text, matching how addTextColumn
         /// consumes the pairs.
         /// </summary>
         static void addPair(List<KeyValuePair<bool,string>> pairLst, string text, bool isBold)
        {
            KeyValuePair<bool, string> val = new KeyValuePair<bool, string>(isBold, text); 
            pairLst.Add(val);
        }

        /// <summary>
        /// Does nothing for a null or empty list.
        /// </summary>
        static void removeLastRecord(List<KeyValuePair<bool, string>> pairLst)
        {
            if (pairLst == null || pairLst.Count < 1)
                return;
            var index = pairLst.Count - 1;
            pairLst.RemoveAt(index);
        }

        /// <summary>
        /// Continuous functions get WatchIcon and others CircleIcon; the icon fills the next
        /// auto-width column and is tracked for clear.
        /// </summary>
        void addIconColumn(bool isRepetitive)
        {
            ColumnDefinition cd = new ColumnDefinition();
            cd.Width = new GridLength(0, GridUnitType.Auto);
            mainGrid.ColumnDefinitions.Add(cd);

            ImageControlRectangle icr = new ImageControlRectangle();
            m_controls.Add(icr);
            icr.IsTabStop = false;
            icr.ImageNameVector = isRepetitive ? "WatchIcon" : "CircleIcon";
            mainGrid.Children.Add(icr);
            Grid.SetColumn(icr, m_columnCounter);
            m_columnCounter++;
        }

        /// <summary>
        /// Bitmap variant of the icon column, capped at 16 by 16 pixels, left aligned with a
        /// 3-pixel left margin.
        /// </summary>
        void addIconColumn(string imageName)
        {
            ColumnDefinition cd = new ColumnDefinition();
            cd.Width = new GridLength(0, GridUnitType.Auto);
            mainGrid.ColumnDefinitions.Add(cd);

            var img = new CntrlWithImageBmpIco(imageName);
            m_controls.Add(img);
            img.IsTabStop = false;
            img.MaxHeight = 16;
            img.MaxWidth = 16;
            img.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            img.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            img.Margin = new Thickness(3, 0, 0, 0);
            mainGrid.Children.Add(img);
            Grid.SetColumn(img, m_columnCounter);
            m_columnCounter++;
        }

        /// <summary>
        /// Blank text adds nothing, neither a column nor a counter step, so Init's counts reflect
        /// only non-blank pieces. A trailing space separates neighbouring pieces. minWidth applies
        /// only when positive, so the default -1 and an unmeasured FirstColumnWidth keep the width
        /// automatic.
        /// </summary>
        void addTextColumn(bool isBold, string text, double minWidth = -1)
        {
            if (string.IsNullOrWhiteSpace(text))
                return;
            ColumnDefinition cd = new ColumnDefinition();
            cd.Width = new GridLength(0, GridUnitType.Auto);
            mainGrid.ColumnDefinitions.Add(cd);

            Control tb = null;

            if (isBold)
                tb = new TimeStepFunctionTextBold(text + " ");
            else
                tb = new TimeStepFunctionText(text + " ");

            m_controls.Add(tb);
            tb.HorizontalAlignment = HorizontalAlignment.Left;
            tb.VerticalAlignment = VerticalAlignment.Stretch;
            tb.Width = double.NaN;

            if (minWidth > 0)
            {
                var txtDynamic = tb as TimeStepFunctionText;
                var txtBolDynamic = tb as TimeStepFunctionTextBold;

                if (txtDynamic != null)
                    txtDynamic.SetMinWidth(minWidth);
                if (txtBolDynamic != null)
                    txtBolDynamic.SetMinWidth(minWidth);
            }

            mainGrid.Children.Add(tb);
            Grid.SetColumn(tb, m_columnCounter);
            m_columnCounter++;
        }


        /// <summary>
        /// Double-click opens the editor for function rows that hold a function and for every
        /// condition row.
        /// </summary>
        private void mainGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if(e.ClickCount==2)
            {
                if (Details.ElFunction != null || Details.IsCondition)
                    RunEditor();
            }
        }


        /// <summary>
        /// After any edit the row is rebuilt by Init, whether or not the dialog was confirmed.
        /// </summary>
        public void RunEditor()
        {
            EL.Modules.SwiftElTimeStepMoule actStpModule = Details.TimeStepModuleAbstract
                as EL.Modules.SwiftElTimeStepMoule;
            if (Details.IsCondition)
            {

                RuleHelper.StartShowConditionEditor(Details.Condition, 
                    Details.Rule, 
                    Details.ElConfig,
                    this, actStpModule);
            }
            else
            {
                EL.Modules.Functions.SwiftElFunExecuteUserModule elExUserFunction = Details.ElFunction
                    as EL.Modules.Functions.SwiftElFunExecuteUserModule;

                var stopScenario = Details.ElFunction
                    as EL.Modules.Functions.SwiftElFunStopEventModuleAction;

                var increment = Details.ElFunction
    as EL.Functions.Mototrbo.SwiftElFuncIncrementChannel;

                var decrement = Details.ElFunction
    as EL.Functions.Mototrbo.SwiftElFuncDecrementChannel;

                // Start and stop scenario functions share one editor. On confirmation, the old
                // object is removed from the step's Functions and replaced by a new object of the
                // chosen kind, carrying the editor's module name, and Details points at it.
                // Switching between start and stop therefore changes the function's type.
                if (elExUserFunction != null || stopScenario != null)
                {
                    var subEditor = RuleHelper.GetFunctionEditControl(Details.ElFunction, Details.ElConfig) as Swift.WpfControls.Rule.Actions.StartStopScenarioControl;

                    if (subEditor.ShowFunctionEditor(Details.ElFunction, this, Details.ElConfig))
                    {
                        if (subEditor.StartStop == EnumStartStop.Start)
                        {
                            elExUserFunction = new EL.Modules.Functions.SwiftElFunExecuteUserModule();
                            elExUserFunction.ModuleName = subEditor.ModuleStrongName;
                            Details.TimeStepModuleAbstract.Functions.Remove(Details.ElFunction);
                            Details.TimeStepModuleAbstract.Functions.Add(elExUserFunction);
                            Details.ElFunction = elExUserFunction;
                        }
                        else
                        {
                            stopScenario = new EL.Modules.Functions.SwiftElFunStopEventModuleAction();
                            stopScenario.ModuleName = subEditor.ModuleStrongName;

                            Details.TimeStepModuleAbstract.Functions.Remove(Details.ElFunction);
                            Details.TimeStepModuleAbstract.Functions.Add(stopScenario);
                            Details.ElFunction = stopScenario;
                        }
                    }
                }
                else if (increment != null || decrement != null)
                {
                    var subEditor = RuleHelper.GetFunctionEditControl(Details.ElFunction, Details.ElConfig) as Swift.WpfControls.Rule.Actions.ChangeRadioChannelFunctionControl;

                    if (subEditor.ShowFunctionEditor(Details.ElFunction, this, Details.ElConfig))
                    {
                        if (subEditor.ChannelAction == EnumChangeRadioChannel.Increment)
                        {
                            increment = new EL.Functions.Mototrbo.SwiftElFuncIncrementChannel();
                            Details.TimeStepModuleAbstract.Functions.Remove(Details.ElFunction);
                            Details.TimeStepModuleAbstract.Functions.Add(increment);
                            Details.ElFunction = increment;
                        }
                        else
                        {
                            decrement = new EL.Functions.Mototrbo.SwiftElFuncDecrementChannel();

                            Details.TimeStepModuleAbstract.Functions.Remove(Details.ElFunction);
                            Details.TimeStepModuleAbstract.Functions.Add(decrement);
                            Details.ElFunction = decrement;
                        }
                    }
                }
                else
                {
                    // Every other function is edited through RuleHelper.ShowFunctionEditor, with
                    // the same object passed twice.
                    RuleHelper.ShowFunctionEditor(Details.ElFunction, Details.ElFunction, Details.ElConfig);
                }
            }
            Init();
        }


        /// <summary>
        /// Resets the counter, removes only the tracked controls and all column definitions, and
        /// ignores removal failures so a rebuild can continue.
        /// </summary>
        void clear()
        {
            try
            {
                m_columnCounter = 0;
                foreach (Control cntr in m_controls)
                {
                    try
                    {
                        if (mainGrid.Children.Contains(cntr))
                            mainGrid.Children.Remove(cntr);
                    }
                    catch { }
                }
                m_controls.Clear();
                mainGrid.ColumnDefinitions.Clear();
            }
            catch
            { }
        }
    }
}

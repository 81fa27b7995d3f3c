/*
 * Edits a send-user-event rule action in a modal dialog and builds its text summary.
 * ShowFunctionEditor loads the event, transmit control and parameter from the function into the
 * event combo, the control combo and the numeric box. It then opens the dialog and writes the
 * values back only when the OK handler has set DialogResult to true. Choosing an event shows or
 * hides the parameter row. GetDescriptionText turns the same three values into an ordered list of
 * flagged text parts.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extentions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.Properties;

namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Interaction logic for SendUserEventControl.xaml
    /// </summary>
    public partial class SendUserEventControl : UserControl, IFunctionEditor
    {
        /// <summary>
        /// Events descriptions
        /// </summary>
        public static Dictionary<UserEvents, string> UserEventsDescriptions = new Dictionary<UserEvents, string>()
                                                                              {
                                                                                  { UserEvents.User1, Properties.Resources.Userevent1 },
                                                                                  { UserEvents.User2, Properties.Resources.Userevent2 },
                                                                                  { UserEvents.User3, Properties.Resources.Userevent3 },
                                                                                  { UserEvents.User4, Properties.Resources.Userevent4 },
                                                                                  { UserEvents.User1WParam1, Properties.Resources.UsereventWParam1 },
                                                                                  { UserEvents.User2WParam1, UserEvents.User2WParam1.Localize() },
                                                                                  { UserEvents.User3WParam1, UserEvents.User3WParam1.Localize() },
                                                                                  { UserEvents.User4WParam1, UserEvents.User4WParam1.Localize() },
                                                                              };

        /// <summary>
        /// Report priority descriptions
        /// </summary>
        public static readonly Dictionary<TControl, string> ReportPriorityDecriptions = new Dictionary<TControl, string>()
                                                                                        {
                                                                                            { TControl.ADD_TO_REPORT_AND_BURST, Properties.Resources.AddToReportAndPriorityTransmit },
                                                                                            { TControl.AddToReportAndImmediatelyTransmit, Properties.Resources.AddToReportAndImmediatelyTransmit },
                                                                                        };

        /// <summary>
        /// Backs DialogResult. A new control starts with false, and only ButtonOk_Click sets it
        /// true, so closing the window any other way leaves the edit rejected.
        /// </summary>
        private bool m_dialogResult;

        public SendUserEventControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Records acceptance before closing, because ShowFunctionEditor reads DialogResult once
        /// the dialog returns.
        /// </summary>
        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            this.CloseWindow();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.CloseWindow();
        }

        public bool DialogResult
        {
            get { return m_dialogResult; }
            set { m_dialogResult = value; }
        }

        /// <summary>
        /// Shows the Param1 row only for events that carry a parameter: the four plain events
        /// collapse it to height 0, and the four WParam1 events give it a height of 30. An empty
        /// AddedItems list, as when the selection is cleared, leaves the row as it is.
        /// </summary>
        private void CbEvent_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count == 0)
            {
                return;
            }

            // The cast requires the combo's items to be KeyValuePair<UserEvents, string> entries,
            // like those of UserEventsDescriptions; any other item type throws
            // InvalidCastException.
            KeyValuePair<UserEvents, string> tx = (KeyValuePair<UserEvents, string>)e.AddedItems[0];

            // A value outside these eight cases keeps the current row height.
            switch (tx.Key)
            {
                case UserEvents.User1:
                case UserEvents.User2:
                case UserEvents.User3:
                case UserEvents.User4:
                    Param1Row.Height = new GridLength(0);
                    break;
                case UserEvents.User1WParam1:
                case UserEvents.User2WParam1:
                case UserEvents.User3WParam1:
                case UserEvents.User4WParam1:
                    Param1Row.Height = new GridLength(30);
                    break;
            }
        }

        /// <summary>
        /// Returns true and updates the function only when the dialog was accepted; on cancel the
        /// function is left untouched. The function must be a SwiftElFuncSendUserEvent, or the cast
        /// throws.
        /// </summary>
        public bool ShowFunctionEditor(SwiftElFunction function, object parentControl, SwiftElConfiguration elConfig)
        {
            SwiftElFuncSendUserEvent func = (SwiftElFuncSendUserEvent)function;

            CbEvent.SelectedValue = func.UserEvent;

            // A stored event that matches no combo item leaves the selection empty, so User1 is
            // used as the default.
            if (CbEvent.SelectedValue == null)
            {
                CbEvent.SelectedValue = UserEvents.User1;
            }

            ControlBox.SelectedValue = func.Control;
            if (ControlBox.SelectedValue == null)
            {
                ControlBox.SelectedValue = TControl.ADD_TO_REPORT_AND_BURST;
            }

            // Param1 is a uint. In the default unchecked context, values above int.MaxValue wrap:
            // 4294967295 becomes -1 here, and the cast back to uint on save restores 4294967295.
            NumParam1.ValueInt = (int)func.Param1;

            this.ShowDialog(parentControl as DependencyObject, func.GetFunctionLocalization(elConfig));

            if (DialogResult == false)
            {
                return false;
            }

            // The function is changed only here, after acceptance, so all three values are written
            // together.
            func.UserEvent = (UserEvents)CbEvent.SelectedValue;
            func.Control = (TControl)ControlBox.SelectedValue;
            func.Param1 = (uint)NumParam1.ValueInt;

            return true;
        }

        public List<KeyValuePair<bool, string>> GetDescriptionText(SwiftElFunction function, SwiftElConfiguration elConfig, SwiftElEventModule rule)
        {
            SwiftElFuncSendUserEvent func = (SwiftElFuncSendUserEvent)function;

            List<KeyValuePair<bool, string>> reportText = new List<KeyValuePair<bool, string>>();

            // Each part pairs a flag with text. The interrupt wording appears only for
            // AddToReportAndImmediatelyTransmit and is an empty string otherwise, so the list
            // always has four entries.
            KeyValuePair<bool, string> intpart = new KeyValuePair<bool, string>(false, func.Control == TControl.AddToReportAndImmediatelyTransmit ? Properties.Resources.txtWithInterrupt : string.Empty);
            KeyValuePair<bool, string> sendtxt = new KeyValuePair<bool, string>(false, Properties.Resources.txtSendCapital);
            // For the eight listed events, the event name is the only part flagged true.
            KeyValuePair<bool, string> uetxt = new KeyValuePair<bool, string>(true, func.UserEvent.Localize());

            KeyValuePair<bool, string> ueParamtxt;

            // Plain events get an empty parameter part, and WParam1 events show Param1 in the
            // current UI culture. Any other event value shows Param1 flagged true. For example,
            // User2WParam1 with Param1 7 yields the part (false, "7").
            if (func.UserEvent == UserEvents.User1 || func.UserEvent == UserEvents.User2 ||
                func.UserEvent == UserEvents.User3 || func.UserEvent == UserEvents.User4)
            {
                ueParamtxt = new KeyValuePair<bool, string>(false, string.Empty);
            }
            else if (func.UserEvent == UserEvents.User1WParam1 || func.UserEvent == UserEvents.User2WParam1 ||
                     func.UserEvent == UserEvents.User3WParam1 || func.UserEvent == UserEvents.User4WParam1)
            {
                ueParamtxt = new KeyValuePair<bool, string>(false, func.Param1.ToString(CultureInfo.CurrentUICulture));
            }
            else
            {
                ueParamtxt = new KeyValuePair<bool, string>(true, func.Param1.ToString(CultureInfo.CurrentUICulture));
            }

            // The order of these calls, not the order of creation above, sets how the parts read:
            // send text, optional interrupt text, event name, parameter.
            reportText.Add(sendtxt);
            reportText.Add(intpart);
            reportText.Add(uetxt);
            reportText.Add(ueParamtxt);

            return reportText;
        }
    }
}

/*
 * Edits a send-user-event action. It loads the function's event, priority, parameter and radio id
 * into the dialog, along with a destination derived from its CAI, shows the window, and on OK
 * writes the chosen values back. Destination and TargetDevice are dependency properties whose
 * setters also raise PropertyChanged. The CAI stored on the function encodes the destination, so
 * readDestination turns a CAI into Radio, RadioGroup or RalreNex both when loading the editor and
 * when building the description. DialogResult is only meaningful after the window has closed
 * through the OK or Cancel handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GlobalVariable = GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extentions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Modules.Functions;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.Properties;

namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Interaction logic for SendCommandControl.xaml
    /// </summary>
    public partial class SendCommandControl : UserControl, IFunctionEditor, INotifyPropertyChanged
    {
        #region data

        /// <summary>
        /// Set by the OK and Cancel handlers; ShowFunctionEditor reads it after the window returns.
        /// </summary>
        private bool m_dialogResult;
        /// <summary>
        /// Backs Destination, the choice that decides which CAI, radio id and port are written to
        /// the function on OK.
        /// </summary>
        public static readonly DependencyProperty DestinationProperty =
            DependencyProperty.Register("Destination", typeof(EnumSendEventDestination), typeof(SendCommandControl));

        /// <summary>
        /// The keys fill ControlBoxPriority through SelectedValuePath. Immediate is the fallback
        /// when a stored priority is not one of these keys.
        /// </summary>
        public static readonly Dictionary<SwiftElFuncSendUserEvent.Priorities, string> ReportPriorityDecriptions = new Dictionary<SwiftElFuncSendUserEvent.Priorities, string>
        {
            {SwiftElFuncSendUserEvent.Priorities.Immediate, Properties.Resources.AddToReportAndPriorityTransmit },
            {SwiftElFuncSendUserEvent.Priorities.ImmediateWithInterrupt, Properties.Resources.AddToReportAndImmediatelyTransmit },
        };

        /// <summary>
        /// Pairs each of the five user events with its resource text.
        /// </summary>
        public static Dictionary<GlobalVariable.UserEvents, string> UserEventsDescriptions = new Dictionary<GlobalVariable.UserEvents, string>
        {
            {GlobalVariable.UserEvents.UserEvent1, Properties.Resources.Userevent1 },
            {GlobalVariable.UserEvents.UserEvent2, Properties.Resources.Userevent2 },
            {GlobalVariable.UserEvents.UserEvent3, Properties.Resources.Userevent3 },
            {GlobalVariable.UserEvents.UserEvent4, Properties.Resources.Userevent4 },
            {GlobalVariable.UserEvents.UserEventWParam1, Properties.Resources.UsereventWParam1 },
        };

        /// <summary>
        /// Created on the first read of TargetsList and reused afterwards.
        /// </summary>
        private List<SwiftDeviceGroups> m_targetsList;

        /// <summary>
        /// Backs TargetDevice; for Radio and RadioGroup destinations its value is cast to ushort
        /// and stored as the function's port.
        /// </summary>
        public static readonly DependencyProperty TargetDeviceProperty =
            DependencyProperty.Register("TargetDevice", typeof(SwiftDeviceGroups), typeof(SendCommandControl));


        #endregion

        #region constructor

        public SendCommandControl()
        {
            InitializeComponent();
        }
        #endregion

        #region event handlers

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

        #endregion

        #region public properties

        public bool DialogResult
        {
            get => m_dialogResult;
            set => m_dialogResult = value;
        }

        public List<SwiftDeviceGroups> TargetsList
        {
            get
            {
                if (m_targetsList == null)
                {
                    // Built once, holding the non-IP and then the IP peripherals; later reads
                    // return this same list instance.
                    m_targetsList = new List<SwiftDeviceGroups>();
                    m_targetsList.Add(SwiftDeviceGroups.NonIpPerepherial);
                    m_targetsList.Add(SwiftDeviceGroups.IpPerepherial);
                }
                return m_targetsList;
            }
        }

        public SwiftDeviceGroups TargetDevice
        {
            get
            {
                return (SwiftDeviceGroups)GetValue(TargetDeviceProperty);
            }

            set
            {
                SetValue(TargetDeviceProperty, value);
                // The extra notification only comes from this setter; a WPF binding writes the
                // dependency property directly through SetValue, skips this wrapper, and raises no
                // PropertyChanged.
                onPropertyChanged("TargetDevice");
            }
        }

        public EnumSendEventDestination Destination
        {
            get
            {
                return (EnumSendEventDestination)GetValue(DestinationProperty);
            }

            set
            {
                SetValue(DestinationProperty, value);
                onPropertyChanged("Destination");
            }
        }
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        protected void onPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public bool ShowFunctionEditor(SwiftElFunction function, object parentControl, EL.Objects.SwiftElConfiguration elConfig)
        {
            // Throws InvalidCastException for any other function type.
            var fun = ((SwiftElFuncSendUserEvent)function);

            // The destination is taken from the CAI, not the port, and it must be known before
            // TargetDevice is chosen below.
            Destination = readDestination(fun.Cai);
            // A RalreNex port is not a device group, so the target box simply shows the IP peripherals.
            if (Destination == EnumSendEventDestination.RalreNex)
            {
                TargetDevice = SwiftDeviceGroups.IpPerepherial;
            }
            else
            {
                // Example: a port equal to the IP peripherals' value shows IpPerepherial; any
                // other port shows NonIpPerepherial.
                TargetDevice = portToTargetDevice(fun.Port);
            }

            CbEvent.SelectedValue = fun.UserEvent;
            // If the stored event could not be selected, SelectedValue reads null and UserEvent1
            // is used instead.
            if (CbEvent.SelectedValue == null)
            {
                CbEvent.SelectedValue = GlobalVariable.UserEvents.UserEvent1;
            }

            ControlBoxPriority.SelectedValue = fun.Priority;

            if (ControlBoxPriority.SelectedValue == null)
            {
                ControlBoxPriority.SelectedValue = SwiftElFuncSendUserEvent.Priorities.Immediate;
            }

            // With no stored Param1 the box keeps its current value, and that value is still
            // written back on OK, so a missing parameter becomes a number after saving.
            if (fun.Param1.HasValue)
            {
                NumParam1.ValueInt = fun.Param1.Value;
            }

            // Loaded for every destination, although a RalreNex destination resets the radio id to
            // 0 on OK.
            RadioIdnNum.ValueInt = fun.RadioId;

            // After this returns, DialogResult holds what the OK or Cancel handler set; on false
            // the function is left unchanged.
            RuleHelper.ShowWindowDialog(this, parentControl, Helpers.EnumLocalizer.GetFunctionLocalization(fun, elConfig));
            if (!DialogResult)
            {
                return false;
            }

            // These casts rely on both boxes holding a value, which the load steps above ensure by
            // putting a default into each.
            fun.UserEvent = (GlobalVariable.UserEvents)CbEvent.SelectedValue;
            fun.Priority = (SwiftElFuncSendUserEvent.Priorities)ControlBoxPriority.SelectedValue;
            fun.Param1 = (uint)NumParam1.ValueInt;
            switch (Destination)
            {
                // Cai 0 reads back as RalreNex only while neither DefaultCai nor DefaultGroupCai is
                // 0, because readDestination tests Radio and RadioGroup first.
                case EnumSendEventDestination.RalreNex:
                    fun.Cai = 0;
                    fun.RadioId = 0;
                    fun.Port = WpfControlsGlobalSettings.Current.DefaultRalrenexSwiftPort;
                    break;

                case EnumSendEventDestination.Radio:
                    // Radio and RadioGroup differ only in the CAI they write; both take the radio
                    // id from the box and the port from the chosen device group.
                    fun.Cai = WpfControlsGlobalSettings.Current.DefaultCai;
                    fun.RadioId = (int)RadioIdnNum.ValueInt;
                    fun.Port = (ushort)TargetDevice;
                    break;

                case EnumSendEventDestination.RadioGroup:
                    fun.Cai = WpfControlsGlobalSettings.Current.DefaultGroupCai;
                    fun.RadioId = (int)RadioIdnNum.ValueInt;
                    fun.Port = (ushort)TargetDevice;
                    break;

                default:
                    // This is reached only for a Destination outside the three handled values. By
                    // then the event, priority and parameter have already been written to the
                    // function.
                    throw new ArgumentOutOfRangeException();
            }

            return true;
        }

        /// <summary>
        /// DefaultCai is tested first, so if both defaults are equal the destination always reads
        /// as Radio. Any other CAI means RalreNex.
        /// </summary>
        private EnumSendEventDestination readDestination(byte cai)
        {
            if (cai == WpfControlsGlobalSettings.Current.DefaultCai)
            {
                return EnumSendEventDestination.Radio;
            }
            else if (cai == WpfControlsGlobalSettings.Current.DefaultGroupCai)
            {
                return EnumSendEventDestination.RadioGroup;
            }
            else
            {
                return EnumSendEventDestination.RalreNex;
            }
        }

        /// <summary>
        /// Every port other than the IP peripherals' maps to the non-IP peripherals, including the
        /// RalreNex port.
        /// </summary>
        private SwiftDeviceGroups portToTargetDevice(ushort port)
        {
            if (port == (ushort)SwiftDeviceGroups.IpPerepherial)
            {
                return SwiftDeviceGroups.IpPerepherial;
            }
            else
            {
                return SwiftDeviceGroups.NonIpPerepherial;
            }
        }

        public List<KeyValuePair<bool, string>> GetDescriptionText(SwiftElFunction function, EL.Objects.SwiftElConfiguration elConfig, SwiftElEventModule rule)
        {
            // Throws InvalidCastException if the function is not a SwiftElFuncSendUserEvent.
            var fun = ((SwiftElFuncSendUserEvent)function);

            List<KeyValuePair<bool, string>> result = new List<KeyValuePair<bool, string>>();

            // Only ImmediateWithInterrupt adds text; any other priority leaves an empty part, so
            // the list always keeps five entries.
            var priorityText = new KeyValuePair<bool, string>(false, fun.Priority == SwiftElFuncSendUserEvent.Priorities.ImmediateWithInterrupt
                ? Properties.Resources.txtWithInterrupt
                : string.Empty);
            var command = new KeyValuePair<bool, string>(false, Properties.Resources.txtSendCapital);
            // The event name is the only part with key true.
            var usereventName = new KeyValuePair<bool, string>(true, fun.UserEvent.Localize());
            // A present parameter becomes its number's text; an absent one still takes its
            // position as an empty part.
            var param1 = fun.Param1.HasValue
                ? new KeyValuePair<bool, string>(false, fun.Param1.ToString())
                : new KeyValuePair<bool, string>(false, string.Empty);


            // Uses the same mapping as the editor. The RalreNex text is the default and is
            // replaced for Radio and RadioGroup. Example: with DefaultGroupCai 5, DefaultCai 4 and
            // Cai 5, the part is txtToRadioGroupX formatted with RadioId.
            var destination = readDestination(fun.Cai);
            var device = new KeyValuePair<bool, string>(false, Properties.Resources.txtToRalreNex);
            if (destination == EnumSendEventDestination.Radio)
            {
                device = new KeyValuePair<bool, string>(false, string.Format(Properties.Resources.txtToRadioX, fun.RadioId));
            }
            else if (destination == EnumSendEventDestination.RadioGroup)
            {
                device = new KeyValuePair<bool, string>(false, string.Format(Properties.Resources.txtToRadioGroupX, fun.RadioId));
            }

            // The order is command, priority, event name, parameter, destination; empty parts stay
            // in the list.
            result.Add(command);
            result.Add(priorityText);
            result.Add(usereventName);
            result.Add(param1);
            result.Add(device);
            return result;
        }

    }
}

namespace GALVETIX.Swift.WpfControls.Properties
{
    /// <summary>
    /// The texts that the markup extensions of Bindings.Internal.cs name (a static property read through
    /// ResourceManager and its copy on Instance, as in the other parts), and those that
    /// CpsMap.xaml reads statically.
    /// </summary>
    public partial class Resources
    {
        public static string txtCrashDetectDescription
        {
            // The key passed to GetString is the property name itself, so a rename must change
            // both or the lookup misses. When the lookup goes through RM, the localization file is
            // tried first under the key prefixed with the resources' base name, then the embedded
            // resources; a miss in both yields a fixed placeholder text instead of null.
            get { return ResourceManager.GetString("txtCrashDetectDescription", resourceCulture); }
        }

        public static string txtSetTransportSettings
        {
            get { return ResourceManager.GetString("txtSetTransportSettings", resourceCulture); }
        }

        public static string UserEventSendFun
        {
            get { return ResourceManager.GetString("UserEventSendFun", resourceCulture); }
        }

        public static string PinColon
        {
            get { return ResourceManager.GetString("PinColon", resourceCulture); }
        }

        public static string txtSwitchRadioToChannelCapital
        {
            get { return ResourceManager.GetString("txtSwitchRadioToChannelCapital", resourceCulture); }
        }

        public static string txtZone
        {
            get { return ResourceManager.GetString("txtZone", resourceCulture); }
        }

        public static string txtCondition2
        {
            get { return ResourceManager.GetString("txtCondition2", resourceCulture); }
        }

        public static string txtAction
        {
            get { return ResourceManager.GetString("txtAction", resourceCulture); }
        }

        /// <summary>
        /// This property and the five after it have no counterpart on Resources_DO, so they are
        /// reached only through the static getters.
        /// </summary>
        public static string txtDraw
        {
            get { return ResourceManager.GetString("txtDraw", resourceCulture); }
        }

        public static string txtFilter
        {
            get { return ResourceManager.GetString("txtFilter", resourceCulture); }
        }

        public static string txtRegion
        {
            get { return ResourceManager.GetString("txtRegion", resourceCulture); }
        }

        public static string txtRegionNameFull
        {
            get { return ResourceManager.GetString("txtRegionNameFull", resourceCulture); }
        }

        public static string txtRegionRadiusFull
        {
            get { return ResourceManager.GetString("txtRegionRadiusFull", resourceCulture); }
        }

        private partial class Resources_DO
        {
            private string _txtCrashDetectDescription;

            public string txtCrashDetectDescription
            {
                get { return _txtCrashDetectDescription; }
                // The field is set before the event is raised, so handlers read the new text. The
                // literal must equal the property name exactly, or bindings to it won't refresh.
                // The event is raised even when the value is unchanged.
                set { _txtCrashDetectDescription = value; OnPropertyChanged("txtCrashDetectDescription"); }
            }

            private string _txtSetTransportSettings;

            public string txtSetTransportSettings
            {
                get { return _txtSetTransportSettings; }
                set { _txtSetTransportSettings = value; OnPropertyChanged("txtSetTransportSettings"); }
            }

            private string _UserEventSendFun;

            public string UserEventSendFun
            {
                get { return _UserEventSendFun; }
                set { _UserEventSendFun = value; OnPropertyChanged("UserEventSendFun"); }
            }

            private string _PinColon;

            public string PinColon
            {
                get { return _PinColon; }
                set { _PinColon = value; OnPropertyChanged("PinColon"); }
            }

            private string _txtSwitchRadioToChannelCapital;

            public string txtSwitchRadioToChannelCapital
            {
                get { return _txtSwitchRadioToChannelCapital; }
                set { _txtSwitchRadioToChannelCapital = value; OnPropertyChanged("txtSwitchRadioToChannelCapital"); }
            }

            private string _txtZone;

            public string txtZone
            {
                get { return _txtZone; }
                set { _txtZone = value; OnPropertyChanged("txtZone"); }
            }

            private string _txtCondition2;

            public string txtCondition2
            {
                get { return _txtCondition2; }
                set { _txtCondition2 = value; OnPropertyChanged("txtCondition2"); }
            }

        }
    }
}

using System;

namespace GALVETIX.Swift.WpfControls.Properties {
    using System.Diagnostics;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        /// <summary>
        ///   A size optimized resource class object for obtaining localized strings, etc.
        /// </summary>
        private partial class Resources_DO : IResources_DO, global::System.ComponentModel.INotifyPropertyChanged {
            /// <summary>
            ///   Looks up a localized string similar to Program 1.
            /// </summary>
            public string BttnRadioProg1 {
				get {
					return _BttnRadioProg1;
				}
				set {
					_BttnRadioProg1 = value;
					OnPropertyChanged("BttnRadioProg1");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Program 2 .
            /// </summary>
            public string BttnRadioProg2 {
				get {
					return _BttnRadioProg2;
				}
				set {
					_BttnRadioProg2 = value;
					OnPropertyChanged("BttnRadioProg2");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Program 3 .
            /// </summary>
            public string BttnRadioProg3 {
				get {
					return _BttnRadioProg3;
				}
				set {
					_BttnRadioProg3 = value;
					OnPropertyChanged("BttnRadioProg3");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Program 4 .
            /// </summary>
            public string BttnRadioProg4 {
				get {
					return _BttnRadioProg4;
				}
				set {
					_BttnRadioProg4 = value;
					OnPropertyChanged("BttnRadioProg4");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Ok.
            /// </summary>
            public string BttnSelectOk {
				get {
					return _BttnSelectOk;
				}
				set {
					_BttnSelectOk = value;
					OnPropertyChanged("BttnSelectOk");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to BUTTON_LONGPRESS_D.
            /// </summary>
            public string ButtonLongPress {
				get {
					return _ButtonLongPress;
				}
				set {
					_ButtonLongPress = value;
					OnPropertyChanged("ButtonLongPress");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to BUTTON_RELEASED.
            /// </summary>
            public string ButtonRelease {
				get {
					return _ButtonRelease;
				}
				set {
					_ButtonRelease = value;
					OnPropertyChanged("ButtonRelease");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Button status [D].
            /// </summary>
            public string SwiftElButtonSatusModule {
				get {
					return _SwiftElButtonStatusModule;
				}
				set {
					_SwiftElButtonStatusModule = value;
					OnPropertyChanged("SwiftElButtonSatusModule");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Button:.
            /// </summary>
            public string txtButtonColon {
				get {
					return _txtButtonColon;
				}
				set {
					_txtButtonColon = value;
					OnPropertyChanged("txtButtonColon");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Button state:.
            /// </summary>
            public string txtButtonStateColon {
				get {
					return _txtButtonStateColon;
				}
				set {
					_txtButtonStateColon = value;
					OnPropertyChanged("txtButtonStateColon");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Type:.
            /// </summary>
            public string txtType {
				get {
					return _txtType;
				}
				set {
					_txtType = value;
					OnPropertyChanged("txtType");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Event.
            /// </summary>
            public string txtEvent {
				get {
					return _txtEvent;
				}
				set {
					_txtEvent = value;
					OnPropertyChanged("txtEvent");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Common settings.
            /// </summary>
            public string txtCommonSettings {
				get {
					return _txtCommonSettings;
				}
				set {
					_txtCommonSettings = value;
					OnPropertyChanged("txtCommonSettings");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Device Start [D].
            /// </summary>
            public string SwiftElStartOfDeviceEventModule {
				get {
					return _SwiftElStartOfDeviceEventModule;
				}
				set {
					_SwiftElStartOfDeviceEventModule = value;
					OnPropertyChanged("SwiftElStartOfDeviceEventModule");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Voice announcement.
            /// </summary>
            public string txtVoiceAnnouncement {
				get {
					return _txtVoiceAnnouncement;
				}
				set {
					_txtVoiceAnnouncement = value;
					OnPropertyChanged("txtVoiceAnnouncement");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Tone:.
            /// </summary>
            public string txtVoiceAnnouncementColon {
				get {
					return _txtVoiceAnnouncementColon;
				}
				set {
					_txtVoiceAnnouncementColon = value;
					OnPropertyChanged("txtVoiceAnnouncementColon");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Voice Channel.
            /// </summary>
            public string VoiceAnnouncement1 {
				get {
					return _VoiceAnnouncement1;
				}
				set {
					_VoiceAnnouncement1 = value;
					OnPropertyChanged("VoiceAnnouncement1");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Voice Message.
            /// </summary>
            public string VoiceAnnouncement10 {
				get {
					return _VoiceAnnouncement10;
				}
				set {
					_VoiceAnnouncement10 = value;
					OnPropertyChanged("VoiceAnnouncement10");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Workorder.
            /// </summary>
            public string VoiceAnnouncement11 {
				get {
					return _VoiceAnnouncement11;
				}
				set {
					_VoiceAnnouncement11 = value;
					OnPropertyChanged("VoiceAnnouncement11");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Work Order.
            /// </summary>
            public string VoiceAnnouncement12 {
				get {
					return _VoiceAnnouncement12;
				}
				set {
					_VoiceAnnouncement12 = value;
					OnPropertyChanged("VoiceAnnouncement12");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Emergency.
            /// </summary>
            public string VoiceAnnouncement13 {
				get {
					return _VoiceAnnouncement13;
				}
				set {
					_VoiceAnnouncement13 = value;
					OnPropertyChanged("VoiceAnnouncement13");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to LoneWorker.
            /// </summary>
            public string VoiceAnnouncement14 {
				get {
					return _VoiceAnnouncement14;
				}
				set {
					_VoiceAnnouncement14 = value;
					OnPropertyChanged("VoiceAnnouncement14");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to ManDown.
            /// </summary>
            public string VoiceAnnouncement15 {
				get {
					return _VoiceAnnouncement15;
				}
				set {
					_VoiceAnnouncement15 = value;
					OnPropertyChanged("VoiceAnnouncement15");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Emergency Call.
            /// </summary>
            public string VoiceAnnouncement2 {
				get {
					return _VoiceAnnouncement2;
				}
				set {
					_VoiceAnnouncement2 = value;
					OnPropertyChanged("VoiceAnnouncement2");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Emergency Condition.
            /// </summary>
            public string VoiceAnnouncement3 {
				get {
					return _VoiceAnnouncement3;
				}
				set {
					_VoiceAnnouncement3 = value;
					OnPropertyChanged("VoiceAnnouncement3");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Call Alert.
            /// </summary>
            public string VoiceAnnouncement4 {
				get {
					return _VoiceAnnouncement4;
				}
				set {
					_VoiceAnnouncement4 = value;
					OnPropertyChanged("VoiceAnnouncement4");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Emergency Alert.
            /// </summary>
            public string VoiceAnnouncement5 {
				get {
					return _VoiceAnnouncement5;
				}
				set {
					_VoiceAnnouncement5 = value;
					OnPropertyChanged("VoiceAnnouncement5");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Telemetry.
            /// </summary>
            public string VoiceAnnouncement6 {
				get {
					return _VoiceAnnouncement6;
				}
				set {
					_VoiceAnnouncement6 = value;
					OnPropertyChanged("VoiceAnnouncement6");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Text Message.
            /// </summary>
            public string VoiceAnnouncement7 {
				get {
					return _VoiceAnnouncement7;
				}
				set {
					_VoiceAnnouncement7 = value;
					OnPropertyChanged("VoiceAnnouncement7");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Text Message Ack.
            /// </summary>
            public string VoiceAnnouncement8 {
				get {
					return _VoiceAnnouncement8;
				}
				set {
					_VoiceAnnouncement8 = value;
					OnPropertyChanged("VoiceAnnouncement8");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Text Message Info.
            /// </summary>
            public string VoiceAnnouncement9 {
				get {
					return _VoiceAnnouncement9;
				}
				set {
					_VoiceAnnouncement9 = value;
					OnPropertyChanged("VoiceAnnouncement9");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to User event [D].
            /// </summary>
            public string SwiftElUserEventModule {
				get {
					return _SwiftElUserEventModule;
				}
				set {
					_SwiftElUserEventModule = value;
					OnPropertyChanged("SwiftElUserEventModule");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Message number 4.
            /// </summary>
            public string Userevent2 {
				get {
					return _Userevent2;
				}
				set {
					_Userevent2 = value;
					OnPropertyChanged("Userevent2");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Message number 5.
            /// </summary>
            public string Userevent3 {
				get {
					return _Userevent3;
				}
				set {
					_Userevent3 = value;
					OnPropertyChanged("Userevent3");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Message number 6.
            /// </summary>
            public string Userevent4 {
				get {
					return _Userevent4;
				}
				set {
					_Userevent4 = value;
					OnPropertyChanged("Userevent4");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Event:.
            /// </summary>
            public string UserEventColon {
				get {
					return _UserEventColon;
				}
				set {
					_UserEventColon = value;
					OnPropertyChanged("UserEventColon");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Event-specific value 1:.
            /// </summary>
            public string UserEventParam1Colon {
				get {
					return _UserEventParam1Colon;
				}
				set {
					_UserEventParam1Colon = value;
					OnPropertyChanged("UserEventParam1Colon");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Event-specific value 2:.
            /// </summary>
            public string UserEventParam2Colon {
				get {
					return _UserEventParam2Colon;
				}
				set {
					_UserEventParam2Colon = value;
					OnPropertyChanged("UserEventParam2Colon");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Event-specific value 1 is required.
            /// </summary>
            public string UsereventW2Param1 {
				get {
					return _UsereventW2Param1;
				}
				set {
					_UsereventW2Param1 = value;
					OnPropertyChanged("UsereventW2Param1");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Event-specific value 2 is required.
            /// </summary>
            public string UsereventW2Param2 {
				get {
					return _UsereventW2Param2;
				}
				set {
					_UsereventW2Param2 = value;
					OnPropertyChanged("UsereventW2Param2");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Event input is required.
            /// </summary>
            public string UsereventW2Param3 {
				get {
					return _UsereventW2Param3;
				}
				set {
					_UsereventW2Param3 = value;
					OnPropertyChanged("UsereventW2Param3");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Event ID is required.
            /// </summary>
            public string UsereventW2Param4 {
				get {
					return _UsereventW2Param4;
				}
				set {
					_UsereventW2Param4 = value;
					OnPropertyChanged("UsereventW2Param4");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Event-specific value 1 must be a numerical value.
            /// </summary>
            public string UsereventWParam1 {
				get {
					return _UsereventWParam1;
				}
				set {
					_UsereventWParam1 = value;
					OnPropertyChanged("UsereventWParam1");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Event-specific value 2 must be a numerical value.
            /// </summary>
            public string UsereventWParam2 {
				get {
					return _UsereventWParam2;
				}
				set {
					_UsereventWParam2 = value;
					OnPropertyChanged("UsereventWParam2");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Event input must be a numerical value.
            /// </summary>
            public string UsereventWParam3 {
				get {
					return _UsereventWParam3;
				}
				set {
					_UsereventWParam3 = value;
					OnPropertyChanged("UsereventWParam3");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Event ID must be a numerical value.
            /// </summary>
            public string UsereventWParam4 {
				get {
					return _UsereventWParam4;
				}
				set {
					_UsereventWParam4 = value;
					OnPropertyChanged("UsereventWParam4");
				}
            }
            
            public string iBeaconEventColon {
				get {
					return _iBeaconEventColon;
				}
				set {
					_iBeaconEventColon = value;
					OnPropertyChanged("iBeaconEventColon");
				}
            }
            
            public string iBeaconFound {
				get {
					return _iBeaconFound;
				}
				set {
					_iBeaconFound = value;
					OnPropertyChanged("iBeaconFound");
				}
            }
            
            public string iBeaconLost {
				get {
					return _iBeaconLost;
				}
				set {
					_iBeaconLost = value;
					OnPropertyChanged("iBeaconLost");
				}
            }
            
            public string iBeaconMajorIdColon {
				get {
					return _iBeaconMajorIdColon;
				}
				set {
					_iBeaconMajorIdColon = value;
					OnPropertyChanged("iBeaconMajorIdColon");
				}
            }
            
            public string iBeaconMinorColon {
				get {
					return _iBeaconMinorColon;
				}
				set {
					_iBeaconMinorColon = value;
					OnPropertyChanged("iBeaconMinorColon");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to iBeacon event [D].
            /// </summary>
            public string SwiftElBconEventModule {
				get {
					return _SwiftElBconEventModule;
				}
				set {
					_SwiftElBconEventModule = value;
					OnPropertyChanged("SwiftElBconEventModule");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to void SwiftElModule::SendCommand.
            /// </summary>
            public string txtSendCommandFun {
				get {
					return _txtSendCommandFun;
				}
				set {
					_txtSendCommandFun = value;
					OnPropertyChanged("txtSendCommandFun");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Digital input 1.
            /// </summary>
            public string Pin1 {
				get {
					return _Pin1;
				}
				set {
					_Pin1 = value;
					OnPropertyChanged("Pin1");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Digital input 2.
            /// </summary>
            public string Pin2 {
				get {
					return _Pin2;
				}
				set {
					_Pin2 = value;
					OnPropertyChanged("Pin2");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Digital input 3.
            /// </summary>
            public string Pin3 {
				get {
					return _Pin3;
				}
				set {
					_Pin3 = value;
					OnPropertyChanged("Pin3");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Digital input 4.
            /// </summary>
            public string Pin4 {
				get {
					return _Pin4;
				}
				set {
					_Pin4 = value;
					OnPropertyChanged("Pin4");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Digital input 5.
            /// </summary>
            public string Pin5 {
				get {
					return _Pin5;
				}
				set {
					_Pin5 = value;
					OnPropertyChanged("Pin5");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Digital input 6.
            /// </summary>
            public string Pin6 {
				get {
					return _Pin6;
				}
				set {
					_Pin6 = value;
					OnPropertyChanged("Pin6");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Digital input 7.
            /// </summary>
            public string Pin7 {
				get {
					return _Pin7;
				}
				set {
					_Pin7 = value;
					OnPropertyChanged("Pin7");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Digital input 8.
            /// </summary>
            public string Pin8 {
				get {
					return _Pin8;
				}
				set {
					_Pin8 = value;
					OnPropertyChanged("Pin8");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Switch Condition.
            /// </summary>
            public string PinsSwitchCondition {
				get {
					return _PinsSwitchCondition;
				}
				set {
					_PinsSwitchCondition = value;
					OnPropertyChanged("PinsSwitchCondition");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Turn Off Condition.
            /// </summary>
            public string PinsTurnOffCondition {
				get {
					return _PinsTurnOffCondition;
				}
				set {
					_PinsTurnOffCondition = value;
					OnPropertyChanged("PinsTurnOffCondition");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Turn On Condition.
            /// </summary>
            public string PinsTurnOnCondition {
				get {
					return _PinsTurnOnCondition;
				}
				set {
					_PinsTurnOnCondition = value;
					OnPropertyChanged("PinsTurnOnCondition");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Digital output:.
            /// </summary>
            public string PoutColon {
				get {
					return _PoutColon;
				}
				set {
					_PoutColon = value;
					OnPropertyChanged("PoutColon");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Telemetry event[D].
            /// </summary>
            public string SwiftElTelemetryEventModule {
				get {
					return _SwiftElTelemetryEventModule;
				}
				set {
					_SwiftElTelemetryEventModule = value;
					OnPropertyChanged("SwiftElTelemetryEventModule");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Pin output clear.
            /// </summary>
            public string PinOutputClear {
				get {
					return _PinOutputClear;
				}
				set {
					_PinOutputClear = value;
					OnPropertyChanged("PinOutputClear");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Pin output set.
            /// </summary>
            public string PinOutputSet {
				get {
					return _PinOutputSet;
				}
				set {
					_PinOutputSet = value;
					OnPropertyChanged("PinOutputSet");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to void SwiftElModule::PinOutputSet.
            /// </summary>
            public string PinOutputSetFun {
				get {
					return _PinOutputSetFun;
				}
				set {
					_PinOutputSetFun = value;
					OnPropertyChanged("PinOutputSetFun");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Pin output toggle.
            /// </summary>
            public string PinOutputToggle {
				get {
					return _PinOutputToggle;
				}
				set {
					_PinOutputToggle = value;
					OnPropertyChanged("PinOutputToggle");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Center.
            /// </summary>
            public string TextAlignmentCenter {
				get {
					return _TextAlignmentCenter;
				}
				set {
					_TextAlignmentCenter = value;
					OnPropertyChanged("TextAlignmentCenter");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Full.
            /// </summary>
            public string TextAlignmentFull {
				get {
					return _TextAlignmentFull;
				}
				set {
					_TextAlignmentFull = value;
					OnPropertyChanged("TextAlignmentFull");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Left.
            /// </summary>
            public string TextAlignmentLeft {
				get {
					return _TextAlignmentLeft;
				}
				set {
					_TextAlignmentLeft = value;
					OnPropertyChanged("TextAlignmentLeft");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Right.
            /// </summary>
            public string TextAlignmentRigth {
				get {
					return _TextAlignmentRigth;
				}
				set {
					_TextAlignmentRigth = value;
					OnPropertyChanged("TextAlignmentRigth");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Scroll.
            /// </summary>
            public string TextAlignmentScroll {
				get {
					return _TextAlignmentScroll;
				}
				set {
					_TextAlignmentScroll = value;
					OnPropertyChanged("TextAlignmentScroll");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Bold.
            /// </summary>
            public string TextFontBold {
				get {
					return _TextFontBold;
				}
				set {
					_TextFontBold = value;
					OnPropertyChanged("TextFontBold");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Normal.
            /// </summary>
            public string TextFontNormal {
				get {
					return _TextFontNormal;
				}
				set {
					_TextFontNormal = value;
					OnPropertyChanged("TextFontNormal");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Alignment:.
            /// </summary>
            public string TextAlignmentColon {
				get {
					return _TextAlignmentColon;
				}
				set {
					_TextAlignmentColon = value;
					OnPropertyChanged("TextAlignmentColon");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Font:.
            /// </summary>
            public string TextFontColon {
				get {
					return _TextFontColon;
				}
				set {
					_TextFontColon = value;
					OnPropertyChanged("TextFontColon");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Device input.
            /// </summary>
            public string txtInput {
				get {
					return _txtInput;
				}
				set {
					_txtInput = value;
					OnPropertyChanged("txtInput");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Decrease brightness by one step.
            /// </summary>
            public string BrightnessDecrease {
				get {
					return _BrightnessDecrease;
				}
				set {
					_BrightnessDecrease = value;
					OnPropertyChanged("BrightnessDecrease");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Set maximum brightness.
            /// </summary>
            public string BrightnessGoToMax {
				get {
					return _BrightnessGoToMax;
				}
				set {
					_BrightnessGoToMax = value;
					OnPropertyChanged("BrightnessGoToMax");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Set minimum brightness.
            /// </summary>
            public string BrightnessGoToMin {
				get {
					return _BrightnessGoToMin;
				}
				set {
					_BrightnessGoToMin = value;
					OnPropertyChanged("BrightnessGoToMin");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Increase brightness by one step.
            /// </summary>
            public string BrightnessIncrease {
				get {
					return _BrightnessIncrease;
				}
				set {
					_BrightnessIncrease = value;
					OnPropertyChanged("BrightnessIncrease");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Brightness action.
            /// </summary>
            public string BrightnessReset {
				get {
					return _BrightnessReset;
				}
				set {
					_BrightnessReset = value;
					OnPropertyChanged("BrightnessReset");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to void SwiftElModule::SetScreenBrightness.
            /// </summary>
            public string BrightnessSetFun {
				get {
					return _BrightnessSetFun;
				}
				set {
					_BrightnessSetFun = value;
					OnPropertyChanged("BrightnessSetFun");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Call ended.
            /// </summary>
            public string CallEnded {
				get {
					return _CallEnded;
				}
				set {
					_CallEnded = value;
					OnPropertyChanged("CallEnded");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Call in progress.
            /// </summary>
            public string CallInProgress {
				get {
					return _CallInProgress;
				}
				set {
					_CallInProgress = value;
					OnPropertyChanged("CallInProgress");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Call status[D].
            /// </summary>
            public string SwiftElCallStatusModule {
				get {
					return _SwiftElCallStatusModule;
				}
				set {
					_SwiftElCallStatusModule = value;
					OnPropertyChanged("SwiftElCallStatusModule");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Channel status[D].
            /// </summary>
            public string SwiftElChannelSatusModule {
				get {
					return _SwiftElChannelStatusModule;
				}
				set {
					_SwiftElChannelStatusModule = value;
					OnPropertyChanged("SwiftElChannelSatusModule");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to void SwiftElModule::SetTransmitPower.
            /// </summary>
            public string TxPowerSetFun {
				get {
					return _TxPowerSetFun;
				}
				set {
					_TxPowerSetFun = value;
					OnPropertyChanged("TxPowerSetFun");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to DebugEnable.
            /// </summary>
            public string DebugEnable {
				get {
					return _DebugEnable;
				}
				set {
					_DebugEnable = value;
					OnPropertyChanged("DebugEnable");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Details.
            /// </summary>
            public string txtDetails {
				get {
					return _txtDetails;
				}
				set {
					_txtDetails = value;
					OnPropertyChanged("txtDetails");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Step.
            /// </summary>
            public string txtStep {
				get {
					return _txtStep;
				}
				set {
					_txtStep = value;
					OnPropertyChanged("txtStep");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Duration.
            /// </summary>
            public string txtduration {
				get {
					return _txtduration;
				}
				set {
					_txtduration = value;
					OnPropertyChanged("txtduration");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Digital output 1.
            /// </summary>
            public string Pout1 {
				get {
					return _Pout1;
				}
				set {
					_Pout1 = value;
					OnPropertyChanged("Pout1");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Digital output 2.
            /// </summary>
            public string Pout2 {
				get {
					return _Pout2;
				}
				set {
					_Pout2 = value;
					OnPropertyChanged("Pout2");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Digital output 3.
            /// </summary>
            public string Pout3 {
				get {
					return _Pout3;
				}
				set {
					_Pout3 = value;
					OnPropertyChanged("Pout3");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Digital output 4.
            /// </summary>
            public string Pout4 {
				get {
					return _Pout4;
				}
				set {
					_Pout4 = value;
					OnPropertyChanged("Pout4");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Digital output 5.
            /// </summary>
            public string Pout5 {
				get {
					return _Pout5;
				}
				set {
					_Pout5 = value;
					OnPropertyChanged("Pout5");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Digital output 6.
            /// </summary>
            public string Pout6 {
				get {
					return _Pout6;
				}
				set {
					_Pout6 = value;
					OnPropertyChanged("Pout6");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Digital output 7.
            /// </summary>
            public string Pout7 {
				get {
					return _Pout7;
				}
				set {
					_Pout7 = value;
					OnPropertyChanged("Pout7");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Elevate report priority.
            /// </summary>
            public string SwiftElFuncIncreaseReportPriority {
				get {
					return _SwiftElFuncIncreaseReportPriority;
				}
				set {
					_SwiftElFuncIncreaseReportPriority = value;
					OnPropertyChanged("SwiftElFuncIncreaseReportPriority");
				}
            }
            
            public string txtSendReportRalreNex {
				get {
					return _txtSendReportRalreNex;
				}
				set {
					_txtSendReportRalreNex = value;
					OnPropertyChanged("txtSendReportRalreNex");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to You can not delete single step. Please use Device features settings.
            /// </summary>
            public string txtYouCanNotDeleteSingleStep {
				get {
					return _txtYouCanNotDeleteSingleStep;
				}
				set {
					_txtYouCanNotDeleteSingleStep = value;
					OnPropertyChanged("txtYouCanNotDeleteSingleStep");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Type description:.
            /// </summary>
            public string txtTypeColon {
				get {
					return _txtTypeColon;
				}
				set {
					_txtTypeColon = value;
					OnPropertyChanged("txtTypeColon");
				}
            }
            
            public string txtAction_DisplayText_Template {
				get {
					return _txtAction_DisplayText_Template;
				}
				set {
					_txtAction_DisplayText_Template = value;
					OnPropertyChanged("txtAction_DisplayText_Template");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Tone 1.
            /// </summary>
            public string Tone1 {
				get {
					return _Tone1;
				}
				set {
					_Tone1 = value;
					OnPropertyChanged("Tone1");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Tone 10.
            /// </summary>
            public string Tone10 {
				get {
					return _Tone10;
				}
				set {
					_Tone10 = value;
					OnPropertyChanged("Tone10");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Tone 2.
            /// </summary>
            public string Tone2 {
				get {
					return _Tone2;
				}
				set {
					_Tone2 = value;
					OnPropertyChanged("Tone2");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Tone 3.
            /// </summary>
            public string Tone3 {
				get {
					return _Tone3;
				}
				set {
					_Tone3 = value;
					OnPropertyChanged("Tone3");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Tone 4.
            /// </summary>
            public string Tone4 {
				get {
					return _Tone4;
				}
				set {
					_Tone4 = value;
					OnPropertyChanged("Tone4");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Tone 5.
            /// </summary>
            public string Tone5 {
				get {
					return _Tone5;
				}
				set {
					_Tone5 = value;
					OnPropertyChanged("Tone5");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Tone 6.
            /// </summary>
            public string Tone6 {
				get {
					return _Tone6;
				}
				set {
					_Tone6 = value;
					OnPropertyChanged("Tone6");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Tone 7.
            /// </summary>
            public string Tone7 {
				get {
					return _Tone7;
				}
				set {
					_Tone7 = value;
					OnPropertyChanged("Tone7");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Tone 8.
            /// </summary>
            public string Tone8 {
				get {
					return _Tone8;
				}
				set {
					_Tone8 = value;
					OnPropertyChanged("Tone8");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Tone 9.
            /// </summary>
            public string Tone9 {
				get {
					return _Tone9;
				}
				set {
					_Tone9 = value;
					OnPropertyChanged("Tone9");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Test 1.
            /// </summary>
            public string ToneTest1 {
				get {
					return _ToneTest1;
				}
				set {
					_ToneTest1 = value;
					OnPropertyChanged("ToneTest1");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Test 2.
            /// </summary>
            public string ToneTest2 {
				get {
					return _ToneTest2;
				}
				set {
					_ToneTest2 = value;
					OnPropertyChanged("ToneTest2");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Test 3.
            /// </summary>
            public string ToneTest3 {
				get {
					return _ToneTest3;
				}
				set {
					_ToneTest3 = value;
					OnPropertyChanged("ToneTest3");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Test 4.
            /// </summary>
            public string ToneTest4 {
				get {
					return _ToneTest4;
				}
				set {
					_ToneTest4 = value;
					OnPropertyChanged("ToneTest4");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to On&amp;#160;the&amp;#160;line.
            /// </summary>
            public string txtOnTheLine {
				get {
					return _txtOnTheLine;
				}
				set {
					_txtOnTheLine = value;
					OnPropertyChanged("txtOnTheLine");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Of&amp;#160;the&amp;#160;screen.
            /// </summary>
            public string txtOfTheScreen {
				get {
					return _txtOfTheScreen;
				}
				set {
					_txtOfTheScreen = value;
					OnPropertyChanged("txtOfTheScreen");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to LoneWorker Pause.
            /// </summary>
            public string LoneWorkerPause {
				get {
					return _LoneWorkerPause;
				}
				set {
					_LoneWorkerPause = value;
					OnPropertyChanged("LoneWorkerPause");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to ManDown Pause.
            /// </summary>
            public string ManDownPause {
				get {
					return _ManDownPause;
				}
				set {
					_ManDownPause = value;
					OnPropertyChanged("ManDownPause");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Region Border Crossed Pause.
            /// </summary>
            public string RegionBorderCrossedPause {
				get {
					return _RegionBorderCrossedPause;
				}
				set {
					_RegionBorderCrossedPause = value;
					OnPropertyChanged("RegionBorderCrossedPause");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to WiFi Status Pause.
            /// </summary>
            public string WiFiStatusPause {
				get {
					return _WiFiStatusPause;
				}
				set {
					_WiFiStatusPause = value;
					OnPropertyChanged("WiFiStatusPause");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to On the line .
            /// </summary>
            public string txtOnLine {
				get {
					return _txtOnLine;
				}
				set {
					_txtOnLine = value;
					OnPropertyChanged("txtOnLine");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to PLAY.
            /// </summary>
            public string txtPlayCapital {
				get {
					return _txtPlayCapital;
				}
				set {
					_txtPlayCapital = value;
					OnPropertyChanged("txtPlayCapital");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to TONE .
            /// </summary>
            public string txtToneXCapital {
				get {
					return _txtToneXCapital;
				}
				set {
					_txtToneXCapital = value;
					OnPropertyChanged("txtToneXCapital");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Through speaker.
            /// </summary>
            public string txtThroughSpeaker {
				get {
					return _txtThroughSpeaker;
				}
				set {
					_txtThroughSpeaker = value;
					OnPropertyChanged("txtThroughSpeaker");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Send Alarm .
            /// </summary>
            public string txtSendAlarm {
				get {
					return _txtSendAlarm;
				}
				set {
					_txtSendAlarm = value;
					OnPropertyChanged("txtSendAlarm");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Alarm To RalreNex Server .
            /// </summary>
            public string txtAlarmToRalreNexServer {
				get {
					return _txtAlarmToRalreNexServer;
				}
				set {
					_txtAlarmToRalreNexServer = value;
					OnPropertyChanged("txtAlarmToRalreNexServer");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to SEND MESSAGE .
            /// </summary>
            public string txtSendTextMsgCapital {
				get {
					return _txtSendTextMsgCapital;
				}
				set {
					_txtSendTextMsgCapital = value;
					OnPropertyChanged("txtSendTextMsgCapital");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to To Radio .
            /// </summary>
            public string txtToRadioX {
				get {
					return _txtToRadioX;
				}
				set {
					_txtToRadioX = value;
					OnPropertyChanged("txtToRadioX");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to To Radio Group .
            /// </summary>
            public string txtToRadioGroupX {
				get {
					return _txtToRadioGroupX;
				}
				set {
					_txtToRadioGroupX = value;
					OnPropertyChanged("txtToRadioGroupX");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to SET RADIO SCREEN BRIGHTNESS .
            /// </summary>
            public string txtSetRadioScreenBrightnessCapital {
				get {
					return _txtSetRadioScreenBrightnessCapital;
				}
				set {
					_txtSetRadioScreenBrightnessCapital = value;
					OnPropertyChanged("txtSetRadioScreenBrightnessCapital");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Set Radio Screen Brightness .
            /// </summary>
            public string txtSetRadioScreenBrightness {
				get {
					return _txtSetRadioScreenBrightness;
				}
				set {
					_txtSetRadioScreenBrightness = value;
					OnPropertyChanged("txtSetRadioScreenBrightness");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Switch Radio To Zone Channel .
            /// </summary>
            public string txtSwitchRadioToZoneChannel {
				get {
					return _txtSwitchRadioToZoneChannel;
				}
				set {
					_txtSwitchRadioToZoneChannel = value;
					OnPropertyChanged("txtSwitchRadioToZoneChannel");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Channel:.
            /// </summary>
            public string txt_channel {
				get {
					return _txt_channel;
				}
				set {
					_txt_channel = value;
					OnPropertyChanged("txt_channel");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to ACTIVATE REPORT PROFILE .
            /// </summary>
            public string txtActivateReportProfileCapital {
				get {
					return _txtActivateReportProfileCapital;
				}
				set {
					_txtActivateReportProfileCapital = value;
					OnPropertyChanged("txtActivateReportProfileCapital");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to SET RADIO TRANSMISSION POWER .
            /// </summary>
            public string txtSetRadioTransmissionPowerCapital {
				get {
					return _txtSetRadioTransmissionPowerCapital;
				}
				set {
					_txtSetRadioTransmissionPowerCapital = value;
					OnPropertyChanged("txtSetRadioTransmissionPowerCapital");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to LOW .
            /// </summary>
            public string txtLowCapital {
				get {
					return _txtLowCapital;
				}
				set {
					_txtLowCapital = value;
					OnPropertyChanged("txtLowCapital");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to HIGH .
            /// </summary>
            public string txtHighCapital {
				get {
					return _txtHighCapital;
				}
				set {
					_txtHighCapital = value;
					OnPropertyChanged("txtHighCapital");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Activate Network Profile .
            /// </summary>
            public string txtActivateNetworkProfile {
				get {
					return _txtActivateNetworkProfile;
				}
				set {
					_txtActivateNetworkProfile = value;
					OnPropertyChanged("txtActivateNetworkProfile");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to SEND REPORT .
            /// </summary>
            public string txtSendReportCapital {
				get {
					return _txtSendReportCapital;
				}
				set {
					_txtSendReportCapital = value;
					OnPropertyChanged("txtSendReportCapital");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to WITH INTERRUPT .
            /// </summary>
            public string txtWithInterrupt {
				get {
					return _txtWithInterrupt;
				}
				set {
					_txtWithInterrupt = value;
					OnPropertyChanged("txtWithInterrupt");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to SEND .
            /// </summary>
            public string txtSendCapital {
				get {
					return _txtSendCapital;
				}
				set {
					_txtSendCapital = value;
					OnPropertyChanged("txtSendCapital");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to WITH PARAMETER .
            /// </summary>
            public string txtWithParameter {
				get {
					return _txtWithParameter;
				}
				set {
					_txtWithParameter = value;
					OnPropertyChanged("txtWithParameter");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to WITH PARAMETERS .
            /// </summary>
            public string txtWithParameters {
				get {
					return _txtWithParameters;
				}
				set {
					_txtWithParameters = value;
					OnPropertyChanged("txtWithParameters");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Output Parameter .
            /// </summary>
            public string txtOutputParam {
				get {
					return _txtOutputParam;
				}
				set {
					_txtOutputParam = value;
					OnPropertyChanged("txtOutputParam");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Of telemetry:.
            /// </summary>
            public string txtOfTelemetry {
				get {
					return _txtOfTelemetry;
				}
				set {
					_txtOfTelemetry = value;
					OnPropertyChanged("txtOfTelemetry");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Brightness.
            /// </summary>
            public string Brightness {
				get {
					return _Brightness;
				}
				set {
					_Brightness = value;
					OnPropertyChanged("Brightness");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Pin action.
            /// </summary>
            public string PinAction {
				get {
					return _PinAction;
				}
				set {
					_PinAction = value;
					OnPropertyChanged("PinAction");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Power.
            /// </summary>
            public string Power {
				get {
					return _Power;
				}
				set {
					_Power = value;
					OnPropertyChanged("Power");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to WiFi Connected.
            /// </summary>
            public string WiFiConnected {
				get {
					return _WiFiConnected;
				}
				set {
					_WiFiConnected = value;
					OnPropertyChanged("WiFiConnected");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to WiFi Disconnected.
            /// </summary>
            public string WiFiDisconnected {
				get {
					return _WiFiDisconnected;
				}
				set {
					_WiFiDisconnected = value;
					OnPropertyChanged("WiFiDisconnected");
				}
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Play tone:.
            /// </summary>
            public string txtPlayToneColon {
				get {
					return _txtPlayToneColon;
				}
				set {
					_txtPlayToneColon = value;
					OnPropertyChanged("txtPlayToneColon");
				}
            }
		}
    }
}

namespace GALVETIX.Swift.WpfControls.Properties
{
    using System;
    using GALVETIX.Localization;
    
    
    public partial class Resources
    {
        private partial class Resources_DO : IResources_DO, System.ComponentModel.INotifyPropertyChanged
        {
            public String txtEditRegion { 
                get { 
                    return _txtEditRegion; 
                } 
                set {
                    _txtEditRegion = value; 
                    OnPropertyChanged("txtEditRegion"); 
                } 
            }

            public String txtMapConfiguration { 
                get { 
                    return _txtMapConfiguration; 
                } 
                set {
                    _txtMapConfiguration = value; 
                    OnPropertyChanged("txtMapConfiguration"); 
                } 
            }

            public String txtSoftwareProductName { 
                get { 
                    return _txtSoftwareProductName; 
                } 
                set {
                    _txtSoftwareProductName = value; 
                    OnPropertyChanged("txtSoftwareProductName"); 
                } 
            }

            public String GPSGridName { 
                get { 
                    return _GPSGridName; 
                } 
                set {
                    _GPSGridName = value; 
                    OnPropertyChanged("GPSGridName"); 
                } 
            }

            public String txtMaximize { 
                get { 
                    return _txtMaximize; 
                } 
                set {
                    _txtMaximize = value; 
                    OnPropertyChanged("txtMaximize"); 
                } 
            }

            public String txtMinimize { 
                get { 
                    return _txtMinimize; 
                } 
                set {
                    _txtMinimize = value; 
                    OnPropertyChanged("txtMinimize"); 
                } 
            }

            public String txtRestoreDown { 
                get { 
                    return _txtRestoreDown; 
                } 
                set {
                    _txtRestoreDown = value; 
                    OnPropertyChanged("txtRestoreDown"); 
                } 
            }

            public String txtClose { 
                get { 
                    return _txtClose; 
                } 
                set {
                    _txtClose = value; 
                    OnPropertyChanged("txtClose"); 
                } 
            }

            public String txtOK { 
                get { 
                    return _txtOK; 
                } 
                set {
                    _txtOK = value; 
                    OnPropertyChanged("txtOK"); 
                } 
            }

            public String txtNo { 
                get { 
                    return _txtNo; 
                } 
                set {
                    _txtNo = value; 
                    OnPropertyChanged("txtNo"); 
                } 
            }

            public String txtYes { 
                get { 
                    return _txtYes; 
                } 
                set {
                    _txtYes = value; 
                    OnPropertyChanged("txtYes"); 
                } 
            }

            public String txtCancel { 
                get { 
                    return _txtCancel; 
                } 
                set {
                    _txtCancel = value; 
                    OnPropertyChanged("txtCancel"); 
                } 
            }

            public String txtError { 
                get { 
                    return _txtError; 
                } 
                set {
                    _txtError = value; 
                    OnPropertyChanged("txtError"); 
                } 
            }

            public String headerRules { 
                get { 
                    return _headerRules; 
                } 
                set {
                    _headerRules = value; 
                    OnPropertyChanged("headerRules"); 
                } 
            }

            public String txtAdd { 
                get { 
                    return _txtAdd; 
                } 
                set {
                    _txtAdd = value; 
                    OnPropertyChanged("txtAdd"); 
                } 
            }

            public String txtEdit { 
                get { 
                    return _txtEdit; 
                } 
                set {
                    _txtEdit = value; 
                    OnPropertyChanged("txtEdit"); 
                } 
            }

            public String txtCopy { 
                get { 
                    return _txtCopy; 
                } 
                set {
                    _txtCopy = value; 
                    OnPropertyChanged("txtCopy"); 
                } 
            }

            public String txtEnable { 
                get { 
                    return _txtEnable; 
                } 
                set {
                    _txtEnable = value; 
                    OnPropertyChanged("txtEnable"); 
                } 
            }

            public String txtDelete { 
                get { 
                    return _txtDelete; 
                } 
                set {
                    _txtDelete = value; 
                    OnPropertyChanged("txtDelete"); 
                } 
            }

            public String txtIsEnabled { 
                get { 
                    return _txtIsEnabled; 
                } 
                set {
                    _txtIsEnabled = value; 
                    OnPropertyChanged("txtIsEnabled"); 
                } 
            }

            public String SwiftElCrashdetectModule { 
                get { 
                    return _SwiftElCrashdetectModule; 
                } 
                set {
                    _SwiftElCrashdetectModule = value; 
                    OnPropertyChanged("SwiftElCrashdetectModule"); 
                } 
            }

            public String SwiftElNomovementModule { 
                get { 
                    return _SwiftElNomovementModule; 
                } 
                set {
                    _SwiftElNomovementModule = value; 
                    OnPropertyChanged("SwiftElNomovementModule"); 
                } 
            }

            public String SwiftElRegionControlModule { 
                get { 
                    return _SwiftElRegionControlModule; 
                } 
                set {
                    _SwiftElRegionControlModule = value; 
                    OnPropertyChanged("SwiftElRegionControlModule"); 
                } 
            }

            public String SwiftElMandownModule { 
                get { 
                    return _SwiftElMandownModule; 
                } 
                set {
                    _SwiftElMandownModule = value; 
                    OnPropertyChanged("SwiftElMandownModule"); 
                } 
            }

            public String SwiftElSpeedLimitModule { 
                get { 
                    return _SwiftElSpeedLimitModule; 
                } 
                set {
                    _SwiftElSpeedLimitModule = value; 
                    OnPropertyChanged("SwiftElSpeedLimitModule"); 
                } 
            }

            public String txtSelectRuleColon { 
                get { 
                    return _txtSelectRuleColon; 
                } 
                set {
                    _txtSelectRuleColon = value; 
                    OnPropertyChanged("txtSelectRuleColon"); 
                } 
            }

            public String txtCreateRule { 
                get { 
                    return _txtCreateRule; 
                } 
                set {
                    _txtCreateRule = value; 
                    OnPropertyChanged("txtCreateRule"); 
                } 
            }

            public String txtEditRule { 
                get { 
                    return _txtEditRule; 
                } 
                set {
                    _txtEditRule = value; 
                    OnPropertyChanged("txtEditRule"); 
                } 
            }

            public String Rule_Info { 
                get { 
                    return _Rule_Info; 
                } 
                set {
                    _Rule_Info = value; 
                    OnPropertyChanged("Rule_Info"); 
                } 
            }

            public String Rule_Editor { 
                get { 
                    return _Rule_Editor; 
                } 
                set {
                    _Rule_Editor = value; 
                    OnPropertyChanged("Rule_Editor"); 
                } 
            }

            public String txtRule { 
                get { 
                    return _txtRule; 
                } 
                set {
                    _txtRule = value; 
                    OnPropertyChanged("txtRule"); 
                } 
            }

            public String txtActions { 
                get { 
                    return _txtActions; 
                } 
                set {
                    _txtActions = value; 
                    OnPropertyChanged("txtActions"); 
                } 
            }

            public String txtNameColon { 
                get { 
                    return _txtNameColon; 
                } 
                set {
                    _txtNameColon = value; 
                    OnPropertyChanged("txtNameColon"); 
                } 
            }

            public String txtThresholdAngleColon { 
                get { 
                    return _txtThresholdAngleColon; 
                } 
                set {
                    _txtThresholdAngleColon = value; 
                    OnPropertyChanged("txtThresholdAngleColon"); 
                } 
            }

            public String txtPauseSecColon { 
                get { 
                    return _txtPauseSecColon; 
                } 
                set {
                    _txtPauseSecColon = value; 
                    OnPropertyChanged("txtPauseSecColon"); 
                } 
            }

            public String txtEntering { 
                get { 
                    return _txtEntering; 
                } 
                set {
                    _txtEntering = value; 
                    OnPropertyChanged("txtEntering"); 
                } 
            }

            public String txtLeaving { 
                get { 
                    return _txtLeaving; 
                } 
                set {
                    _txtLeaving = value; 
                    OnPropertyChanged("txtLeaving"); 
                } 
            }

            public String txtManDownDescription { 
                get { 
                    return _txtManDownDescription; 
                } 
                set {
                    _txtManDownDescription = value; 
                    OnPropertyChanged("txtManDownDescription"); 
                } 
            }

            public String txtRegionBorderCrossedDescription { 
                get { 
                    return _txtRegionBorderCrossedDescription; 
                } 
                set {
                    _txtRegionBorderCrossedDescription = value; 
                    OnPropertyChanged("txtRegionBorderCrossedDescription"); 
                } 
            }

            public String txtSpeedLimitDescription { 
                get { 
                    return _txtSpeedLimitDescription; 
                } 
                set {
                    _txtSpeedLimitDescription = value; 
                    OnPropertyChanged("txtSpeedLimitDescription"); 
                } 
            }

            public String txtNoMovementDescription { 
                get { 
                    return _txtNoMovementDescription; 
                } 
                set {
                    _txtNoMovementDescription = value; 
                    OnPropertyChanged("txtNoMovementDescription"); 
                } 
            }

            public String AddToReportAndImmediatelyTransmit { 
                get { 
                    return _AddToReportAndImmediatelyTransmit; 
                } 
                set {
                    _AddToReportAndImmediatelyTransmit = value; 
                    OnPropertyChanged("AddToReportAndImmediatelyTransmit"); 
                } 
            }

            public String AddToReportAndPriorityTransmit { 
                get { 
                    return _AddToReportAndPriorityTransmit; 
                } 
                set {
                    _AddToReportAndPriorityTransmit = value; 
                    OnPropertyChanged("AddToReportAndPriorityTransmit"); 
                } 
            }

            public String AddToReportAndTransmit { 
                get { 
                    return _AddToReportAndTransmit; 
                } 
                set {
                    _AddToReportAndTransmit = value; 
                    OnPropertyChanged("AddToReportAndTransmit"); 
                } 
            }

            public String AddToReportAndImmediatelyTransmit2 { 
                get { 
                    return _AddToReportAndImmediatelyTransmit2; 
                } 
                set {
                    _AddToReportAndImmediatelyTransmit2 = value; 
                    OnPropertyChanged("AddToReportAndImmediatelyTransmit2"); 
                } 
            }

            public String AddToReportAndPriorityTransmit2 { 
                get { 
                    return _AddToReportAndPriorityTransmit2; 
                } 
                set {
                    _AddToReportAndPriorityTransmit2 = value; 
                    OnPropertyChanged("AddToReportAndPriorityTransmit2"); 
                } 
            }

            public String AddToReportAndTransmit2 { 
                get { 
                    return _AddToReportAndTransmit2; 
                } 
                set {
                    _AddToReportAndTransmit2 = value; 
                    OnPropertyChanged("AddToReportAndTransmit2"); 
                } 
            }

            public String Condition { 
                get { 
                    return _Condition; 
                } 
                set {
                    _Condition = value; 
                    OnPropertyChanged("Condition"); 
                } 
            }

            public String Conditions { 
                get { 
                    return _Conditions; 
                } 
                set {
                    _Conditions = value; 
                    OnPropertyChanged("Conditions"); 
                } 
            }

            public String SaveToMemory { 
                get { 
                    return _SaveToMemory; 
                } 
                set {
                    _SaveToMemory = value; 
                    OnPropertyChanged("SaveToMemory"); 
                } 
            }

            public String txtCrashDetectAccelerationThreshold_g { 
                get { 
                    return _txtCrashDetectAccelerationThreshold_g; 
                } 
                set {
                    _txtCrashDetectAccelerationThreshold_g = value; 
                    OnPropertyChanged("txtCrashDetectAccelerationThreshold_g"); 
                } 
            }

            public String txtCrashDetectWaitTime_sec { 
                get { 
                    return _txtCrashDetectWaitTime_sec; 
                } 
                set {
                    _txtCrashDetectWaitTime_sec = value; 
                    OnPropertyChanged("txtCrashDetectWaitTime_sec"); 
                } 
            }

            public String txtCrashDetectMinimumExpectedAcceleration { 
                get { 
                    return _txtCrashDetectMinimumExpectedAcceleration; 
                } 
                set {
                    _txtCrashDetectMinimumExpectedAcceleration = value; 
                    OnPropertyChanged("txtCrashDetectMinimumExpectedAcceleration"); 
                } 
            }

            public String txtCrashDetectControlTime_sec { 
                get { 
                    return _txtCrashDetectControlTime_sec; 
                } 
                set {
                    _txtCrashDetectControlTime_sec = value; 
                    OnPropertyChanged("txtCrashDetectControlTime_sec"); 
                } 
            }

            public String txtNoMovementAccelerationThresholdColon { 
                get { 
                    return _txtNoMovementAccelerationThresholdColon; 
                } 
                set {
                    _txtNoMovementAccelerationThresholdColon = value; 
                    OnPropertyChanged("txtNoMovementAccelerationThresholdColon"); 
                } 
            }

            public String txtNoMovementWaitTime_sec { 
                get { 
                    return _txtNoMovementWaitTime_sec; 
                } 
                set {
                    _txtNoMovementWaitTime_sec = value; 
                    OnPropertyChanged("txtNoMovementWaitTime_sec"); 
                } 
            }

            public String txtSpeedColon { 
                get { 
                    return _txtSpeedColon; 
                } 
                set {
                    _txtSpeedColon = value; 
                    OnPropertyChanged("txtSpeedColon"); 
                } 
            }

            public String txtSpeedLimitThresholdValue { 
                get { 
                    return _txtSpeedLimitThresholdValue; 
                } 
                set {
                    _txtSpeedLimitThresholdValue = value; 
                    OnPropertyChanged("txtSpeedLimitThresholdValue"); 
                } 
            }

            public String txtGreaterThan { 
                get { 
                    return _txtGreaterThan; 
                } 
                set {
                    _txtGreaterThan = value; 
                    OnPropertyChanged("txtGreaterThan"); 
                } 
            }

            public String txtLessThan { 
                get { 
                    return _txtLessThan; 
                } 
                set {
                    _txtLessThan = value; 
                    OnPropertyChanged("txtLessThan"); 
                } 
            }

            public String txtActivateAlarmOnRadio { 
                get { 
                    return _txtActivateAlarmOnRadio; 
                } 
                set {
                    _txtActivateAlarmOnRadio = value; 
                    OnPropertyChanged("txtActivateAlarmOnRadio"); 
                } 
            }

            public String txtActivateAlarmOnRadioLong { 
                get { 
                    return _txtActivateAlarmOnRadioLong; 
                } 
                set {
                    _txtActivateAlarmOnRadioLong = value; 
                    OnPropertyChanged("txtActivateAlarmOnRadioLong"); 
                } 
            }

            public String txtAddAction { 
                get { 
                    return _txtAddAction; 
                } 
                set {
                    _txtAddAction = value; 
                    OnPropertyChanged("txtAddAction"); 
                } 
            }

            public String txtPlayToneOnRadio { 
                get { 
                    return _txtPlayToneOnRadio; 
                } 
                set {
                    _txtPlayToneOnRadio = value; 
                    OnPropertyChanged("txtPlayToneOnRadio"); 
                } 
            }

            public String txtSendAlarmToRalrenex { 
                get { 
                    return _txtSendAlarmToRalrenex; 
                } 
                set {
                    _txtSendAlarmToRalrenex = value; 
                    OnPropertyChanged("txtSendAlarmToRalrenex"); 
                } 
            }

            public String txtSendText { 
                get { 
                    return _txtSendText; 
                } 
                set {
                    _txtSendText = value; 
                    OnPropertyChanged("txtSendText"); 
                } 
            }

            public String txtSetRadioChannel { 
                get { 
                    return _txtSetRadioChannel; 
                } 
                set {
                    _txtSetRadioChannel = value; 
                    OnPropertyChanged("txtSetRadioChannel"); 
                } 
            }

            public String txtRegionColon { 
                get { 
                    return _txtRegionColon; 
                } 
                set {
                    _txtRegionColon = value; 
                    OnPropertyChanged("txtRegionColon"); 
                } 
            }

            public String SwiftElLoneworkerModule { 
                get { 
                    return _SwiftElLoneworkerModule; 
                } 
                set {
                    _SwiftElLoneworkerModule = value; 
                    OnPropertyChanged("SwiftElLoneworkerModule"); 
                } 
            }

            public String RalrenexEvent { 
                get { 
                    return _RalrenexEvent; 
                } 
                set {
                    _RalrenexEvent = value; 
                    OnPropertyChanged("RalrenexEvent"); 
                } 
            }

            public String Userevent1 { 
                get { 
                    return _Userevent1; 
                } 
                set {
                    _Userevent1 = value; 
                    OnPropertyChanged("Userevent1"); 
                } 
            }

            public String During { 
                get { 
                    return _During; 
                } 
                set {
                    _During = value; 
                    OnPropertyChanged("During"); 
                } 
            }

            public String PlayTone { 
                get { 
                    return _PlayTone; 
                } 
                set {
                    _PlayTone = value; 
                    OnPropertyChanged("PlayTone"); 
                } 
            }

            public String RadioGroupId { 
                get { 
                    return _RadioGroupId; 
                } 
                set {
                    _RadioGroupId = value; 
                    OnPropertyChanged("RadioGroupId"); 
                } 
            }

            public String RadioId { 
                get { 
                    return _RadioId; 
                } 
                set {
                    _RadioId = value; 
                    OnPropertyChanged("RadioId"); 
                } 
            }

            public String SendTextMessage { 
                get { 
                    return _SendTextMessage; 
                } 
                set {
                    _SendTextMessage = value; 
                    OnPropertyChanged("SendTextMessage"); 
                } 
            }

            public String SendTextOn { 
                get { 
                    return _SendTextOn; 
                } 
                set {
                    _SendTextOn = value; 
                    OnPropertyChanged("SendTextOn"); 
                } 
            }

            public String String1 { 
                get { 
                    return _String1; 
                } 
                set {
                    _String1 = value; 
                    OnPropertyChanged("String1"); 
                } 
            }

            public String String2 { 
                get { 
                    return _String2; 
                } 
                set {
                    _String2 = value; 
                    OnPropertyChanged("String2"); 
                } 
            }

            public String String3 { 
                get { 
                    return _String3; 
                } 
                set {
                    _String3 = value; 
                    OnPropertyChanged("String3"); 
                } 
            }

            public String String4 { 
                get { 
                    return _String4; 
                } 
                set {
                    _String4 = value; 
                    OnPropertyChanged("String4"); 
                } 
            }

            public String String5 { 
                get { 
                    return _String5; 
                } 
                set {
                    _String5 = value; 
                    OnPropertyChanged("String5"); 
                } 
            }

            public String Text { 
                get { 
                    return _Text; 
                } 
                set {
                    _Text = value; 
                    OnPropertyChanged("Text"); 
                } 
            }

            public String txtRadioGroup { 
                get { 
                    return _txtRadioGroup; 
                } 
                set {
                    _txtRadioGroup = value; 
                    OnPropertyChanged("txtRadioGroup"); 
                } 
            }

            public String txtRadiostation { 
                get { 
                    return _txtRadiostation; 
                } 
                set {
                    _txtRadiostation = value; 
                    OnPropertyChanged("txtRadiostation"); 
                } 
            }

            public String Volume { 
                get { 
                    return _Volume; 
                } 
                set {
                    _Volume = value; 
                    OnPropertyChanged("Volume"); 
                } 
            }

            public String txtDoYouWantDeleteRuleNNN { 
                get { 
                    return _txtDoYouWantDeleteRuleNNN; 
                } 
                set {
                    _txtDoYouWantDeleteRuleNNN = value; 
                    OnPropertyChanged("txtDoYouWantDeleteRuleNNN"); 
                } 
            }

            public String txtDoYouWantDeleteXXXRules { 
                get { 
                    return _txtDoYouWantDeleteXXXRules; 
                } 
                set {
                    _txtDoYouWantDeleteXXXRules = value; 
                    OnPropertyChanged("txtDoYouWantDeleteXXXRules"); 
                } 
            }

            public String txtDoYouWantDeleteScenarioNNN { 
                get { 
                    return _txtDoYouWantDeleteScenarioNNN; 
                } 
                set {
                    _txtDoYouWantDeleteScenarioNNN = value; 
                    OnPropertyChanged("txtDoYouWantDeleteScenarioNNN"); 
                } 
            }

            public String txtDoYouWantDeleteXXXScenarios { 
                get { 
                    return _txtDoYouWantDeleteXXXScenarios; 
                } 
                set {
                    _txtDoYouWantDeleteXXXScenarios = value; 
                    OnPropertyChanged("txtDoYouWantDeleteXXXScenarios"); 
                } 
            }

            public String txtDeleteRule { 
                get { 
                    return _txtDeleteRule; 
                } 
                set {
                    _txtDeleteRule = value; 
                    OnPropertyChanged("txtDeleteRule"); 
                } 
            }

            public String txtDeleteRules { 
                get { 
                    return _txtDeleteRules; 
                } 
                set {
                    _txtDeleteRules = value; 
                    OnPropertyChanged("txtDeleteRules"); 
                } 
            }

            public String txtStepDuration { 
                get { 
                    return _txtStepDuration; 
                } 
                set {
                    _txtStepDuration = value; 
                    OnPropertyChanged("txtStepDuration"); 
                } 
            }

            public String txtSecDot { 
                get { 
                    return _txtSecDot; 
                } 
                set {
                    _txtSecDot = value; 
                    OnPropertyChanged("txtSecDot"); 
                } 
            }

            public String txtUp { 
                get { 
                    return _txtUp; 
                } 
                set {
                    _txtUp = value; 
                    OnPropertyChanged("txtUp"); 
                } 
            }

            public String txtDown { 
                get { 
                    return _txtDown; 
                } 
                set {
                    _txtDown = value; 
                    OnPropertyChanged("txtDown"); 
                } 
            }

            public String txtSetReportSettings { 
                get { 
                    return _txtSetReportSettings; 
                } 
                set {
                    _txtSetReportSettings = value; 
                    OnPropertyChanged("txtSetReportSettings"); 
                } 
            }

            public String txtChannelColon { 
                get { 
                    return _txtChannelColon; 
                } 
                set {
                    _txtChannelColon = value; 
                    OnPropertyChanged("txtChannelColon"); 
                } 
            }

            public String txtZoneColon { 
                get { 
                    return _txtZoneColon; 
                } 
                set {
                    _txtZoneColon = value; 
                    OnPropertyChanged("txtZoneColon"); 
                } 
            }

            public String txtLoneWorkerDescription { 
                get { 
                    return _txtLoneWorkerDescription; 
                } 
                set {
                    _txtLoneWorkerDescription = value; 
                    OnPropertyChanged("txtLoneWorkerDescription"); 
                } 
            }

            public String txtNewStep { 
                get { 
                    return _txtNewStep; 
                } 
                set {
                    _txtNewStep = value; 
                    OnPropertyChanged("txtNewStep"); 
                } 
            }

            public String txtRadioMobile { 
                get { 
                    return _txtRadioMobile; 
                } 
                set {
                    _txtRadioMobile = value; 
                    OnPropertyChanged("txtRadioMobile"); 
                } 
            }

            public String txtRadioPortable { 
                get { 
                    return _txtRadioPortable; 
                } 
                set {
                    _txtRadioPortable = value; 
                    OnPropertyChanged("txtRadioPortable"); 
                } 
            }

            public String StringColon { 
                get { 
                    return _StringColon; 
                } 
                set {
                    _StringColon = value; 
                    OnPropertyChanged("StringColon"); 
                } 
            }

            public String txtPriorityColon { 
                get { 
                    return _txtPriorityColon; 
                } 
                set {
                    _txtPriorityColon = value; 
                    OnPropertyChanged("txtPriorityColon"); 
                } 
            }

            public String txtProfileColon { 
                get { 
                    return _txtProfileColon; 
                } 
                set {
                    _txtProfileColon = value; 
                    OnPropertyChanged("txtProfileColon"); 
                } 
            }

            public String txtRadioStationTypeColon { 
                get { 
                    return _txtRadioStationTypeColon; 
                } 
                set {
                    _txtRadioStationTypeColon = value; 
                    OnPropertyChanged("txtRadioStationTypeColon"); 
                } 
            }

            public String txtSetReportProfile_TransportSettings { 
                get { 
                    return _txtSetReportProfile_TransportSettings; 
                } 
                set {
                    _txtSetReportProfile_TransportSettings = value; 
                    OnPropertyChanged("txtSetReportProfile_TransportSettings"); 
                } 
            }

            public String txtReportProfile { 
                get { 
                    return _txtReportProfile; 
                } 
                set {
                    _txtReportProfile = value; 
                    OnPropertyChanged("txtReportProfile"); 
                } 
            }

            public String txtGNSSReportCreation { 
                get { 
                    return _txtGNSSReportCreation; 
                } 
                set {
                    _txtGNSSReportCreation = value; 
                    OnPropertyChanged("txtGNSSReportCreation"); 
                } 
            }

            public String txtAddGNSSDataEveryTime { 
                get { 
                    return _txtAddGNSSDataEveryTime; 
                } 
                set {
                    _txtAddGNSSDataEveryTime = value; 
                    OnPropertyChanged("txtAddGNSSDataEveryTime"); 
                } 
            }

            public String txtAddGNSSDataEveryMeters { 
                get { 
                    return _txtAddGNSSDataEveryMeters; 
                } 
                set {
                    _txtAddGNSSDataEveryMeters = value; 
                    OnPropertyChanged("txtAddGNSSDataEveryMeters"); 
                } 
            }

            public String txtAddDataAtMinimumDirectionChange { 
                get { 
                    return _txtAddDataAtMinimumDirectionChange; 
                } 
                set {
                    _txtAddDataAtMinimumDirectionChange = value; 
                    OnPropertyChanged("txtAddDataAtMinimumDirectionChange"); 
                } 
            }

            public String txtReportSending { 
                get { 
                    return _txtReportSending; 
                } 
                set {
                    _txtReportSending = value; 
                    OnPropertyChanged("txtReportSending"); 
                } 
            }

            public String txtSendReportEveryTime { 
                get { 
                    return _txtSendReportEveryTime; 
                } 
                set {
                    _txtSendReportEveryTime = value; 
                    OnPropertyChanged("txtSendReportEveryTime"); 
                } 
            }

            public String txtSendReportEveryMeters { 
                get { 
                    return _txtSendReportEveryMeters; 
                } 
                set {
                    _txtSendReportEveryMeters = value; 
                    OnPropertyChanged("txtSendReportEveryMeters"); 
                } 
            }

            public String txtSendingReportColon { 
                get { 
                    return _txtSendingReportColon; 
                } 
                set {
                    _txtSendingReportColon = value; 
                    OnPropertyChanged("txtSendingReportColon"); 
                } 
            }

            public String txtNumberOfRetriesColon { 
                get { 
                    return _txtNumberOfRetriesColon; 
                } 
                set {
                    _txtNumberOfRetriesColon = value; 
                    OnPropertyChanged("txtNumberOfRetriesColon"); 
                } 
            }

            public String txtRetryIntervalColon { 
                get { 
                    return _txtRetryIntervalColon; 
                } 
                set {
                    _txtRetryIntervalColon = value; 
                    OnPropertyChanged("txtRetryIntervalColon"); 
                } 
            }

            public String txtAdvancedSettings { 
                get { 
                    return _txtAdvancedSettings; 
                } 
                set {
                    _txtAdvancedSettings = value; 
                    OnPropertyChanged("txtAdvancedSettings"); 
                } 
            }

            public String txtSynchronizeWithRalreNexServerRequires52Later { 
                get { 
                    return _txtSynchronizeWithRalreNexServerRequires52Later; 
                } 
                set {
                    _txtSynchronizeWithRalreNexServerRequires52Later = value; 
                    OnPropertyChanged("txtSynchronizeWithRalreNexServerRequires52Later"); 
                } 
            }

            public String txtSendBatteryLevelRequires52Later { 
                get { 
                    return _txtSendBatteryLevelRequires52Later; 
                } 
                set {
                    _txtSendBatteryLevelRequires52Later = value; 
                    OnPropertyChanged("txtSendBatteryLevelRequires52Later"); 
                } 
            }

            public String txtSendTelemetryData { 
                get { 
                    return _txtSendTelemetryData; 
                } 
                set {
                    _txtSendTelemetryData = value; 
                    OnPropertyChanged("txtSendTelemetryData"); 
                } 
            }

            public String txtSpecifyRalreNexServerReportSettings { 
                get { 
                    return _txtSpecifyRalreNexServerReportSettings; 
                } 
                set {
                    _txtSpecifyRalreNexServerReportSettings = value; 
                    OnPropertyChanged("txtSpecifyRalreNexServerReportSettings"); 
                } 
            }

            public String txtDegreeSymbolInBracket { 
                get { 
                    return _txtDegreeSymbolInBracket; 
                } 
                set {
                    _txtDegreeSymbolInBracket = value; 
                    OnPropertyChanged("txtDegreeSymbolInBracket"); 
                } 
            }

            public String txtMeterSymbolInBracket { 
                get { 
                    return _txtMeterSymbolInBracket; 
                } 
                set {
                    _txtMeterSymbolInBracket = value; 
                    OnPropertyChanged("txtMeterSymbolInBracket"); 
                } 
            }

            public String txtSecondSymbolInBracket { 
                get { 
                    return _txtSecondSymbolInBracket; 
                } 
                set {
                    _txtSecondSymbolInBracket = value; 
                    OnPropertyChanged("txtSecondSymbolInBracket"); 
                } 
            }

            public String GPSNoSend { 
                get { 
                    return _GPSNoSend; 
                } 
                set {
                    _GPSNoSend = value; 
                    OnPropertyChanged("GPSNoSend"); 
                } 
            }

            public String GPSSend { 
                get { 
                    return _GPSSend; 
                } 
                set {
                    _GPSSend = value; 
                    OnPropertyChanged("GPSSend"); 
                } 
            }

            public String GPSSendRevert { 
                get { 
                    return _GPSSendRevert; 
                } 
                set {
                    _GPSSendRevert = value; 
                    OnPropertyChanged("GPSSendRevert"); 
                } 
            }

            public String txtActionColon { 
                get { 
                    return _txtActionColon; 
                } 
                set {
                    _txtActionColon = value; 
                    OnPropertyChanged("txtActionColon"); 
                } 
            }

            public String SwiftElWiFiStatusModule { 
                get { 
                    return _SwiftElWiFiStatusModule; 
                } 
                set {
                    _SwiftElWiFiStatusModule = value; 
                    OnPropertyChanged("SwiftElWiFiStatusModule"); 
                } 
            }

            public String BttnCombinedMenuAndOk { 
                get { 
                    return _BttnCombinedMenuAndOk; 
                } 
                set {
                    _BttnCombinedMenuAndOk = value; 
                    OnPropertyChanged("BttnCombinedMenuAndOk"); 
                } 
            }

            public String BttnHomeBack { 
                get { 
                    return _BttnHomeBack; 
                } 
                set {
                    _BttnHomeBack = value; 
                    OnPropertyChanged("BttnHomeBack"); 
                } 
            }

            public String BttnKeypad0 { 
                get { 
                    return _BttnKeypad0; 
                } 
                set {
                    _BttnKeypad0 = value; 
                    OnPropertyChanged("BttnKeypad0"); 
                } 
            }

            public String BttnKeypad1 { 
                get { 
                    return _BttnKeypad1; 
                } 
                set {
                    _BttnKeypad1 = value; 
                    OnPropertyChanged("BttnKeypad1"); 
                } 
            }

            public String BttnKeypad2 { 
                get { 
                    return _BttnKeypad2; 
                } 
                set {
                    _BttnKeypad2 = value; 
                    OnPropertyChanged("BttnKeypad2"); 
                } 
            }

            public String BttnKeypad3 { 
                get { 
                    return _BttnKeypad3; 
                } 
                set {
                    _BttnKeypad3 = value; 
                    OnPropertyChanged("BttnKeypad3"); 
                } 
            }

            public String BttnKeypad4 { 
                get { 
                    return _BttnKeypad4; 
                } 
                set {
                    _BttnKeypad4 = value; 
                    OnPropertyChanged("BttnKeypad4"); 
                } 
            }

            public String BttnKeypad5 { 
                get { 
                    return _BttnKeypad5; 
                } 
                set {
                    _BttnKeypad5 = value; 
                    OnPropertyChanged("BttnKeypad5"); 
                } 
            }

            public String BttnKeypad6 { 
                get { 
                    return _BttnKeypad6; 
                } 
                set {
                    _BttnKeypad6 = value; 
                    OnPropertyChanged("BttnKeypad6"); 
                } 
            }

            public String BttnKeypad7 { 
                get { 
                    return _BttnKeypad7; 
                } 
                set {
                    _BttnKeypad7 = value; 
                    OnPropertyChanged("BttnKeypad7"); 
                } 
            }

            public String BttnKeypad8 { 
                get { 
                    return _BttnKeypad8; 
                } 
                set {
                    _BttnKeypad8 = value; 
                    OnPropertyChanged("BttnKeypad8"); 
                } 
            }

            public String BttnKeypad9 { 
                get { 
                    return _BttnKeypad9; 
                } 
                set {
                    _BttnKeypad9 = value; 
                    OnPropertyChanged("BttnKeypad9"); 
                } 
            }

            public String BttnKeypadAstrx { 
                get { 
                    return _BttnKeypadAstrx; 
                } 
                set {
                    _BttnKeypadAstrx = value; 
                    OnPropertyChanged("BttnKeypadAstrx"); 
                } 
            }

            public String BttnKeypadGrid { 
                get { 
                    return _BttnKeypadGrid; 
                } 
                set {
                    _BttnKeypadGrid = value; 
                    OnPropertyChanged("BttnKeypadGrid"); 
                } 
            }

            public String BttnOnOff { 
                get { 
                    return _BttnOnOff; 
                } 
                set {
                    _BttnOnOff = value; 
                    OnPropertyChanged("BttnOnOff"); 
                } 
            }

            public String BttnPortableSideBottom { 
                get { 
                    return _BttnPortableSideBottom; 
                } 
                set {
                    _BttnPortableSideBottom = value; 
                    OnPropertyChanged("BttnPortableSideBottom"); 
                } 
            }

            public String BttnPortableSideMiddle { 
                get { 
                    return _BttnPortableSideMiddle; 
                } 
                set {
                    _BttnPortableSideMiddle = value; 
                    OnPropertyChanged("BttnPortableSideMiddle"); 
                } 
            }

            public String BttnPortableSideTopPurple { 
                get { 
                    return _BttnPortableSideTopPurple; 
                } 
                set {
                    _BttnPortableSideTopPurple = value; 
                    OnPropertyChanged("BttnPortableSideTopPurple"); 
                } 
            }

            public String BttnPtt { 
                get { 
                    return _BttnPtt; 
                } 
                set {
                    _BttnPtt = value; 
                    OnPropertyChanged("BttnPtt"); 
                } 
            }

            public String BttnRadioOrange { 
                get { 
                    return _BttnRadioOrange; 
                } 
                set {
                    _BttnRadioOrange = value; 
                    OnPropertyChanged("BttnRadioOrange"); 
                } 
            }
        }
    }
}

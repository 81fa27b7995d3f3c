namespace GALVETIX.Swift.WpfControls.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LocalizationTool2.LocalizationCore", "1.0.0.0")]
    public interface IResources_DO {
        string txtCrashDetectDescription { get; }
        string txtSetTransportSettings { get; }
        string UserEventSendFun { get; }
        string PinColon { get; }
        string txtSwitchRadioToChannelCapital { get; }
        string txtZone { get; }
        string txtCondition2 { get; }


        string txtRegionNameIsEmpty { 
            get; 
        }

        string txtDuplicateRegionName { 
            get; 
        }

        string txtInvalidRegionRadius { 
            get; 
        }

        string txtCancelEditingRegion { 
            get; 
        }

        string txtCreatePolygonalRegion { 
            get; 
        }

        string txtCreateRadialRegion { 
            get; 
        }

        string txtEditMapConfigDots { 
            get; 
        }

        string txtFinishEditingAndSaveRegion { 
            get; 
        }

        string txtKmBracket { 
            get; 
        }

        string txtRegionNameColon { 
            get; 
        }

        string txtRadiusColon { 
            get; 
        }

        string txtFilterColon { 
            get; 
        }

        string txtClickMapToDrawRegion { 
            get; 
        }

        string txtClickMapForCentralPointPositioning { 
            get; 
        }

        string txtRegionsListColon { 
            get; 
        }

        string txtDeleteRegionsDots { 
            get; 
        }

        string txtDoYouWantDeleteRegionXXXQuestion { 
            get; 
        }

        string txtDeleteRegion { 
            get; 
        }

        string txtDeleteRegions { 
            get; 
        }

        string txtDoYouWantDeleteXXXRegionsQuestion { 
            get; 
        }

        string txtNoSelectedRegions { 
            get; 
        }

        string txtMinimizePanel { 
            get; 
        }

        string txtRestorePanel { 
            get; 
        }

        string txtEditRegion { 
            get; 
        }

        string txtMapConfiguration { 
            get; 
        }

        string txtSoftwareProductName { 
            get; 
        }

        string GPSGridName { 
            get; 
        }

        string txtMaximize { 
            get; 
        }

        string txtMinimize { 
            get; 
        }

        string txtRestoreDown { 
            get; 
        }

        string txtClose { 
            get; 
        }

        string txtOK { 
            get; 
        }

        string txtNo { 
            get; 
        }

        string txtYes { 
            get; 
        }

        string txtCancel { 
            get; 
        }

        string txtError { 
            get; 
        }

        string headerRules { 
            get; 
        }

        string txtAdd { 
            get; 
        }

        string txtEdit { 
            get; 
        }

        string txtCopy { 
            get; 
        }

        string txtEnable { 
            get; 
        }

        string txtDelete { 
            get; 
        }

        string txtIsEnabled { 
            get; 
        }

        string SwiftElCrashdetectModule { 
            get; 
        }

        string SwiftElNomovementModule { 
            get; 
        }

        string SwiftElRegionControlModule { 
            get; 
        }

        string SwiftElMandownModule { 
            get; 
        }

        string SwiftElSpeedLimitModule { 
            get; 
        }

        string txtSelectRuleColon { 
            get; 
        }

        string txtCreateRule { 
            get; 
        }

        string txtEditRule { 
            get; 
        }

        string Rule_Info { 
            get; 
        }

        string Rule_Editor { 
            get; 
        }

        string txtRule { 
            get; 
        }

        string txtActions { 
            get; 
        }

        string txtNameColon { 
            get; 
        }

        string txtThresholdAngleColon { 
            get; 
        }

        string txtPauseSecColon { 
            get; 
        }

        string txtEntering { 
            get; 
        }

        string txtLeaving { 
            get; 
        }

        string txtManDownDescription { 
            get; 
        }

        string txtRegionBorderCrossedDescription { 
            get; 
        }

        string txtSpeedLimitDescription { 
            get; 
        }

        string txtNoMovementDescription { 
            get; 
        }

        string AddToReportAndImmediatelyTransmit { 
            get; 
        }

        string AddToReportAndPriorityTransmit { 
            get; 
        }

        string AddToReportAndTransmit { 
            get; 
        }

        string AddToReportAndImmediatelyTransmit2 { 
            get; 
        }

        string AddToReportAndPriorityTransmit2 { 
            get; 
        }

        string AddToReportAndTransmit2 { 
            get; 
        }

        string Condition { 
            get; 
        }

        string Conditions { 
            get; 
        }

        string SaveToMemory { 
            get; 
        }

        string txtCrashDetectAccelerationThreshold_g { 
            get; 
        }

        string txtCrashDetectWaitTime_sec { 
            get; 
        }

        string txtCrashDetectMinimumExpectedAcceleration { 
            get; 
        }

        string txtCrashDetectControlTime_sec { 
            get; 
        }

        string txtNoMovementAccelerationThresholdColon { 
            get; 
        }

        string txtNoMovementWaitTime_sec { 
            get; 
        }

        string txtSpeedColon { 
            get; 
        }

        string txtSpeedLimitThresholdValue { 
            get; 
        }

        string txtGreaterThan { 
            get; 
        }

        string txtLessThan { 
            get; 
        }

        string txtActivateAlarmOnRadio { 
            get; 
        }

        string txtActivateAlarmOnRadioLong { 
            get; 
        }

        string txtAddAction { 
            get; 
        }

        string txtPlayToneOnRadio { 
            get; 
        }

        string txtSendAlarmToRalrenex { 
            get; 
        }

        string txtSendText { 
            get; 
        }

        string txtSetRadioChannel { 
            get; 
        }

        string txtRegionColon { 
            get; 
        }

        string SwiftElLoneworkerModule { 
            get; 
        }

        string RalrenexEvent { 
            get; 
        }

        string Userevent1 { 
            get; 
        }

        string During { 
            get; 
        }

        string PlayTone { 
            get; 
        }

        string RadioGroupId { 
            get; 
        }

        string RadioId { 
            get; 
        }

        string SendTextMessage { 
            get; 
        }

        string SendTextOn { 
            get; 
        }

        string String1 { 
            get; 
        }

        string String2 { 
            get; 
        }

        string String3 { 
            get; 
        }

        string String4 { 
            get; 
        }

        string String5 { 
            get; 
        }

        string Text { 
            get; 
        }

        string txtRadioGroup { 
            get; 
        }

        string txtRadiostation { 
            get; 
        }

        string Volume { 
            get; 
        }

        string txtDoYouWantDeleteRuleNNN { 
            get; 
        }

        string txtDoYouWantDeleteXXXRules { 
            get; 
        }

        string txtDoYouWantDeleteScenarioNNN { 
            get; 
        }

        string txtDoYouWantDeleteXXXScenarios { 
            get; 
        }

        string txtDeleteRule { 
            get; 
        }

        string txtDeleteRules { 
            get; 
        }

        string txtStepDuration { 
            get; 
        }

        string txtSecDot { 
            get; 
        }

        string txtUp { 
            get; 
        }

        string txtDown { 
            get; 
        }

        string txtSetReportSettings { 
            get; 
        }

        string txtChannelColon { 
            get; 
        }

        string txtZoneColon { 
            get; 
        }

        string txtLoneWorkerDescription { 
            get; 
        }

        string txtNewStep { 
            get; 
        }

        string txtRadioMobile { 
            get; 
        }

        string txtRadioPortable { 
            get; 
        }

        string StringColon { 
            get; 
        }

        string txtPriorityColon { 
            get; 
        }

        string txtProfileColon { 
            get; 
        }

        string txtRadioStationTypeColon { 
            get; 
        }

        string txtSetReportProfile_TransportSettings { 
            get; 
        }

        string txtReportProfile { 
            get; 
        }

        string txtGNSSReportCreation { 
            get; 
        }

        string txtAddGNSSDataEveryTime { 
            get; 
        }

        string txtAddGNSSDataEveryMeters { 
            get; 
        }

        string txtAddDataAtMinimumDirectionChange { 
            get; 
        }

        string txtReportSending { 
            get; 
        }

        string txtSendReportEveryTime { 
            get; 
        }

        string txtSendReportEveryMeters { 
            get; 
        }

        string txtSendingReportColon { 
            get; 
        }

        string txtNumberOfRetriesColon { 
            get; 
        }

        string txtRetryIntervalColon { 
            get; 
        }

        string txtAdvancedSettings { 
            get; 
        }

        string txtSynchronizeWithRalreNexServerRequires52Later { 
            get; 
        }

        string txtSendBatteryLevelRequires52Later { 
            get; 
        }

        string txtSendTelemetryData { 
            get; 
        }

        string txtSpecifyRalreNexServerReportSettings { 
            get; 
        }

        string txtDegreeSymbolInBracket { 
            get; 
        }

        string txtMeterSymbolInBracket { 
            get; 
        }

        string txtSecondSymbolInBracket { 
            get; 
        }

        string GPSNoSend { 
            get; 
        }

        string GPSSend { 
            get; 
        }

        string GPSSendRevert { 
            get; 
        }

        string txtActionColon { 
            get; 
        }

        string SwiftElWiFiStatusModule { 
            get; 
        }

        string BttnCombinedMenuAndOk { 
            get; 
        }

        string BttnHomeBack { 
            get; 
        }

        string BttnKeypad0 { 
            get; 
        }

        string BttnKeypad1 { 
            get; 
        }

        string BttnKeypad2 { 
            get; 
        }

        string BttnKeypad3 { 
            get; 
        }

        string BttnKeypad4 { 
            get; 
        }

        string BttnKeypad5 { 
            get; 
        }

        string BttnKeypad6 { 
            get; 
        }

        string BttnKeypad7 { 
            get; 
        }

        string BttnKeypad8 { 
            get; 
        }

        string BttnKeypad9 { 
            get; 
        }

        string BttnKeypadAstrx { 
            get; 
        }

        string BttnKeypadGrid { 
            get; 
        }

        string BttnOnOff { 
            get; 
        }

        string BttnPortableSideBottom { 
            get; 
        }

        string BttnPortableSideMiddle { 
            get; 
        }

        string BttnPortableSideTopPurple { 
            get; 
        }

        string BttnPtt { 
            get; 
        }

        string BttnRadioOrange { 
            get; 
        }

        string BttnRadioProg1 { 
            get; 
        }

        string BttnRadioProg2 { 
            get; 
        }

        string BttnRadioProg3 { 
            get; 
        }

        string BttnRadioProg4 { 
            get; 
        }

        string BttnSelectOk { 
            get; 
        }

        string ButtonLongPress { 
            get; 
        }

        string ButtonRelease { 
            get; 
        }

        string SwiftElButtonSatusModule { 
            get; 
        }

        string txtButtonColon { 
            get; 
        }

        string txtButtonStateColon { 
            get; 
        }

        string txtType { 
            get; 
        }

        string txtEvent { 
            get; 
        }

        string txtCommonSettings { 
            get; 
        }

        string SwiftElStartOfDeviceEventModule { 
            get; 
        }

        string txtVoiceAnnouncement { 
            get; 
        }

        string txtVoiceAnnouncementColon { 
            get; 
        }

        string VoiceAnnouncement1 { 
            get; 
        }

        string VoiceAnnouncement10 { 
            get; 
        }

        string VoiceAnnouncement11 { 
            get; 
        }

        string VoiceAnnouncement12 { 
            get; 
        }

        string VoiceAnnouncement13 { 
            get; 
        }

        string VoiceAnnouncement14 { 
            get; 
        }

        string VoiceAnnouncement15 { 
            get; 
        }

        string VoiceAnnouncement2 { 
            get; 
        }

        string VoiceAnnouncement3 { 
            get; 
        }

        string VoiceAnnouncement4 { 
            get; 
        }

        string VoiceAnnouncement5 { 
            get; 
        }

        string VoiceAnnouncement6 { 
            get; 
        }

        string VoiceAnnouncement7 { 
            get; 
        }

        string VoiceAnnouncement8 { 
            get; 
        }

        string VoiceAnnouncement9 { 
            get; 
        }

        string SwiftElUserEventModule { 
            get; 
        }

        string Userevent2 { 
            get; 
        }

        string Userevent3 { 
            get; 
        }

        string Userevent4 { 
            get; 
        }

        string UserEventColon { 
            get; 
        }

        string UserEventParam1Colon { 
            get; 
        }

        string UserEventParam2Colon { 
            get; 
        }

        string UsereventW2Param1 { 
            get; 
        }

        string UsereventW2Param2 { 
            get; 
        }

        string UsereventW2Param3 { 
            get; 
        }

        string UsereventW2Param4 { 
            get; 
        }

        string UsereventWParam1 { 
            get; 
        }

        string UsereventWParam2 { 
            get; 
        }

        string UsereventWParam3 { 
            get; 
        }

        string UsereventWParam4 { 
            get; 
        }

        string iBeaconEventColon { 
            get; 
        }

        string iBeaconFound { 
            get; 
        }

        string iBeaconLost { 
            get; 
        }

        string iBeaconMajorIdColon { 
            get; 
        }

        string iBeaconMinorColon { 
            get; 
        }

        string SwiftElBconEventModule { 
            get; 
        }

        string txtSendCommandFun { 
            get; 
        }

        string Pin1 { 
            get; 
        }

        string Pin2 { 
            get; 
        }

        string Pin3 { 
            get; 
        }

        string Pin4 { 
            get; 
        }

        string Pin5 { 
            get; 
        }

        string Pin6 { 
            get; 
        }

        string Pin7 { 
            get; 
        }

        string Pin8 { 
            get; 
        }

        string PinsSwitchCondition { 
            get; 
        }

        string PinsTurnOffCondition { 
            get; 
        }

        string PinsTurnOnCondition { 
            get; 
        }

        string PoutColon { 
            get; 
        }

        string SwiftElTelemetryEventModule { 
            get; 
        }

        string PinOutputClear { 
            get; 
        }

        string PinOutputSet { 
            get; 
        }

        string PinOutputSetFun { 
            get; 
        }

        string PinOutputToggle { 
            get; 
        }

        string TextAlignmentCenter { 
            get; 
        }

        string TextAlignmentFull { 
            get; 
        }

        string TextAlignmentLeft { 
            get; 
        }

        string TextAlignmentRigth { 
            get; 
        }

        string TextAlignmentScroll { 
            get; 
        }

        string TextFontBold { 
            get; 
        }

        string TextFontNormal { 
            get; 
        }

        string TextAlignmentColon { 
            get; 
        }

        string TextFontColon { 
            get; 
        }

        string txtInput { 
            get; 
        }

        string BrightnessDecrease { 
            get; 
        }

        string BrightnessGoToMax { 
            get; 
        }

        string BrightnessGoToMin { 
            get; 
        }

        string BrightnessIncrease { 
            get; 
        }

        string BrightnessReset { 
            get; 
        }

        string BrightnessSetFun { 
            get; 
        }

        string CallEnded { 
            get; 
        }

        string CallInProgress { 
            get; 
        }

        string SwiftElCallStatusModule { 
            get; 
        }

        string SwiftElChannelSatusModule { 
            get; 
        }

        string TxPowerSetFun { 
            get; 
        }

        string DebugEnable { 
            get; 
        }

        string txtDetails { 
            get; 
        }

        string txtStep { 
            get; 
        }

        string txtduration { 
            get; 
        }

        string Pout1 { 
            get; 
        }

        string Pout2 { 
            get; 
        }

        string Pout3 { 
            get; 
        }

        string Pout4 { 
            get; 
        }

        string Pout5 { 
            get; 
        }

        string Pout6 { 
            get; 
        }

        string Pout7 { 
            get; 
        }

        string SwiftElFuncIncreaseReportPriority { 
            get; 
        }

        string txtSendReportRalreNex { 
            get; 
        }

        string txtYouCanNotDeleteSingleStep { 
            get; 
        }

        string txtTypeColon { 
            get; 
        }

        string txtAction_DisplayText_Template { 
            get; 
        }

        string Tone1 { 
            get; 
        }

        string Tone10 { 
            get; 
        }

        string Tone2 { 
            get; 
        }

        string Tone3 { 
            get; 
        }

        string Tone4 { 
            get; 
        }

        string Tone5 { 
            get; 
        }

        string Tone6 { 
            get; 
        }

        string Tone7 { 
            get; 
        }

        string Tone8 { 
            get; 
        }

        string Tone9 { 
            get; 
        }

        string ToneTest1 { 
            get; 
        }

        string ToneTest2 { 
            get; 
        }

        string ToneTest3 { 
            get; 
        }

        string ToneTest4 { 
            get; 
        }

        string txtOnTheLine { 
            get; 
        }

        string txtOfTheScreen { 
            get; 
        }

        string LoneWorkerPause { 
            get; 
        }

        string ManDownPause { 
            get; 
        }

        string RegionBorderCrossedPause { 
            get; 
        }

        string WiFiStatusPause { 
            get; 
        }

        string txtOnLine { 
            get; 
        }

        string txtPlayCapital { 
            get; 
        }

        string txtToneXCapital { 
            get; 
        }

        string txtThroughSpeaker { 
            get; 
        }

        string txtSendAlarm { 
            get; 
        }

        string txtAlarmToRalreNexServer { 
            get; 
        }

        string txtSendTextMsgCapital { 
            get; 
        }

        string txtToRadioX { 
            get; 
        }

        string txtToRadioGroupX { 
            get; 
        }

        string txtSetRadioScreenBrightnessCapital { 
            get; 
        }

        string txtSetRadioScreenBrightness { 
            get; 
        }

        string txtSwitchRadioToZoneChannel { 
            get; 
        }

        string txt_channel { 
            get; 
        }

        string txtActivateReportProfileCapital { 
            get; 
        }

        string txtSetRadioTransmissionPowerCapital { 
            get; 
        }

        string txtLowCapital { 
            get; 
        }

        string txtHighCapital { 
            get; 
        }

        string txtActivateNetworkProfile { 
            get; 
        }

        string txtSendReportCapital { 
            get; 
        }

        string txtWithInterrupt { 
            get; 
        }

        string txtSendCapital { 
            get; 
        }

        string txtWithParameter { 
            get; 
        }

        string txtWithParameters { 
            get; 
        }

        string txtOutputParam { 
            get; 
        }

        string txtOfTelemetry { 
            get; 
        }

        string Brightness { 
            get; 
        }

        string PinAction { 
            get; 
        }

        string Power { 
            get; 
        }

        string WiFiConnected { 
            get; 
        }

        string WiFiDisconnected { 
            get; 
        }

        string txtPlayToneColon { 
            get; 
        }

        string txtToneTypeColon { 
            get; 
        }

        string txtMomentary { 
            get; 
        }

        string txtRepetitive { 
            get; 
        }

        string txtVolumeShiftColon { 
            get; 
        }

        string txtInRadiostation { 
            get; 
        }

        string txtActivateCapital { 
            get; 
        }

        string txtImmidiatelyWithParams { 
            get; 
        }

        string txtSendReport { 
            get; 
        }

        string txtToRalreNex { 
            get; 
        }

        string txtEventType { 
            get; 
        }

        string txtCondition1 { 
            get; 
        }

        string txtTrigger { 
            get; 
        }

        string txtCondition3 { 
            get; 
        }

        string txtDisable { 
            get; 
        }

        string ButtonShortPress { 
            get; 
        }

        string txtDeActivateAlarmOnRadio { 
            get; 
        }

        string txtDeactivateCapital { 
            get; 
        }

        string txtInfoManDownEvent { 
            get; 
        }

        string txtInfoLoneWorkerEvent { 
            get; 
        }

        string txtInfoNoMovementEvent { 
            get; 
        }

        string txtInfoCrashDetectEvent { 
            get; 
        }

        string txtInfoWiFiNetworkEvent { 
            get; 
        }

        string txtInfoTelemetryEvent { 
            get; 
        }

        string txtInfoGeofencingEvent { 
            get; 
        }

        string txtInfoChannelChangeEvent { 
            get; 
        }

        string txtInfoRadioButtonEvent { 
            get; 
        }

        string txtInfoIncomingCallEvent { 
            get; 
        }

        string txtInfoiBeaconEvent { 
            get; 
        }

        string txtInfoSwiftEvent { 
            get; 
        }

        string txtInfoRadioOnEvent { 
            get; 
        }

        string txtInfoCallStatusModule { 
            get; 
        }

        string txtInfoChannelSatusModule { 
            get; 
        }

        string txtInfoStartOfDevice { 
            get; 
        }

        string txtInfoUserEventModule { 
            get; 
        }

        string SwiftElRolloverdetectModule { 
            get; 
        }

        string txtEvenParity { 
            get; 
        }

        string txtOddParity { 
            get; 
        }

        string txtSpaceParity { 
            get; 
        }

        string txtMarkParity { 
            get; 
        }

        string txtNoParity { 
            get; 
        }

        string txtGeofencingConditionTitle { 
            get; 
        }

        string txtCondition4 { 
            get; 
        }

        string txtIn { 
            get; 
        }

        string txtOut { 
            get; 
        }

        string txtNotAssigned { 
            get; 
        }

        string txtInRegion { 
            get; 
        }

        string txtOutOfRegion { 
            get; 
        }

        string txtInfoRolloverDetection { 
            get; 
        }

        string txtInsufficientQuantityPoints { 
            get; 
        }

        string txtRegionIsTooLarge65 { 
            get; 
        }

        string A200 { 
            get; 
        }

        string Ob { 
            get; 
        }

        string txtDt200 { 
            get; 
        }

        string A200Ob { 
            get; 
        }

        string IpPerepherial { 
            get; 
        }

        string NonIpPerepherial { 
            get; 
        }

        string OptionalBoard { 
            get; 
        }

        string txtNoCallFeature { 
            get; 
        }

        string txtSelectiveCall { 
            get; 
        }

        string txtCallAlert { 
            get; 
        }

        string txtPrivateCall { 
            get; 
        }

        string txtPrivatePhoneCall { 
            get; 
        }

        string txtGroupCall { 
            get; 
        }

        string txtDispatchCall { 
            get; 
        }

        string txtCallAlertWithVoice { 
            get; 
        }

        string txtTelegramCall { 
            get; 
        }

        string txtGroupPhoneCall { 
            get; 
        }

        string txtBroadcastCall { 
            get; 
        }

        string txtReadMemory { 
            get; 
        }

        string txtOutOfRangeValue { 
            get; 
        }

        string txtReadSessionsList { 
            get; 
        }

        string txtFrom { 
            get; 
        }

        string txtTo { 
            get; 
        }

        string txtSessionsList { 
            get; 
        }

        string txtCalls { 
            get; 
        }

        string txtSessions { 
            get; 
        }

        string txtCallDateTime { 
            get; 
        }

        string txtCallType { 
            get; 
        }

        string txtCallingSubscriber { 
            get; 
        }

        string txtCalledSubscriber { 
            get; 
        }

        string txtDurationD { 
            get; 
        }

        string VoiceRecording { 
            get; 
        }

        string txtNoSessionsFound { 
            get; 
        }

        string txtSaveDots { 
            get; 
        }

        string txtLoadingDots { 
            get; 
        }

        string txtLastDay { 
            get; 
        }

        string txtLastWeek { 
            get; 
        }

        string txtLastMonth { 
            get; 
        }

        string txtByPeriod { 
            get; 
        }

        string txtCancelDownloading { 
            get; 
        }

        string txtCancellingDots { 
            get; 
        }

        string txtDownload { 
            get; 
        }

        string txtState { 
            get; 
        }

        string txtCall { 
            get; 
        }

        string txtStartDate { 
            get; 
        }

        string txtGroupBySession { 
            get; 
        }

        string SwiftElTiedBeaconModule { 
            get; 
        }

        string txtId { 
            get; 
        }

        string SwiftElExtFuncLockPui { 
            get; 
        }

        string SwiftElExtFuncLockPuiActiveText { 
            get; 
        }

        string SwiftElExtFuncLockPuiInactiveText { 
            get; 
        }

        string ToneSidetone { 
            get; 
        }

        string ReadingDots { 
            get; 
        }

        string txtCanceled { 
            get; 
        }

        string txtClickToCollapse { 
            get; 
        }

        string txtClickToExpand { 
            get; 
        }

        string txtClickToCollapseAll { 
            get; 
        }

        string txtClickToExpandAll { 
            get; 
        }

        string txtInvalidValue { 
            get; 
        }

        string SwiftElConditionGlobalLogical { 
            get; 
        }

        string UserFlagNumber { 
            get; 
        }

        string SwiftElFuncUdBitControl { 
            get; 
        }

        string txtFlagCondition { 
            get; 
        }

        string txtBeaconPresentCondition { 
            get; 
        }

        string txtBeaconMajor { 
            get; 
        }

        string txtBeaconMinor { 
            get; 
        }

        string txtOn { 
            get; 
        }

        string txtOff { 
            get; 
        }

        string txtPins { 
            get; 
        }

        string txtPin { 
            get; 
        }

        string txtPinAmount { 
            get; 
        }

        string txtEnableRegions { 
            get; 
        }

        string txtGuardInterval { 
            get; 
        }

        string txtLockRadioOn { 
            get; 
        }

        string txtLockRadioOff { 
            get; 
        }

        string txtMustSpecifyRegion { 
            get; 
        }

        string txtPort { 
            get; 
        }

        string txtTargetDevice { 
            get; 
        }

        string txtActionAct { 
            get; 
        }

        string txtBeaconPresentConditionTitle { 
            get; 
        }

        string txtFlagConditionTitle { 
            get; 
        }

        string txtInputConditionWindowTitle { 
            get; 
        }

        string txtSpeedUnit_meter_sec { 
            get; 
        }

        string txtSpeedUnit_km_hour { 
            get; 
        }

        string txtSpeedUnit_MPH { 
            get; 
        }

        string txtSpeedUnit_foot_sec { 
            get; 
        }

        string txtSpeedUnit_knot { 
            get; 
        }

        string txtMeasurementSystem { 
            get; 
        }

        string txtSystemMetric { 
            get; 
        }

        string txtSystemUS { 
            get; 
        }

        string txtSystemNautical_Metric { 
            get; 
        }

        string txtSystemNautical_US { 
            get; 
        }

        string txtAcronymMetre { 
            get; 
        }

        string txtAcronymMinute { 
            get; 
        }

        string txtAcronymMillimetre { 
            get; 
        }

        string txtAcronymDecimetre { 
            get; 
        }

        string txtAcronymCentimetre { 
            get; 
        }

        string txtAcronymKilometre { 
            get; 
        }

        string txtAcronymInch { 
            get; 
        }

        string txtAcronymFoot { 
            get; 
        }

        string txtAcronymYard { 
            get; 
        }

        string txtAcronymStatuteMile { 
            get; 
        }

        string txtAcronymNauticalMile { 
            get; 
        }

        string txtAcronymNauticalCable { 
            get; 
        }

        string txtImport { 
            get; 
        }

        string txtExport { 
            get; 
        }

        string txtReplaceRegionFromKMLQuestion { 
            get; 
        }

        string txtFileNotExist { 
            get; 
        }

        string txtRegionsNotFound { 
            get; 
        }

        string txtSetFlag { 
            get; 
        }

        string txtToggleFlag { 
            get; 
        }

        string txtSetFlagUppercase { 
            get; 
        }

        string txtToggleFlagUppercase { 
            get; 
        }

        string txtToSmallLetter { 
            get; 
        }

        string txtTo_Russian_Bo { 
            get; 
        }

        string txtPinOn { 
            get; 
        }

        string txtPinOff { 
            get; 
        }

        string iBeaconAssigned { 
            get; 
        }

        string iBeaconUnassigned { 
            get; 
        }

        string txtNewStepRestart { 
            get; 
        }

        string txtStepRestart { 
            get; 
        }

        string txtAddConditionBtn { 
            get; 
        }

        string txtSendPueKeyAction { 
            get; 
        }

        string txtPressKey { 
            get; 
        }

        string txtBttnAccyNoDot { 
            get; 
        }

        string txtBttnAccy1Dot { 
            get; 
        }

        string txtBttnAccy2Dot { 
            get; 
        }

        string txtTelemetryInput { 
            get; 
        }

        string txtCheckConditionsToDelete { 
            get; 
        }

        string txtDeleteConditionsTitle { 
            get; 
        }

        string txtSelectConditionForEditTitle { 
            get; 
        }

        string txtCheckConditionForEdit { 
            get; 
        }

        string txtiBeaconInRange { 
            get; 
        }

        string txtMajor { 
            get; 
        }

        string txtMinor { 
            get; 
        }

        string txtFlagIsOn { 
            get; 
        }

        string txtFlagIsOff { 
            get; 
        }

        string txtFlagOn { 
            get; 
        }

        string txtFlagOff { 
            get; 
        }

        string txtRegionsIntersectionErrorText { 
            get; 
        }

        string txtRegionsIntersectionErrorTitle { 
            get; 
        }

        string txtRuleNNNisDisabled_EnableRuleQuestion { 
            get; 
        }

        string txtDoYouWantEnableRuleNNN { 
            get; 
        }

        string txtDoYouWantEnableScenarioNNN { 
            get; 
        }

        string txtIs { 
            get; 
        }

        string txtEnabled { 
            get; 
        }

        string txtDisabled { 
            get; 
        }

        string txtRuleColon { 
            get; 
        }

        string txtStateColon { 
            get; 
        }

        string SwiftElUserModule { 
            get; 
        }

        string txtDeallocateRadio { 
            get; 
        }

        string txtStartStopScenarioAction { 
            get; 
        }

        string txtStartRule { 
            get; 
        }

        string txtExecuteUserRuleLowercase { 
            get; 
        }

        string txtSetTelemetry { 
            get; 
        }

        string txtToggleTelemetry { 
            get; 
        }

        string txtToOn { 
            get; 
        }

        string txtToOff { 
            get; 
        }

        string txtMJ { 
            get; 
        }

        string txtMI { 
            get; 
        }

        string txtIf { 
            get; 
        }

        string txtInRange { 
            get; 
        }

        string txtiBeacon { 
            get; 
        }

        string txtLocatedInside { 
            get; 
        }

        string txtLocatedOutside { 
            get; 
        }

        string txtStateIsOn { 
            get; 
        }

        string txtStateIsOff { 
            get; 
        }

        string txtPressButton { 
            get; 
        }

        string txtAnd { 
            get; 
        }

        string txtScenarios { 
            get; 
        }

        string txtScenario_Info { 
            get; 
        }

        string txtAddScenario { 
            get; 
        }

        string txtEditScenario { 
            get; 
        }

        string txtStart { 
            get; 
        }

        string txtStop { 
            get; 
        }

        string txtScenarioActionFunction { 
            get; 
        }

        string txtScenario { 
            get; 
        }

        string txtStartScenario { 
            get; 
        }

        string txtStopScenario { 
            get; 
        }

        string txtDisplayTextOnRadio { 
            get; 
        }

        string txtDisplayTextLowercase { 
            get; 
        }

        string txtChannelAndZoneCondition { 
            get; 
        }

        string txtChannelAndZoneConditionTitle { 
            get; 
        }

        string txtSelectedChannel { 
            get; 
        }

        string txtTelemetry { 
            get; 
        }

        string txtTelemetryii { 
            get; 
        }

        string txtFileNameIsInvalid { 
            get; 
        }

        string txtEmptyVoiceData { 
            get; 
        }

        string txtNoAnswerFromDevice { 
            get; 
        }

        string txtParameter { 
            get; 
        }

        string txtCanNotDeleteScenarioDueItsUsed { 
            get; 
        }

        string txtCanNotDeleteScenariosDueTheyUsed { 
            get; 
        }

        string txtDeleteScenarioTitle { 
            get; 
        }

        string txtCanNotDisableScenarioDueItsUsed { 
            get; 
        }

        string txtCanNotDisableScenariosDueTheyUsed { 
            get; 
        }

        string txtDisableScenarioTitle { 
            get; 
        }

        string txtCanNotDeleteRegionDueItsUsed { 
            get; 
        }

        string txtCanNotDeleteRegionsDueTheyUsed { 
            get; 
        }

        string txtTokenNotInRange { 
            get; 
        }

        string txtInvalidPeriod { 
            get; 
        }

        string txtConditionAsIs { 
            get; 
        }

        string txtGeoRoaming { 
            get; 
        }

        string txtModule { 
            get; 
        }

        string txtChangeVolume { 
            get; 
        }

        string txtIncreaseVolume { 
            get; 
        }

        string txtDecreaseVolume { 
            get; 
        }

        string txtSetMaxVolume { 
            get; 
        }

        string txtSetMinVolume { 
            get; 
        }

        string txtChangeRadioChannel { 
            get; 
        }

        string txtIncrementChannel { 
            get; 
        }

        string txtDecrementChannel { 
            get; 
        }

        string SwiftElPlcDataErrorEventModule { 
            get; 
        }

        string SwiftElPlcDataChangedEventModule { 
            get; 
        }

        string SwiftElDistanceMonitorModule { 
            get; 
        }

        string txtDistanceMonitorEvent { 
            get; 
        }

        string txtPlcDataErrorEvent { 
            get; 
        }

        string txtPlcDataChangedEvent { 
            get; 
        }

        string txtModbus { 
            get; 
        }

        string txtModbusCoil { 
            get; 
        }

        string txtModbusDiscreteInput { 
            get; 
        }

        string txtModbusHoldingRegister { 
            get; 
        }

        string txtModbusInputRegister { 
            get; 
        }

        string txtModbusId { 
            get; 
        }

        string txtModbusConnection { 
            get; 
        }

        string txtModbusAddress { 
            get; 
        }

        string txtDataType { 
            get; 
        }

        string txtModbusCondition { 
            get; 
        }

        string txtModbusValue { 
            get; 
        }

        string txtLogical_Equal { 
            get; 
        }

        string txtLogical_NotEqual { 
            get; 
        }

        string txtLogical_GreaterOrEqual { 
            get; 
        }

        string txtLogical_LessOrEqual { 
            get; 
        }

        string txtLogical_Greater { 
            get; 
        }

        string txtLogical_Less { 
            get; 
        }

        string txtLogical_And { 
            get; 
        }

        string txtLogical_NotAnd { 
            get; 
        }

        string txtLogical_Or { 
            get; 
        }

        string txtLogical_NotOr { 
            get; 
        }

        string txtLogical_Xor { 
            get; 
        }

        string txtLogical_NotXor { 
            get; 
        }

        string iBeaconMajID { 
            get; 
        }

        string iBeaconMinID { 
            get; 
        }

        string iBeaconRssiThresholdColon { 
            get; 
        }

        string SwiftElMenuEventModule { 
            get; 
        }

        string txtCustomMenuItemDescription { 
            get; 
        }

        string txtMenuItem { 
            get; 
        }

        string SwiftElFuncSendDtfm { 
            get; 
        }

        string txtPreamble { 
            get; 
        }

        string txtTransmit { 
            get; 
        }

        string txtDelay { 
            get; 
        }

        string txtSequence { 
            get; 
        }

        string txtRuleOrMenu { 
            get; 
        }

        string SwiftElSafeDrivingModule { 
            get; 
        }

        string txtSwiftElSafeDrivingModuleDescription { 
            get; 
        }

        string txtThresholdAccelerationG_10 { 
            get; 
        }

        string txtAxis { 
            get; 
        }

        string txtScenarioNNNIsDisabled_DoYouWantEnable { 
            get; 
        }

        string txtmenu_item { 
            get; 
        }

        string txtLongTransferToComputer_DoYouWantContinueQ { 
            get; 
        }

        string txtDownloadVoiceSessionsTitle { 
            get; 
        }

        string SwiftElFunSaveModuleEvent { 
            get; 
        }

        string txtSwiftCallStates_Ended { 
            get; 
        }

        string txtSwiftCallStates_StartedIncoming { 
            get; 
        }

        string txtSwiftCallStates_StartedOutgoing { 
            get; 
        }

        string txtMaxValueForRadioGroupIs65535 { 
            get; 
        }

        string txtMaxValueForRadioGroupIsNNN { 
            get; 
        }

        string txtReplace { 
            get; 
        }

        string txtImportRegionsTitle { 
            get; 
        }

        string txtAny { 
            get; 
        }

        string txtAllCall { 
            get; 
        }

        string txtRadio { 
            get; 
        }

        string txtPhone { 
            get; 
        }

        string txtGroup { 
            get; 
        }

        string txtiBeaconTracking { 
            get; 
        }

        string txtiBeaconAllocation { 
            get; 
        }

        string txtCANBusData { 
            get; 
        }

        string txtCommunicatorModuleTitle { 
            get; 
        }

        string txtLastLocation { 
            get; 
        }

        string txtPretime_ms { 
            get; 
        }

        string txtTxToneDuration_ms { 
            get; 
        }

        string txtTxToneInterval_ms { 
            get; 
        }
    }
}

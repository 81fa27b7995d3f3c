namespace GALVETIX.Swift.CPS.Properties {
    /// <summary>
    ///   LocalizationTool2.LocalizationCore generated strongly-typed class.
    /// </summary>
    public partial class Resources
    {
        private partial class Resources_DO : IResources_DO, System.ComponentModel.INotifyPropertyChanged
        {
            public string CannotDeleteLastReportProfile
            {
                get
                {
                    return _CannotDeleteLastReportProfile;
                }
                set
                {
                    _CannotDeleteLastReportProfile = value;
                    OnPropertyChanged("CannotDeleteLastReportProfile");
                }
            }
            
            public string CannotDeleteLastRadioNetworkProfile
            {
                get
                {
                    return _CannotDeleteLastRadioNetworkProfile;
                }
                set
                {
                    _CannotDeleteLastRadioNetworkProfile = value;
                    OnPropertyChanged("CannotDeleteLastRadioNetworkProfile");
                }
            }
            
            public string CannotDeleteLastRadioBackupProfile
            {
                get
                {
                    return _CannotDeleteLastRadioBackupProfile;
                }
                set
                {
                    _CannotDeleteLastRadioBackupProfile = value;
                    OnPropertyChanged("CannotDeleteLastRadioBackupProfile");
                }
            }
            
            public string CannotDeleteLastWiFiNetworkProfile
            {
                get
                {
                    return _CannotDeleteLastWiFiNetworkProfile;
                }
                set
                {
                    _CannotDeleteLastWiFiNetworkProfile = value;
                    OnPropertyChanged("CannotDeleteLastWiFiNetworkProfile");
                }
            }
            
            public string txtHistoryDots
            {
                get
                {
                    return _txtHistoryDots;
                }
                set
                {
                    _txtHistoryDots = value;
                    OnPropertyChanged("txtHistoryDots");
                }
            }
            
            public string txtClearHistoryLanQuestion
            {
                get
                {
                    return _txtClearHistoryLanQuestion;
                }
                set
                {
                    _txtClearHistoryLanQuestion = value;
                    OnPropertyChanged("txtClearHistoryLanQuestion");
                }
            }
            
            public string txtClearHistoryOTAPQuestion
            {
                get
                {
                    return _txtClearHistoryOTAPQuestion;
                }
                set
                {
                    _txtClearHistoryOTAPQuestion = value;
                    OnPropertyChanged("txtClearHistoryOTAPQuestion");
                }
            }
            
            public string ClearHistoryButton
            {
                get
                {
                    return _ClearHistoryButton;
                }
                set
                {
                    _ClearHistoryButton = value;
                    OnPropertyChanged("ClearHistoryButton");
                }
            }
            
            public string txtHistoryCleared
            {
                get
                {
                    return _txtHistoryCleared;
                }
                set
                {
                    _txtHistoryCleared = value;
                    OnPropertyChanged("txtHistoryCleared");
                }
            }
            
            public string txtDeleteSelectedElementQuestion
            {
                get
                {
                    return _txtDeleteSelectedElementQuestion;
                }
                set
                {
                    _txtDeleteSelectedElementQuestion = value;
                    OnPropertyChanged("txtDeleteSelectedElementQuestion");
                }
            }
            
            public string txtDeleteSelectedElementAcknowledgment
            {
                get
                {
                    return _txtDeleteSelectedElementAcknowledgment;
                }
                set
                {
                    _txtDeleteSelectedElementAcknowledgment = value;
                    OnPropertyChanged("txtDeleteSelectedElementAcknowledgment");
                }
            }
            
            public string txtDeleteSmth
            {
                get
                {
                    return _txtDeleteSmth;
                }
                set
                {
                    _txtDeleteSmth = value;
                    OnPropertyChanged("txtDeleteSmth");
                }
            }
            
            public string txtLanRecordPattern
            {
                get
                {
                    return _txtLanRecordPattern;
                }
                set
                {
                    _txtLanRecordPattern = value;
                    OnPropertyChanged("txtLanRecordPattern");
                }
            }
            
            public string txtOtapRecordPattern
            {
                get
                {
                    return _txtOtapRecordPattern;
                }
                set
                {
                    _txtOtapRecordPattern = value;
                    OnPropertyChanged("txtOtapRecordPattern");
                }
            }
            
            public string txtLanOrOtapConntectionHistory
            {
                get
                {
                    return _txtLanOrOtapConntectionHistory;
                }
                set
                {
                    _txtLanOrOtapConntectionHistory = value;
                    OnPropertyChanged("txtLanOrOtapConntectionHistory");
                }
            }
            
            public string txtApplyButton
            {
                get
                {
                    return _txtApplyButton;
                }
                set
                {
                    _txtApplyButton = value;
                    OnPropertyChanged("txtApplyButton");
                }
            }
            
            public string txtRalreNexServer
            {
                get
                {
                    return _txtRalreNexServer;
                }
                set
                {
                    _txtRalreNexServer = value;
                    OnPropertyChanged("txtRalreNexServer");
                }
            }
            
            public string txtSwiftIPGate
            {
                get
                {
                    return _txtSwiftIPGate;
                }
                set
                {
                    _txtSwiftIPGate = value;
                    OnPropertyChanged("txtSwiftIPGate");
                }
            }
            
            public string txtRalrenexAudioPlayerPath
            {
                get
                {
                    return _txtRalrenexAudioPlayerPath;
                }
                set
                {
                    _txtRalrenexAudioPlayerPath = value;
                    OnPropertyChanged("txtRalrenexAudioPlayerPath");
                }
            }
            
            public string LogFilesRead
            {
                get
                {
                    return _LogFilesRead;
                }
                set
                {
                    _LogFilesRead = value;
                    OnPropertyChanged("LogFilesRead");
                }
            }
            
            public string txtLAN
            {
                get
                {
                    return _txtLAN;
                }
                set
                {
                    _txtLAN = value;
                    OnPropertyChanged("txtLAN");
                }
            }
            
            public string txtOTAP
            {
                get
                {
                    return _txtOTAP;
                }
                set
                {
                    _txtOTAP = value;
                    OnPropertyChanged("txtOTAP");
                }
            }
            
            public string txtUSB
            {
                get
                {
                    return _txtUSB;
                }
                set
                {
                    _txtUSB = value;
                    OnPropertyChanged("txtUSB");
                }
            }
            
            public string Feature
            {
                get
                {
                    return _Feature;
                }
                set
                {
                    _Feature = value;
                    OnPropertyChanged("Feature");
                }
            }
            
            public string Feature1
            {
                get
                {
                    return _Feature1;
                }
                set
                {
                    _Feature1 = value;
                    OnPropertyChanged("Feature1");
                }
            }
            
            public string Feature2
            {
                get
                {
                    return _Feature2;
                }
                set
                {
                    _Feature2 = value;
                    OnPropertyChanged("Feature2");
                }
            }
            
            public string Feature3
            {
                get
                {
                    return _Feature3;
                }
                set
                {
                    _Feature3 = value;
                    OnPropertyChanged("Feature3");
                }
            }
            
            public string Feature4
            {
                get
                {
                    return _Feature4;
                }
                set
                {
                    _Feature4 = value;
                    OnPropertyChanged("Feature4");
                }
            }
            
            public string Feature5
            {
                get
                {
                    return _Feature5;
                }
                set
                {
                    _Feature5 = value;
                    OnPropertyChanged("Feature5");
                }
            }
            
            public string Feature6
            {
                get
                {
                    return _Feature6;
                }
                set
                {
                    _Feature6 = value;
                    OnPropertyChanged("Feature6");
                }
            }
            
            public string iBeaconMajorIdColon
            {
                get
                {
                    return _iBeaconMajorIdColon;
                }
                set
                {
                    _iBeaconMajorIdColon = value;
                    OnPropertyChanged("iBeaconMajorIdColon");
                }
            }
            
            public string iBeaconMinorColon
            {
                get
                {
                    return _iBeaconMinorColon;
                }
                set
                {
                    _iBeaconMinorColon = value;
                    OnPropertyChanged("iBeaconMinorColon");
                }
            }
            
            public string iBeaconAllocation
            {
                get
                {
                    return _iBeaconAllocation;
                }
                set
                {
                    _iBeaconAllocation = value;
                    OnPropertyChanged("iBeaconAllocation");
                }
            }
            
            public string DataForwarding
            {
                get
                {
                    return _DataForwarding;
                }
                set
                {
                    _DataForwarding = value;
                    OnPropertyChanged("DataForwarding");
                }
            }
            
            public string txtConnectingDots
            {
                get
                {
                    return _txtConnectingDots;
                }
                set
                {
                    _txtConnectingDots = value;
                    OnPropertyChanged("txtConnectingDots");
                }
            }
            
            public string txtNoAnswer
            {
                get
                {
                    return _txtNoAnswer;
                }
                set
                {
                    _txtNoAnswer = value;
                    OnPropertyChanged("txtNoAnswer");
                }
            }
            
            public string Button
            {
                get
                {
                    return _Button;
                }
                set
                {
                    _Button = value;
                    OnPropertyChanged("Button");
                }
            }
            
            public string RadioCai
            {
                get
                {
                    return _RadioCai;
                }
                set
                {
                    _RadioCai = value;
                    OnPropertyChanged("RadioCai");
                }
            }
            
            public string Tone
            {
                get
                {
                    return _Tone;
                }
                set
                {
                    _Tone = value;
                    OnPropertyChanged("Tone");
                }
            }
            
            public string HiddenTransmission
            {
                get
                {
                    return _HiddenTransmission;
                }
                set
                {
                    _HiddenTransmission = value;
                    OnPropertyChanged("HiddenTransmission");
                }
            }
            
            public string txtNoDataToDelete
            {
                get
                {
                    return _txtNoDataToDelete;
                }
                set
                {
                    _txtNoDataToDelete = value;
                    OnPropertyChanged("txtNoDataToDelete");
                }
            }
            
            public string txtTargetType
            {
                get
                {
                    return _txtTargetType;
                }
                set
                {
                    _txtTargetType = value;
                    OnPropertyChanged("txtTargetType");
                }
            }
            
            public string txtRadio
            {
                get
                {
                    return _txtRadio;
                }
                set
                {
                    _txtRadio = value;
                    OnPropertyChanged("txtRadio");
                }
            }
            
            public string txtRadioGroup
            {
                get
                {
                    return _txtRadioGroup;
                }
                set
                {
                    _txtRadioGroup = value;
                    OnPropertyChanged("txtRadioGroup");
                }
            }
            
            public string txtRadioGroupID
            {
                get
                {
                    return _txtRadioGroupID;
                }
                set
                {
                    _txtRadioGroupID = value;
                    OnPropertyChanged("txtRadioGroupID");
                }
            }
            
            public string txtSerialPort_UART_Title
            {
                get
                {
                    return _txtSerialPort_UART_Title;
                }
                set
                {
                    _txtSerialPort_UART_Title = value;
                    OnPropertyChanged("txtSerialPort_UART_Title");
                }
            }
            
            public string txtUART
            {
                get
                {
                    return _txtUART;
                }
                set
                {
                    _txtUART = value;
                    OnPropertyChanged("txtUART");
                }
            }
            
            public string txtRS232
            {
                get
                {
                    return _txtRS232;
                }
                set
                {
                    _txtRS232 = value;
                    OnPropertyChanged("txtRS232");
                }
            }
            
            public string txtUseRalrenexForwarding
            {
                get
                {
                    return _txtUseRalrenexForwarding;
                }
                set
                {
                    _txtUseRalrenexForwarding = value;
                    OnPropertyChanged("txtUseRalrenexForwarding");
                }
            }
            
            public string txtUseRalrenexServerID
            {
                get
                {
                    return _txtUseRalrenexServerID;
                }
                set
                {
                    _txtUseRalrenexServerID = value;
                    OnPropertyChanged("txtUseRalrenexServerID");
                }
            }
            
            public string txtUseRalrenexServerPort
            {
                get
                {
                    return _txtUseRalrenexServerPort;
                }
                set
                {
                    _txtUseRalrenexServerPort = value;
                    OnPropertyChanged("txtUseRalrenexServerPort");
                }
            }
            
            public string txtRadioButton
            {
                get
                {
                    return _txtRadioButton;
                }
                set
                {
                    _txtRadioButton = value;
                    OnPropertyChanged("txtRadioButton");
                }
            }
            
            public string txtTelemetry
            {
                get
                {
                    return _txtTelemetry;
                }
                set
                {
                    _txtTelemetry = value;
                    OnPropertyChanged("txtTelemetry");
                }
            }
            
            public string txtVibro
            {
                get
                {
                    return _txtVibro;
                }
                set
                {
                    _txtVibro = value;
                    OnPropertyChanged("txtVibro");
                }
            }
            
            public string txtInputType
            {
                get
                {
                    return _txtInputType;
                }
                set
                {
                    _txtInputType = value;
                    OnPropertyChanged("txtInputType");
                }
            }
            
            public string txtPlaybackType
            {
                get
                {
                    return _txtPlaybackType;
                }
                set
                {
                    _txtPlaybackType = value;
                    OnPropertyChanged("txtPlaybackType");
                }
            }
            
            public string Pin1
            {
                get
                {
                    return _Pin1;
                }
                set
                {
                    _Pin1 = value;
                    OnPropertyChanged("Pin1");
                }
            }
            
            public string Pin2
            {
                get
                {
                    return _Pin2;
                }
                set
                {
                    _Pin2 = value;
                    OnPropertyChanged("Pin2");
                }
            }
            
            public string Pin3
            {
                get
                {
                    return _Pin3;
                }
                set
                {
                    _Pin3 = value;
                    OnPropertyChanged("Pin3");
                }
            }
            
            public string Pin4
            {
                get
                {
                    return _Pin4;
                }
                set
                {
                    _Pin4 = value;
                    OnPropertyChanged("Pin4");
                }
            }
            
            public string Pin5
            {
                get
                {
                    return _Pin5;
                }
                set
                {
                    _Pin5 = value;
                    OnPropertyChanged("Pin5");
                }
            }
            
            public string Pin6
            {
                get
                {
                    return _Pin6;
                }
                set
                {
                    _Pin6 = value;
                    OnPropertyChanged("Pin6");
                }
            }
            
            public string Pin7
            {
                get
                {
                    return _Pin7;
                }
                set
                {
                    _Pin7 = value;
                    OnPropertyChanged("Pin7");
                }
            }
            
            public string Pin8
            {
                get
                {
                    return _Pin8;
                }
                set
                {
                    _Pin8 = value;
                    OnPropertyChanged("Pin8");
                }
            }
            
            public string BttnCombinedMenuAndOk
            {
                get
                {
                    return _BttnCombinedMenuAndOk;
                }
                set
                {
                    _BttnCombinedMenuAndOk = value;
                    OnPropertyChanged("BttnCombinedMenuAndOk");
                }
            }
            
            public string BttnHomeBack
            {
                get
                {
                    return _BttnHomeBack;
                }
                set
                {
                    _BttnHomeBack = value;
                    OnPropertyChanged("BttnHomeBack");
                }
            }
            
            public string BttnKeypad0
            {
                get
                {
                    return _BttnKeypad0;
                }
                set
                {
                    _BttnKeypad0 = value;
                    OnPropertyChanged("BttnKeypad0");
                }
            }
            
            public string BttnKeypad1
            {
                get
                {
                    return _BttnKeypad1;
                }
                set
                {
                    _BttnKeypad1 = value;
                    OnPropertyChanged("BttnKeypad1");
                }
            }
            
            public string BttnKeypad2
            {
                get
                {
                    return _BttnKeypad2;
                }
                set
                {
                    _BttnKeypad2 = value;
                    OnPropertyChanged("BttnKeypad2");
                }
            }
            
            public string BttnKeypad3
            {
                get
                {
                    return _BttnKeypad3;
                }
                set
                {
                    _BttnKeypad3 = value;
                    OnPropertyChanged("BttnKeypad3");
                }
            }
            
            public string BttnKeypad4
            {
                get
                {
                    return _BttnKeypad4;
                }
                set
                {
                    _BttnKeypad4 = value;
                    OnPropertyChanged("BttnKeypad4");
                }
            }
            
            public string BttnKeypad5
            {
                get
                {
                    return _BttnKeypad5;
                }
                set
                {
                    _BttnKeypad5 = value;
                    OnPropertyChanged("BttnKeypad5");
                }
            }
            
            public string BttnKeypad6
            {
                get
                {
                    return _BttnKeypad6;
                }
                set
                {
                    _BttnKeypad6 = value;
                    OnPropertyChanged("BttnKeypad6");
                }
            }
            
            public string BttnKeypad7
            {
                get
                {
                    return _BttnKeypad7;
                }
                set
                {
                    _BttnKeypad7 = value;
                    OnPropertyChanged("BttnKeypad7");
                }
            }
            
            public string BttnKeypad8
            {
                get
                {
                    return _BttnKeypad8;
                }
                set
                {
                    _BttnKeypad8 = value;
                    OnPropertyChanged("BttnKeypad8");
                }
            }
            
            public string BttnKeypad9
            {
                get
                {
                    return _BttnKeypad9;
                }
                set
                {
                    _BttnKeypad9 = value;
                    OnPropertyChanged("BttnKeypad9");
                }
            }
            
            public string BttnKeypadAstrx
            {
                get
                {
                    return _BttnKeypadAstrx;
                }
                set
                {
                    _BttnKeypadAstrx = value;
                    OnPropertyChanged("BttnKeypadAstrx");
                }
            }
            
            public string BttnKeypadGrid
            {
                get
                {
                    return _BttnKeypadGrid;
                }
                set
                {
                    _BttnKeypadGrid = value;
                    OnPropertyChanged("BttnKeypadGrid");
                }
            }
            
            public string BttnOnOff
            {
                get
                {
                    return _BttnOnOff;
                }
                set
                {
                    _BttnOnOff = value;
                    OnPropertyChanged("BttnOnOff");
                }
            }
            
            public string BttnPortableSideBottom
            {
                get
                {
                    return _BttnPortableSideBottom;
                }
                set
                {
                    _BttnPortableSideBottom = value;
                    OnPropertyChanged("BttnPortableSideBottom");
                }
            }
            
            public string BttnPortableSideMiddle
            {
                get
                {
                    return _BttnPortableSideMiddle;
                }
                set
                {
                    _BttnPortableSideMiddle = value;
                    OnPropertyChanged("BttnPortableSideMiddle");
                }
            }
            
            public string BttnPortableSideTopPurple
            {
                get
                {
                    return _BttnPortableSideTopPurple;
                }
                set
                {
                    _BttnPortableSideTopPurple = value;
                    OnPropertyChanged("BttnPortableSideTopPurple");
                }
            }
            
            public string BttnPtt
            {
                get
                {
                    return _BttnPtt;
                }
                set
                {
                    _BttnPtt = value;
                    OnPropertyChanged("BttnPtt");
                }
            }
            
            public string BttnRadioOrange
            {
                get
                {
                    return _BttnRadioOrange;
                }
                set
                {
                    _BttnRadioOrange = value;
                    OnPropertyChanged("BttnRadioOrange");
                }
            }
            
            public string BttnRadioProg1
            {
                get
                {
                    return _BttnRadioProg1;
                }
                set
                {
                    _BttnRadioProg1 = value;
                    OnPropertyChanged("BttnRadioProg1");
                }
            }
            
            public string BttnRadioProg2
            {
                get
                {
                    return _BttnRadioProg2;
                }
                set
                {
                    _BttnRadioProg2 = value;
                    OnPropertyChanged("BttnRadioProg2");
                }
            }
            
            public string BttnRadioProg3
            {
                get
                {
                    return _BttnRadioProg3;
                }
                set
                {
                    _BttnRadioProg3 = value;
                    OnPropertyChanged("BttnRadioProg3");
                }
            }
            
            public string BttnRadioProg4
            {
                get
                {
                    return _BttnRadioProg4;
                }
                set
                {
                    _BttnRadioProg4 = value;
                    OnPropertyChanged("BttnRadioProg4");
                }
            }
            
            public string BttnSelectOk
            {
                get
                {
                    return _BttnSelectOk;
                }
                set
                {
                    _BttnSelectOk = value;
                    OnPropertyChanged("BttnSelectOk");
                }
            }
            
            public string Tone1
            {
                get
                {
                    return _Tone1;
                }
                set
                {
                    _Tone1 = value;
                    OnPropertyChanged("Tone1");
                }
            }
            
            public string Tone10
            {
                get
                {
                    return _Tone10;
                }
                set
                {
                    _Tone10 = value;
                    OnPropertyChanged("Tone10");
                }
            }
            
            public string Tone2
            {
                get
                {
                    return _Tone2;
                }
                set
                {
                    _Tone2 = value;
                    OnPropertyChanged("Tone2");
                }
            }
            
            public string Tone3
            {
                get
                {
                    return _Tone3;
                }
                set
                {
                    _Tone3 = value;
                    OnPropertyChanged("Tone3");
                }
            }
            
            public string Tone4
            {
                get
                {
                    return _Tone4;
                }
                set
                {
                    _Tone4 = value;
                    OnPropertyChanged("Tone4");
                }
            }
            
            public string Tone5
            {
                get
                {
                    return _Tone5;
                }
                set
                {
                    _Tone5 = value;
                    OnPropertyChanged("Tone5");
                }
            }
            
            public string Tone6
            {
                get
                {
                    return _Tone6;
                }
                set
                {
                    _Tone6 = value;
                    OnPropertyChanged("Tone6");
                }
            }
            
            public string Tone7
            {
                get
                {
                    return _Tone7;
                }
                set
                {
                    _Tone7 = value;
                    OnPropertyChanged("Tone7");
                }
            }
            
            public string Tone8
            {
                get
                {
                    return _Tone8;
                }
                set
                {
                    _Tone8 = value;
                    OnPropertyChanged("Tone8");
                }
            }
            
            public string Tone9
            {
                get
                {
                    return _Tone9;
                }
                set
                {
                    _Tone9 = value;
                    OnPropertyChanged("Tone9");
                }
            }
            
            public string ToneTest1
            {
                get
                {
                    return _ToneTest1;
                }
                set
                {
                    _ToneTest1 = value;
                    OnPropertyChanged("ToneTest1");
                }
            }
            
            public string ToneTest2
            {
                get
                {
                    return _ToneTest2;
                }
                set
                {
                    _ToneTest2 = value;
                    OnPropertyChanged("ToneTest2");
                }
            }
            
            public string ToneTest3
            {
                get
                {
                    return _ToneTest3;
                }
                set
                {
                    _ToneTest3 = value;
                    OnPropertyChanged("ToneTest3");
                }
            }
            
            public string ToneTest4
            {
                get
                {
                    return _ToneTest4;
                }
                set
                {
                    _ToneTest4 = value;
                    OnPropertyChanged("ToneTest4");
                }
            }
            
            public string ToneSidetone
            {
                get
                {
                    return _ToneSidetone;
                }
                set
                {
                    _ToneSidetone = value;
                    OnPropertyChanged("ToneSidetone");
                }
            }
            
            public string txtGeoRoaming
            {
                get
                {
                    return _txtGeoRoaming;
                }
                set
                {
                    _txtGeoRoaming = value;
                    OnPropertyChanged("txtGeoRoaming");
                }
            }
            
            public string txtMap
            {
                get
                {
                    return _txtMap;
                }
                set
                {
                    _txtMap = value;
                    OnPropertyChanged("txtMap");
                }
            }
            
            public string txtRegions
            {
                get
                {
                    return _txtRegions;
                }
                set
                {
                    _txtRegions = value;
                    OnPropertyChanged("txtRegions");
                }
            }
            
            public string txtPriority
            {
                get
                {
                    return _txtPriority;
                }
                set
                {
                    _txtPriority = value;
                    OnPropertyChanged("txtPriority");
                }
            }
            
            public string txtBeacon
            {
                get
                {
                    return _txtBeacon;
                }
                set
                {
                    _txtBeacon = value;
                    OnPropertyChanged("txtBeacon");
                }
            }
            
            public string txtIBeacons
            {
                get
                {
                    return _txtIBeacons;
                }
                set
                {
                    _txtIBeacons = value;
                    OnPropertyChanged("txtIBeacons");
                }
            }
            
            public string txtRegion
            {
                get
                {
                    return _txtRegion;
                }
                set
                {
                    _txtRegion = value;
                    OnPropertyChanged("txtRegion");
                }
            }
            
            public string txtChannelWhenNoLocation
            {
                get
                {
                    return _txtChannelWhenNoLocation;
                }
                set
                {
                    _txtChannelWhenNoLocation = value;
                    OnPropertyChanged("txtChannelWhenNoLocation");
                }
            }
            
            public string txtZoneWhenNoLocation
            {
                get
                {
                    return _txtZoneWhenNoLocation;
                }
                set
                {
                    _txtZoneWhenNoLocation = value;
                    OnPropertyChanged("txtZoneWhenNoLocation");
                }
            }
            
            public string txtLockChannelSwitch
            {
                get
                {
                    return _txtLockChannelSwitch;
                }
                set
                {
                    _txtLockChannelSwitch = value;
                    OnPropertyChanged("txtLockChannelSwitch");
                }
            }
            
            public string txtSwitchChannelIfLocationLost
            {
                get
                {
                    return _txtSwitchChannelIfLocationLost;
                }
                set
                {
                    _txtSwitchChannelIfLocationLost = value;
                    OnPropertyChanged("txtSwitchChannelIfLocationLost");
                }
            }
            
            public string txtBeaconMajor
            {
                get
                {
                    return _txtBeaconMajor;
                }
                set
                {
                    _txtBeaconMajor = value;
                    OnPropertyChanged("txtBeaconMajor");
                }
            }
            
            public string txtBeaconMinor
            {
                get
                {
                    return _txtBeaconMinor;
                }
                set
                {
                    _txtBeaconMinor = value;
                    OnPropertyChanged("txtBeaconMinor");
                }
            }
            
            public string txtRadioZone
            {
                get
                {
                    return _txtRadioZone;
                }
                set
                {
                    _txtRadioZone = value;
                    OnPropertyChanged("txtRadioZone");
                }
            }
            
            public string txtRadioChannel
            {
                get
                {
                    return _txtRadioChannel;
                }
                set
                {
                    _txtRadioChannel = value;
                    OnPropertyChanged("txtRadioChannel");
                }
            }
            
            public string txtDoYouWantDeleteRecord
            {
                get
                {
                    return _txtDoYouWantDeleteRecord;
                }
                set
                {
                    _txtDoYouWantDeleteRecord = value;
                    OnPropertyChanged("txtDoYouWantDeleteRecord");
                }
            }
            
            public string txtDoYouWantDeleteXXXRecords
            {
                get
                {
                    return _txtDoYouWantDeleteXXXRecords;
                }
                set
                {
                    _txtDoYouWantDeleteXXXRecords = value;
                    OnPropertyChanged("txtDoYouWantDeleteXXXRecords");
                }
            }
            
            public string txtShowBetaItems
            {
                get
                {
                    return _txtShowBetaItems;
                }
                set
                {
                    _txtShowBetaItems = value;
                    OnPropertyChanged("txtShowBetaItems");
                }
            }
            
            public string txtNotAssignedRegion
            {
                get
                {
                    return _txtNotAssignedRegion;
                }
                set
                {
                    _txtNotAssignedRegion = value;
                    OnPropertyChanged("txtNotAssignedRegion");
                }
            }
            
            public string txtiBeaconTracking
            {
                get
                {
                    return _txtiBeaconTracking;
                }
                set
                {
                    _txtiBeaconTracking = value;
                    OnPropertyChanged("txtiBeaconTracking");
                }
            }
            
            public string txtiBeaconAllocation
            {
                get
                {
                    return _txtiBeaconAllocation;
                }
                set
                {
                    _txtiBeaconAllocation = value;
                    OnPropertyChanged("txtiBeaconAllocation");
                }
            }
            
            public string txtPriorityLocation
            {
                get
                {
                    return _txtPriorityLocation;
                }
                set
                {
                    _txtPriorityLocation = value;
                    OnPropertyChanged("txtPriorityLocation");
                }
            }
            
            public string txtSwitchChannelIfLocationLostDescription
            {
                get
                {
                    return _txtSwitchChannelIfLocationLostDescription;
                }
                set
                {
                    _txtSwitchChannelIfLocationLostDescription = value;
                    OnPropertyChanged("txtSwitchChannelIfLocationLostDescription");
                }
            }
            
            public string txtLockSelectedChannelDescription
            {
                get
                {
                    return _txtLockSelectedChannelDescription;
                }
                set
                {
                    _txtLockSelectedChannelDescription = value;
                    OnPropertyChanged("txtLockSelectedChannelDescription");
                }
            }
            
            public string txtCancellingDots
            {
                get
                {
                    return _txtCancellingDots;
                }
                set
                {
                    _txtCancellingDots = value;
                    OnPropertyChanged("txtCancellingDots");
                }
            }
            
            public string txtNeedRestartAfterMeasurementChanged
            {
                get
                {
                    return _txtNeedRestartAfterMeasurementChanged;
                }
                set
                {
                    _txtNeedRestartAfterMeasurementChanged = value;
                    OnPropertyChanged("txtNeedRestartAfterMeasurementChanged");
                }
            }
            
            public string Options_ChangeLanguage
            {
                get
                {
                    return _Options_ChangeLanguage;
                }
                set
                {
                    _Options_ChangeLanguage = value;
                    OnPropertyChanged("Options_ChangeLanguage");
                }
            }
            
            public string txtSpeedUnit_meter_sec
            {
                get
                {
                    return _txtSpeedUnit_meter_sec;
                }
                set
                {
                    _txtSpeedUnit_meter_sec = value;
                    OnPropertyChanged("txtSpeedUnit_meter_sec");
                }
            }
            
            public string txtSpeedUnit_km_hour
            {
                get
                {
                    return _txtSpeedUnit_km_hour;
                }
                set
                {
                    _txtSpeedUnit_km_hour = value;
                    OnPropertyChanged("txtSpeedUnit_km_hour");
                }
            }
            
            public string txtSpeedUnit_MPH
            {
                get
                {
                    return _txtSpeedUnit_MPH;
                }
                set
                {
                    _txtSpeedUnit_MPH = value;
                    OnPropertyChanged("txtSpeedUnit_MPH");
                }
            }
            
            public string txtSpeedUnit_foot_sec
            {
                get
                {
                    return _txtSpeedUnit_foot_sec;
                }
                set
                {
                    _txtSpeedUnit_foot_sec = value;
                    OnPropertyChanged("txtSpeedUnit_foot_sec");
                }
            }
            
            public string txtSpeedUnit_knot
            {
                get
                {
                    return _txtSpeedUnit_knot;
                }
                set
                {
                    _txtSpeedUnit_knot = value;
                    OnPropertyChanged("txtSpeedUnit_knot");
                }
            }
            
            public string txtMeasurementSystem
            {
                get
                {
                    return _txtMeasurementSystem;
                }
                set
                {
                    _txtMeasurementSystem = value;
                    OnPropertyChanged("txtMeasurementSystem");
                }
            }
            
            public string txtSystemMetric
            {
                get
                {
                    return _txtSystemMetric;
                }
                set
                {
                    _txtSystemMetric = value;
                    OnPropertyChanged("txtSystemMetric");
                }
            }
            
            public string txtSystemUS
            {
                get
                {
                    return _txtSystemUS;
                }
                set
                {
                    _txtSystemUS = value;
                    OnPropertyChanged("txtSystemUS");
                }
            }
            
            public string txtSystemNautical_Metric
            {
                get
                {
                    return _txtSystemNautical_Metric;
                }
                set
                {
                    _txtSystemNautical_Metric = value;
                    OnPropertyChanged("txtSystemNautical_Metric");
                }
            }
            
            public string txtSystemNautical_US
            {
                get
                {
                    return _txtSystemNautical_US;
                }
                set
                {
                    _txtSystemNautical_US = value;
                    OnPropertyChanged("txtSystemNautical_US");
                }
            }
            
            public string txtAcronymSecond
            {
                get
                {
                    return _txtAcronymSecond;
                }
                set
                {
                    _txtAcronymSecond = value;
                    OnPropertyChanged("txtAcronymSecond");
                }
            }
            
            public string txtAcronymMinute
            {
                get
                {
                    return _txtAcronymMinute;
                }
                set
                {
                    _txtAcronymMinute = value;
                    OnPropertyChanged("txtAcronymMinute");
                }
            }
            
            public string txtAcronymMetre
            {
                get
                {
                    return _txtAcronymMetre;
                }
                set
                {
                    _txtAcronymMetre = value;
                    OnPropertyChanged("txtAcronymMetre");
                }
            }
            
            public string txtAcronymDecimetre
            {
                get
                {
                    return _txtAcronymDecimetre;
                }
                set
                {
                    _txtAcronymDecimetre = value;
                    OnPropertyChanged("txtAcronymDecimetre");
                }
            }
            
            public string txtAcronymMillimetre
            {
                get
                {
                    return _txtAcronymMillimetre;
                }
                set
                {
                    _txtAcronymMillimetre = value;
                    OnPropertyChanged("txtAcronymMillimetre");
                }
            }
            
            public string txtAcronymCentimetre
            {
                get
                {
                    return _txtAcronymCentimetre;
                }
                set
                {
                    _txtAcronymCentimetre = value;
                    OnPropertyChanged("txtAcronymCentimetre");
                }
            }
            
            public string txtAcronymKilometre
            {
                get
                {
                    return _txtAcronymKilometre;
                }
                set
                {
                    _txtAcronymKilometre = value;
                    OnPropertyChanged("txtAcronymKilometre");
                }
            }
            
            public string txtAcronymInch
            {
                get
                {
                    return _txtAcronymInch;
                }
                set
                {
                    _txtAcronymInch = value;
                    OnPropertyChanged("txtAcronymInch");
                }
            }
            
            public string txtAcronymFoot
            {
                get
                {
                    return _txtAcronymFoot;
                }
                set
                {
                    _txtAcronymFoot = value;
                    OnPropertyChanged("txtAcronymFoot");
                }
            }
            
            public string txtAcronymYard
            {
                get
                {
                    return _txtAcronymYard;
                }
                set
                {
                    _txtAcronymYard = value;
                    OnPropertyChanged("txtAcronymYard");
                }
            }
            
            public string txtAcronymStatuteMile
            {
                get
                {
                    return _txtAcronymStatuteMile;
                }
                set
                {
                    _txtAcronymStatuteMile = value;
                    OnPropertyChanged("txtAcronymStatuteMile");
                }
            }
            
            public string txtAcronymNauticalMile
            {
                get
                {
                    return _txtAcronymNauticalMile;
                }
                set
                {
                    _txtAcronymNauticalMile = value;
                    OnPropertyChanged("txtAcronymNauticalMile");
                }
            }
            
            public string txtAcronymNauticalCable
            {
                get
                {
                    return _txtAcronymNauticalCable;
                }
                set
                {
                    _txtAcronymNauticalCable = value;
                    OnPropertyChanged("txtAcronymNauticalCable");
                }
            }
        }
    }
}

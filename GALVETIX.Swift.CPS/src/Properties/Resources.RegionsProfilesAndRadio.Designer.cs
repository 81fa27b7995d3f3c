namespace GALVETIX.Swift.CPS.Properties {
    using System;
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    public partial class Resources
    {
        /// <summary>
        ///   Localizes Radius: using a resource.
        /// </summary>
        public static string txtRadiusColon
        {
            get
            {
                return ResourceManager.GetString("txtRadiusColon", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Filter: using a resource.
        /// </summary>
        public static string txtFilterColon
        {
            get
            {
                return ResourceManager.GetString("txtFilterColon", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Click map to enable region drawing... using a resource.
        /// </summary>
        public static string txtClickMapToDrawRegion
        {
            get
            {
                return ResourceManager.GetString("txtClickMapToDrawRegion", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Click map to change central point... using a resource.
        /// </summary>
        public static string txtClickMapForCentralPointPositioning
        {
            get
            {
                return ResourceManager.GetString("txtClickMapForCentralPointPositioning", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Regions : using a resource.
        /// </summary>
        public static string txtRegionsListColon
        {
            get
            {
                return ResourceManager.GetString("txtRegionsListColon", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Delete regions…. using a resource.
        /// </summary>
        public static string txtDeleteRegionsDots
        {
            get
            {
                return ResourceManager.GetString("txtDeleteRegionsDots", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Do you want delete region #{0}?. using a resource.
        /// </summary>
        public static string txtDoYouWantDeleteRegionXXXQuestion
        {
            get
            {
                return ResourceManager.GetString("txtDoYouWantDeleteRegionXXXQuestion", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Delete region. using a resource.
        /// </summary>
        public static string txtDeleteRegion
        {
            get
            {
                return ResourceManager.GetString("txtDeleteRegion", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Delete regions. using a resource.
        /// </summary>
        public static string txtDeleteRegions
        {
            get
            {
                return ResourceManager.GetString("txtDeleteRegions", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Do you want delete {0} regions?. using a resource.
        /// </summary>
        public static string txtDoYouWantDeleteXXXRegionsQuestion
        {
            get
            {
                return ResourceManager.GetString("txtDoYouWantDeleteXXXRegionsQuestion", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes No selected regions. using a resource.
        /// </summary>
        public static string txtNoSelectedRegions
        {
            get
            {
                return ResourceManager.GetString("txtNoSelectedRegions", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Minimize panel. using a resource.
        /// </summary>
        public static string txtMinimizePanel
        {
            get
            {
                return ResourceManager.GetString("txtMinimizePanel", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Restore panel. using a resource.
        /// </summary>
        public static string txtRestorePanel
        {
            get
            {
                return ResourceManager.GetString("txtRestorePanel", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Edit region. using a resource.
        /// </summary>
        public static string txtEditRegion
        {
            get
            {
                return ResourceManager.GetString("txtEditRegion", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Не возможно запустить приложение. Приложение уже работает.. using a resource.
        /// </summary>
        public static string txtCanNotStartAppWhenItAlreadyRun
        {
            get
            {
                return ResourceManager.GetString("txtCanNotStartAppWhenItAlreadyRun", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Transport settings. using a resource.
        /// </summary>
        public static string tvi_TransportSettings
        {
            get
            {
                return ResourceManager.GetString("tvi_TransportSettings", resourceCulture);
            }
        }

        public static string RadioSettingEditorHdr
        {
            get
            {
                return ResourceManager.GetString("RadioSettingEditorHdr", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Add to report:. using a resource.
        /// </summary>
        public static string iBeaconAddToReportColon
        {
            get
            {
                return ResourceManager.GetString("iBeaconAddToReportColon", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Priority of the Change event:. using a resource.
        /// </summary>
        public static string iBeaconPriorityOfTheChangeEventColon
        {
            get
            {
                return ResourceManager.GetString("iBeaconPriorityOfTheChangeEventColon", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Priority of the Timeout event:. using a resource.
        /// </summary>
        public static string iBeaconPriorityOfTheTimeoutEventColon
        {
            get
            {
                return ResourceManager.GetString("iBeaconPriorityOfTheTimeoutEventColon", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Timeout, sec:. using a resource.
        /// </summary>
        public static string iBeaconTimeoutSecColon
        {
            get
            {
                return ResourceManager.GetString("iBeaconTimeoutSecColon", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Add to report. using a resource.
        /// </summary>
        public static string AddToReport
        {
            get
            {
                return ResourceManager.GetString("AddToReport", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Add to report and immediately transmit. using a resource.
        /// </summary>
        public static string AddToReportAndImmediatelyTransmit
        {
            get
            {
                return ResourceManager.GetString("AddToReportAndImmediatelyTransmit", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Add to report and priority transmit. using a resource.
        /// </summary>
        public static string AddToReportAndPriorityTransmit
        {
            get
            {
                return ResourceManager.GetString("AddToReportAndPriorityTransmit", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Save to memory. using a resource.
        /// </summary>
        public static string SaveToMemory
        {
            get
            {
                return ResourceManager.GetString("SaveToMemory", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Report profiles. using a resource.
        /// </summary>
        public static string txtReportProfiles
        {
            get
            {
                return ResourceManager.GetString("txtReportProfiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Reports. using a resource.
        /// </summary>
        public static string txtReports
        {
            get
            {
                return ResourceManager.GetString("txtReports", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Sync time to RalreNex server. using a resource.
        /// </summary>
        public static string txtSyncTime2RalnenexServer
        {
            get
            {
                return ResourceManager.GetString("txtSyncTime2RalnenexServer", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Transport network profile. using a resource.
        /// </summary>
        public static string txtTransportNetworkProfile
        {
            get
            {
                return ResourceManager.GetString("txtTransportNetworkProfile", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Transport profiles. using a resource.
        /// </summary>
        public static string txtTransportProfiles
        {
            get
            {
                return ResourceManager.GetString("txtTransportProfiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Transport radio profile. using a resource.
        /// </summary>
        public static string txtTransportRadioProfile
        {
            get
            {
                return ResourceManager.GetString("txtTransportRadioProfile", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Transport radio+backup profile. using a resource.
        /// </summary>
        public static string txtTransportRadioPlusBackupProfile
        {
            get
            {
                return ResourceManager.GetString("txtTransportRadioPlusBackupProfile", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Edit report settings. using a resource.
        /// </summary>
        public static string txtEditReportSettings
        {
            get
            {
                return ResourceManager.GetString("txtEditReportSettings", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes RSSI threshold, dBm:. using a resource.
        /// </summary>
        public static string iBeaconRssiThresholdColon
        {
            get
            {
                return ResourceManager.GetString("iBeaconRssiThresholdColon", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Debug enable. using a resource.
        /// </summary>
        public static string DebugEnable
        {
            get
            {
                return ResourceManager.GetString("DebugEnable", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Service. using a resource.
        /// </summary>
        public static string mi_Service_Header
        {
            get
            {
                return ResourceManager.GetString("mi_Service_Header", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Voice Recording. using a resource.
        /// </summary>
        public static string VoiceRecording
        {
            get
            {
                return ResourceManager.GetString("VoiceRecording", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Accelerometer Calibration. using a resource.
        /// </summary>
        public static string AccelerometerCalibration
        {
            get
            {
                return ResourceManager.GetString("AccelerometerCalibration", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Event logic-based settings are outdated. Would you like to upgrade them to the default configuration?. using a resource.
        /// </summary>
        public static string _msg_EventLogicObsoleteConfiguration
        {
            get
            {
                return ResourceManager.GetString("_msg_EventLogicObsoleteConfiguration", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Event logic-based settings cannot be displayed and could be incorrect for this Firmware version. Please switch to BETA options or update Codeplug version.. using a resource.
        /// </summary>
        public static string _msg_EventLogicUnsupportedVersionWarning
        {
            get
            {
                return ResourceManager.GetString("_msg_EventLogicUnsupportedVersionWarning", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Input Radio State. using a resource.
        /// </summary>
        public static string InputRadioState
        {
            get
            {
                return ResourceManager.GetString("InputRadioState", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Output Radio State. using a resource.
        /// </summary>
        public static string OutputRadioState
        {
            get
            {
                return ResourceManager.GetString("OutputRadioState", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes OTAP, Network interface LAN: Cannot receive the Reprogramming status.
        /// Reset radio or replug the cable.. using a resource.
        /// </summary>
        public static string txtReadLan
        {
            get
            {
                return ResourceManager.GetString("txtReadLan", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes OTAP, Network interface OTAP Gateway: Cannot receive the Reprogramming status.
        /// Reset radio or replug the cable.. using a resource.
        /// </summary>
        public static string txtReadOtapGate
        {
            get
            {
                return ResourceManager.GetString("txtReadOtapGate", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes OTAP, Network interface RalreNex Server: Cannot receive the Reprogramming status.
        /// Reset radio or replug the cable.. using a resource.
        /// </summary>
        public static string txtReadOtapRalreNexServer
        {
            get
            {
                return ResourceManager.GetString("txtReadOtapRalreNexServer", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes OTAP, Network interface LAN: Cannot receive the Reprogramming status.
        /// Reset radio or replug the cable.. using a resource.
        /// </summary>
        public static string txtWriteLan
        {
            get
            {
                return ResourceManager.GetString("txtWriteLan", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes OTAP, Network interface OTAP Gateway: Cannot receive the Reprogramming status.
        /// Reset radio or replug the cable.. using a resource.
        /// </summary>
        public static string txtWriteOtapGate
        {
            get
            {
                return ResourceManager.GetString("txtWriteOtapGate", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes OTAP, Network interface RalreNex Server: Cannot receive the Reprogramming status.
        /// Reset radio or replug the cable.. using a resource.
        /// </summary>
        public static string txtWriteOtapRalreNexServer
        {
            get
            {
                return ResourceManager.GetString("txtWriteOtapRalreNexServer", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Open filter. using a resource.
        /// </summary>
        public static string txtOpenFilter
        {
            get
            {
                return ResourceManager.GetString("txtOpenFilter", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Close filter. using a resource.
        /// </summary>
        public static string txtCloseFilter
        {
            get
            {
                return ResourceManager.GetString("txtCloseFilter", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Reading…. using a resource.
        /// </summary>
        public static string txtReadingDots
        {
            get
            {
                return ResourceManager.GetString("txtReadingDots", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Writing…. using a resource.
        /// </summary>
        public static string txtWritingDots
        {
            get
            {
                return ResourceManager.GetString("txtWritingDots", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes A200. using a resource.
        /// </summary>
        public static string A200
        {
            get
            {
                return ResourceManager.GetString("A200", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Ob. using a resource.
        /// </summary>
        public static string Ob
        {
            get
            {
                return ResourceManager.GetString("Ob", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Dt200. using a resource.
        /// </summary>
        public static string txtDt200
        {
            get
            {
                return ResourceManager.GetString("txtDt200", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes A200/OB. using a resource.
        /// </summary>
        public static string A200Ob
        {
            get
            {
                return ResourceManager.GetString("A200Ob", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes IP Peripheral. using a resource.
        /// </summary>
        public static string IpPerepherial
        {
            get
            {
                return ResourceManager.GetString("IpPerepherial", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Non-IP Peripheral. using a resource.
        /// </summary>
        public static string NonIpPerepherial
        {
            get
            {
                return ResourceManager.GetString("NonIpPerepherial", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Optional Board. using a resource.
        /// </summary>
        public static string OptionalBoard
        {
            get
            {
                return ResourceManager.GetString("OptionalBoard", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Can&apos;t delete last report profile. using a resource.
        /// </summary>
        public static string CannotDeleteLastReportProfile
        {
            get
            {
                return ResourceManager.GetString("CannotDeleteLastReportProfile", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Can&apos;t delete last transport radio profile. using a resource.
        /// </summary>
        public static string CannotDeleteLastRadioNetworkProfile
        {
            get
            {
                return ResourceManager.GetString("CannotDeleteLastRadioNetworkProfile", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Can&apos;t delete last backup transport radio+backup profile. using a resource.
        /// </summary>
        public static string CannotDeleteLastRadioBackupProfile
        {
            get
            {
                return ResourceManager.GetString("CannotDeleteLastRadioBackupProfile", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Can&apos;t delete last transport network profile. using a resource.
        /// </summary>
        public static string CannotDeleteLastWiFiNetworkProfile
        {
            get
            {
                return ResourceManager.GetString("CannotDeleteLastWiFiNetworkProfile", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Hisory…. using a resource.
        /// </summary>
        public static string txtHistoryDots
        {
            get
            {
                return ResourceManager.GetString("txtHistoryDots", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Are you sure want to clear connection history?. using a resource.
        /// </summary>
        public static string txtClearHistoryLanQuestion
        {
            get
            {
                return ResourceManager.GetString("txtClearHistoryLanQuestion", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Are you sure want to clear OTAP history?. using a resource.
        /// </summary>
        public static string txtClearHistoryOTAPQuestion
        {
            get
            {
                return ResourceManager.GetString("txtClearHistoryOTAPQuestion", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Clear History. using a resource.
        /// </summary>
        public static string ClearHistoryButton
        {
            get
            {
                return ResourceManager.GetString("ClearHistoryButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes History has been cleared. using a resource.
        /// </summary>
        public static string txtHistoryCleared
        {
            get
            {
                return ResourceManager.GetString("txtHistoryCleared", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Are you sure you want to delete {0}?. using a resource.
        /// </summary>
        public static string txtDeleteSelectedElementQuestion
        {
            get
            {
                return ResourceManager.GetString("txtDeleteSelectedElementQuestion", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes {0} has been deleted.. using a resource.
        /// </summary>
        public static string txtDeleteSelectedElementAcknowledgment
        {
            get
            {
                return ResourceManager.GetString("txtDeleteSelectedElementAcknowledgment", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Delete {0}?. using a resource.
        /// </summary>
        public static string txtDeleteSmth
        {
            get
            {
                return ResourceManager.GetString("txtDeleteSmth", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Connection settings from {0,20} using {1,15}. using a resource.
        /// </summary>
        public static string txtLanRecordPattern
        {
            get
            {
                return ResourceManager.GetString("txtLanRecordPattern", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes OTAP settings {0,20} to {1,20}. using a resource.
        /// </summary>
        public static string txtOtapRecordPattern
        {
            get
            {
                return ResourceManager.GetString("txtOtapRecordPattern", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes {0} History. using a resource.
        /// </summary>
        public static string txtLanOrOtapConntectionHistory
        {
            get
            {
                return ResourceManager.GetString("txtLanOrOtapConntectionHistory", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Apply. using a resource.
        /// </summary>
        public static string txtApplyButton
        {
            get
            {
                return ResourceManager.GetString("txtApplyButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes RalreNex server. using a resource.
        /// </summary>
        public static string txtRalreNexServer
        {
            get
            {
                return ResourceManager.GetString("txtRalreNexServer", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Swift IP GATE. using a resource.
        /// </summary>
        public static string txtSwiftIPGate
        {
            get
            {
                return ResourceManager.GetString("txtSwiftIPGate", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes RalreNex audio player path:. using a resource.
        /// </summary>
        public static string txtRalrenexAudioPlayerPath
        {
            get
            {
                return ResourceManager.GetString("txtRalrenexAudioPlayerPath", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Reading log file. using a resource.
        /// </summary>
        public static string LogFilesRead
        {
            get
            {
                return ResourceManager.GetString("LogFilesRead", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes LAN. using a resource.
        /// </summary>
        public static string txtLAN
        {
            get
            {
                return ResourceManager.GetString("txtLAN", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes OTAP. using a resource.
        /// </summary>
        public static string txtOTAP
        {
            get
            {
                return ResourceManager.GetString("txtOTAP", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes USB. using a resource.
        /// </summary>
        public static string txtUSB
        {
            get
            {
                return ResourceManager.GetString("txtUSB", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Product Display. using a resource.
        /// </summary>
        public static string Feature
        {
            get
            {
                return ResourceManager.GetString("Feature", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Product Display 1. using a resource.
        /// </summary>
        public static string Feature1
        {
            get
            {
                return ResourceManager.GetString("Feature1", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Product Display 2. using a resource.
        /// </summary>
        public static string Feature2
        {
            get
            {
                return ResourceManager.GetString("Feature2", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Product Display 3. using a resource.
        /// </summary>
        public static string Feature3
        {
            get
            {
                return ResourceManager.GetString("Feature3", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Product Display 4. using a resource.
        /// </summary>
        public static string Feature4
        {
            get
            {
                return ResourceManager.GetString("Feature4", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Product Display 5. using a resource.
        /// </summary>
        public static string Feature5
        {
            get
            {
                return ResourceManager.GetString("Feature5", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Product Display 6. using a resource.
        /// </summary>
        public static string Feature6
        {
            get
            {
                return ResourceManager.GetString("Feature6", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Major ID, 0 - 65535 :. using a resource.
        /// </summary>
        public static string iBeaconMajorIdColon
        {
            get
            {
                return ResourceManager.GetString("iBeaconMajorIdColon", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Minor, 0 - 65535 :. using a resource.
        /// </summary>
        public static string iBeaconMinorColon
        {
            get
            {
                return ResourceManager.GetString("iBeaconMinorColon", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes iBeacon allocation. using a resource.
        /// </summary>
        public static string iBeaconAllocation
        {
            get
            {
                return ResourceManager.GetString("iBeaconAllocation", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Data forwarding. using a resource.
        /// </summary>
        public static string DataForwarding
        {
            get
            {
                return ResourceManager.GetString("DataForwarding", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Connecting…. using a resource.
        /// </summary>
        public static string txtConnectingDots
        {
            get
            {
                return ResourceManager.GetString("txtConnectingDots", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes No answer. using a resource.
        /// </summary>
        public static string txtNoAnswer
        {
            get
            {
                return ResourceManager.GetString("txtNoAnswer", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Fallback monitor button. using a resource.
        /// </summary>
        public static string Button
        {
            get
            {
                return ResourceManager.GetString("Button", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Radio CAI and Display. using a resource.
        /// </summary>
        public static string RadioCai
        {
            get
            {
                return ResourceManager.GetString("RadioCai", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Tone. using a resource.
        /// </summary>
        public static string Tone
        {
            get
            {
                return ResourceManager.GetString("Tone", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Hidden transmission mode. using a resource.
        /// </summary>
        public static string HiddenTransmission
        {
            get
            {
                return ResourceManager.GetString("HiddenTransmission", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes No data to delete!. using a resource.
        /// </summary>
        public static string txtNoDataToDelete
        {
            get
            {
                return ResourceManager.GetString("txtNoDataToDelete", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Target Type. using a resource.
        /// </summary>
        public static string txtTargetType
        {
            get
            {
                return ResourceManager.GetString("txtTargetType", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Radio. using a resource.
        /// </summary>
        public static string txtRadio
        {
            get
            {
                return ResourceManager.GetString("txtRadio", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Radio Group. using a resource.
        /// </summary>
        public static string txtRadioGroup
        {
            get
            {
                return ResourceManager.GetString("txtRadioGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Radio Group ID. using a resource.
        /// </summary>
        public static string txtRadioGroupID
        {
            get
            {
                return ResourceManager.GetString("txtRadioGroupID", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Serial Port (UART) V.24 / RS232. using a resource.
        /// </summary>
        public static string txtSerialPort_UART_Title
        {
            get
            {
                return ResourceManager.GetString("txtSerialPort_UART_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Serial Port (UART). using a resource.
        /// </summary>
        public static string txtUART
        {
            get
            {
                return ResourceManager.GetString("txtUART", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes RS-232. using a resource.
        /// </summary>
        public static string txtRS232
        {
            get
            {
                return ResourceManager.GetString("txtRS232", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Use RalreNex IP Gateway for forwarding. using a resource.
        /// </summary>
        public static string txtUseRalrenexForwarding
        {
            get
            {
                return ResourceManager.GetString("txtUseRalrenexForwarding", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Server ID. using a resource.
        /// </summary>
        public static string txtUseRalrenexServerID
        {
            get
            {
                return ResourceManager.GetString("txtUseRalrenexServerID", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Server port. using a resource.
        /// </summary>
        public static string txtUseRalrenexServerPort
        {
            get
            {
                return ResourceManager.GetString("txtUseRalrenexServerPort", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Radio button. using a resource.
        /// </summary>
        public static string txtRadioButton
        {
            get
            {
                return ResourceManager.GetString("txtRadioButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Telemetry. using a resource.
        /// </summary>
        public static string txtTelemetry
        {
            get
            {
                return ResourceManager.GetString("txtTelemetry", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Vibro. using a resource.
        /// </summary>
        public static string txtVibro
        {
            get
            {
                return ResourceManager.GetString("txtVibro", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Input Type. using a resource.
        /// </summary>
        public static string txtInputType
        {
            get
            {
                return ResourceManager.GetString("txtInputType", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Playback Type. using a resource.
        /// </summary>
        public static string txtPlaybackType
        {
            get
            {
                return ResourceManager.GetString("txtPlaybackType", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Pin 1. using a resource.
        /// </summary>
        public static string Pin1
        {
            get
            {
                return ResourceManager.GetString("Pin1", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Pin 2. using a resource.
        /// </summary>
        public static string Pin2
        {
            get
            {
                return ResourceManager.GetString("Pin2", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Pin 3. using a resource.
        /// </summary>
        public static string Pin3
        {
            get
            {
                return ResourceManager.GetString("Pin3", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Pin 4. using a resource.
        /// </summary>
        public static string Pin4
        {
            get
            {
                return ResourceManager.GetString("Pin4", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Pin 5. using a resource.
        /// </summary>
        public static string Pin5
        {
            get
            {
                return ResourceManager.GetString("Pin5", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Pin 6. using a resource.
        /// </summary>
        public static string Pin6
        {
            get
            {
                return ResourceManager.GetString("Pin6", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Pin 7. using a resource.
        /// </summary>
        public static string Pin7
        {
            get
            {
                return ResourceManager.GetString("Pin7", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Pin 8. using a resource.
        /// </summary>
        public static string Pin8
        {
            get
            {
                return ResourceManager.GetString("Pin8", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnCombinedMenuAndOk. using a resource.
        /// </summary>
        public static string BttnCombinedMenuAndOk
        {
            get
            {
                return ResourceManager.GetString("BttnCombinedMenuAndOk", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnHomeBack. using a resource.
        /// </summary>
        public static string BttnHomeBack
        {
            get
            {
                return ResourceManager.GetString("BttnHomeBack", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnKeypad0. using a resource.
        /// </summary>
        public static string BttnKeypad0
        {
            get
            {
                return ResourceManager.GetString("BttnKeypad0", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnKeypad1. using a resource.
        /// </summary>
        public static string BttnKeypad1
        {
            get
            {
                return ResourceManager.GetString("BttnKeypad1", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnKeypad2. using a resource.
        /// </summary>
        public static string BttnKeypad2
        {
            get
            {
                return ResourceManager.GetString("BttnKeypad2", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnKeypad3. using a resource.
        /// </summary>
        public static string BttnKeypad3
        {
            get
            {
                return ResourceManager.GetString("BttnKeypad3", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnKeypad4. using a resource.
        /// </summary>
        public static string BttnKeypad4
        {
            get
            {
                return ResourceManager.GetString("BttnKeypad4", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnKeypad5. using a resource.
        /// </summary>
        public static string BttnKeypad5
        {
            get
            {
                return ResourceManager.GetString("BttnKeypad5", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnKeypad6. using a resource.
        /// </summary>
        public static string BttnKeypad6
        {
            get
            {
                return ResourceManager.GetString("BttnKeypad6", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnKeypad7. using a resource.
        /// </summary>
        public static string BttnKeypad7
        {
            get
            {
                return ResourceManager.GetString("BttnKeypad7", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnKeypad8. using a resource.
        /// </summary>
        public static string BttnKeypad8
        {
            get
            {
                return ResourceManager.GetString("BttnKeypad8", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnKeypad9. using a resource.
        /// </summary>
        public static string BttnKeypad9
        {
            get
            {
                return ResourceManager.GetString("BttnKeypad9", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnKeypadAstrx. using a resource.
        /// </summary>
        public static string BttnKeypadAstrx
        {
            get
            {
                return ResourceManager.GetString("BttnKeypadAstrx", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnKeypadGrid. using a resource.
        /// </summary>
        public static string BttnKeypadGrid
        {
            get
            {
                return ResourceManager.GetString("BttnKeypadGrid", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnOnOff. using a resource.
        /// </summary>
        public static string BttnOnOff
        {
            get
            {
                return ResourceManager.GetString("BttnOnOff", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnPortableSideBottom. using a resource.
        /// </summary>
        public static string BttnPortableSideBottom
        {
            get
            {
                return ResourceManager.GetString("BttnPortableSideBottom", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnPortableSideMiddle. using a resource.
        /// </summary>
        public static string BttnPortableSideMiddle
        {
            get
            {
                return ResourceManager.GetString("BttnPortableSideMiddle", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnPortableSideTopPurple. using a resource.
        /// </summary>
        public static string BttnPortableSideTopPurple
        {
            get
            {
                return ResourceManager.GetString("BttnPortableSideTopPurple", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnPtt. using a resource.
        /// </summary>
        public static string BttnPtt
        {
            get
            {
                return ResourceManager.GetString("BttnPtt", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnRadioOrange. using a resource.
        /// </summary>
        public static string BttnRadioOrange
        {
            get
            {
                return ResourceManager.GetString("BttnRadioOrange", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnRadioProg1. using a resource.
        /// </summary>
        public static string BttnRadioProg1
        {
            get
            {
                return ResourceManager.GetString("BttnRadioProg1", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnRadioProg2. using a resource.
        /// </summary>
        public static string BttnRadioProg2
        {
            get
            {
                return ResourceManager.GetString("BttnRadioProg2", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnRadioProg3. using a resource.
        /// </summary>
        public static string BttnRadioProg3
        {
            get
            {
                return ResourceManager.GetString("BttnRadioProg3", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnRadioProg4. using a resource.
        /// </summary>
        public static string BttnRadioProg4
        {
            get
            {
                return ResourceManager.GetString("BttnRadioProg4", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes BttnSelectOk. using a resource.
        /// </summary>
        public static string BttnSelectOk
        {
            get
            {
                return ResourceManager.GetString("BttnSelectOk", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Tone1. using a resource.
        /// </summary>
        public static string Tone1
        {
            get
            {
                return ResourceManager.GetString("Tone1", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Tone10. using a resource.
        /// </summary>
        public static string Tone10
        {
            get
            {
                return ResourceManager.GetString("Tone10", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Tone2. using a resource.
        /// </summary>
        public static string Tone2
        {
            get
            {
                return ResourceManager.GetString("Tone2", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Tone3. using a resource.
        /// </summary>
        public static string Tone3
        {
            get
            {
                return ResourceManager.GetString("Tone3", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Tone4. using a resource.
        /// </summary>
        public static string Tone4
        {
            get
            {
                return ResourceManager.GetString("Tone4", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Tone5. using a resource.
        /// </summary>
        public static string Tone5
        {
            get
            {
                return ResourceManager.GetString("Tone5", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Tone6. using a resource.
        /// </summary>
        public static string Tone6
        {
            get
            {
                return ResourceManager.GetString("Tone6", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Tone7. using a resource.
        /// </summary>
        public static string Tone7
        {
            get
            {
                return ResourceManager.GetString("Tone7", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Tone8. using a resource.
        /// </summary>
        public static string Tone8
        {
            get
            {
                return ResourceManager.GetString("Tone8", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Tone9. using a resource.
        /// </summary>
        public static string Tone9
        {
            get
            {
                return ResourceManager.GetString("Tone9", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Tone4. using a resource.
        /// </summary>
        public static string ToneTest1
        {
            get
            {
                return ResourceManager.GetString("ToneTest1", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Tone5. using a resource.
        /// </summary>
        public static string ToneTest2
        {
            get
            {
                return ResourceManager.GetString("ToneTest2", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Tone6. using a resource.
        /// </summary>
        public static string ToneTest3
        {
            get
            {
                return ResourceManager.GetString("ToneTest3", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Tone7. using a resource.
        /// </summary>
        public static string ToneTest4
        {
            get
            {
                return ResourceManager.GetString("ToneTest4", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Sidetone. using a resource.
        /// </summary>
        public static string ToneSidetone
        {
            get
            {
                return ResourceManager.GetString("ToneSidetone", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes GeoZone roaming. using a resource.
        /// </summary>
        public static string txtGeoRoaming
        {
            get
            {
                return ResourceManager.GetString("txtGeoRoaming", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Map. using a resource.
        /// </summary>
        public static string txtMap
        {
            get
            {
                return ResourceManager.GetString("txtMap", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Regions. using a resource.
        /// </summary>
        public static string txtRegions
        {
            get
            {
                return ResourceManager.GetString("txtRegions", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Priority. using a resource.
        /// </summary>
        public static string txtPriority
        {
            get
            {
                return ResourceManager.GetString("txtPriority", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Beacon. using a resource.
        /// </summary>
        public static string txtBeacon
        {
            get
            {
                return ResourceManager.GetString("txtBeacon", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes iBeacons. using a resource.
        /// </summary>
        public static string txtIBeacons
        {
            get
            {
                return ResourceManager.GetString("txtIBeacons", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Region. using a resource.
        /// </summary>
        public static string txtRegion
        {
            get
            {
                return ResourceManager.GetString("txtRegion", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Channel when no location. using a resource.
        /// </summary>
        public static string txtChannelWhenNoLocation
        {
            get
            {
                return ResourceManager.GetString("txtChannelWhenNoLocation", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Zone when no location. using a resource.
        /// </summary>
        public static string txtZoneWhenNoLocation
        {
            get
            {
                return ResourceManager.GetString("txtZoneWhenNoLocation", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Lock channel switch. using a resource.
        /// </summary>
        public static string txtLockChannelSwitch
        {
            get
            {
                return ResourceManager.GetString("txtLockChannelSwitch", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Switch channel if location lost. using a resource.
        /// </summary>
        public static string txtSwitchChannelIfLocationLost
        {
            get
            {
                return ResourceManager.GetString("txtSwitchChannelIfLocationLost", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Major ID. using a resource.
        /// </summary>
        public static string txtBeaconMajor
        {
            get
            {
                return ResourceManager.GetString("txtBeaconMajor", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Minor. using a resource.
        /// </summary>
        public static string txtBeaconMinor
        {
            get
            {
                return ResourceManager.GetString("txtBeaconMinor", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Zone. using a resource.
        /// </summary>
        public static string txtRadioZone
        {
            get
            {
                return ResourceManager.GetString("txtRadioZone", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Channel. using a resource.
        /// </summary>
        public static string txtRadioChannel
        {
            get
            {
                return ResourceManager.GetString("txtRadioChannel", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Do you want delete this record?. using a resource.
        /// </summary>
        public static string txtDoYouWantDeleteRecord
        {
            get
            {
                return ResourceManager.GetString("txtDoYouWantDeleteRecord", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Do you want delete selected {0} records?. using a resource.
        /// </summary>
        public static string txtDoYouWantDeleteXXXRecords
        {
            get
            {
                return ResourceManager.GetString("txtDoYouWantDeleteXXXRecords", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Show beta items. using a resource.
        /// </summary>
        public static string txtShowBetaItems
        {
            get
            {
                return ResourceManager.GetString("txtShowBetaItems", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Not assigned region. using a resource.
        /// </summary>
        public static string txtNotAssignedRegion
        {
            get
            {
                return ResourceManager.GetString("txtNotAssignedRegion", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes iBeacon Tracking. using a resource.
        /// </summary>
        public static string txtiBeaconTracking
        {
            get
            {
                return ResourceManager.GetString("txtiBeaconTracking", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes iBeacon Allocation. using a resource.
        /// </summary>
        public static string txtiBeaconAllocation
        {
            get
            {
                return ResourceManager.GetString("txtiBeaconAllocation", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Priority Location. using a resource.
        /// </summary>
        public static string txtPriorityLocation
        {
            get
            {
                return ResourceManager.GetString("txtPriorityLocation", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes If this option is selected, the radio will switch to the &quot;Channel if no location&quot; value when the radio is outside of the defined regions..
        ///Selecting this setting will force the radio to switch to the &quot;Channel if no location&quot; value. using a resource.
        /// </summary>
        public static string txtSwitchChannelIfLocationLostDescription
        {
            get
            {
                return ResourceManager.GetString("txtSwitchChannelIfLocationLostDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes If selected, this setting will lock the radio on the currently selected channel (channel or zone), even if out of any geofence region, and removes any switching to the &quot;Channel if no location&quot; value when the radio is outside the defined regions.. using a resource.
        /// </summary>
        public static string txtLockSelectedChannelDescription
        {
            get
            {
                return ResourceManager.GetString("txtLockSelectedChannelDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Cancelling…. using a resource.
        /// </summary>
        public static string txtCancellingDots
        {
            get
            {
                return ResourceManager.GetString("txtCancellingDots", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes The measurement system settings have been updated. The new settings will take effect after the application is restarted. Do you want to restart now?. using a resource.
        /// </summary>
        public static string txtNeedRestartAfterMeasurementChanged
        {
            get
            {
                return ResourceManager.GetString("txtNeedRestartAfterMeasurementChanged", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Do you want to do reset current language?.
        /// </summary>
        public static string Options_ChangeLanguage
        {
            get
            {
                return ResourceManager.GetString("Options_ChangeLanguage", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Meter/sec. using a resource.
        /// </summary>
        public static string txtSpeedUnit_meter_sec
        {
            get
            {
                return ResourceManager.GetString("txtSpeedUnit_meter_sec", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Km/h. using a resource.
        /// </summary>
        public static string txtSpeedUnit_km_hour
        {
            get
            {
                return ResourceManager.GetString("txtSpeedUnit_km_hour", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes MPH. using a resource.
        /// </summary>
        public static string txtSpeedUnit_MPH
        {
            get
            {
                return ResourceManager.GetString("txtSpeedUnit_MPH", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Foot/sec. using a resource.
        /// </summary>
        public static string txtSpeedUnit_foot_sec
        {
            get
            {
                return ResourceManager.GetString("txtSpeedUnit_foot_sec", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Knot. using a resource.
        /// </summary>
        public static string txtSpeedUnit_knot
        {
            get
            {
                return ResourceManager.GetString("txtSpeedUnit_knot", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Measurement System. using a resource.
        /// </summary>
        public static string txtMeasurementSystem
        {
            get
            {
                return ResourceManager.GetString("txtMeasurementSystem", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Metric. using a resource.
        /// </summary>
        public static string txtSystemMetric
        {
            get
            {
                return ResourceManager.GetString("txtSystemMetric", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes US. using a resource.
        /// </summary>
        public static string txtSystemUS
        {
            get
            {
                return ResourceManager.GetString("txtSystemUS", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Nautical/Metric. using a resource.
        /// </summary>
        public static string txtSystemNautical_Metric
        {
            get
            {
                return ResourceManager.GetString("txtSystemNautical_Metric", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Nautical/US. using a resource.
        /// </summary>
        public static string txtSystemNautical_US
        {
            get
            {
                return ResourceManager.GetString("txtSystemNautical_US", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes s. using a resource.
        /// </summary>
        public static string txtAcronymSecond
        {
            get
            {
                return ResourceManager.GetString("txtAcronymSecond", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes min. using a resource.
        /// </summary>
        public static string txtAcronymMinute
        {
            get
            {
                return ResourceManager.GetString("txtAcronymMinute", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes m. using a resource.
        /// </summary>
        public static string txtAcronymMetre
        {
            get
            {
                return ResourceManager.GetString("txtAcronymMetre", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes dm. using a resource.
        /// </summary>
        public static string txtAcronymDecimetre
        {
            get
            {
                return ResourceManager.GetString("txtAcronymDecimetre", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes mm. using a resource.
        /// </summary>
        public static string txtAcronymMillimetre
        {
            get
            {
                return ResourceManager.GetString("txtAcronymMillimetre", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes cm. using a resource.
        /// </summary>
        public static string txtAcronymCentimetre
        {
            get
            {
                return ResourceManager.GetString("txtAcronymCentimetre", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes km. using a resource.
        /// </summary>
        public static string txtAcronymKilometre
        {
            get
            {
                return ResourceManager.GetString("txtAcronymKilometre", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes in. using a resource.
        /// </summary>
        public static string txtAcronymInch
        {
            get
            {
                return ResourceManager.GetString("txtAcronymInch", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes fot. using a resource.
        /// </summary>
        public static string txtAcronymFoot
        {
            get
            {
                return ResourceManager.GetString("txtAcronymFoot", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes yd. using a resource.
        /// </summary>
        public static string txtAcronymYard
        {
            get
            {
                return ResourceManager.GetString("txtAcronymYard", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes mi. using a resource.
        /// </summary>
        public static string txtAcronymStatuteMile
        {
            get
            {
                return ResourceManager.GetString("txtAcronymStatuteMile", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes NautM. using a resource.
        /// </summary>
        public static string txtAcronymNauticalMile
        {
            get
            {
                return ResourceManager.GetString("txtAcronymNauticalMile", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Ca. using a resource.
        /// </summary>
        public static string txtAcronymNauticalCable
        {
            get
            {
                return ResourceManager.GetString("txtAcronymNauticalCable", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes ms. using a resource.
        /// </summary>
        public static string txtAcronymMilliseconds
        {
            get
            {
                return ResourceManager.GetString("txtAcronymMilliseconds", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes CAI Timeout:. using a resource.
        /// </summary>
        public static string txtCaiTimeout
        {
            get
            {
                return ResourceManager.GetString("txtCaiTimeout", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes External connection. using a resource.
        /// </summary>
        public static string txtOtapConnectionTitle
        {
            get
            {
                return ResourceManager.GetString("txtOtapConnectionTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes File. using a resource.
        /// </summary>
        public static string txtFile
        {
            get
            {
                return ResourceManager.GetString("txtFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Uploading data…. using a resource.
        /// </summary>
        public static string txtUploadingData
        {
            get
            {
                return ResourceManager.GetString("txtUploadingData", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Radio ID Range. using a resource.
        /// </summary>
        public static string txtRadioIDRange
        {
            get
            {
                return ResourceManager.GetString("txtRadioIDRange", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Expand. using a resource.
        /// </summary>
        public static string txtExpand
        {
            get
            {
                return ResourceManager.GetString("txtExpand", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Collapse. using a resource.
        /// </summary>
        public static string txtCollapse
        {
            get
            {
                return ResourceManager.GetString("txtCollapse", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes File not found. using a resource.
        /// </summary>
        public static string txtFileNotFound
        {
            get
            {
                return ResourceManager.GetString("txtFileNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Upload. using a resource.
        /// </summary>
        public static string txtUpload
        {
            get
            {
                return ResourceManager.GetString("txtUpload", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Retry. using a resource.
        /// </summary>
        public static string txtRetry
        {
            get
            {
                return ResourceManager.GetString("txtRetry", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes times. using a resource.
        /// </summary>
        public static string txtTimes
        {
            get
            {
                return ResourceManager.GetString("txtTimes", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Uploading…. using a resource.
        /// </summary>
        public static string txtUploading
        {
            get
            {
                return ResourceManager.GetString("txtUploading", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Start upload. using a resource.
        /// </summary>
        public static string txtStartUpload
        {
            get
            {
                return ResourceManager.GetString("txtStartUpload", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes State. using a resource.
        /// </summary>
        public static string txtState
        {
            get
            {
                return ResourceManager.GetString("txtState", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Try counter. using a resource.
        /// </summary>
        public static string txtTryCounter
        {
            get
            {
                return ResourceManager.GetString("txtTryCounter", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Upload Results. using a resource.
        /// </summary>
        public static string txtUploadResults
        {
            get
            {
                return ResourceManager.GetString("txtUploadResults", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Multiple files upload. using a resource.
        /// </summary>
        public static string txtMultiUploadMode
        {
            get
            {
                return ResourceManager.GetString("txtMultiUploadMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes To close the program, you must cancel downloading first. using a resource.
        /// </summary>
        public static string txtToCloseNeedCancelUploadingFirst
        {
            get
            {
                return ResourceManager.GetString("txtToCloseNeedCancelUploadingFirst", resourceCulture);
            }
        }

        /// <summary>
        ///   Localizes Radio set is too numerous for uploading.. using a resource.
        /// </summary>
        public static string txtTooLargeRadioSet
        {
            get
            {
                return ResourceManager.GetString("txtTooLargeRadioSet", resourceCulture);
            }
        }
    }
}

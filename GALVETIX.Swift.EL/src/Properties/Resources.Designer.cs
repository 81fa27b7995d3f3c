using System.Globalization;
using System.Resources;

namespace GALVETIX.Swift.EL.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx (validation messages and module display names).
    /// </summary>
    internal class Resources
    {
        private static ResourceManager s_resourceManager;

        internal static ResourceManager ResourceManager =>
            s_resourceManager ?? (s_resourceManager = new ResourceManager("GALVETIX.Swift.EL.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string AllowInSwiftEventCollectionAttributeException_WrongTypeMessage => ResourceManager.GetString("AllowInSwiftEventCollectionAttributeException_WrongTypeMessage", Culture);

        internal static string SwiftElBconEventModule => ResourceManager.GetString("SwiftElBconEventModule", Culture);

        internal static string SwiftElButtonSatusModule => ResourceManager.GetString("SwiftElButtonSatusModule", Culture);

        internal static string SwiftElCallStatusModule => ResourceManager.GetString("SwiftElCallStatusModule", Culture);

        internal static string SwiftElChannelSatusModule => ResourceManager.GetString("SwiftElChannelSatusModule", Culture);

        internal static string SwiftElCrashdetectModule => ResourceManager.GetString("SwiftElCrashdetectModule", Culture);

        internal static string SwiftElLoneworkerModule => ResourceManager.GetString("SwiftElLoneworkerModule", Culture);

        internal static string SwiftElMandownModule => ResourceManager.GetString("SwiftElMandownModule", Culture);

        internal static string SwiftElNomovementModule => ResourceManager.GetString("SwiftElNomovementModule", Culture);

        internal static string SwiftElRegionControlModule => ResourceManager.GetString("SwiftElRegionControlModule", Culture);

        internal static string SwiftElRolloverdetectModule => ResourceManager.GetString("SwiftElRolloverdetectModule", Culture);

        internal static string SwiftElSpeedLimitModule => ResourceManager.GetString("SwiftElSpeedLimitModule", Culture);

        internal static string SwiftElStartOfDeviceEventModule => ResourceManager.GetString("SwiftElStartOfDeviceEventModule", Culture);

        internal static string SwiftElTelemetryEventModule => ResourceManager.GetString("SwiftElTelemetryEventModule", Culture);

        internal static string SwiftElTiedBeaconModule => ResourceManager.GetString("SwiftElTiedBeaconModule", Culture);

        internal static string SwiftElUserEventModule => ResourceManager.GetString("SwiftElUserEventModule", Culture);

        internal static string SwiftElWiFiStatusModule => ResourceManager.GetString("SwiftElWiFiStatusModule", Culture);

        internal static string Validation_ContainerNotFound => ResourceManager.GetString("Validation_ContainerNotFound", Culture);

        internal static string Validation_ExceededMaxObjCount => ResourceManager.GetString("Validation_ExceededMaxObjCount", Culture);

        internal static string Validation_ExceededTxBufferSize => ResourceManager.GetString("Validation_ExceededTxBufferSize", Culture);

        internal static string Validation_HandlerNotFound => ResourceManager.GetString("Validation_HandlerNotFound", Culture);

        internal static string Validation_HandlersPoolEmpty => ResourceManager.GetString("Validation_HandlersPoolEmpty", Culture);

        internal static string Validation_InvalidEnumValue => ResourceManager.GetString("Validation_InvalidEnumValue", Culture);

        internal static string Validation_ItemRequired => ResourceManager.GetString("Validation_ItemRequired", Culture);

        internal static string Validation_MustHaveValue => ResourceManager.GetString("Validation_MustHaveValue", Culture);

        internal static string Validation_NameIsNotUnique => ResourceManager.GetString("Validation_NameIsNotUnique", Culture);

        internal static string Validation_NotAllowedEnumValueInSwiftEventCollection => ResourceManager.GetString("Validation_NotAllowedEnumValueInSwiftEventCollection", Culture);

        internal static string Validation_ParentIsNull => ResourceManager.GetString("Validation_ParentIsNull", Culture);

        internal static string Validation_Region_MustHave3Point => ResourceManager.GetString("Validation_Region_MustHave3Point", Culture);

        internal static string Validation_Report_IntervalForAdding => ResourceManager.GetString("Validation_Report_IntervalForAdding", Culture);

        internal static string Validation_Report_MinDeltaPosForAddReport => ResourceManager.GetString("Validation_Report_MinDeltaPosForAddReport", Culture);

        internal static string Validation_Report_MinDeltaPosForSave => ResourceManager.GetString("Validation_Report_MinDeltaPosForSave", Culture);

        internal static string Validation_Report_MinDeltaPosForTransferReport => ResourceManager.GetString("Validation_Report_MinDeltaPosForTransferReport", Culture);

        internal static string Validation_Report_MinDirectionDeltaForAddReport => ResourceManager.GetString("Validation_Report_MinDirectionDeltaForAddReport", Culture);

        internal static string Validation_Report_ReportPeriod => ResourceManager.GetString("Validation_Report_ReportPeriod", Culture);

        internal static string Validation_Report_RetransmitCount => ResourceManager.GetString("Validation_Report_RetransmitCount", Culture);

        internal static string Validation_Report_RetransmitDelay => ResourceManager.GetString("Validation_Report_RetransmitDelay", Culture);

        internal static string Validation_RootIsNull => ResourceManager.GetString("Validation_RootIsNull", Culture);

        internal static string Validation_StringContainsInvalidSymbols => ResourceManager.GetString("Validation_StringContainsInvalidSymbols", Culture);

        internal static string Validation_SwiftElParam_InvalidObject => ResourceManager.GetString("Validation_SwiftElParam_InvalidObject", Culture);

        internal static string Validation_UdpPortNumber => ResourceManager.GetString("Validation_UdpPortNumber", Culture);

        internal static string Validation_WrongId => ResourceManager.GetString("Validation_WrongId", Culture);

        internal static string Validation_WrongIP => ResourceManager.GetString("Validation_WrongIP", Culture);

        internal static string Validation_WrongItemsCount => ResourceManager.GetString("Validation_WrongItemsCount", Culture);

        internal static string Validation_WrongObjectReference => ResourceManager.GetString("Validation_WrongObjectReference", Culture);

        internal static string Validation_WrongPhoneNumber => ResourceManager.GetString("Validation_WrongPhoneNumber", Culture);

        internal static string Validation_WrongTextLength => ResourceManager.GetString("Validation_WrongTextLength", Culture);

        internal static string Validation_WrongTransportParams => ResourceManager.GetString("Validation_WrongTransportParams", Culture);

        internal static string Validation_WrongTransportParams_MaxCAI => ResourceManager.GetString("Validation_WrongTransportParams_MaxCAI", Culture);

        internal static string Validation_WrongTransportParams_MaxRadioId => ResourceManager.GetString("Validation_WrongTransportParams_MaxRadioId", Culture);

        internal static string Validation_WrongValue => ResourceManager.GetString("Validation_WrongValue", Culture);

        internal static string Validaton_WrongTiltValue => ResourceManager.GetString("Validaton_WrongTiltValue", Culture);
    }
}

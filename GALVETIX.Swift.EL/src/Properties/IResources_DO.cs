namespace GALVETIX.Swift.EL.Properties
{
    using System.CodeDom.Compiler;

    [GeneratedCode("LocalizationTool.LocalizationCore", "1.0.0.0")]
    internal interface IResources_DO
    {
        string AllowInSwiftEventCollectionAttributeException_WrongTypeMessage { get; }
        string SwiftElBconEventModule { get; }
        string SwiftElButtonSatusModule { get; }
        string SwiftElCallStatusModule { get; }
        string SwiftElChannelSatusModule { get; }
        string SwiftElCrashdetectModule { get; }
        string SwiftElLoneworkerModule { get; }
        string SwiftElMandownModule { get; }
        string SwiftElNomovementModule { get; }
        string SwiftElRegionControlModule { get; }
        string SwiftElRolloverdetectModule { get; }
        string SwiftElSpeedLimitModule { get; }
        string SwiftElStartOfDeviceEventModule { get; }
        string SwiftElTelemetryEventModule { get; }
        string SwiftElTiedBeaconModule { get; }
        string SwiftElUserEventModule { get; }
        string SwiftElWiFiStatusModule { get; }
        string Validation_ContainerNotFound { get; }
        string Validation_ExceededMaxObjCount { get; }
        string Validation_ExceededTxBufferSize { get; }
        string Validation_HandlerNotFound { get; }
        string Validation_HandlersPoolEmpty { get; }
        string Validation_InvalidEnumValue { get; }
        string Validation_ItemRequired { get; }
        string Validation_MustHaveValue { get; }
        string Validation_NameIsNotUnique { get; }
        string Validation_NotAllowedEnumValueInSwiftEventCollection { get; }
        string Validation_ParentIsNull { get; }
        string Validation_Region_MustHave3Point { get; }
        string Validation_Report_IntervalForAdding { get; }
        string Validation_Report_MinDeltaPosForAddReport { get; }
        string Validation_Report_MinDeltaPosForSave { get; }
        string Validation_Report_MinDeltaPosForTransferReport { get; }
        string Validation_Report_MinDirectionDeltaForAddReport { get; }
        string Validation_Report_ReportPeriod { get; }
        string Validation_Report_RetransmitCount { get; }
        string Validation_Report_RetransmitDelay { get; }
        string Validation_RootIsNull { get; }
        string Validation_StringContainsInvalidSymbols { get; }
        string Validation_SwiftElParam_InvalidObject { get; }
        string Validation_UdpPortNumber { get; }
        string Validation_WrongId { get; }
        string Validation_WrongItemsCount { get; }
        string Validation_WrongObjectReference { get; }
        string Validation_WrongPhoneNumber { get; }
        string Validation_WrongTextLength { get; }
        string Validation_WrongTransportParams { get; }
        string Validation_WrongTransportParams_MaxCAI { get; }
        string Validation_WrongTransportParams_MaxRadioId { get; }
        string Validation_WrongValue { get; }
        string Validaton_WrongTiltValue { get; }
    }
}

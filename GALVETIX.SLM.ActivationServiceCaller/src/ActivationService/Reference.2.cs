namespace GALVETIX.SLM.ActivationServiceCaller.ActivationService {
    using System;
    using System.Collections.Generic;
    using GALVETIX.SLM.CustomModels.Entities;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ActivationService.IInformationFunctions")]
    public interface IInformationFunctions
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInformationFunctions/GetAllActiveDevices", ReplyAction="http://tempuri.org/IInformationFunctions/GetAllActiveDevicesResponse")]
        System.Collections.Generic.List<GALVETIX.SLM.CustomModels.Entities.Device> GetAllActiveDevices();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInformationFunctions/GetAllActiveDevices", ReplyAction="http://tempuri.org/IInformationFunctions/GetAllActiveDevicesResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<GALVETIX.SLM.CustomModels.Entities.Device>> GetAllActiveDevicesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInformationFunctions/GetLicense", ReplyAction="http://tempuri.org/IInformationFunctions/GetLicenseResponse")]
        GALVETIX.SLM.CustomModels.Entities.License GetLicense(System.Guid licenseKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInformationFunctions/GetLicense", ReplyAction="http://tempuri.org/IInformationFunctions/GetLicenseResponse")]
        System.Threading.Tasks.Task<GALVETIX.SLM.CustomModels.Entities.License> GetLicenseAsync(System.Guid licenseKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInformationFunctions/GetAllActivationsOnDevice", ReplyAction="http://tempuri.org/IInformationFunctions/GetAllActivationsOnDeviceResponse")]
        System.Collections.Generic.List<GALVETIX.SLM.CustomModels.Entities.Activation> GetAllActivationsOnDevice(byte[] serialNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInformationFunctions/GetAllActivationsOnDevice", ReplyAction="http://tempuri.org/IInformationFunctions/GetAllActivationsOnDeviceResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<GALVETIX.SLM.CustomModels.Entities.Activation>> GetAllActivationsOnDeviceAsync(byte[] serialNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInformationFunctions/GetActivatedLicensesOnDevice", ReplyAction="http://tempuri.org/IInformationFunctions/GetActivatedLicensesOnDeviceResponse")]
        System.Collections.Generic.List<GALVETIX.SLM.CustomModels.Entities.License> GetActivatedLicensesOnDevice(byte[] serialNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInformationFunctions/GetActivatedLicensesOnDevice", ReplyAction="http://tempuri.org/IInformationFunctions/GetActivatedLicensesOnDeviceResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<GALVETIX.SLM.CustomModels.Entities.License>> GetActivatedLicensesOnDeviceAsync(byte[] serialNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInformationFunctions/CheckDeviceSerialNumbers", ReplyAction="http://tempuri.org/IInformationFunctions/CheckDeviceSerialNumbersResponse")]
        void CheckDeviceSerialNumbers(System.Collections.Generic.List<byte[]> devicesInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInformationFunctions/CheckDeviceSerialNumbers", ReplyAction="http://tempuri.org/IInformationFunctions/CheckDeviceSerialNumbersResponse")]
        System.Threading.Tasks.Task CheckDeviceSerialNumbersAsync(System.Collections.Generic.List<byte[]> devicesInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInformationFunctions/Ping", ReplyAction="http://tempuri.org/IInformationFunctions/PingResponse")]
        void Ping();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInformationFunctions/Ping", ReplyAction="http://tempuri.org/IInformationFunctions/PingResponse")]
        System.Threading.Tasks.Task PingAsync();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ActivationService.IRestoreProducts", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IRestoreProducts
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRestoreProducts/RestoreProducts", ReplyAction="http://tempuri.org/IRestoreProducts/RestoreProductsResponse")]
        byte[] RestoreProducts(byte[] deviceInfo, System.Guid licenseKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRestoreProducts/RestoreProducts", ReplyAction="http://tempuri.org/IRestoreProducts/RestoreProductsResponse")]
        System.Threading.Tasks.Task<byte[]> RestoreProductsAsync(byte[] deviceInfo, System.Guid licenseKey);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/IRestoreProducts/IsRestoringSuccess", ReplyAction="http://tempuri.org/IRestoreProducts/IsRestoringSuccessResponse")]
        void IsRestoringSuccess([System.ServiceModel.MessageParameterAttribute(Name="isRestoringSuccess")] bool isRestoringSuccess1);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/IRestoreProducts/IsRestoringSuccess", ReplyAction="http://tempuri.org/IRestoreProducts/IsRestoringSuccessResponse")]
        System.Threading.Tasks.Task IsRestoringSuccessAsync(bool isRestoringSuccess);
        
        [System.ServiceModel.OperationContractAttribute(IsTerminating=true, IsInitiating=false, Action="http://tempuri.org/IRestoreProducts/CloseRestoreProductsSession", ReplyAction="http://tempuri.org/IRestoreProducts/CloseRestoreProductsSessionResponse")]
        void CloseRestoreProductsSession();
        
        [System.ServiceModel.OperationContractAttribute(IsTerminating=true, IsInitiating=false, Action="http://tempuri.org/IRestoreProducts/CloseRestoreProductsSession", ReplyAction="http://tempuri.org/IRestoreProducts/CloseRestoreProductsSessionResponse")]
        System.Threading.Tasks.Task CloseRestoreProductsSessionAsync();
    }
}

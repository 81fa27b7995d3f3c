namespace GALVETIX.SLM.ActivationServiceCaller.ActivationService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ActivationService.IInformationFunctions")]
    public interface IInformationFunctions {
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class InformationFunctionsClient : System.ServiceModel.ClientBase<GALVETIX.SLM.ActivationServiceCaller.ActivationService.IInformationFunctions>, GALVETIX.SLM.ActivationServiceCaller.ActivationService.IInformationFunctions {
        
        public InformationFunctionsClient() {
        }
        
        public InformationFunctionsClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public InformationFunctionsClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public InformationFunctionsClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public InformationFunctionsClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Collections.Generic.List<GALVETIX.SLM.CustomModels.Entities.Device> GetAllActiveDevices() {
            return base.Channel.GetAllActiveDevices();
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<GALVETIX.SLM.CustomModels.Entities.Device>> GetAllActiveDevicesAsync() {
            return base.Channel.GetAllActiveDevicesAsync();
        }
        
        public GALVETIX.SLM.CustomModels.Entities.License GetLicense(System.Guid licenseKey) {
            return base.Channel.GetLicense(licenseKey);
        }
        
        public System.Threading.Tasks.Task<GALVETIX.SLM.CustomModels.Entities.License> GetLicenseAsync(System.Guid licenseKey) {
            return base.Channel.GetLicenseAsync(licenseKey);
        }
        
        public System.Collections.Generic.List<GALVETIX.SLM.CustomModels.Entities.Activation> GetAllActivationsOnDevice(byte[] serialNumber) {
            return base.Channel.GetAllActivationsOnDevice(serialNumber);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<GALVETIX.SLM.CustomModels.Entities.Activation>> GetAllActivationsOnDeviceAsync(byte[] serialNumber) {
            return base.Channel.GetAllActivationsOnDeviceAsync(serialNumber);
        }
        
        public System.Collections.Generic.List<GALVETIX.SLM.CustomModels.Entities.License> GetActivatedLicensesOnDevice(byte[] serialNumber) {
            return base.Channel.GetActivatedLicensesOnDevice(serialNumber);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<GALVETIX.SLM.CustomModels.Entities.License>> GetActivatedLicensesOnDeviceAsync(byte[] serialNumber) {
            return base.Channel.GetActivatedLicensesOnDeviceAsync(serialNumber);
        }
        
        public void CheckDeviceSerialNumbers(System.Collections.Generic.List<byte[]> devicesInfo) {
            base.Channel.CheckDeviceSerialNumbers(devicesInfo);
        }
        
        public System.Threading.Tasks.Task CheckDeviceSerialNumbersAsync(System.Collections.Generic.List<byte[]> devicesInfo) {
            return base.Channel.CheckDeviceSerialNumbersAsync(devicesInfo);
        }
        
        public void Ping() {
            base.Channel.Ping();
        }
        
        public System.Threading.Tasks.Task PingAsync() {
            return base.Channel.PingAsync();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ActivationService.IActivationProduct", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IActivationProduct {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActivationProduct/ActivateProducts", ReplyAction="http://tempuri.org/IActivationProduct/ActivateProductsResponse")]
        byte[] ActivateProducts(System.Collections.Generic.List<int> productUniqueIds, byte[] deviceInfo, System.Guid licenseKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActivationProduct/ActivateProducts", ReplyAction="http://tempuri.org/IActivationProduct/ActivateProductsResponse")]
        System.Threading.Tasks.Task<byte[]> ActivateProductsAsync(System.Collections.Generic.List<int> productUniqueIds, byte[] deviceInfo, System.Guid licenseKey);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/IActivationProduct/ConfirmActivation", ReplyAction="http://tempuri.org/IActivationProduct/ConfirmActivationResponse")]
        bool ConfirmActivation();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/IActivationProduct/ConfirmActivation", ReplyAction="http://tempuri.org/IActivationProduct/ConfirmActivationResponse")]
        System.Threading.Tasks.Task<bool> ConfirmActivationAsync();
        
        [System.ServiceModel.OperationContractAttribute(IsTerminating=true, IsInitiating=false, Action="http://tempuri.org/IActivationProduct/CloseActivationProductSession", ReplyAction="http://tempuri.org/IActivationProduct/CloseActivationProductSessionResponse")]
        void CloseActivationProductSession();
        
        [System.ServiceModel.OperationContractAttribute(IsTerminating=true, IsInitiating=false, Action="http://tempuri.org/IActivationProduct/CloseActivationProductSession", ReplyAction="http://tempuri.org/IActivationProduct/CloseActivationProductSessionResponse")]
        System.Threading.Tasks.Task CloseActivationProductSessionAsync();
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ActivationProductClient : System.ServiceModel.ClientBase<GALVETIX.SLM.ActivationServiceCaller.ActivationService.IActivationProduct>, GALVETIX.SLM.ActivationServiceCaller.ActivationService.IActivationProduct {
        
        public ActivationProductClient() {
        }
        
        public ActivationProductClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ActivationProductClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ActivationProductClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ActivationProductClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public byte[] ActivateProducts(System.Collections.Generic.List<int> productUniqueIds, byte[] deviceInfo, System.Guid licenseKey) {
            return base.Channel.ActivateProducts(productUniqueIds, deviceInfo, licenseKey);
        }
        
        public System.Threading.Tasks.Task<byte[]> ActivateProductsAsync(System.Collections.Generic.List<int> productUniqueIds, byte[] deviceInfo, System.Guid licenseKey) {
            return base.Channel.ActivateProductsAsync(productUniqueIds, deviceInfo, licenseKey);
        }
        
        public bool ConfirmActivation() {
            return base.Channel.ConfirmActivation();
        }
        
        public System.Threading.Tasks.Task<bool> ConfirmActivationAsync() {
            return base.Channel.ConfirmActivationAsync();
        }
        
        public void CloseActivationProductSession() {
            base.Channel.CloseActivationProductSession();
        }
        
        public System.Threading.Tasks.Task CloseActivationProductSessionAsync() {
            return base.Channel.CloseActivationProductSessionAsync();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ActivationService.IActivationDemo", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IActivationDemo {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActivationDemo/ActivateDemo", ReplyAction="http://tempuri.org/IActivationDemo/ActivateDemoResponse")]
        byte[] ActivateDemo(byte[] deviceInfo, System.Guid licenseKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActivationDemo/ActivateDemo", ReplyAction="http://tempuri.org/IActivationDemo/ActivateDemoResponse")]
        System.Threading.Tasks.Task<byte[]> ActivateDemoAsync(byte[] deviceInfo, System.Guid licenseKey);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/IActivationDemo/IsActivationDemoSuccess", ReplyAction="http://tempuri.org/IActivationDemo/IsActivationDemoSuccessResponse")]
        void IsActivationDemoSuccess([System.ServiceModel.MessageParameterAttribute(Name="isActivationDemoSuccess")] bool isActivationDemoSuccess1);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://tempuri.org/IActivationDemo/IsActivationDemoSuccess", ReplyAction="http://tempuri.org/IActivationDemo/IsActivationDemoSuccessResponse")]
        System.Threading.Tasks.Task IsActivationDemoSuccessAsync(bool isActivationDemoSuccess);
        
        [System.ServiceModel.OperationContractAttribute(IsTerminating=true, IsInitiating=false, Action="http://tempuri.org/IActivationDemo/CloseActivationDemoSession", ReplyAction="http://tempuri.org/IActivationDemo/CloseActivationDemoSessionResponse")]
        void CloseActivationDemoSession();
        
        [System.ServiceModel.OperationContractAttribute(IsTerminating=true, IsInitiating=false, Action="http://tempuri.org/IActivationDemo/CloseActivationDemoSession", ReplyAction="http://tempuri.org/IActivationDemo/CloseActivationDemoSessionResponse")]
        System.Threading.Tasks.Task CloseActivationDemoSessionAsync();
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ActivationDemoClient : System.ServiceModel.ClientBase<GALVETIX.SLM.ActivationServiceCaller.ActivationService.IActivationDemo>, GALVETIX.SLM.ActivationServiceCaller.ActivationService.IActivationDemo {
        
        public ActivationDemoClient() {
        }
        
        public ActivationDemoClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ActivationDemoClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ActivationDemoClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ActivationDemoClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public byte[] ActivateDemo(byte[] deviceInfo, System.Guid licenseKey) {
            return base.Channel.ActivateDemo(deviceInfo, licenseKey);
        }
        
        public System.Threading.Tasks.Task<byte[]> ActivateDemoAsync(byte[] deviceInfo, System.Guid licenseKey) {
            return base.Channel.ActivateDemoAsync(deviceInfo, licenseKey);
        }
        
        public void IsActivationDemoSuccess(bool isActivationDemoSuccess1) {
            base.Channel.IsActivationDemoSuccess(isActivationDemoSuccess1);
        }
        
        public System.Threading.Tasks.Task IsActivationDemoSuccessAsync(bool isActivationDemoSuccess) {
            return base.Channel.IsActivationDemoSuccessAsync(isActivationDemoSuccess);
        }
        
        public void CloseActivationDemoSession() {
            base.Channel.CloseActivationDemoSession();
        }
        
        public System.Threading.Tasks.Task CloseActivationDemoSessionAsync() {
            return base.Channel.CloseActivationDemoSessionAsync();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ActivationService.IRestoreProducts", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IRestoreProducts {
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RestoreProductsClient : System.ServiceModel.ClientBase<GALVETIX.SLM.ActivationServiceCaller.ActivationService.IRestoreProducts>, GALVETIX.SLM.ActivationServiceCaller.ActivationService.IRestoreProducts {
        
        public RestoreProductsClient() {
        }
        
        public RestoreProductsClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RestoreProductsClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RestoreProductsClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RestoreProductsClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public byte[] RestoreProducts(byte[] deviceInfo, System.Guid licenseKey) {
            return base.Channel.RestoreProducts(deviceInfo, licenseKey);
        }
        
        public System.Threading.Tasks.Task<byte[]> RestoreProductsAsync(byte[] deviceInfo, System.Guid licenseKey) {
            return base.Channel.RestoreProductsAsync(deviceInfo, licenseKey);
        }
        
        public void IsRestoringSuccess(bool isRestoringSuccess1) {
            base.Channel.IsRestoringSuccess(isRestoringSuccess1);
        }
        
        public System.Threading.Tasks.Task IsRestoringSuccessAsync(bool isRestoringSuccess) {
            return base.Channel.IsRestoringSuccessAsync(isRestoringSuccess);
        }
        
        public void CloseRestoreProductsSession() {
            base.Channel.CloseRestoreProductsSession();
        }
        
        public System.Threading.Tasks.Task CloseRestoreProductsSessionAsync() {
            return base.Channel.CloseRestoreProductsSessionAsync();
        }
    }
}

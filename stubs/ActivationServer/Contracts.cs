// Stand-in for the activation (licence) web service: the four service contracts, server side,
// written from the client's declarations in 005 (ActivationService/Reference.cs): same names,
// namespace (tempuri.org), actions and session rules; synchronous operations only.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using GALVETIX.SLM.CustomModels.Entities;

namespace ActivationServer
{
    [ServiceContract]
    public interface IInformationFunctions
    {
        [OperationContract]
        List<Device> GetAllActiveDevices();

        [OperationContract]
        License GetLicense(Guid licenseKey);

        [OperationContract]
        List<Activation> GetAllActivationsOnDevice(byte[] serialNumber);

        [OperationContract]
        List<License> GetActivatedLicensesOnDevice(byte[] serialNumber);

        [OperationContract]
        void CheckDeviceSerialNumbers(List<byte[]> devicesInfo);

        [OperationContract]
        void Ping();
    }

    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IActivationProduct
    {
        [OperationContract]
        byte[] ActivateProducts(List<int> productUniqueIds, byte[] deviceInfo, Guid licenseKey);

        [OperationContract(IsInitiating = false)]
        bool ConfirmActivation();

        [OperationContract(IsInitiating = false, IsTerminating = true)]
        void CloseActivationProductSession();
    }

    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IActivationDemo
    {
        [OperationContract]
        byte[] ActivateDemo(byte[] deviceInfo, Guid licenseKey);

        [OperationContract(IsInitiating = false)]
        void IsActivationDemoSuccess(bool isActivationDemoSuccess);

        [OperationContract(IsInitiating = false, IsTerminating = true)]
        void CloseActivationDemoSession();
    }

    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IRestoreProducts
    {
        [OperationContract]
        byte[] RestoreProducts(byte[] deviceInfo, Guid licenseKey);

        [OperationContract(IsInitiating = false)]
        void IsRestoringSuccess(bool isRestoringSuccess);

        [OperationContract(IsInitiating = false, IsTerminating = true)]
        void CloseRestoreProductsSession();
    }
}

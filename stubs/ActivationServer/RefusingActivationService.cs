// Stand-in for the activation (licence) web service: answers every call and always refuses.
// It knows no licence, device or activation, grants no product, demo or restore, and makes no key.
using System;
using System.Collections.Generic;
using GALVETIX.SLM.CustomModels.Entities;

namespace ActivationServer
{
    public class RefusingActivationService : IInformationFunctions, IActivationProduct, IActivationDemo, IRestoreProducts
    {
        public List<Device> GetAllActiveDevices()
        {
            return new List<Device>();
        }

        public License GetLicense(Guid licenseKey)
        {
            return null;
        }

        public List<Activation> GetAllActivationsOnDevice(byte[] serialNumber)
        {
            return new List<Activation>();
        }

        public List<License> GetActivatedLicensesOnDevice(byte[] serialNumber)
        {
            return new List<License>();
        }

        public void CheckDeviceSerialNumbers(List<byte[]> devicesInfo)
        {
        }

        public void Ping()
        {
        }

        public byte[] ActivateProducts(List<int> productUniqueIds, byte[] deviceInfo, Guid licenseKey)
        {
            return null;
        }

        public bool ConfirmActivation()
        {
            return false;
        }

        public void CloseActivationProductSession()
        {
        }

        public byte[] ActivateDemo(byte[] deviceInfo, Guid licenseKey)
        {
            return null;
        }

        public void IsActivationDemoSuccess(bool isActivationDemoSuccess)
        {
        }

        public void CloseActivationDemoSession()
        {
        }

        public byte[] RestoreProducts(byte[] deviceInfo, Guid licenseKey)
        {
            return null;
        }

        public void IsRestoringSuccess(bool isRestoringSuccess)
        {
        }

        public void CloseRestoreProductsSession()
        {
        }
    }
}

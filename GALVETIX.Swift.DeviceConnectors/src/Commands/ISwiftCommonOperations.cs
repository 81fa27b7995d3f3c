namespace GALVETIX.Swift.DeviceConnectors.Commands
{
    /// <summary>Represents a wrapper for the protocol issues and allows easy programing.</summary>
    public interface ISwiftCommonOperations
    {
        /// <summary>
        /// This method returns nothing, so any result has to be delivered some other way.
        /// </summary>
        void GetDeviceInfo();

        void SystemReset();
    }
}

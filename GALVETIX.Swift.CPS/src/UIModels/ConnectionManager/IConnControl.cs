/*
 * Contract for a control that supplies a device connection, its recorded connection data, and a
 * history view.
 */
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.CPS.UIModels.ConnectionManager
{
    public interface IConnControl
    {
        void ShowHistory(object parent);

        ConnectionDataRecord ConnectionData { get; }
        SwiftConnection Connection { get; }

        /// <summary>
        /// Receives the device-window mode, such as reading or writing configuration.
        /// </summary>
        void Init(ChooseDeviceWindowMode workMode);
    }
}

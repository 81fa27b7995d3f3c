/*
 * Extends the received-data event args with the HID data type of the report that carried the
 * bytes.
 */
using GALVETIX.Swift.DeviceConnectors.Core.Hid;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors
{
    internal class HidConnectorDataRecievedEventArgs : ConnectorDataRecievedEventArgs
    {
        public DataType DataType { get; }
        
        public HidConnectorDataRecievedEventArgs(byte[] data, SwiftConnection source, DataType dataType): base(data, source)
        {
            DataType = dataType;   
        }

    }
}

/*
 * Carries an outgoing byte buffer and its data type as public read-only fields of event arguments.
 */
namespace GALVETIX.Swift.DeviceConnectors.Core.Hid
{
    using System;

    internal class DataSendEventArgs : EventArgs
    {
        public readonly byte[] data;
        public readonly DataType type;

        public DataSendEventArgs(byte[] data, DataType type)
        {
            this.data = data;
            this.type = type;
        }
    }
}

/*
 * Callback given the sender and the exception behind an aborted operation, returning a bool.
 */
using System;

namespace GALVETIX.Swift.DeviceConnectors
{
    public delegate bool OperationAbortedCallback(object sender, Exception reason);
}

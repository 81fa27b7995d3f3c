/*
 * Delegate for configuration change events, taking the sender and the change arguments.
 */
using GALVETIX.Swift.EL.Objects.EventArgs;

namespace GALVETIX.Swift.EL.Objects
{
    public delegate void SwiftElConfigurationChangedEventHandler(object sender, SwiftElConfigurationChangedEventArgs e);
}

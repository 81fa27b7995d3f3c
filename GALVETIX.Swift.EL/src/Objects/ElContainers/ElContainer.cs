/*
 * Delegates for item and container change events, each taking the sender and the matching event
 * args type.
 */
using GALVETIX.Swift.EL.Objects.EventArgs;

namespace GALVETIX.Swift.EL.Objects.ElContainers
{
    public delegate void SwiftElItemChangedEventHandler(
        object sender, SwiftElItemChangedEventArgs e);

    public delegate void SwiftElContainerChangedEventHandler(
        object sender, SwiftElContainerChangedEventArgs e);
}

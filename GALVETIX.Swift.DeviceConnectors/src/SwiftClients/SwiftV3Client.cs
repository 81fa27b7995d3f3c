/*
 * Abstract base for SwiftV3 clients that adds IFwUpdateSwiftClient on top of SwiftClient and has
 * no members of its own beyond passing the interface to the base constructor.
 */
namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    using GALVETIX.Swift.Backbone;
    using GALVETIX.Swift.Configurations.Firmware;
    using GALVETIX.Swift.DeviceConnectors.Messages.Operations;

    public abstract class SwiftV3Client : SwiftClient, IFwUpdateSwiftClient
    {
        public SwiftV3Client(SwiftInterface localIf)
            : base(localIf)
        {
        }
    }
}

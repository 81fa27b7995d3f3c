/*
 * Declares an abstract SwiftConnector subtype that adds no members of its own.
 */
namespace GALVETIX.Swift.DeviceConnectors.Core
{
    public abstract class SwiftLowLevelConnector : SwiftConnector
    {
    }
}

/*
 * Contract for an object that exposes a read-only name.
 */
namespace GALVETIX.Swift.EL.Objects
{
    public interface ISwiftElReferencedObject
    {
        string Name { get; }
    }
}

using System;

namespace GALVETIX.Swift.DeviceConnectors.Objects
{
  /// <summary>
  /// A swift device member info.
  /// </summary>
  public class SwiftMemberInfo
  {
    /// <summary>
    /// Ctor
    /// </summary>
    /// <param name="type"></param>
    public SwiftMemberInfo(Type type)
    {
      // Base type for the member infos. The type is stored as given, and null is not rejected.
      Type = type;
    }

    /// <summary>
    /// The member type.
    /// </summary>
    public Type Type { get; }

    /// <summary>
    /// Get the string object's information.
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      // Derived classes override this to add their own fields.
      return string.Format(@"Member Info: {0}", Type);
    }
  }
}

using System;

namespace GALVETIX.Swift.DeviceConnectors.Objects
{
  /// <summary>
  /// Member info for user data, adding the largest size in bytes the member accepts.
  /// </summary>
  public class SwiftUdMemberInfo : SwiftMemberInfo
  {
    /// <summary>
    ///  Get the swift member info object.
    /// </summary>
    /// <param name="type">User data type</param>
    /// <param name="maximumSize">User data maximum size</param>
    public SwiftUdMemberInfo(Type type, UInt32 maximumSize) : base(type)
    {
      MaximumSize = maximumSize;
    }

    /// <summary>
    /// Maximum unser data size.
    /// </summary>
    public UInt32 MaximumSize { get; }

    /// <summary>
    /// Get the string object's information.
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      // Only the size is printed; the member type is not.
      return string.Format(@"Member Info: User data: size {0} bytes", MaximumSize);
    }
  }
}

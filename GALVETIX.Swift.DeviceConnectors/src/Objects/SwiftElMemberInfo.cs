using System;

namespace GALVETIX.Swift.DeviceConnectors.Objects
{
  /// <summary>
  /// A swift device member info (extended info).
  /// </summary>
  public class SwiftElMemberInfo : SwiftMemberInfo
  {
    /// <summary>
    /// Ctor
    /// </summary>
    /// <param name="type"></param>
    /// <param name="elVersion"></param>
    /// <param name="maxBinarySize"></param>
    public SwiftElMemberInfo(Type type, byte elVersion, uint maxBinarySize) : base(type)
    {
      // Both values are stored as given; zero is not rejected.
      ElVersion = elVersion;
      MaxBinarySize = maxBinarySize;
    }

    /// <summary>
    /// EL version supported by the member.
    /// </summary>
    public byte ElVersion { get; }

    /// <summary>
    /// Maximum size of the EL's binary element. 
    /// </summary>
    public uint MaxBinarySize { get; }

    /// <summary>
    /// Get the string object's information.
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      // Only the type and the EL version are printed; MaxBinarySize is not shown.
      return string.Format(@"Member Info: EL {0}, Ver: {1}", Type, ElVersion);
    }
  }
}

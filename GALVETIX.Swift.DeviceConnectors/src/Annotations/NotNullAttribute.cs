using System;

namespace GALVETIX.Swift.DeviceConnectors.Annotations
{
  /// <summary>
  /// Marks an element whose value is never null.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Delegate | AttributeTargets.Field | AttributeTargets.Event)]
  public sealed class NotNullAttribute : Attribute
  {
  }
}

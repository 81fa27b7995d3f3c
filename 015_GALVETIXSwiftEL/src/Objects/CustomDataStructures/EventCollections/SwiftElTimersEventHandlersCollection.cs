using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections
{
  /// <summary>
  /// Timer handler list bound to the timers-handlers offset slot in the configuration header.
  /// </summary>
  public class SwiftElTimersEventHandlersCollection : SwiftElObservableCollection<SwiftElHandler>
  {
    #region Constructors

    public SwiftElTimersEventHandlersCollection(SwiftElConfiguration parentConfiguration)
      : base(parentConfiguration, SwiftConfigHeader.ConfigHeaderAddressFlag.TimersHandlersOffset)
    {
    }

    #endregion
  }
}

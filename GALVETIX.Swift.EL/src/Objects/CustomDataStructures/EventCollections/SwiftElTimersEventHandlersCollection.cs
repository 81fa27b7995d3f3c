using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections
{
  /// <summary>
  /// Timer handler list. The message header has no slot for timer handlers, so it is not rendered.
  /// </summary>
  public class SwiftElTimersEventHandlersCollection : SwiftElObservableCollection<SwiftElHandler>
  {
    #region Constructors

    public SwiftElTimersEventHandlersCollection(SwiftElConfiguration parentConfiguration)
      : base(parentConfiguration, ConfigHeaderAddressFlag.NonRenderedConfig)
    {
    }

    #endregion
  }
}

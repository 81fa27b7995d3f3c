using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections
{
  /// <summary>
  /// Multi-task list of the configuration. The message header has no slot for multi-tasks, so the
  /// list is not rendered (NonRenderedConfig); conditions and functions refer to tasks by index.
  /// </summary>
  public class SwiftElMultiTaskHandlersCollection : SwiftElObservableCollection<SwiftElMultiTask>
  {
    #region Constructors

    public SwiftElMultiTaskHandlersCollection(SwiftElConfiguration parentConfiguration)
      : base(parentConfiguration, ConfigHeaderAddressFlag.NonRenderedConfig)
    {
    }

    #endregion
  }
}

using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections
{
  /// <summary>
  /// Multi-task list whose position in the rendered configuration is tied to the multi-tasks header
  /// offset.
  /// </summary>
  public class SwiftElMultiTaskHandlersCollection : SwiftElObservableCollection<SwiftElMultiTask>
  {
    #region Constructors

    public SwiftElMultiTaskHandlersCollection(SwiftElConfiguration parentConfiguration)
      : base(parentConfiguration, SwiftConfigHeader.ConfigHeaderAddressFlag.MultiTasksOffset)
    {
    }

    #endregion
  }
}

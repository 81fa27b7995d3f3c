using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections
{
  /// <summary>
  /// Region list. The message header has no slot for these regions, so it is not rendered.
  /// </summary>
  public class SwiftElRegionsCollection : SwiftElObservableCollection<SwiftElRegion>
  {
    #region Constructors

    public SwiftElRegionsCollection(SwiftElConfiguration parentConfiguration)
      : base(parentConfiguration, ConfigHeaderAddressFlag.NonRenderedConfig)
    {
    }

    #endregion
  }
}

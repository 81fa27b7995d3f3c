using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections
{
  /// <summary>
  /// Region list bound to the regions offset slot in the configuration header.
  /// </summary>
  public class SwiftElRegionsCollection : SwiftElObservableCollection<SwiftElRegion>
  {
    #region Constructors

    public SwiftElRegionsCollection(SwiftElConfiguration parentConfiguration)
      : base(parentConfiguration, SwiftConfigHeader.ConfigHeaderAddressFlag.RegionsOffset)
    {
    }

    #endregion
  }
}

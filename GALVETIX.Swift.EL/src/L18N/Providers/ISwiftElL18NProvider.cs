using System.Collections.Generic;
using GALVETIX.Swift.EL.L18N.Keys;
using GALVETIX.Swift.EL.L18N.Values;

namespace GALVETIX.Swift.EL.L18N.Providers
{
    /// <summary>
    /// Supplies two tables: item texts keyed by SwiftElL18NItemKey and enum texts keyed by
    /// SwiftElL18NEnumKey. Lookups depend on the key types' equality and hash codes.
    /// </summary>
    public interface ISwiftElL18NProvider
    {
        /// <summary>
        /// Gets dictionary containing all items localization with corresponded keys
        /// </summary>
        Dictionary<SwiftElL18NItemKey, SwiftElL18NItemValue> BuildElItemL18NDictionary();

        /// <summary>
        /// Gets dictionary containing all enums localization with corresponded keys
        /// </summary>
        Dictionary<SwiftElL18NEnumKey, SwiftElL18NEnumValue> BuildElEnumL18NDictionary();
    }
}

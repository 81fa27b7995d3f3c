using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.CPS.Rules.Converters
{
    /// <summary>
    /// Feeds a MultiSelectComboBox: regions become its ItemsSource, keyed by the region name that a
    /// rule's Regions hold; a list of names becomes a copy for its SelectedItems, which the picker
    /// clears and refills without touching the model's list.
    /// </summary>
    public class ToDictionaryElRegionConverter : IValueConverter
    {
        #region Methods

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var convertedMainRegion = new ObservableCollection<object>();
            // A sequence of value types, such as IEnumerable<int>, is not an IEnumerable<object>,
            // so it gives an empty result.
            var collection = value as IEnumerable<object>;
            if (collection != null)
                foreach (var item in collection)
                    convertedMainRegion.Add(item);

            if (targetType == typeof(Dictionary<string, object>))
            {
                var regions = new Dictionary<string, object>();
                foreach (var region in convertedMainRegion.OfType<SwiftElRegion>())
                    regions[region.Name] = region;
                return regions;
            }
            return convertedMainRegion;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
           System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion Methods
    }
}

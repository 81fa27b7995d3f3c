using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;

namespace GALVETIX.Swift.CPS.Rules.Converters
{
    /// <summary>
    /// Wraps a non-empty collection into an observable collection.
    /// </summary>
    public class ToDictionaryElRegionConverter : IValueConverter
    {
        #region Methods

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The result holds at most one item: the whole collection itself, not its elements.
            var convertedMainRegion = new ObservableCollection<object>();
            // A sequence of value types, such as IEnumerable<int>, is not an IEnumerable<object>,
            // so it gives an empty result. Count() enumerates the sequence once here.
            var collection = value as IEnumerable<object>;
            if (collection != null && collection.Count() > 0)
                convertedMainRegion.Add(collection);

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

/*
 * Turns an object into a list of name and string value pairs, one for each public property found
 * by reflection, for display. A NodeContent is first unwrapped to its CustomObject. A null input,
 * or a NodeContent with no object, gives an empty list.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Data;
using GALVETIX.Common.Helpers;
using GALVETIX.Common.Objects;
using GALVETIX.Swift.CPS.CommonObjects;
using GALVETIX.Swift.CPS.Helpers;

namespace GALVETIX.Swift.CPS.Converters
{
    /// <summary>
    /// Convert object properties values to collection.
    /// </summary>
    public class PropertiesListDataConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        #region Public methods

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            object dValue = value;
            ObservableCollection<NameValue> valueList = new ObservableCollection<NameValue>();
            if (dValue != null)
            {
                NodeContent content = value as NodeContent;
                dValue = content != null ? content.CustomObject : value;
                if (dValue == null)
                    return valueList;

                // The order of the pairs follows what reflection returns, which need not match
                // declaration order.
                PropertyInfo[] propertyInfos = dValue.GetType().GetProperties();
                if (propertyInfos != null)
                {
                    foreach (PropertyInfo propertyInfo in propertyInfos)
                    {
                        NameValue nw = new NameValue();
                        nw.Name = propertyInfo.Name;
                        object valueObj = null;
                        // A getter that throws, or an indexer read without an index, is swallowed,
                        // so that property shows as an empty string.
                        try
                        {
                            valueObj = propertyInfo.GetValue(dValue, null);
                        }
                        catch
                        {
                        }
                        // A null value becomes an empty string and any other value uses ToString;
                        // for example, an int 5 gives "5".
                        nw.ValueStr = (valueObj ?? string.Empty).ToString();
                        valueList.Add(nw);
                    }
                }
            }
            return valueList;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException(GetType() + " : The method 'ConvertBack' is not implemented.");
        }

        #endregion

        #endregion
    }
}

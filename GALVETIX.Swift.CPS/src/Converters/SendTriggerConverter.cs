/*
 * Converts a SendTrigger flags value into an ObservableCollection holding each defined SendTrigger
 * member whose bits are set in it, for binding to list-style UI. The conversion is one-way:
 * ConvertBack returns null.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Data;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule;

namespace GALVETIX.Swift.CPS.Converters
{
    public class SendTriggerConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ObservableCollection<object> returnCollection = new ObservableCollection<object>();
            // A null value or one that is not a SendTrigger yields an empty collection, never
            // null.
            if (value != null && value is SendTrigger)
            {
                SendTrigger sendTrigger = (SendTrigger)value;
                foreach (SendTrigger perTrigger in Enum.GetValues(typeof(SendTrigger)))
                {
                    // HasFlag needs every bit of perTrigger, so combined members are listed too,
                    // and a zero-valued member would be listed for every input.
                    if (sendTrigger.HasFlag(perTrigger))
                    {
                        returnCollection.Add(perTrigger);
                    }
                }
            }
            return returnCollection;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}

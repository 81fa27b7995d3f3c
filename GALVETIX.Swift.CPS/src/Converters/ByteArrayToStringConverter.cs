/*
 * Turns a byte array, or any sequence holding bytes, into one hex string through BinaryHelper; the
 * reverse direction is not supported.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using GALVETIX.Common.Helpers;

namespace GALVETIX.Swift.CPS.Converters
{
    public class ByteArrayToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is byte[])
            {
                return BinaryHelper.ByteArrayToHexStr((byte[])value);
            }

            // Other sequences are scanned element by element; a value that is neither a byte array
            // nor enumerable yields an empty string.
            IEnumerable array = value as IEnumerable;
            if (array is null)
                return string.Empty;

            List<byte> bytes = new List<byte>();
            foreach (object item in array)
            {
                // Only boxed byte elements count, so a List<object> holding int 1 and byte 2 keeps
                // only the 2, and a string, which yields chars, gives nothing.
                if (item is byte)
                    bytes.Add((byte)item);
            }

            if (bytes.Count < 1)
                return string.Empty;

            return BinaryHelper.ByteArrayToHexStr(bytes.ToArray());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException(this.GetType().ToString() + " : The method 'ConvertBack' is not implemented.");
        }
    }
}

/*
 * Maps NrfTxPower member names to fixed microwatt labels and back, so a transmit power picker can
 * bind to text. Also holds EnumHelper, which gives an enum value its display text from a
 * StringValueAttribute or from a title-cased name. EnumDecription pairs a value with that text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using GALVETIX.Swift.Configurations.Models.Nrf;

namespace GALVETIX.Swift.CPS.Converters
{
    public class NrfTxPowerConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            // Values whose text has no underscore give null. The rest are matched by exact name
            // against four members, and any other name also gives null.
            if (!value.ToString().Contains("_"))
            {
                return null;
            }

            string strValue = value.ToString();

            if (strValue == "_0dBm")
            {
                return "1000 µW";
            }

            if (strValue == "_6dBm")
            {
                return "250 µW";
            }

            if (strValue == "_12dBm")
            {
                return "60 µW";
            }

            if (strValue == "_18dBm")
            {
                return "20 µW";
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            // Empty text gives null, the same as a null value.
            if (value.ToString() == "")
            {
                return null;
            }

            string strValue = value.ToString();

            // Labels must match exactly, including the µ sign and the space. This table mirrors
            // the one in Convert.
            if (strValue == "1000 µW")
            {
                return NrfTxPower._0dBm;
            }

            if (strValue == "250 µW")
            {
                return NrfTxPower._6dBm;
            }

            if (strValue == "60 µW")
            {
                return NrfTxPower._12dBm;
            }

            if (strValue == "20 µW")
            {
                return NrfTxPower._18dBm;
            }

            // Unlike Convert, which returns null for unknown input, any unmatched text here
            // throws.
            throw new Exception($"Cannot convert, unknown value {value}");
        }
    }

    public static class EnumHelper
    {
        /// <summary>
        /// Returns the first StringValueAttribute on the enum field when there is one. Otherwise it
        /// replaces underscores with spaces and title-cases the name in the current culture; for
        /// example, FAST_MODE gives "Fast Mode".
        /// </summary>
        public static string Description(this Enum eValue)
        {
            object[] tags = eValue.GetType().GetField(eValue.ToString()).GetCustomAttributes(typeof(Configurations.StringValueAttribute), false);

            if (tags.Any())
            {
                if (tags.First() is Configurations.StringValueAttribute attribute)
                {
                    return attribute.Value;
                }
            }

            System.Globalization.TextInfo myTI = System.Globalization.CultureInfo.CurrentCulture.TextInfo;
            // Lowering the text first matters because ToTitleCase leaves all-uppercase words as
            // they are.
            return myTI.ToTitleCase(myTI.ToLower(eValue.ToString().Replace("_", " ")));
        }

        public static List<EnumDecription> GetAllValuesAndDescriptions(Type t)
        {
            if (!t.IsEnum)
            {
                throw new ArgumentException("t must be an enum type");
            }

            // Returns one entry per value from Enum.GetValues, each carrying its Description. A
            // non-enum type throws ArgumentException.
            return Enum.GetValues(t).Cast<Enum>().Select(e => new EnumDecription(e, e.Description())).ToList();
        }
    }

    /// <summary>
    /// An immutable pair of an enum value and its text. ToString returns the text, so a list
    /// without a display path shows the description.
    /// </summary>
    public class EnumDecription
    {
        public EnumDecription(Enum key, string value)
        {
            Key = key;
            Value = value;
        }

        public Enum Key { get; }

        public string Value { get; }

        public override string ToString() => Value;
    }
}

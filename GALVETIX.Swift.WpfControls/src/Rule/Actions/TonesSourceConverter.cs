/*
 * Converts a boolean into a dictionary that maps tone identifiers to display text, for use in a
 * WPF binding. Convert reads the bound value as a bool or a nullable bool, then calls one of two
 * static builders: false gives the momentary tones and true gives the repetitive tones. Each
 * builder fills a new dictionary through addRecord. addRecord keys each entry on the enum value
 * and stores the text produced by an EnumWrapper around it. Conversion works in one direction
 * only, because ConvertBack throws.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using GALVETIX.Swift.WpfControls.Helpers;

namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// BooleanToTonesDictionaryConverter
    /// </summary>
    public class TonesSourceConverter: System.Windows.Data.IValueConverter
    {
        #region Methods

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
       
            bool flag = false;
            Dictionary<Enum, string> dictionary = new Dictionary<Enum, string>();
            if (value is bool)
            {
                flag = (bool)value;
            }
            else
            {
                // A null value, or any value that is not a bool, returns the empty dictionary
                // instead of throwing.
                if (!(value is bool?))
                {
                 
                    return dictionary;
                }
                bool? nullable = (bool?)value;
                flag = nullable.Value;
            }

            if (!flag)
            {
              
                return TonesSourceConverter.getMomentaryTones();
            }
        
            return TonesSourceConverter.getRepetitiveTones();
        }

        /// <summary>
        /// Builds a new dictionary on each call, so no two callers share one instance. It holds ten
        /// entries, from RepetitiveTone2 to RepetitiveTone11, and RepetitiveTone1 is not added.
        /// </summary>
        private static Dictionary<Enum, string> getRepetitiveTones()
        {
            Dictionary<Enum, string> dictionary = new Dictionary<Enum, string>();

            addRecord(dictionary, EL.Enums.ToneIdentifiers.RepetitiveTone2);
            addRecord(dictionary, EL.Enums.ToneIdentifiers.RepetitiveTone3);
            addRecord(dictionary, EL.Enums.ToneIdentifiers.RepetitiveTone4);
            addRecord(dictionary, EL.Enums.ToneIdentifiers.RepetitiveTone5);
            addRecord(dictionary, EL.Enums.ToneIdentifiers.RepetitiveTone6);
            addRecord(dictionary, EL.Enums.ToneIdentifiers.RepetitiveTone7);
            addRecord(dictionary, EL.Enums.ToneIdentifiers.RepetitiveTone8);
            addRecord(dictionary, EL.Enums.ToneIdentifiers.RepetitiveTone9);
            addRecord(dictionary, EL.Enums.ToneIdentifiers.RepetitiveTone10);
            addRecord(dictionary, EL.Enums.ToneIdentifiers.RepetitiveTone11);
          
            return dictionary;
        }
        /// <summary>
        /// Holds fourteen entries: the numbered tones 1 to 10, then the lettered tones A, C, D and
        /// E.
        /// </summary>
        private static Dictionary<Enum, string> getMomentaryTones()
        {
            Dictionary<Enum, string> dictionary = new Dictionary<Enum, string>();

            addRecord(dictionary, EL.Enums.ToneIdentifiers.MomentaryTone1);
            addRecord(dictionary, EL.Enums.ToneIdentifiers.MomentaryTone2);
            addRecord(dictionary, EL.Enums.ToneIdentifiers.MomentaryTone3);
            addRecord(dictionary, EL.Enums.ToneIdentifiers.MomentaryTone4);
            addRecord(dictionary, EL.Enums.ToneIdentifiers.MomentaryTone5);
            addRecord(dictionary, EL.Enums.ToneIdentifiers.MomentaryTone6);
            addRecord(dictionary, EL.Enums.ToneIdentifiers.MomentaryTone7);
            addRecord(dictionary, EL.Enums.ToneIdentifiers.MomentaryTone8);
            addRecord(dictionary, EL.Enums.ToneIdentifiers.MomentaryTone9);
            addRecord(dictionary, EL.Enums.ToneIdentifiers.MomentaryTone10);
            addRecord(dictionary, EL.Enums.ToneIdentifiers.MomentaryToneA);
            addRecord(dictionary, EL.Enums.ToneIdentifiers.MomentaryToneC);
            addRecord(dictionary, EL.Enums.ToneIdentifiers.MomentaryToneD);
            addRecord(dictionary, EL.Enums.ToneIdentifiers.MomentaryToneE);

            return dictionary;
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if the same identifier is added twice, so each
        /// builder must list each tone only once. The stored value is the EnumWrapper's ToString
        /// text, not the enum name itself.
        /// </summary>
        private static void addRecord(Dictionary<Enum, string> dictionary, EL.Enums.ToneIdentifiers value)
        {
            EnumWrapper wrapper = new EnumWrapper(value);
            dictionary.Add(value, wrapper.ToString());

        } 
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Throws on any reverse conversion, so bindings that use this converter must be
            // one-way. The message starts with the converter's runtime type name.
            throw new NotImplementedException(this.GetType().ToString()+" : The method 'ConvertBack' is not implemented.");
        }
        #endregion
    }
}

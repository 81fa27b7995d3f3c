/*
 * Maps a rule's state to a display text for an activation control. The exact string "Active"
 * yields the text bound from Disable, and anything else, including null or empty, yields the text
 * bound from Enable. Converting back is not supported and returns null.
 */
using System;
using System.Windows.Data;
using GALVETIX.Swift.CPS.Rules.Models;
using GALVETIX.Swift.CPS.Rules.Properties.Bindings;

namespace GALVETIX.Swift.CPS.Rules.Converters
{
    public class ActivateRuleConverter : IValueConverter
    {
        #region Fields

        /// <summary>
        /// Holds the two texts that the bindings set up in the constructor keep current.
        /// </summary>
        private EnumConverterModel stateTexts = new EnumConverterModel();

        #endregion Fields

        #region Constructors

        public ActivateRuleConverter()
        {
            Enable enable = new Enable();
            Disable disable = new Disable();

            // stateTexts' first item is fed from Enable and its second from Disable; Convert depends
            // on this pairing.
            enable.SetBinding(stateTexts, EnumConverterModel.FirstEnumItemProperty);
            disable.SetBinding(stateTexts, EnumConverterModel.SecondEnumItemProperty);
        }

        #endregion Constructors

        #region Methods

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null && value.ToString() != string.Empty)
            {
                // The match is case-sensitive, so "active" falls through to the first text.
                if (value.ToString().Equals("Active"))
                {
                    return stateTexts.SecondEnumItem;
                }

                return stateTexts.FirstEnumItem;
            }

            return stateTexts.FirstEnumItem;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
           System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion Methods
    }
}

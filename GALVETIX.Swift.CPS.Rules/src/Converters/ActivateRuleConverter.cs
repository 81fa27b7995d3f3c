using System;
using System.Windows.Data;
using GALVETIX.Swift.CPS.Rules.Models;
using GALVETIX.Swift.CPS.Rules.Properties.Bindings;

namespace GALVETIX.Swift.CPS.Rules.Converters
{
    public class ActivateRuleConverter : IValueConverter
    {
        #region Fields

        private EnumConverterModel enum1 = new EnumConverterModel();

        #endregion Fields

        #region Constructors

        public ActivateRuleConverter()
        {
            Enable enable = new Enable();
            Disable disable = new Disable();

            // enum1's first item is fed from Enable and its second from Disable; Convert depends
            // on this pairing.
            enable.SetBinding(enum1, EnumConverterModel.FirstEnumItemProperty);
            disable.SetBinding(enum1, EnumConverterModel.SecondEnumItemProperty);
        }

        #endregion Constructors

        #region Methods

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null && value.ToString() != string.Empty)
            {
                // Exact, case-sensitive match. An "Active" rule gets the Disable text. Anything
                // else, including null or empty, gets the Enable text.
                if (value.ToString().Equals("Active"))
                {
                    return enum1.SecondEnumItem;
                }

                return enum1.FirstEnumItem;
            }

            return enum1.FirstEnumItem;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
           System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion Methods
    }
}

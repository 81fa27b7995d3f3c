/*
 * Exposes the network port from UserSettings as a bindable, validated property.
 */
using GALVETIX.Swift.CPS.Rules;
using System.ComponentModel.DataAnnotations;
using GALVETIX.Swift.CPS.Helpers;

namespace GALVETIX.Swift.CPS.Models
{
    public class OptionsModel : BusinessEntityBase
    {
        /// <summary>
        /// Sets the rules for the validation framework: one to five digits, and a value from 1 to
        /// 65535. The setter itself still stores 0, because it checks only the ushort range.
        /// </summary>
        [RegularExpression(@"^[0-9]{1,5}$", ErrorMessageResourceName = "_validation_NumbersOnly")]
        [Range(1, 65535, ErrorMessageResourceName = "_validation_Port")]
        public int Port
        {
            get
            {
                // Reads UserSettings.Port directly, so every OptionsModel sees the same stored
                // port.
                return UserSettings.Port;
            }
            set
            {
                if (UserSettings.Port != value && value >= ushort.MinValue && value <= ushort.MaxValue)
                {
                    // The cast to ushort would wrap values outside 0–65535, so only values in that
                    // range are stored.
                    UserSettings.Port = (ushort)value;
                    RaisePropertyChanged("Port");
                }
            }
        }
    }
}

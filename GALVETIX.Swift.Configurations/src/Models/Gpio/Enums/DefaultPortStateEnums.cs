/*
 * Defines the stored values for a GPIO port's default output state, pull mode, active level,
 * default voltage and debounce timeout. Each member has a StringValue attribute that gives its
 * text form. Most members set their number explicitly, but DefaultDebounceTimeouts does not, so
 * its members count up from 0 in the order they are declared.
 */
#region Using Directives


#endregion

namespace GALVETIX.Swift.Configurations.Models.Gpio.Enums
{
    /// <summary>
    /// 
    /// </summary>
    public enum DefaultPoutStates : byte
    {
        [StringValue("Low")]
        Low = 0,

        [StringValue("Hi")]
        Hi = 1,

        [StringValue("Last")]
        Last = 2
    }

    /// <summary>
    /// 
    /// </summary>
    public enum PullModes : byte
    {
        [StringValue("Off")]
        Off = 0,

        [StringValue("PullUp")]
        PullUp = 1,

        [StringValue("Pull12V")]
        Pull12V = 2
    }

    /// <summary>
    ///     
    /// </summary>
    public enum ActiveLevels : byte
    {
        /// <summary>
        /// The text here is ActiveLevel for Low and DefaultState for Hi, not the member names.
        /// </summary>
        [StringValue("ActiveLevel")]
        Low = 0,

        [StringValue("DefaultState")]
        Hi = 1
    }

    /// <summary>
    ///     
    /// </summary>
    public enum DefaultVoltages : int
    {
        [StringValue("U_1V8")]
        U_1V8 = 0,

        [StringValue("U_2V5")]
        U_2V5 = 1,

        [StringValue("U_3V3")]
        U_3V3 = 2,

        [StringValue("U_TTL5V")]
        U_TTL5V = 3,

        [StringValue("U_CMOS5V")]
        U_CMOS5V = 4,

        [StringValue("U_9V")]
        U_9V = 5,

        [StringValue("U_12V")]
        U_12V = 6,

        /// <summary>
        /// The text spells MOTOtrbo in capitals, unlike the member name.
        /// </summary>
        [StringValue("U_5VMOTOtrbo")]
        U_5VMototrbo = 7
    }

    /// <summary>
    ///     
    /// </summary>
    public enum DefaultDebounceTimeouts : int
    {
        [StringValue("Disabled")]
        Disabled,

        [StringValue("ms_100")]
        ms_100,

        [StringValue("ms_150")]
        ms_150,

        [StringValue("ms_200")]
        ms_200,

        [StringValue("ms_250")]
        ms_250,

        [StringValue("ms_300")]
        ms_300,

        [StringValue("ms_350")]
        ms_350,

        [StringValue("ms_400")]
        ms_400,

        [StringValue("ms_450")]
        ms_450,

        [StringValue("ms_500")]
        ms_500,

        /// <summary>
        /// After ms_500 (value 9), the steps widen, so ms_700 is 10 and ms_900 is 11. Inserting a
        /// member earlier shifts all of these values.
        /// </summary>
        [StringValue("ms_700")]
        ms_700,

        [StringValue("ms_900")]
        ms_900
    }
}

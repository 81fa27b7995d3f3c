namespace GALVETIX.Swift.Configurations.Models.Gpio.Profiles
{
    /// <summary>
    /// Default output state is derived from the pin's active level, so the user choice is hidden.
    /// </summary>
    public class PttOutputProfile : OutputProfile
    {
        internal override ProfileTypes ProfileType { get { return ProfileTypes.PttOutput; } }

        /// <summary><b>(Override)</b>
        /// <para>Значения недоступны</para></summary>
        internal override bool DefaultOutputStatesEnabled
        { get { return false; } }

        /// <summary><b>(Override)</b>
        /// <para>Нормальное состояние выводится в соответствии с активным: 
        /// <para/>ActiveLevel == Low => DefaultOutputState == Hi <para/>ActiveLevel == Hi => DefaultOutputState == Low</para></summary>
        public override Enums.DefaultPoutStates? DefaultOutputState(PioSettingsBase pio)
        {
            // Reads pio.ActiveLevel, so pio must not be null; any level other than Hi, including
            // null, yields Active.
            return (pio.ActiveLevel == Enums.ActiveLevels.Hi)
                ? Enums.DefaultPoutStates.Low : Enums.DefaultPoutStates.Hi;
        }
    }
}

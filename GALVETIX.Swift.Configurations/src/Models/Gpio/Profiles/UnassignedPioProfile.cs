namespace GALVETIX.Swift.Configurations.Models.Gpio.Profiles
{
    /// <summary>
    /// Returned for Unassigned and for any unknown stored profile type.
    /// </summary>
    public class UnassignedPioProfile : PioProfileBase
    {
        internal override ProfileTypes ProfileType { get { return ProfileTypes.Unassigned; } }

        /// <summary><b>(Override)</b>
        /// <para>Выход не подтягивается</para></summary>
        public override Enums.DefaultPoutStates? DefaultOutputState(PioSettingsBase pio)
        {
            // Unassigned pins report Hi as their default output state, unlike the null base
            // default.
            return Enums.DefaultPoutStates.Hi;
        }
    }
}

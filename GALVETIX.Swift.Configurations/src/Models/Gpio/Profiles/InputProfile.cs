/*
 * Defines an abstract input role on PioProfileBase and ten concrete subclasses that report
 * ProfileTypes Input1 through Input10. The abstract class turns on four internal feature flags and
 * fixes the default output state. The subclasses inherit that behaviour unchanged and add only
 * their ProfileType, so every input role behaves the same apart from its type value.
 */
using DefaultPoutStates = GALVETIX.Swift.Configurations.Models.Gpio.Enums.DefaultPoutStates;

namespace GALVETIX.Swift.Configurations.Models.Gpio.Profiles
{
    /// <summary>
    /// Base for input roles: active level, pull, trigger level and debounce may be set, but default
    /// output state is not offered.
    /// </summary>
    public abstract class InputProfile : PioProfileBase
    {
        #region Constructors

        /// <summary>
        /// Protected, so instances are created only through the concrete InputProfileN subclasses,
        /// which supply the ProfileType the abstract base leaves open.
        /// </summary>
        protected InputProfile() { }

        #endregion //Constructors

        #region Properties

        /// <summary>
        /// Each of the four flags is a constant true with no setter, so every input role reports
        /// all four settings as enabled whatever pin it is used on.
        /// </summary>
        internal override bool ActiveLevelsEnabled
        {
            get { return true; }
        }

        internal override bool DefaultPullStatesEnabled
        {
            get { return true; }
        }

        internal override bool TriggerLevelsEnabled
        {
            get { return true; }
        }

        internal override bool DebounceTimeoutsEnabled
        {
            get { return true; }
        }

        #endregion //Properties

        #region Methods

        /// <summary>
        /// Inputs drive nothing, so the default output state is always Low for any pin.
        /// </summary>
        public override DefaultPoutStates? DefaultOutputState(PioSettingsBase pio)
        {
            // The pio argument is never read, so a null or any other settings object gives the
            // same result; although the return type is nullable, this override never returns null.
            return DefaultPoutStates.Low;
        }

        #endregion //Methods
    }

    /// <summary>
    /// Concrete input roles differ only in the ProfileType they report.
    /// </summary>
    public class InputProfile1 : InputProfile
    {
        #region Properties

        /// <summary>
        /// To add a role, add a subclass that returns its own ProfileTypes member; two subclasses
        /// returning the same value could not be told apart by ProfileType.
        /// </summary>
        internal override ProfileTypes ProfileType
        {
            get { return ProfileTypes.Input1; }
        }

        #endregion //Properties
    }

    /// <summary>
    /// Same pattern as InputProfile1, reporting Input2.
    /// </summary>
    public class InputProfile2 : InputProfile
    {
        #region Properties

        internal override ProfileTypes ProfileType
        {
            get { return ProfileTypes.Input2; }
        }

        #endregion //Properties
    }

    public class InputProfile3 : InputProfile
    {
        #region Properties

        internal override ProfileTypes ProfileType
        {
            get { return ProfileTypes.Input3; }
        }

        #endregion //Properties
    }

    public class InputProfile4 : InputProfile
    {
        #region Properties

        internal override ProfileTypes ProfileType
        {
            get { return ProfileTypes.Input4; }
        }

        #endregion //Properties
    }

    public class InputProfile5 : InputProfile
    {
        #region Properties

        internal override ProfileTypes ProfileType
        {
            get { return ProfileTypes.Input5; }
        }

        #endregion //Properties
    }

    public class InputProfile6 : InputProfile
    {
        #region Properties

        internal override ProfileTypes ProfileType
        {
            get { return ProfileTypes.Input6; }
        }

        #endregion //Properties
    }

    public class InputProfile7 : InputProfile
    {
        #region Properties

        internal override ProfileTypes ProfileType
        {
            get { return ProfileTypes.Input7; }
        }

        #endregion //Properties
    }

    public class InputProfile8 : InputProfile
    {
        #region Properties

        internal override ProfileTypes ProfileType
        {
            get { return ProfileTypes.Input8; }
        }

        #endregion //Properties
    }

    public class InputProfile9 : InputProfile
    {
        #region Properties

        internal override ProfileTypes ProfileType
        {
            get { return ProfileTypes.Input9; }
        }

        #endregion //Properties
    }

    /// <summary>
    /// Last of the ten roles, reporting Input10.
    /// </summary>
    public class InputProfile10 : InputProfile
    {
        #region Properties

        internal override ProfileTypes ProfileType
        {
            get { return ProfileTypes.Input10; }
        }

        #endregion //Properties
    }
}

/*
 * Defines the output branch of the pin profile hierarchy. An abstract base turns on active levels,
 * default pull states and default output states, and ten concrete classes, Output1 to Output10,
 * inherit those three settings unchanged. The concrete classes differ only in the ProfileTypes
 * value they return. Code that reads the enabled flags through a PioProfileBase reference gets
 * true for any of these profiles. Code that needs to tell them apart must use ProfileType.
 */
namespace GALVETIX.Swift.Configurations.Models.Gpio.Profiles
{
    public abstract class OutputProfile : PioProfileBase
    {
        #region Constructors

        /// <summary>
        /// The class is abstract, so this constructor runs only through the numbered subclasses
        /// below.
        /// </summary>
        protected OutputProfile() { }

        #endregion //Constructors

        #region Properties

        /// <summary>
        /// Fixed to true for every output profile, because none of the subclasses here override it.
        /// </summary>
        internal override bool ActiveLevelsEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// Also fixed to true for all outputs, which makes the pull state selection available for
        /// each of them.
        /// </summary>
        internal override bool DefaultPullStatesEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// This flag separates outputs from inputs. The default output state only applies to a
        /// driven pin, and every output profile returns true here.
        /// </summary>
        internal override bool DefaultOutputStatesEnabled
        {
            get { return true; }
        }

        #endregion
    }

    /// <summary>
    /// Each numbered class maps one to one onto its ProfileTypes value. A new numbered output needs
    /// both a matching enum member and a class of this same shape.
    /// </summary>
    public class OutputProfile1 : OutputProfile
    {
        #region Properties

        internal override ProfileTypes ProfileType
        {
            get { return ProfileTypes.Output1; }
        }

        #endregion //Properties
    }

    public class OutputProfile2 : OutputProfile
    {
        #region Properties

        internal override ProfileTypes ProfileType
        {
            get { return ProfileTypes.Output2; }
        }

        #endregion //Properties
    }

    public class OutputProfile3 : OutputProfile
    {
        #region Properties

        internal override ProfileTypes ProfileType
        {
            get { return ProfileTypes.Output3; }
        }

        #endregion //Properties
    }

    public class OutputProfile4 : OutputProfile
    {
        #region Properties

        internal override ProfileTypes ProfileType
        {
            get { return ProfileTypes.Output4; }
        }

        #endregion //Properties
    }

    public class OutputProfile5 : OutputProfile
    {
        #region Properties

        internal override ProfileTypes ProfileType
        {
            get { return ProfileTypes.Output5; }
        }

        #endregion //Properties
    }

    public class OutputProfile6 : OutputProfile
    {
        #region Properties

        internal override ProfileTypes ProfileType
        {
            get { return ProfileTypes.Output6; }
        }

        #endregion //Properties
    }

    public class OutputProfile7 : OutputProfile
    {
        #region Properties

        internal override ProfileTypes ProfileType
        {
            get { return ProfileTypes.Output7; }
        }

        #endregion //Properties
    }

    public class OutputProfile8 : OutputProfile
    {
        #region Properties

        internal override ProfileTypes ProfileType
        {
            get { return ProfileTypes.Output8; }
        }

        #endregion //Properties
    }

    public class OutputProfile9 : OutputProfile
    {
        #region Properties

        internal override ProfileTypes ProfileType
        {
            get { return ProfileTypes.Output9; }
        }

        #endregion //Properties
    }

    public class OutputProfile10 : OutputProfile
    {
        #region Properties

        internal override ProfileTypes ProfileType
        {
            get { return ProfileTypes.Output10; }
        }

        #endregion //Properties
    }
}

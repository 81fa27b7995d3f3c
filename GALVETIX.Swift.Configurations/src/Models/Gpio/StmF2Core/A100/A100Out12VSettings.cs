/*
 * Locks a GPIO to the RadioStateOutput role and narrows the settings inherited from
 * A100GpioSettings. The profile list, the pull state choices and the default output state are each
 * fixed, either by static data or by constant getters. Assignments to the profile and output state
 * are overridden or ignored.
 */
using System.Collections.Generic;
using DefaultPoutStates = GALVETIX.Swift.Configurations.Models.Gpio.Enums.DefaultPoutStates;
using GALVETIX.Swift.Configurations.Models.Gpio.Profiles;
using PullStates = GALVETIX.Swift.Configurations.Models.Gpio.Enums.PullModes;
using System.Xml.Serialization;

namespace GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.A100
{
    /// <summary>
    /// 12 V radio state output pin: fixed role, Pull12V pull only, default output always Hi.
    /// </summary>
    public class A100Out12VSettings : A100GpioSettings
    {
        #region Constants
        /// <summary>
        /// A one-entry static list shared by every instance, so the profile picker has only
        /// RadioStateOutput.
        /// </summary>
        private static readonly List<PioProfileBase.ProfileTypes> c_pioProfiles =
            new List<PioProfileBase.ProfileTypes>
                    {
                        PioProfileBase.ProfileTypes.RadioStateOutput,
                    };

        /// <summary>
        /// Only Pull12V is offered, so the pull selection has a single choice.
        /// </summary>
        private static readonly List<PullStates> c_defaultPullStates = new List<PullStates>
        {
            PullStates.Pull12V,
        };
        #endregion //Constants

        [XmlIgnore]
        public override IEnumerable<PioProfileBase.ProfileTypes> PioProfiles
        {
            get { return c_pioProfiles; }
        }

        [XmlAttribute("PioProfile")]
        public override PioProfileBase.ProfileTypes PioProfile
        {
            get { return PioProfileBase.ProfileTypes.RadioStateOutput; }
            // Discards its argument and writes RadioStateOutput to the base, so the role stays
            // fixed after an XML load.
            set { base.PioProfile = PioProfileBase.ProfileTypes.RadioStateOutput; }
        }

        [XmlIgnore]
        public override List<PullStates> DefaultPullStates
        {
            // Returns the same static list object to every instance rather than a copy.
            get { return c_defaultPullStates; }
        }

        [XmlAttribute]
        public override DefaultPoutStates DefaultOutputState
        {
            get { return DefaultPoutStates.Hi; }
            // The no-op setter keeps the attribute deserializable while the getter always yields
            // Hi.
            set { }
        }
    }
}

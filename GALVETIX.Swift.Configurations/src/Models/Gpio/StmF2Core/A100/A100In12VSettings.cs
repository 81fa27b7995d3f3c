/*
 * Settings for a pin fixed to the RadioStateInput role. The profile list holds only that one type,
 * and the profile always reads as RadioStateInput. The default pull selection is disabled, and the
 * debounce timeout always reads as ms_300.
 */
using System.Collections.Generic;
using DefaultDebounceTimeouts = GALVETIX.Swift.Configurations.Models.Gpio.Enums.DefaultDebounceTimeouts;
using GALVETIX.Swift.Configurations.Models.Gpio.Profiles;
using System.Xml.Serialization;
using CN31Enums = GALVETIX.Swift.Configurations.Models.Gpio.Enums;

namespace GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.A100
{
    public class A100In12VSettings : A100GpioSettings
    {

        #region Constants

        private static readonly List<PioProfileBase.ProfileTypes> c_pioProfiles =
            new List<PioProfileBase.ProfileTypes>
            {
                PioProfileBase.ProfileTypes.RadioStateInput,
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
            get { return PioProfileBase.ProfileTypes.RadioStateInput; }
            // Ignores the incoming value and stores RadioStateInput, so XML loading or UI code
            // cannot change the role.
            set { base.PioProfile = PioProfileBase.ProfileTypes.RadioStateInput; }
        }

        [XmlIgnore]
        public override bool DefaultPullStatesEnabled
        {
            get
            {
                // Returns false without consulting the profile, which turns off the pull state
                // choice for this pin.
                return false;
            }
        }

        [XmlAttribute]
        public override CN31Enums.DefaultDebounceTimeouts DebounceTimeout
        {
            get { return DefaultDebounceTimeouts.ms_300; }
            // The empty setter lets XmlSerializer assign the attribute without error, while the
            // getter keeps returning ms_300.
            set {  }
        }
    }
}

/*
 * Settings for a pin locked to the PttOutput role. It offers only that profile and reports it
 * whatever is assigned, and inherits all other behaviour from A100GpioSettings.
 */
using System.Collections.Generic;
using GALVETIX.Swift.Configurations.Models.Gpio.Enums;
using GALVETIX.Swift.Configurations.Models.Gpio.Profiles;
using System.Xml.Serialization;

namespace GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.A100
{
    public class A100OutPttSettings : A100GpioSettings
    {
        #region Constants

        private static readonly List<PioProfileBase.ProfileTypes> c_pioProfiles =
            new List<PioProfileBase.ProfileTypes>
            {
                PioProfileBase.ProfileTypes.PttOutput,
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
            get { return PioProfileBase.ProfileTypes.PttOutput; }
            // Any value, including one read from XML, is replaced with PttOutput before it reaches
            // the base setter.
            set { base.PioProfile = PioProfileBase.ProfileTypes.PttOutput; }
        }
    }
}

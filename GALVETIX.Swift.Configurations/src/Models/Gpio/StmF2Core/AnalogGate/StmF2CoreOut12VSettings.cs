/*
 * Settings for a 12 V output pin on the StmF2Core analog gate. It narrows the inherited choices to
 * output-type profiles and three pull modes. Only these two lists are overridden here. Both are
 * static, so every instance returns the same objects.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using GALVETIX.Swift.Configurations.Models.Gpio.Enums;
using GALVETIX.Swift.Configurations.Models.Gpio.Profiles;

namespace GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.AnalogGate
{
    public class StmF2CoreOut12VSettings : StmF2CoreGpioSettings
    {
        #region Private Fields

        /// <summary>
        /// Holds Unassigned plus every output profile, including PttOutput and RadioStateOutput.
        /// Input and CsqInput types are not offered.
        /// </summary>
        private static readonly List<PioProfileBase.ProfileTypes> m_pioProfiles = new List<PioProfileBase.ProfileTypes>
        {
            PioProfileBase.ProfileTypes.Unassigned,
            PioProfileBase.ProfileTypes.Output1,
            PioProfileBase.ProfileTypes.Output2,
            PioProfileBase.ProfileTypes.Output3,
            PioProfileBase.ProfileTypes.Output4,
            PioProfileBase.ProfileTypes.Output5,
            PioProfileBase.ProfileTypes.Output6,
            PioProfileBase.ProfileTypes.Output7,
            PioProfileBase.ProfileTypes.Output8,
            PioProfileBase.ProfileTypes.Output9,
            PioProfileBase.ProfileTypes.Output10,
            PioProfileBase.ProfileTypes.PttOutput,
            PioProfileBase.ProfileTypes.RadioStateOutput,
        };

        /// <summary>
        /// All three pull modes are allowed, unlike the A100 12 V output, which allows only Pull12V.
        /// </summary>
        private static readonly List<PullModes> m_defaultPullStates = new List<PullModes>
        {
            PullModes.Off,
            PullModes.PullUp,
            PullModes.Pull12V,
        };

        #endregion //Private Fields

        [XmlIgnore]
        public override IEnumerable<PioProfileBase.ProfileTypes> PioProfiles
        {
            get { return m_pioProfiles; }
        }

        /// <summary>
        /// Exposed as a List rather than an IEnumerable, and returns the shared static object
        /// itself.
        /// </summary>
        [XmlIgnore]
        public override List<PullModes> DefaultPullStates
        {
            get { return m_defaultPullStates; }
        }
    }
}

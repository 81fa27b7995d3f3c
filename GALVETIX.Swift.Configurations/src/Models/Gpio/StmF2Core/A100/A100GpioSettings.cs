/*
 * Settings for one A100 GPIO pin. The class is used directly for general pins and extended by the
 * classes for fixed-role pins. It offers every profile type and ties the trigger level to the pull
 * state. While any pull mode other than Off is set, TriggerLevel reads as U_5VMototrbo and
 * TriggerLevelsEnabled is false. Setting DefaultPullState raises change notifications for both of
 * these dependent properties.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using GALVETIX.Swift.Configurations.Models.Gpio.Enums;
using Defaults = GALVETIX.Swift.Configurations.Models.Gpio.Enums.DefaultVoltages;

namespace GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.A100
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read the four derived pin classes wherever a member
    /// is declared as A100GpioSettings.
    /// </summary>
    [XmlInclude(typeof(A100OutPttSettings))]
    [XmlInclude(typeof(A100InCsqSettings))]
    [XmlInclude(typeof(A100Out12VSettings))]
    [XmlInclude(typeof(A100In12VSettings))]
    public class A100GpioSettings : StmF2CoreGpioSettingsBase
    {
        #region Constants

        /// <summary>
        /// A single static list shared by all instances. It holds Unassigned first, then the
        /// numbered inputs and outputs, then the fixed-role types.
        /// </summary>
        private static readonly List<Profiles.PioProfileBase.ProfileTypes> c_pioProfilesFullList =
            new List<Profiles.PioProfileBase.ProfileTypes>
            {
                Profiles.PioProfileBase.ProfileTypes.Unassigned,
                Profiles.PioProfileBase.ProfileTypes.Input1,
                Profiles.PioProfileBase.ProfileTypes.Input2,
                Profiles.PioProfileBase.ProfileTypes.Input3,
                Profiles.PioProfileBase.ProfileTypes.Input4,
                Profiles.PioProfileBase.ProfileTypes.Input5,
                Profiles.PioProfileBase.ProfileTypes.Input6,
                Profiles.PioProfileBase.ProfileTypes.Input7,
                Profiles.PioProfileBase.ProfileTypes.Input8,
                Profiles.PioProfileBase.ProfileTypes.Input9,
                Profiles.PioProfileBase.ProfileTypes.Input10,
                Profiles.PioProfileBase.ProfileTypes.Output1,
                Profiles.PioProfileBase.ProfileTypes.Output2,
                Profiles.PioProfileBase.ProfileTypes.Output3,
                Profiles.PioProfileBase.ProfileTypes.Output4,
                Profiles.PioProfileBase.ProfileTypes.Output5,
                Profiles.PioProfileBase.ProfileTypes.Output6,
                Profiles.PioProfileBase.ProfileTypes.Output7,
                Profiles.PioProfileBase.ProfileTypes.Output8,
                Profiles.PioProfileBase.ProfileTypes.Output9,
                Profiles.PioProfileBase.ProfileTypes.Output10,
                Profiles.PioProfileBase.ProfileTypes.PttOutput,
                Profiles.PioProfileBase.ProfileTypes.CsqInput,
                Profiles.PioProfileBase.ProfileTypes.RadioStateOutput,
                Profiles.PioProfileBase.ProfileTypes.RadioStateInput,
            };

        #endregion //Constants

        [XmlIgnore]
        public override IEnumerable<Profiles.PioProfileBase.ProfileTypes> PioProfiles
        {
            get { return c_pioProfilesFullList; }
        }

        [XmlAttribute]
        public override PullModes DefaultPullState
        {
            get
            {
                return base.DefaultPullState;
            }
            set
            {
                // Both getters below read DefaultPullState, so the two notifications that follow
                // are needed. Without them, a bound view would keep showing stale trigger values
                // after the pull changes.
                base.DefaultPullState = value;
                OnPropertyChanged("TriggerLevelsEnabled");
                OnPropertyChanged("TriggerLevel");
            }
        }

        [XmlAttribute]
        public override DefaultVoltages TriggerLevel
        {
            get
            {
                // Any pull mode other than Off forces the reported level to U_5VMototrbo. The
                // stored base value is not touched, so it reappears once the pull returns to Off.
                if (DefaultPullState != PullModes.Off)
                    return DefaultVoltages.U_5VMototrbo;
                return base.TriggerLevel;
            }
            set
            {
                base.TriggerLevel = value;
            }
        }

        [XmlIgnore]
        public override bool TriggerLevelsEnabled
        {
            // True only when the profile allows trigger levels and the pull is Off. This matches
            // the condition under which TriggerLevel reports the stored value.
            get { return base.IntPioProfile.TriggerLevelsEnabled && DefaultPullState == PullModes.Off; }
        }
    }
}

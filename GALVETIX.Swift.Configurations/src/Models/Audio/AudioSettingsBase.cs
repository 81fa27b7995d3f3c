using System.Xml.Serialization;

namespace GALVETIX.Swift.Configurations.Models.Audio
{
    /// <summary>
    /// Audio block of a gate: ADC and DAC gains in dB, the ADC preamplifier, the channel and the
    /// CSQ, mode and route flags. A value the device layout has no room for stays null.
    /// </summary>
    [XmlInclude(typeof(A100AudioSettings))]
    [XmlInclude(typeof(A100AudioSettingsV7))]
    [XmlInclude(typeof(StmF2CoreAudioSettings))]
    [XmlInclude(typeof(A200AudioSettingsV7))]
    public abstract class AudioSettingsBase : ConfigurationModelBase
    {
        [XmlElement("AdcGain", IsNullable = true)]
        public virtual sbyte? AdcGain { get; set; }

        [XmlElement("DacGain", IsNullable = true)]
        public virtual sbyte? DacGain { get; set; }

        [XmlElement("AdcPreampliferGain", IsNullable = true)]
        public AdcPreampliferGains? AdcPreampliferGain { get; set; }

        [XmlElement("AudioChannel", IsNullable = true)]
        public virtual AutioChannels? AudioChannel { get; set; }

        [XmlElement("CsqControl", IsNullable = true)]
        public CsqControls? CsqControl { get; set; }

        [XmlElement("Mode", IsNullable = true)]
        public Modes? Mode { get; set; }

        [XmlElement("AudioRoute", IsNullable = true)]
        public AudioRoutes? AudioRoute { get; set; }
    }
}

using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Modules.GeoRoaming
{
    /// <summary>
    /// The last location option of the event logic (017's last location page adds it to the
    /// configuration's modules), with the debug output switch that the rule helpers turn on and off
    /// for every module. No file gives what it renders into the configuration, so it renders
    /// nothing; it is kept with the saved configuration.
    /// </summary>
    public class SwiftElLastLocation : SwiftElConfigurationModule, IEnableDebugOutput
    {
        public const string LastLocation = nameof(LastLocation);

        public override string TypeName => LastLocation;

        public bool EnableDebugOutput { get; set; }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration configuration)
        {
            return configuration;
        }
    }
}

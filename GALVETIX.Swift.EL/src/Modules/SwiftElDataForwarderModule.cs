using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Modules
{
    /// <summary>
    /// The data forwarding option of the event logic (017's data forwarding page adds it to the
    /// configuration's modules or takes it out). No file gives what it renders into the
    /// configuration, so it renders nothing; it is kept with the saved configuration.
    /// </summary>
    public class SwiftElDataForwarderModule : SwiftElConfigurationModule
    {
        public const string DataForwarder = nameof(DataForwarder);

        public override string TypeName => DataForwarder;

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration configuration)
        {
            return configuration;
        }
    }
}

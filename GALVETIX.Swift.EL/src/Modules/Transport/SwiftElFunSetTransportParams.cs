using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules.Transport
{
    /// <summary>
    /// Makes a transport profile of the transport core the current one, by running the profile's
    /// pool handler (named by its strong name).
    /// </summary>
    [XmlType(TypeName = "SetTransportParams")]
    public class SwiftElFunSetTransportParams : SwiftElModuleFunction
    {
        private string m_transportParams;

        /// <summary>
        /// Name of the transport profile.
        /// </summary>
        [XmlAttribute]
        public string TransportParams
        {
            get { return m_transportParams; }
            set
            {
                if (m_transportParams != value)
                {
                    m_transportParams = value;
                    OnPropertyChanged("TransportParams");
                }
            }
        }

        private SwiftElTransportSettingsModule FindProfile(SwiftElConfiguration cfg)
        {
            // Only the first transport core module is searched. If there is no core, or no profile
            // has a matching name, the result is null.
            var core = cfg.Modules.OfType<SwiftElTransportCoreModule>().FirstOrDefault();
            // The string == comparison is ordinal and case-sensitive, so the profile name must
            // match exactly.
            return core?.Settings.FirstOrDefault(s => s.Name == TransportParams);
        }

        public override ValidationObjectInfo Validate()
        {
            var info = base.Validate();
            var res = this.TryGetConfiguration(out var cfg);
            // The reference is checked only when a configuration was found; otherwise res keeps
            // the lookup result.
            if (res.IsValidly && FindProfile(cfg) == null)
                res = new ValidationInfo(ValidationResults.Invalid, $"{Properties.Resources.Validation_WrongObjectReference}: \"{TransportParams}\"");
            info.NestedValidation(new ValidationPropertyInfo("TransportParams", res));
            return info;
        }

        internal override SwiftElFunction IncludeInternal(SwiftElConfiguration cfg)
        {
            var profile = FindProfile(cfg);
            // Validate only reports a missing profile, but rendering throws, which stops the
            // build.
            if (profile == null)
                throw new WrongReferenceRenderException(string.Format("Transport profile \"{0}\" not found", TransportParams));

            return new SwiftElFuncExecuteHandlerFromPool { HandlerName = profile.StrongName };
        }
    }
}

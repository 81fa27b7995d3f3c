/*
 * Base for modules that also name an entry point. Concrete subclasses supply EntryPoint together
 * with TypeName and IncludeInternal. The XmlInclude attributes register the two settings modules
 * for serialization.
 */
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Objects.Validation;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Objects
{
    /// <summary>
    /// Исполняемый модуль.
    /// </summary>
    [XmlInclude(typeof(SwiftElReportSettingsModule))]
    [XmlInclude(typeof(SwiftElTransportSettingsModule))]
    public abstract class SwiftElExecutableModule : SwiftElConfigurationModule
    {
        protected SwiftElExecutableModule() { }

        /// <summary>
        /// Internal abstract, so only types in this assembly can derive from this class.
        /// </summary>
        internal abstract string EntryPoint { get; }
    }
}

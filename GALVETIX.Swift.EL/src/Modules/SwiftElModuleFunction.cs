/*
 * Base for functions that exist only in the editable configuration. IncludeInternal turns each one
 * into a real function against a configuration, so instances are never rendered directly. The
 * XmlInclude attributes let the XML serializer read and write the three listed subtypes wherever
 * this base type is declared.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Conditions;

namespace GALVETIX.Swift.EL.Modules
{
    /// <summary>
    /// Функция выполнения команд из протокола устройства.
    /// </summary>
    [XmlInclude(typeof(SwiftElFunSetReportParams))]
    [XmlInclude(typeof(SwiftElFunSetTransportParams))]
    [XmlInclude(typeof(SwiftElFuncDefferedExecuteModule))]
    public abstract class SwiftElModuleFunction : SwiftElFunction
    {
        /// <summary>
        /// Returns the function that takes this one's place once it is resolved against the
        /// configuration.
        /// </summary>
        internal abstract SwiftElFunction IncludeInternal(SwiftElConfiguration configuration);
        #region Overrides.

        /// <summary>
        /// Заглушка. Не поддерживается.
        /// </summary>
        /// <param name="stream"></param>
        public override void RenderParameters(Stream stream)
        {
            // Always throws, because only the function returned by IncludeInternal has a wire
            // form.
            throw new RenderException("RenderParameters can not be executed.");
        }
        #endregion
    }
}

/*
 * Base for module functions that are never rendered as they are. Each subclass instead expands
 * into ordinary functions through ElFunExecute, using the configuration. The XmlInclude list lets
 * XmlSerializer read and write those subclasses through this base type, under the XML type name
 * ModuleFunctionEx.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.FuncWControlAndValue;
using GALVETIX.Swift.EL.Modules.Ergonomic;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;

namespace GALVETIX.Swift.EL.Modules.Functions
{
    [XmlInclude(typeof(SwiftElFunSetTransportParams))]
    [XmlInclude(typeof(SwiftElFunExecuteUserModule))]
    [XmlInclude(typeof(SwiftElFunStopEventModuleAction))]
    [XmlInclude(typeof(SwiftElExtFuncLockPui))]
    [XmlInclude(typeof(SwiftElFuncSendDtmf))]
    [XmlInclude(typeof(SwiftElFunSendModuleEvent))]
    [XmlInclude(typeof(SwiftElFunSaveModuleEvent))]
    [XmlType(TypeName = "ModuleFunctionEx")]
    public abstract class SwiftElModuleFunction : SwiftElFunction
    {
        /// <summary>
        /// Subclasses may add handlers to the configuration and must return the function that
        /// replaces themselves.
        /// </summary>
        internal abstract SwiftElFunction ElFunExecute(SwiftElConfiguration configuration);

        /// <summary>
        /// This throws whenever it is called, so a module function must be expanded before
        /// rendering.
        /// </summary>
        public override void RenderParameters(Stream stream)
        {
            throw new RenderException(this, "RenderParameters can not be executed.");
        }
    }
}

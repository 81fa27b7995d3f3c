using GALVETIX.Swift.EL.Config;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Attributes;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.DataArrayFunctions
{
    /// <summary>
    /// <para/>Specifies the function ElEx.AllocTxData - allocates a memory buffer for printing TxData.
    /// <para/>Usage on EN: SwiftElFuncAllocDataBufMaxLen
    /// <para/>Применение СЯЕя: SwiftElFuncAllocDataBufMaxLen
    /// </summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En, "Create a data buffer with a maximum length", "")]
    [ElItemLocalization(ElCulture.Ru, "Создать буфер данных с максимальной длиной", "")]
    [XmlType(TypeName = "TxData_Allocate_MaxLength")]
    public class SwiftElFuncAllocDataBufMaxLen : SwiftElFincEx
    {
        /// <summary>
        /// <para/>Creates a new instance of SwiftElFuncAllocDataBufMaxLen class.
        /// <para/>Usage on EN: new SwiftElFuncAllocDataBufMaxLen()
        /// <para/>Применение СЯЕя: new SwiftElFuncAllocDataBufMaxLen()
        /// </summary>
        public SwiftElFuncAllocDataBufMaxLen()
            : base(SwiftExFunID.AllocTxBuf, 1)
        {
            // Parameter slot 0 is a fixed literal 0U. In the allocation command, a zero length is
            // what distinguishes the maximum-length variant from SwiftElFuncAllocDataBuf, which
            // uses the same function id.
            this.Params[0].ParamValue = 0U;
        }
    }
}

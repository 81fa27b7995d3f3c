using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Config;
using GALVETIX.Swift.EL.Config.Functions.DataArrayFunctions.SwiftExFunctionsW;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.DataArrayFunctions.SwiftExFunctionsW.ByteArrayToTxDataBufFunctions
{
    /// <summary>
    /// <para/>Specifies the function ElExW.AllocAndCopyByteArrayToTxData.
    /// <para/>Usage on EN: SwiftElFuncAllocAndCopyByteArrayToTxDataBuf
    /// <para/>Применение СЯЕя: SwiftElFuncAllocAndCopyByteArrayToTxDataBuf
    /// </summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En, "Create a data buffer and upload it to a byte array", "")]
    [ElItemLocalization(ElCulture.Ru, "Создать буфер данных и загрузить в него значение байтового массива", "")]
    [XmlType(TypeName = "TxData_Allocate_Load_ByteArray")]
    public class SwiftElFuncAllocAndCopyByteArrayToTxDataBuf : SwiftElFuncByteArrayToTxDataBuf
    {
        /// <summary>
        /// Creates a new instance of SwiftElFuncAllocAndCopyByteArrayToTxDataBuf class.
        /// <para/>Usage on EN: new SwiftElFuncAllocAndCopyByteArrayToTxDataBuf()
        /// <para/>Применение СЯЕя: new SwiftElFuncAllocAndCopyByteArrayToTxDataBuf()
        /// </summary>
        public SwiftElFuncAllocAndCopyByteArrayToTxDataBuf()
            : base(SwiftElFuncExWData.SwiftExFunID.AllocAndCopyToTxDataBuf, 1)
        {
        }
    }
}

using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Config.Functions.DataArrayFunctions.SwiftExFunctionsW;
using GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Functions.DataArrayFunctions.SwiftExFunctionsW.ByteArrayToTxDataBufFunctions
{
    /// <summary>
    /// Copies a byte array into the data buffer at its current offset (TxBufOffset).
    /// </summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En, "Load a byte array into the data buffer stream", "")]
    [ElItemLocalization(ElCulture.Ru, "Загрузить байтовый массив в поток буфера данных", "")]
    [XmlType(TypeName = "TxDataStream_Load_ByteArray")]
    public class SwiftElFuncCopyByteArrayToTxStream : SwiftElFuncByteArrayToTxDataBuf
    {
        public SwiftElFuncCopyByteArrayToTxStream()
            : base(SwiftElFuncExWData.SwiftExFunID.CopyToTxDataBuf, 1)
        {
            // The same function ID as the fixed-offset form. The copy follows the buffer's current
            // offset at run time because parameter 0 reads TxBufOffset rather than a constant.
            Params[0].Variable = TGlobalVariable.TxBufOffset;
        }
    }
}

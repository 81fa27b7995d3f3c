using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Config.Functions.DataArrayFunctions.SwiftExFunctionsW;

namespace GALVETIX.Swift.EL.Functions.DataArrayFunctions.SwiftExFunctionsW.ByteArrayToTxDataBufFunctions
{
    /// <summary>
    /// Copies a byte array into the data buffer at a fixed offset (parameter 0).
    /// </summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En, "Load a byte array into the data buffer at the given offset", "")]
    [ElItemLocalization(ElCulture.Ru, "Загрузить байтовый массив в буфер данных по заданному смещению", "")]
    [XmlType(TypeName = "TxData_Load_ByteArray")]
    public class SwiftElFuncCopyByteArrayToTxDataBuf : SwiftElFuncByteArrayToTxDataBuf
    {
        public SwiftElFuncCopyByteArrayToTxDataBuf()
            : base(SwiftElFuncExWData.SwiftExFunID.CopyToTxDataBuf, 1)
        {
        }

        [XmlAttribute]
        public ushort TxBufOffset
        {
            // A null parameter reads as offset 0. The cast keeps only the low 16 bits.
            get { return (ushort)(Params[0].ParamValue ?? 0u); }
            set
            {
                // This form stores a constant offset. The stream form binds the same parameter to
                // the TxBufOffset variable instead.
                Params[0].ParamValue = value;
                OnPropertyChanged("TxBufOffset");
            }
        }
    }
}

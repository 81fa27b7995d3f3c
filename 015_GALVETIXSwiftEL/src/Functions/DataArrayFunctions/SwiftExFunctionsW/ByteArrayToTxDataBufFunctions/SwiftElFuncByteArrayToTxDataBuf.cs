using GALVETIX.Swift.EL.Config.Functions.DataArrayFunctions.SwiftExFunctionsW;

namespace GALVETIX.Swift.EL.Functions.DataArrayFunctions.SwiftExFunctionsW.ByteArrayToTxDataBufFunctions
{
    /// <summary>
    /// Base of the functions that put a byte array into the data buffer.
    /// </summary>
    public abstract class SwiftElFuncByteArrayToTxDataBuf : SwiftElFuncExWData
    {
        protected SwiftElFuncByteArrayToTxDataBuf(SwiftExFunID funSubId, int nParamCount)
            : base(funSubId, nParamCount)
        {
        }
    }
}

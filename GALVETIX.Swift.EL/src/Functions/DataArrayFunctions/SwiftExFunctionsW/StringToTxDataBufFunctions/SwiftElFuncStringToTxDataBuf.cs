using GALVETIX.Swift.EL.Config.Functions.DataArrayFunctions.SwiftExFunctionsW;

namespace GALVETIX.Swift.EL.Functions.DataArrayFunctions.SwiftExFunctionsW.StringToTxDataBufFunctions
{
    /// <summary>
    /// Base of the functions that put text into the data buffer. The text style codes below are
    /// written into the display escape sequences (ESC[0{font}m, ESC[0{alignment}F).
    /// </summary>
    public abstract class SwiftElFuncStringToTxDataBuf : SwiftElFuncExWData
    {
        /// <summary>
        /// No file gives the codes; Regular (no escape sequence) is 0, the rest follow in the order
        /// the callers use them.
        /// </summary>
        public enum TTextFont
        {
            Regular,
            Bold
        }

        /// <summary>
        /// No file gives the codes; Left (no escape sequence) is 0, the rest follow in the order
        /// the callers use them.
        /// </summary>
        public enum TTextAlignment
        {
            Left,
            Center,
            Right
        }

        protected SwiftElFuncStringToTxDataBuf(SwiftExFunID funSubId, int nParamCount)
            : base(funSubId, nParamCount)
        {
        }
    }
}

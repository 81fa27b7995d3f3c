/*
 * Base for await actions: each subclass passes its SwiftAwaitFincID, narrowed to a byte sub-ID,
 * and its parameter count under the shared await function ID.
 */
namespace GALVETIX.Swift.EL.Functions.AwaitFunctions
{
    public abstract class SwiftElAwaitFunc : SwiftElFuncExBase
    {
        public enum SwiftAwaitFincID
        {
            Delay = 0,
            TcpConnect = 1,
            ModbusTcpSendRequest = 2
        }

        public SwiftElAwaitFunc(SwiftElAwaitFunc.SwiftAwaitFincID FunSubID, int nParamCount) : base(SwiftElFunction.SwiftFunID.SwiftElAwaitFinc, (byte)FunSubID, nParamCount)
        {
        }
    }
}

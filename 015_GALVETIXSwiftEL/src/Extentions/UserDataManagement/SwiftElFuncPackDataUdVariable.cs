using GALVETIX.Swift.EL.Functions;

namespace GALVETIX.Swift.EL.Extentions.UserDataManagement
{
    /// <summary>
    /// Base of the functions that move a value between a global (user data) variable and a
    /// register: parameter 0 is the variable's address, 1 its pack format, 2 the register.
    /// </summary>
    public abstract class SwiftElFuncPackDataUdVariable : SwiftElFincEx
    {
        protected SwiftElFuncPackDataUdVariable(SwiftExFunID funSubId)
            : base(funSubId, 3)
        {
        }
    }
}

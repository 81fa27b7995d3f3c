using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Functions.PackDataFunctions
{
    /// <summary>
    /// Base of the functions that write a value into a data buffer: parameter 0 is the offset,
    /// 1 the pack format, 2 the value (a literal or a variable).
    /// </summary>
    public abstract class SwiftElFuncPackData : SwiftElFuncPackDataBase
    {
        protected SwiftElFuncPackData(SwiftExFunID funSubId)
            : base(funSubId)
        {
            ResetProperty("Variable", 2, this);
        }

        public SwiftElParam Variable
        {
            get { return Params[2]; }
            set
            {
                Params[2] = value;
                ResetProperty("Variable", 2, this);
                OnPropertyChanged("Variable");
            }
        }
    }
}

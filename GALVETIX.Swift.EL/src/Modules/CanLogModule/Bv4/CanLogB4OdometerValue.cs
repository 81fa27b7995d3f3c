/*
 * Supplies the CAN-LOG B4 odometer value. Its opcode is Odometer, and its processing step is
 * ElFunDiv on the value register with divisor 20.
 */
using GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Bv4
{
    public class CanLogB4OdometerValue : CanLogB4Value
    {
        public CanLogB4OdometerValue()
            : base(Enums.CanLogV4Opcodes.Odometer)
        {
        }

        protected override EL.Functions.SwiftElFunction ProcessValue(TGlobalRWVariable valueReg)
        {
            return GlobalRwVariableExtensions.ElFunDiv(valueReg, 20u);
        }
    }
}

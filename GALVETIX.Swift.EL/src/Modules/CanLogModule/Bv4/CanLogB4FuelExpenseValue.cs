/*
 * Supplies the CAN-LOG B4 fuel-expense value. Its opcode is FuelExpense, and its processing step
 * is ElFunDiv on the value register with divisor 2.
 */
using GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Bv4
{
    public class CanLogB4FuelExpenseValue : CanLogB4Value
    {
        public CanLogB4FuelExpenseValue()
            : base(Enums.CanLogV4Opcodes.FuelExpense)
        {
        }

        protected override EL.Functions.SwiftElFunction ProcessValue(TGlobalRWVariable valueReg)
        {
            return GlobalRwVariableExtensions.ElFunDiv(valueReg, 2u);
        }
    }
}

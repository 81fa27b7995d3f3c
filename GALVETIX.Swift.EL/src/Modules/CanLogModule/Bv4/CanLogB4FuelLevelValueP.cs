/*
 * Binds the FuelLevelP opcode to a CAN-LOG B4 value whose ProcessValue returns null, so it
 * supplies no processing function.
 */
using GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Bv4
{
    public class CanLogB4FuelLevelValueP : CanLogB4Value
    {
        public CanLogB4FuelLevelValueP()
            : base(Enums.CanLogV4Opcodes.FuelLevelP)
        {
        }

        protected override EL.Functions.SwiftElFunction ProcessValue(TGlobalRWVariable valueReg)
        {
            return null;
        }
    }
}

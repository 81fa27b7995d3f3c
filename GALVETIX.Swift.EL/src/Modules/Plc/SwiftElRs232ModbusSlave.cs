/*
 * Modbus slave on an RS-232 line that only supplies its display text, "Rs232Slave: " plus its Id;
 * any call to ModbusLoop throws NotSupportedException.
 */
using System;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.Plc
{
    public class SwiftElRs232ModbusSlave : SwiftElModbusSlave
    {
        public override String ToString()
        {
            return String.Format("Rs232Slave: {0}", Id);
        }
        internal override void ModbusLoop(Objects.SwiftElConfiguration cfg, SwiftElHandler loop)
        {
            throw new NotSupportedException();
        }
    }
}

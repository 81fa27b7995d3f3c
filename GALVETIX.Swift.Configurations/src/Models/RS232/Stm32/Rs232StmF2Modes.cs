/*
 * Serial port mode, stored as a ushort: disabled, enabled or Modbus.
 */
namespace GALVETIX.Swift.Configurations.Models.RS232.Stm32
{
    /// <summary>
    ///  
    /// </summary>
    public enum Rs232StmF2Modes : ushort
    {
        Disabled = 0,
        Enabled = 1,
        Modbus = 2,
    }
}

using GALVETIX.Swift.Configurations.Models.RS232.Stm32;

namespace GALVETIX.Swift.Configurations.Configurations
{
    /// <summary>
    /// The GSM tracker on the STM32F1 board (codeplug 1): the sections of GsmTrackerConfiguration,
    /// with the serial port of the 36 MHz STM32F1 USART.
    /// </summary>
    public class StmF1TrackerConfiguration : GsmTrackerConfiguration
    {
        /// <summary>
        /// Returns null when a section fails to parse; the error is traced.
        /// </summary>
        public new static DeviceConfiguration Parse(byte[] data, int index)
        {
            return Parse(new StmF1TrackerConfiguration(), data, index, RS232StmV1Settings.Parse);
        }
    }
}

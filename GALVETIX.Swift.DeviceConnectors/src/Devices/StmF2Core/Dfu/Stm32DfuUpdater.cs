/*
 * Writes a whole firmware image through the DFU client in a fixed order: select the configuration,
 * erase, pause, set the address pointer, download the image in numbered fixed-size blocks, set the
 * address pointer again, send the detach message, then read, clear and read the status again.
 * Progress is reported against loops + 5 steps, where loops is the image length divided by the
 * block size.
 */
using System;
using System.Linq;
using System.Threading;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.Configurations.Firmware;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dfu
    {
    public class Stm32DfuUpdater : IFwUpdateSwiftClient
        {
        private readonly Stm32DfuClient m_client;

        public Stm32DfuUpdater(Stm32DfuClient client)
            {
            m_client = client;
            }

        public void GetDeviceInfo()
            {
            m_client.GetDeviceInfo();
            }

        public void SystemReset()
            {
            m_client.SystemReset();
            }

        public void UpdateFirmware(SwiftFirmware swiftFirmware, SwiftProgress progress)
            {
            var data = swiftFirmware.RawData(null);

            // This is integer division, and the loop runs i from 0 to loops inclusive. For
            // 1024-byte blocks, 2500 bytes gives loops = 2 and chunks of 1024, 1024 and 452, the
            // last padded to 1024 with 0xFF; 2048 bytes also gives three blocks, the third all
            // 0xFF.
            var loops = data.Length / m_client.MaxMessageSize;
            var blockSize = m_client.MaxMessageSize;

            progress?.Report(new SwiftProgressEventArgs(loops + 5, 1));

            m_client.SelectCurrentConfiguration();
            progress?.Report(new SwiftProgressEventArgs(loops + 5, 2));

            m_client.Send(new Stm32DfuEraseMessage());
            progress?.Report(new SwiftProgressEventArgs(loops + 5, 3));

            Thread.Sleep(500);
            progress?.Report(new SwiftProgressEventArgs(loops + 5, 4));

            m_client.Send(new Stm32DfuSetAddressPointerMessage(0x08000000));
            progress?.Report(new SwiftProgressEventArgs(loops + 5, 5));

            for (uint i = 0; i <= loops; i++)
                {
                var dat = data.Skip(blockSize*(int)i).Take(blockSize).ToArray();

                if (dat.Length < blockSize)
                    {
                    var usedLength = dat.Length;
                    Array.Resize(ref dat, m_client.MaxMessageSize);
                    for (var j = usedLength; j < blockSize; j++)
                        {
                        dat[j] = 0xFF;
                        }
                    }

                // Block numbers start at 2, matching StDfuConnector.FirstDataBlock.
                m_client.Send(new Stm32DfuDataMessage((uint) dat.Length, (ushort)(i + 2u), dat));

                // i = 0 repeats step 5, and the last block reports loops + 5, the total.
                progress?.Report(new SwiftProgressEventArgs(loops + 5, (long)(i + 5)));
                }

            m_client.Send(new Stm32DfuSetAddressPointerMessage(0x08000000));

            m_client.Send(new Stm32DfuDetachMessage(0x08000000));

            m_client.GetStatus();
            m_client.ClrStatus();
            m_client.GetStatus();
            }
        }
    }

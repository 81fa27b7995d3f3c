using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace GALVETIX.Swift.Configurations.Firmware
{
    /// <summary>
    /// The firmware files offered for update: every .bin and .hex file in the Firmwares folder
    /// beside the program.
    /// </summary>
    public static class SwiftFirmwaresSearcher
    {
        public static string FirmwaresFolder { get; set; } =
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Firmwares");

        public static IReadOnlyList<SwiftFirmware> Firmwares { get; private set; } = new SwiftFirmware[0];

        /// <summary>
        /// Reads the folder again; a file that does not read as firmware is traced and left out.
        /// </summary>
        public static void ReLoadFirmwares()
        {
            var firmwares = new List<SwiftFirmware>();
            if (Directory.Exists(FirmwaresFolder))
            {
                foreach (var file in Directory.GetFiles(FirmwaresFolder)
                             .Where(f => new[] { ".bin", ".hex" }.Contains(Path.GetExtension(f).ToLowerInvariant())))
                {
                    try
                    {
                        firmwares.Add(SwiftFirmware.Load(file));
                    }
                    catch (Exception e)
                    {
                        Trace.TraceError("Firmware file {0} is unreadable: {1}", file, e.Message);
                    }
                }
            }
            Firmwares = firmwares;
        }
    }
}

using System;

namespace GALVETIX.Swift.Messages.Swift.Data
{
    /// <summary>
    /// Specifies what GPS elements are included in data packet.
    /// </summary>
    [Flags]
    public enum GPSElements : byte
    {
        /// <summary>
        /// -no value
        /// </summary>
        GPS_ELEMENT_2D = 0,
        /// <summary>
        /// Bit flags for the optional GPS fields; 2D is zero, meaning none are present.
        /// </summary>
        GPS_ELEMENT_3D = 0x08,          //  -altitude
        GPS_ELEMENT_CONLEVEL = 0x04,    //  -confidence level
        GPS_ELEMENT_SPEED_DIRECT = 0x02,//  -speed and direction
        GPS_ELEMENT_RADIUS = 0x01,      //  -horizontal radius

        /// <summary>
        /// The top two bits are a separate report-mode field, and NOREVERT includes the REVERT bit,
        /// so test it by exact match.
        /// </summary>
        MIXEDDATA_REPORT_NOREVERT = 0xC0, // No revert (first byte with revert)
        MIXEDDATA_REPORT_REVERT = 0x80   // Revert (first byte without revert)
    }
}

using System;

namespace GALVETIX.Swift.Audio.Gps
{
    /// <summary>
    /// A working session of a device: the device tick (seconds) it started at and, once the device
    /// had a GPS fix, the date that tick stands for.
    /// </summary>
    public abstract class SwiftGpsSession
    {
        /// <summary>
        /// Day from which the devices count their time in seconds.
        /// </summary>
        public static readonly DateTime SwiftFirstDay = new DateTime(2012, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        protected SwiftGpsSession(uint tickNumber)
        {
            TickNumber = tickNumber;
        }

        public uint TickNumber { get; }

        /// <summary>
        /// Date (UTC) of <see cref="TickNumber"/>; null when the session has none.
        /// </summary>
        public DateTime? DateTimeValue { get; protected set; }

        public override string ToString()
        {
            return $"{TickNumber:X8} {DateTimeValue}";
        }
    }
}

/*
 * Pairs one GPS fix with the events recorded at it; the KML writer reads GPSPoint for coordinates
 * and joins ListEvents into each placemark's description.
 */
using GALVETIX.Swift.Proto.Util;
using System.Collections.Generic;

namespace TestRegion.Helper

{
    public class TimePoint
    {
        /// <summary>
        /// Byte length of one GPS record.
        /// </summary>
        private const int GPSDataLen = 8;

        public TimePoint(GPSData gpsPoint, List<SwiftEvent> listEvents)
        {
            GPSPoint = gpsPoint;
            // Must be non-null when the point is saved to KML, since its items are joined there.
            ListEvents = listEvents;
        }

        public uint nTick;

        /// <summary>
        /// флаги
        /// </summary>
        public byte cFlags;

        public GPSData GPSPoint { get; private set; }
        public List<SwiftEvent> ListEvents { get; private set; }
    }
}

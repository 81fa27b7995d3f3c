/*
 * Holds one timestamped record that pairs an optional GPS fix with a list of device events. A
 * subclass adds an unsigned tick counter. Both types are plain mutable containers whose ToString
 * overrides build a single-line, tab-separated summary.
 */
using GALVETIX.Swift.Proto.Util;
using System;
using System.Collections.Generic;
using System.Text;

namespace GALVETIX.Shared.SwiftV2.Messages.Data
{
    public class MixedData
    {
        public MixedData(DateTime datetimeInfo, GPSData gpsdata, List<SwiftEvent> events)
        {
            DatetimeInfo = datetimeInfo;
            GPSPoint = gpsdata;
            ListEvents = events;
        }
        public MixedData() { }
        //Datetime info
        public DateTime DatetimeInfo { get; set; }

        //GPS info
        public GPSData GPSPoint { get; set; }
        //Events list
        public List<SwiftEvent> ListEvents { get; set; }

        /// <summary>
        /// A null GPS point or a null event list is skipped rather than printed. Each event is
        /// appended in list order after its own tab, so an empty list adds nothing after the date.
        /// </summary>
        public override string ToString()
        {
            var str = new StringBuilder();
            str.AppendFormat("Date: {0:G}", DatetimeInfo);
            if (GPSPoint != null)
            {
                str.AppendFormat("\t {0}", GPSPoint);
            }
            if (ListEvents != null)
            {
                foreach (var gpsEvent in ListEvents)
                {
                    str.AppendFormat("\t {0}", gpsEvent);
                }
            }

            return str.ToString();
        }
    }

    public class MixedDataV2 : MixedData
    {
        public MixedDataV2(uint nTick, DateTime datetimeInfo, GPSData gpsdata, List<SwiftEvent> events)
            : base(datetimeInfo, gpsdata, events)
        {
            Tick = nTick;
        }

        public MixedDataV2() { }

        public uint Tick { get; set; }

        public override string ToString()
        {
            var str = new StringBuilder();
            // The tick goes in front of the unchanged base summary, e.g. Tick 42 gives "Tick 42
            // Date: ..." followed by the GPS and event parts.
            str.AppendFormat("Tick {0} {1}", Tick, base.ToString());

            return str.ToString();
        }
    }
}

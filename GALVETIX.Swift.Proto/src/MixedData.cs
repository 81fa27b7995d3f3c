/*
 * Holds one time-stamped sample: a date and time, an optional GPS fix and an optional set of
 * events. It can render these as a single tab-separated line of text. MixedDataReport fills these
 * samples, through MixedDataV2, while it decodes a report.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using GALVETIX.Swift.Proto.Util;

namespace GALVETIX.Swift.Proto
{
    public class MixedData
    {
        /// <summary>
        /// Keeps the given collection reference itself, so later changes the caller makes to it
        /// also appear here.
        /// </summary>
        public MixedData(DateTime datetimeInfo, GPSData gpsdata, ObservableCollection<SwiftEvent> events)
        {
            DatetimeInfo = datetimeInfo;
            GPSPoint = gpsdata;
            EventsCollection = events;
        }

        /// <summary>
        /// Takes the events as any sequence, as the Swift V2 report parsers collect them in a list.
        /// </summary>
        public MixedData(DateTime datetimeInfo, GPSData gpsdata, IEnumerable<SwiftEvent> events)
            : this(datetimeInfo, gpsdata, events == null ? null : new ObservableCollection<SwiftEvent>(events))
        {
        }

        /// <summary>
        /// Leaves the date at its default and the GPS point and events null.
        /// </summary>
        public MixedData()
        {
        }

        /// <summary>
        /// Дата и время
        /// </summary>
        DateTime _datetimeInfo;
        public DateTime DatetimeInfo
        {
            get { return _datetimeInfo; }
            set { _datetimeInfo = value; }
        }

        GPSData _gPSPoint;
        public GPSData GPSPoint
        {
            get { return _gPSPoint; }
            set { _gPSPoint = value; }
        }

        ObservableCollection<SwiftEvent> _eventsCollection;
        public ObservableCollection<SwiftEvent> EventsCollection
        {
            get { return _eventsCollection; }
            set { _eventsCollection = value; }
        }

        /// <summary>
        /// Null parts are skipped. A sample with a GPS fix and two events gives "Date: …" followed
        /// by three tab-prefixed parts. The date uses the culture-dependent general format "G".
        /// </summary>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.AppendFormat("Date: {0:G}", DatetimeInfo);
            if (GPSPoint != null)
                str.AppendFormat("\t {0}", GPSPoint);
            if (EventsCollection != null)
            {
                foreach (var ev in EventsCollection)
                    str.AppendFormat("\t {0}", ev);
            }
            return str.ToString();
        }
    }
}

/*
 * Extends MixedData with the device tick that the sample's time was derived from, and puts that
 * tick at the front of the text form.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using GALVETIX.Swift.Proto.Util;

namespace GALVETIX.Swift.Proto
{
    public class MixedDataV2 : MixedData
    {
        public MixedDataV2(uint nTick, DateTime datetimeInfo, GPSData gpsdata, ObservableCollection<SwiftEvent> events)
            : base(datetimeInfo, gpsdata, events)
        {
            Tick = nTick;
        }

        public MixedDataV2()
        {
        }

        uint _tick;
        public uint Tick
        {
            get { return _tick; }
            set { _tick = value; }
        }
        /// <summary>
        /// Produces, for example, "Tick 1050 Date: …" followed by the base text.
        /// </summary>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.AppendFormat("Tick {0} {1}", Tick, base.ToString());
            return str.ToString();
        }
    }
}

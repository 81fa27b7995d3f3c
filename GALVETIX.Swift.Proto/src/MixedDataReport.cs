/*
 * Decodes a binary mixed-data report into a list of samples, each with a tick, a derived time, an
 * optional GPS fix and optional events. Parse reads a flags byte at offset 3, a start tick, an
 * optional seconds count since 2012-01-01 and the first record's tick. It then reads records until
 * fewer than two bytes remain or a zero tick decrement appears. Coordinates are delta-coded:
 * latitude and longitude carry across ParseGPS calls and across records, so only the first fix is
 * absolute. Inside a record, the first byte of each event decides whether another GPS or event
 * block follows.
 */
#region Using Directives

using System;
using GALVETIX.Swift.Backbone;
using System.Collections.ObjectModel;
using GALVETIX.Swift.Proto.Enums;
using GALVETIX.Swift.Proto.Util;

#endregion

namespace GALVETIX.Swift.Proto
{
    public class MixedDataReport : SwiftMessage
    {
        /// <summary>
        /// These flag bits are tested both in the header flags byte and in the first byte of each
        /// event and record. The header's low four bits carry the GPS element mask instead.
        /// </summary>
        const byte F_HAVE_GPS = 32;                    // GPS - блок
        const byte F_HAVE_EVENTS = 64;                 // Блок события

        const byte F_TIME_VALID = 128;                 // Время действительно


        /// <summary>
        /// SessionStartTime is set only when the header marks the time as valid; otherwise it keeps
        /// its default.
        /// </summary>
        public uint SessionStartTick;         // Тик начала сессии
        public DateTime SessionStartTime;         // Время начала сессии

        ObservableCollection<MixedData> _mixedDataCollection = new ObservableCollection<MixedData>();

        bool _timeIsValid;
        public bool TimeIsValid
        {
            get { return _timeIsValid; }
            protected set { _timeIsValid = value; }
        }

        byte _protocolVersion = 0;
        public byte ProtocolVersion   // Версия протокола            
        {
            get { return _protocolVersion; }
            protected set { _protocolVersion = value; }
        }
        /// <summary>
        /// Always 0; no request identifier is read from the data.
        /// </summary>
        public long RequestID
        {
            get { return 0;}                 // Идентификатор запроса 
        }

        GPSElements _gpsElements;
        public GPSElements GpsElements
        {
            get { return _gpsElements; }
            protected set { _gpsElements = value; }
        }

        public ObservableCollection<MixedData> MixedDataCollection
        {
            get
            {
                return _mixedDataCollection;
            }
        }

        public MixedDataReport(byte[] data)
            : base(data)
        {
        }

        /// <summary>
        /// Zero latitude and longitude mean no fix has been read yet. In that case two big-endian
        /// 24-bit values are read, shifted left 8 and given a low byte of 0x7F, so raw 0x123456
        /// becomes 0x1234567F. Later fixes add a signed variable-length delta, also shifted left 8.
        /// Both ref values are updated for the next call.
        /// </summary>
        protected static GPSData ParseGPS(byte[] data, ref int offset, ref int latitude, ref int longitude, GPSElements GpsElements)
        {
            double convers_from_semicircles = 180.0 / (1L << 32);
            GPSData gPSData = new GPSData();
            if (latitude == 0 && longitude == 0)
            {
                // первая точка, широта и долгота передаются >>8
                latitude = (int)(SwiftFormatter.ReadBeUInt24(data, ref offset)) << 8 | 0x7F;
                longitude = (int)(SwiftFormatter.ReadBeUInt24(data, ref offset)) << 8 | 0x7F;
            }
            else
            {
                int readedBytes;
                latitude = latitude + (SwiftFormatter.UnPackS32var(data, offset, out readedBytes) << 8);
                offset = offset + readedBytes;

                longitude = longitude + (SwiftFormatter.UnPackS32var(data, offset, out readedBytes) << 8);
                offset = offset + readedBytes;
            }

            // One unit is 180/2^32 degrees. Bit 31 marks south, and the remaining 31 bits give the
            // magnitude, so 0x40000000 is 45° N and 0xC0000000 is 45° S.
            gPSData.Latitude = ((latitude & (long)0x80000000) == 0)
                ? convers_from_semicircles * latitude              // N
                : -convers_from_semicircles * (latitude & 0x7FFFFFFF);     // S


            // Longitude uses twice the latitude scale, so 0x40000000 gives 90°.
            gPSData.Longitude = convers_from_semicircles * 2 * longitude;

            // определена скорость (есть направление)
            if ((byte)(GpsElements & GPSElements.GPS_ELEMENT_SPEED_DIRECT) != 0)
            {
                // The speed byte is converted from knots to km/h. A direction byte, doubled into
                // degrees (45 gives 90), follows only when speed is non-zero, so a stationary fix
                // uses one byte instead of two.
                gPSData.SpeedHor = data[offset++] * 1.852;  // измеряется в узлах
                if (gPSData.SpeedHor > 0)
                {
                    gPSData.Direction = (ushort)(data[offset++] * 2);
                }
            }

            return gPSData;
        }

        /// <summary>
        /// Passing an existing report lets the caller fill that instance; otherwise a new one is
        /// built around data. Bytes 0–2 are not read here.
        /// </summary>
        public static MixedDataReport Parse(byte[] data, MixedDataReport report = null)
        {
            if(report==null)
               report = new MixedDataReport(data);

            GPSData gPSData = null;
            ObservableCollection<SwiftEvent> _events = null;

            int position = 0;
            int latitude = 0, longitude = 0;
            DateTime sessionStartTime;

            int offset = 3;
            byte flags = data[offset++];

            report.GpsElements = (GPSElements) (flags & 0x0F);
            report.TimeIsValid = !((flags & F_TIME_VALID) == 0);


            report.SessionStartTick = SwiftFormatter.ReadBeUInt32(data, offset);  // Tick
            offset += 4;

            uint secondsSinceGpsTime;
            if (report.TimeIsValid)
            {
                // Time is counted from 2012-01-01, so 86400 seconds gives 2012-01-02 00:00.
                sessionStartTime = new DateTime(2012, 1, 1, 0, 0, 0);
                secondsSinceGpsTime = SwiftFormatter.ReadBeUInt32(data, offset);// время в секундах от 1.1.2012г.
                offset += 4;

                sessionStartTime = sessionStartTime + TimeSpan.FromSeconds(secondsSinceGpsTime);
                report.SessionStartTime = sessionStartTime;
            }
            else
            {
                // Without a valid time, sample times become DateTime.MinValue plus their tick
                // offset.
                sessionStartTime = DateTime.MinValue;
            }

            // The first record's tick is the start tick plus an unsigned variable-length value;
            // position receives the number of bytes consumed.
            uint tick = report.SessionStartTick + SwiftFormatter.UnPackU32var(data, offset, out position);
            offset += position;

            bool haveGPSBlock = !((flags & F_HAVE_GPS) == 0);
            bool haveEventsBlock = !((flags & F_HAVE_EVENTS) == 0);
            if(haveEventsBlock)
                _events = new ObservableCollection<SwiftEvent>();

            // Flags are reset to 0 each pass, so a pass with no event ends the loop. Otherwise the
            // event's first byte, read before Parse advances offset, decides the next pass. Later
            // fixes overwrite gPSData, while events accumulate.
            while(haveEventsBlock || haveGPSBlock)
            {
                flags = 0;
                if (haveGPSBlock)
                {
                    gPSData = ParseGPS(data, ref offset, ref latitude, ref longitude, report.GpsElements);
                }
                if(haveEventsBlock)
                {
                    flags = data[offset];
                    _events.Add(SwiftEvent.Parse(data, ref offset));
                }

                haveGPSBlock = !((flags & F_HAVE_GPS) == 0);
                haveEventsBlock = !((flags & F_HAVE_EVENTS) == 0);
            }

            // The sample time adds the tick difference as seconds. With start tick 1000 and tick
            // 1060, the time is the session start plus 60 s.
            report._mixedDataCollection.Add(new MixedDataV2(tick, sessionStartTime.AddSeconds(tick - report.SessionStartTick), gPSData, _events));
            // Each further record begins at a byte that holds both its flags and the start of a
            // tick decrement, which is unpacked with mask 0x1F.
            while (offset + 2 <= data.Length)
            {
                // new message (date time and gpselements in data first)
                gPSData = null;
                // These are cleared so a record without GPS or events does not inherit the
                // previous record's values. Latitude and longitude are kept so that deltas
                // continue.
                _events = null;

                flags = data[offset];
                uint diff = SwiftFormatter.UnPackU32varWflags(data, offset, 0x1F, out position);
                if (diff == 0)
                {
                    break;
                }

                // Later records step backwards, so tick 1060 with a decrement of 10 gives 1050.
                tick -= diff;
                offset += position;


                haveGPSBlock = !((flags & F_HAVE_GPS) == 0);
                haveEventsBlock = !((flags & F_HAVE_EVENTS) == 0);
                if (haveEventsBlock)
                    _events = new ObservableCollection<SwiftEvent>();

                while (haveEventsBlock || haveGPSBlock)
                {
                    flags = 0;
                    if (haveGPSBlock)
                    {
                        gPSData = ParseGPS(data, ref offset, ref latitude, ref longitude, report.GpsElements);
                    }
                    if (haveEventsBlock)
                    {
                        flags = data[offset];
                        _events.Add(SwiftEvent.Parse(data, ref offset));
                    }

                    haveGPSBlock = !((flags & F_HAVE_GPS) == 0);
                    haveEventsBlock = !((flags & F_HAVE_EVENTS) == 0);
                }

                report._mixedDataCollection.Add(new MixedDataV2(tick, sessionStartTime.AddSeconds(tick - report.SessionStartTick), gPSData, _events));
            }

            return report;
        }
    }
}

/*
 * Holds a report timestamp and renders it. The output is the InfoTimeI token, a fixed byte 31,
 * then a 32-bit value of the time in UTC.
 */
namespace GALVETIX.Swift.Messages.Mototrbo.Location
{
    using GALVETIX.Swift.Backbone;
    using System;
    using System.Globalization;
    using System.IO;

    public class LrrpInfoTime
    {
        public LrrpInfoTime(DateTime infoTime)
        {
            InfoTime = infoTime;
        }

        public DateTime InfoTime { get; }

        public void Render(Stream stream)
        {
            stream.WriteByte((byte)MbxmlReportTokens.InfoTimeI);
            stream.WriteByte(31);
            // ToUniversalTime treats a DateTime of Unspecified kind as local time.
            SwiftFormatter.WriteBeUInt32(stream, SwiftFormatter.DateTimeToInt(this.InfoTime.ToUniversalTime()));
        }

        public override string ToString()
        {
            return this.InfoTime.ToString(CultureInfo.CurrentCulture);
        }
    }
}

using System.IO;
using GALVETIX.Swift.Messages.Swift.Device.Properties;

namespace GALVETIX.Swift.Messages.Swift.Device
{
    /// <summary>
    /// The settings of a first-generation tracker as programming messages read and write them: its
    /// parameter block (TrackerParams).
    /// </summary>
    public class BaseTrackerDevice
    {
        public BaseTrackerDevice(TrackerParams parameters)
        {
            Params = parameters;
        }

        public TrackerParams Params { get; }

        /// <summary>
        /// Reads the parameter block that starts at offset.
        /// </summary>
        public static BaseTrackerDevice Parse(byte[] data, int offset)
        {
            return new BaseTrackerDevice(new TrackerParams(data, ref offset));
        }

        public void RenderParameters(Stream stream)
        {
            Params.RenderParameters(stream);
        }

        public override string ToString()
        {
            return Params.ToString();
        }
    }
}

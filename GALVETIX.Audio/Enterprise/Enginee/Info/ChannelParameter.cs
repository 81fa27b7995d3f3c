using GALVETIX.Swift.Audio.Info.Parameters.Channel;

namespace GALVETIX.Audio.Enterprise.Enginee.Info
{
    /// <summary>
    /// A descriptive value of a channel (a text, number or id) and its kind.
    /// </summary>
    public class ChannelParameter
    {
        public ChannelParameter(ChannelParameters type, object value)
        {
            Type = type;
            Value = value;
        }

        public ChannelParameters Type { get; private set; }

        public object Value { get; private set; }
    }
}

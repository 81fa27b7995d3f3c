using GALVETIX.Swift.Audio.Info.Parameters.Session;

namespace GALVETIX.Audio.Enterprise.Enginee.Info
{
    /// <summary>
    /// A descriptive value of a session (a text, number or id) and its kind.
    /// </summary>
    public class SessionParameter
    {
        public SessionParameter(SessionParameters type, object value)
        {
            Type = type;
            Value = value;
        }

        public SessionParameters Type { get; private set; }

        public object Value { get; private set; }
    }
}

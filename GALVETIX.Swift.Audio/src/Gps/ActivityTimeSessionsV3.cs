using System.Collections.Generic;

namespace GALVETIX.Swift.Audio.Gps
{
    /// <summary>
    /// Activity sessions from the SD card's session index.
    /// </summary>
    public class ActivityTimeSessionsV3 : ActivityTimeSessions
    {
        public ActivityTimeSessionsV3(List<SwiftSdGpsSession> sessions) : base(sessions)
        {
        }

        public void Update(List<SwiftSdGpsSession> sessions)
        {
            Add(sessions);
        }
    }
}

using System.Collections.Generic;

namespace GALVETIX.Swift.Audio.Gps
{
    /// <summary>
    /// Activity sessions from the session index the device sends page by page.
    /// </summary>
    public class ActivityTimeSessionsV4 : ActivityTimeSessions
    {
        public ActivityTimeSessionsV4(List<SwiftGpsSessionImpl> sessions) : base(sessions)
        {
        }

        public void Update(List<SwiftGpsSessionImpl> sessions)
        {
            Add(sessions);
        }
    }
}

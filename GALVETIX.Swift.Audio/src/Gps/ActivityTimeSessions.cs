using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVETIX.Swift.Audio.Gps
{
    /// <summary>
    /// Maps device ticks to dates through the device's sessions: a tick takes the date of the
    /// latest dated session that started at or before it, plus the ticks (seconds) since.
    /// </summary>
    public abstract class ActivityTimeSessions
    {
        private readonly List<SwiftGpsSession> m_sessions = new List<SwiftGpsSession>();

        protected ActivityTimeSessions(IEnumerable<SwiftGpsSession> sessions)
        {
            Add(sessions);
        }

        /// <summary>
        /// Latest date any session gives; SwiftFirstDay when none has a date.
        /// </summary>
        public DateTime MaxDateTime
        {
            get
            {
                var dates = m_sessions.Where(s => s.DateTimeValue.HasValue).Select(s => s.DateTimeValue.Value).ToList();
                return dates.Count > 0 ? dates.Max() : SwiftGpsSession.SwiftFirstDay;
            }
        }

        public int Count => m_sessions.Count;

        /// <summary>
        /// Date of a tick; null when no dated session started at or before it.
        /// </summary>
        public DateTime? GetDate(uint tick)
        {
            for (var i = m_sessions.Count - 1; i >= 0; i--)
            {
                var session = m_sessions[i];
                if (session.TickNumber <= tick && session.DateTimeValue.HasValue)
                {
                    return session.DateTimeValue.Value.AddSeconds(tick - session.TickNumber);
                }
            }

            return null;
        }

        /// <summary>
        /// Ticks to read for a date range: from the tick of the start to the tick just after the
        /// end's second (see <see cref="FindTick"/>), as the call headers are read up to the end
        /// tick exclusively.
        /// </summary>
        public void FindTicksRange(DateTime startDateTime, DateTime endDateTime, out uint startTick, out uint endTick)
        {
            startTick = FindTick(startDateTime.ToUniversalTime());
            endTick = FindTick(endDateTime.ToUniversalTime().AddSeconds(1));

            if (startTick > endTick)
            {
                throw new ArgumentOutOfRangeException(nameof(startDateTime), $"Incorrect date or time parameters. {startTick:X8} > {endTick:X8}");
            }
        }

        /// <summary>
        /// The tick of a date: the last dated session at or before it plus the seconds since, but
        /// at most the tick of the next dated session (the device was off in between); 0 when no
        /// dated session is at or before it.
        /// </summary>
        private uint FindTick(DateTime date)
        {
            long tick = 0;
            foreach (var session in m_sessions.Where(s => s.DateTimeValue.HasValue))
            {
                if (session.DateTimeValue.Value > date)
                {
                    return (uint)Math.Min(tick, session.TickNumber);
                }
                tick = session.TickNumber + (long)(date - session.DateTimeValue.Value).TotalSeconds;
            }
            return (uint)Math.Min(tick, uint.MaxValue);
        }

        /// <summary>
        /// Adds the sessions not held yet (by tick), keeping the list in tick order.
        /// </summary>
        protected void Add(IEnumerable<SwiftGpsSession> sessions)
        {
            if (sessions == null)
            {
                throw new ArgumentNullException(nameof(sessions));
            }

            foreach (var session in sessions)
            {
                if (m_sessions.All(s => s.TickNumber != session.TickNumber))
                {
                    m_sessions.Add(session);
                }
            }

            m_sessions.Sort((a, b) => a.TickNumber.CompareTo(b.TickNumber));
        }
    }
}

using System;
using System.Collections.Generic;
using GALVETIX.Common;
using GALVETIX.Swift.Audio.Calls;

namespace GALVETIX.Swift.WpfControls.ReadMemory
{
    /// <summary>
    /// A row of the recorded calls list: a conversation (IsGroup) summing up its calls, or one call
    /// of an expanded conversation (Children). SessionsList holds the calls the row stands for;
    /// the list is sorted by Sort, descending.
    /// </summary>
    public class SuperSessionWrapper
    {
        public SuperSessionWrapper()
        {
            SessionsList = new List<SessionRecordWrapper>();
            Children = new List<SuperSessionWrapper>();
            CalledId = string.Empty;
            Duration = new TimeSpanCustom();
        }

        public List<SessionRecordWrapper> SessionsList { get; private set; }

        public List<SuperSessionWrapper> Children { get; private set; }

        public SuperSessionWrapper Parent { get; set; }

        public bool IsGroup { get; set; }

        public bool IsExpanded { get; set; }

        public double Sort { get; set; }

        public EnumLoadState LoadState { get; set; }

        public Exception ExceptionValue { get; set; }

        public DateTime CallDateNotNull { get; set; }

        public CallControlTypes CallType { get; set; }

        public int CallerId { get; set; }

        /// <summary>
        /// The called party, or for a conversation the parties its calls reached, comma-separated.
        /// </summary>
        public string CalledId { get; set; }

        public TimeSpanCustom Duration { get; set; }

        public int SessionId { get; set; }

        public uint TickNumber { get; set; }
    }
}

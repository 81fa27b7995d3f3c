using System;
using System.Collections.Generic;
using System.IO;
using GALVETIX.Swift.Messages.Swift.Event;

namespace GALVETIX.Swift.ExternalMemory
{
    /// <summary>
    /// Base of the dump parsers, one derived class a memory format. The class has the name of its
    /// namespace; from outside it is GALVETIX.Swift.ExternalMemory.ExternalMemory.
    /// </summary>
    public abstract class ExternalMemory
    {
        /// <summary>
        /// Takes the whole dump.
        /// </summary>
        public abstract void Parse(byte[] dataBytes, Action<int> progress);

        public abstract void Parse(Stream stream, Action<int> progress);

        /// <summary>
        /// The parsed records; formats that keep none throw NotSupportedException.
        /// </summary>
        public virtual IEnumerable<HistoryData> GetData()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The parsed positions; formats that keep none throw NotSupportedException.
        /// </summary>
        public virtual List<ILocationEntry> GetLocationPoints()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Writes the parsed dump as a text report.
        /// </summary>
        public abstract void TxtDump(ParseModes mode, List<SwiftEventTypes> eventFilter, Action<int> progress, StreamWriter sb);
    }
}

/*
 * Progress event data that adds, to the overall counts, a map from each sub-operation key to its
 * maximum and value array, and can render that map as text.
 */
using System.Collections.Generic;
using System.Text;

namespace GALVETIX.Swift.DeviceConnectors
{
    public class SwiftMultiProgressEventArgs : SwiftProgressEventArgs
    {
        public SwiftMultiProgressEventArgs(long progressMax, long progress, Dictionary<string, int[]> operationsProgress) : base(progressMax, progress)
        {
            OperationsProgress = operationsProgress;
        }

        public SwiftMultiProgressEventArgs(long progressMax, long progress, string description, Dictionary<string, int[]> operationsProgress)
            : base(progressMax, progress, description)
        {
            OperationsProgress = operationsProgress;
        }

        public Dictionary<string, int[]> OperationsProgress { get; set; }

        /// <summary>
        /// Prints the summary line first, then one line per key as value over maximum, e.g. "b: 15
        /// / 30" for a slot holding maximum 30 and value 15.
        /// </summary>
        public override string Details()
        {
            var builder = new StringBuilder();
            builder.AppendLine(ToString());
            foreach (KeyValuePair<string, int[]> kvp in OperationsProgress)
            {
                builder.AppendLine(string.Format("{0}: {1} / {2}", kvp.Key, kvp.Value[SwiftIterationsProgress.ValueIdx],
                    kvp.Value[SwiftIterationsProgress.MaxValueIdx]));
            }

            return builder.ToString();
        }
    }
}

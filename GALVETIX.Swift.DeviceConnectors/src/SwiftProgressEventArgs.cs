/*
 * Immutable progress counts plus a settable description and in-progress flag, with percentage and
 * text forms.
 */
using System;

namespace GALVETIX.Swift.DeviceConnectors
{
    public class SwiftProgressEventArgs : EventArgs
    {
        public bool InProgress { get; set; } = true;

        public SwiftProgressEventArgs(long progressMax, long progress)
        {
            ProgressMax = progressMax;
            Progress = progress;
        }

        public SwiftProgressEventArgs(long progressMax, long progress, string description)
        {
            ProgressMax = progressMax;
            Progress = progress;
            OperationDescription = description;
        }

        public long ProgressMax { get; }

        public long Progress { get; }

        /// <summary>
        /// Multiplying before dividing keeps integer precision: 30 of 120 gives 25; a zero
        /// ProgressMax throws DivideByZeroException.
        /// </summary>
        public int ProgressFrom100Pct => (int)(Progress*100/ProgressMax);

        public string OperationDescription { get; set; }

        public virtual string Details()
        {
            return ToString();
        }

        public override string ToString()
        {
            return string.Format("{0}/{1} {2}", Progress, ProgressMax, OperationDescription);
        }
    }
}

/*
 * A progress value and its maximum, both fixed at construction; the file and firmware loops fill
 * them with byte counts or offsets.
 */
namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    using System;

    public class SwiftProgressEventArgs : EventArgs
    {
        public int ProgressMax { get; private set; }

        public int Progress { get; private set; }

        public SwiftProgressEventArgs(int progressMax, int progress)
        {
            this.ProgressMax = progressMax;
            this.Progress = progress;
        }
    }
}

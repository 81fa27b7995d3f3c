/*
 * Enum states of a bulk download run: ready, in progress, stopped, finished.
 */
using System;

namespace GALVETIX.Map.Common.Tiles.Loading
{
    public enum BulkDownloadsManagerStatusEnum
    {
        Ready = 0,
        Progress = 1,
        Stopped = 2,
        Finished = 3
    }
}

using System;
using System.Diagnostics;

namespace GALVETIX.Map.Common.Components
{
    /// <summary>
    /// Where the map engine reports errors it catches on its worker threads instead of throwing
    /// them; they go to the trace listeners.
    /// </summary>
    public static class MapExceptionManager
    {
        public static void OnExceptionOccur(object sender, Exception ex)
        {
            Trace.TraceError("{0}: {1}", sender, ex);
        }

        /// <summary>
        /// A tile that could not be downloaded; reported as a warning, since a tile server may
        /// simply not have the tile.
        /// </summary>
        public static void OnWebExceptionOccur(object sender, Exception ex)
        {
            Trace.TraceWarning("{0}: {1}", sender, ex.Message);
        }
    }
}

/*
 * Holds map display switches and the unit system, with defaults set in the constructor. CopyFrom
 * copies every flag and then raises a single change notification through OnIsChanged. The property
 * setters themselves do not call it.
 */
using System.Xml.Serialization;

namespace GALVETIX.Map.Common.Options
{
    public class MapFlags : ChangeableConfiguration
    {
        public MapFlags()
        {
            ShowRuler = true;
            ShowZoomLevel = false;
            ShowDownloadCounter = true;
            ShowGlobeGrid = true;
            ShowBorders = true;
            
            ReadFilesAsynch = false;
            ShowCursorLocation = true;

            ShowDebug = false;
            MeasurementSystem = MeasurementSystemsEnum.SystemDefault;
        }

        public bool ShowRuler { get; set; }

        public bool ShowZoomLevel { get; set; }
        
        public bool ShowDownloadCounter { get; set; }

        public bool ShowGlobeGrid { get; set; }

        public bool ShowBorders { get; set; }

        public bool ReadFilesAsynch { get; set; }

        public bool ShowCursorLocation { get; set; }

        public bool ShowDebug { get; set; }
        
        public MeasurementSystemsEnum MeasurementSystem { get; set; }

        public bool IsMetric
        {
            // SystemDefault defers to the current region's IsMetric. Otherwise only Metric gives
            // true, so US or any other value gives false.
            get { return MeasurementSystem == MeasurementSystemsEnum.SystemDefault 
                ? System.Globalization.RegionInfo.CurrentRegion.IsMetric : MeasurementSystem == MeasurementSystemsEnum.Metric; }
        }

        public void CopyFrom(MapFlags source)
        {
            if (source == null)
                return;

            ShowRuler = source.ShowRuler;
            ShowZoomLevel = source.ShowZoomLevel;
            ShowDownloadCounter = source.ShowDownloadCounter;
            ShowGlobeGrid = source.ShowGlobeGrid;
            ShowBorders = source.ShowBorders;

            ShowCursorLocation = source.ShowCursorLocation;
            ShowDebug = source.ShowDebug;
            ReadFilesAsynch = source.ReadFilesAsynch;
            MeasurementSystem = source.MeasurementSystem;

            // One notification after all copies, raised even when nothing differed.
            OnIsChanged();
        }
    }
}

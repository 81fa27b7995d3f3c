/*
 * XML-named position flags; GpsElement_2D is 0, so no bit sets it and it is the default.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Enums
{
    #region GpsElements

    [Flags]
    public enum PositionElements : byte
    {
        [XmlEnum("Gps_2D")] GpsElement_2D = 0x0,
        [XmlEnum("Gps_SpeedDirect")] GpsElementSpeedDirect = 0x2
    }

    #endregion

}

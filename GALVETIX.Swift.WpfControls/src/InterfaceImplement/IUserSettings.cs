/*
 * Settings a host supplies to these controls: a player path string and the measurement system.
 */
using GALVETIX.Common.Enums;
using GALVETIX.Swift.WpfControls.Helpers;

namespace GALVETIX.Swift.WpfControls.InterfaceImplement
{
    public interface IUserSettings
    {
        string RalrenexPlayerPath { get; set; }

        EnumMeasurementSystem MeasurementSystem { get; set; }
    }
}

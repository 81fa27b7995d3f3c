/*
 * Names the three selectable settings sections: General, Connections and Map.
 */
namespace GALVETIX.Swift.CPS.Models
{
    using System.Windows;
    using Images;

    public enum SettingsSelectItem
    {
        General,

        Connections,

        Map
    }
}

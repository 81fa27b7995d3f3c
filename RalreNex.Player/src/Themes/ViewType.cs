/*
 * Defines three view kinds, each with a fixed integer value from 0 to 2.
 */
namespace RalreNex.Player.Themes
{
    using System.Diagnostics.CodeAnalysis;
    using System.Linq.Expressions;
    using System.Windows;
    
    public enum ViewType
    {
        
        Controls = 0,
        
        PlayerWindows = 1,
        
        /// <summary>
        /// Default is 2, so default(ViewType) gives Controls, not Default.
        /// </summary>
        Default = 2,
    }
}

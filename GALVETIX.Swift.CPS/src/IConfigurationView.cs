using System.Windows;
using GALVETIX.Swift.Configurations.Models;

namespace GALVETIX.Swift.CPS
{
    /// <summary>
    /// Basic view model for use all configuration tab.
    /// </summary>
    public interface IConfigurationViewModel
    {
        /// <summary>
        /// Configuration data object.
        /// </summary>
        ConfigurationModelBase Configuration { get; set; }

        /// <summary>
        /// Checks calculated hash with hash calculated while last 
        /// reading of configuration.
        /// </summary>
        /// <returns>0: if data same; 1: if data different; -1: if data types are different</returns>
        int GetConfigurationHash();
    }

    /// <summary>
    /// Basic View for all configuration tabs.
    /// </summary>
    public interface IConfigurationView  
    {
        /// <summary>
        /// View Model for this View
        /// </summary>
        IConfigurationViewModel ViewModel
        {
            // The view and its view model are paired through this property.
            get; set;
        }
    }
}

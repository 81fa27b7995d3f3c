using System.Collections.ObjectModel;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Decorator;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.CPS.Rules.Models
{
    /// <summary>
    /// This class  with so-called model root, used to serialize properties of objects to send them to the  server
    /// </summary>
    public class Root
    {
        /// <summary>
        /// This it is a list of rules with condition and action that you specify for the server.
        /// </summary>
        /// <value>
        /// The rule collection.
        /// </value>
        [XmlArray("Rules")]
        public ObservableCollection<Rule> RuleCollection { get; set; }

        /// <summary>
        /// This information List zone and terminal
        /// </summary>
        /// <value>
        /// The regions.
        /// </value>
        [XmlArray("Regions")]
        public ObservableCollection<SwiftElRegion> Regions { get; set; }

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Root"/> class.
        /// </summary>
        public Root()
        {
            // Both collections start empty rather than null so that XML serialization writes empty
            // Rules and Regions elements and callers can add items without a null check.
            RuleCollection = new ObservableCollection<Rule>();
            Regions = new ObservableCollection<SwiftElRegion>();
        }

        #endregion Constructor
    }
}

/*
 * Defines one query entry, with a name and a default flag, both serialized as XML attributes. Each
 * setter raises OnPropertyChanged only when the value changes.
 */
using GALVETIX.Swift.EL.Objects.Decorator;
using System.Xml.Serialization;

namespace GALVETIX.Swift.CPS.Models
{
    /// <summary>
    /// Derives from BusinessEntityBaseEl and notifies through OnPropertyChanged, unlike the
    /// BusinessEntityBase models that use RaisePropertyChanged.
    /// </summary>
    public class QueryModel : BusinessEntityBaseEl
    {
         
        private string _name = string.Empty;

        [XmlAttribute("Name")]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name != value)
                {
                    _name = value;
                     
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Backs Default, written as the XML attribute "Default".
        /// </summary>
        bool _active;
        [XmlAttribute("Default")]
         
        public bool Default
        {
            get { return _active; }
            set
            {
                if (_active != value)
                {
                    _active = value;
                     
                    OnPropertyChanged("Default");
                }
            }
        }
    }
}

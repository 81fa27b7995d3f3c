/*
 * Provides the common base class for CAN log results, with a serializable Name and IsSelected and
 * a set of virtual accessors. The accessors default to doing nothing or returning null. The CAN
 * log result classes override only the accessors they support, so callers can work with mixed
 * results through this type.
 */
using GALVETIX.Swift.EL.Objects;
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.CPS.Rules;


namespace GALVETIX.Swift.CPS.Models
{
    public class ICanLogResult : BusinessEntityBase
    {
        /// <summary>
        /// Starts empty, so Name serializes as an empty attribute rather than being left out.
        /// </summary>
        private string _name = string.Empty;

        [XmlAttribute("Name")]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged("Name");
                }

            }
        }

        bool _isSelected;

        [XmlAttribute("IsSelected")]
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    RaisePropertyChanged("IsSelected");
                }
            }
        }

        /// <summary>
        /// Defaults to doing nothing, so on a subclass without an override the country is silently
        /// dropped.
        /// </summary>
        public virtual void SetCountry(string name)
        {

        }

        public virtual void SetModel(SwiftElConfigurationObject type)
        {

        }

        /// <summary>
        /// Returns null by default even though Name exists, so a subclass has to override it to
        /// expose Name.
        /// </summary>
        public virtual string GetName()
        {
            return null;
        }

        public virtual SwiftElConfigurationObject GetModel()
        {
            return null;
        }
        public virtual String GetCountry()
        {
            return null;
        }

        /// <summary>
        /// Does nothing by default. Subclasses that override it set IsSelected.
        /// </summary>
        public virtual void SetSelect(bool param)
        {

        }

        public virtual string GenHiddenName()
        {
            return null;
        }
    }
}

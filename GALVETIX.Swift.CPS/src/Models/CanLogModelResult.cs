/*
 * Holds one serializable CAN log result that carries a CanLogValue model, a country and a hidden
 * name. It implements the ICanLogResult hooks over these fields so callers can handle any result
 * through the base type.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule;

namespace GALVETIX.Swift.CPS.Models
{
    [XmlType(TypeName = "CanLogModelResult")]
    public class CanLogModelResult : ICanLogResult
    {
        string _country = string.Empty;
        string _nameHidden = string.Empty;
        /// <summary>
        /// Has no initializer, so GetModel returns null until Model or SetModel assigns a value.
        /// </summary>
        CanLogValue _model;

        [XmlAttribute("Country")]
        public string Country
        {
            get { return _country; }
            // Raises Country only on a real change, whereas NameHidden and Model raise on every
            // set.
            set
            {
                if (_country != value)
                {
                    _country = value;
                    RaisePropertyChanged("Country");
                }
            }
        }

        [XmlAttribute("NameHidden")]
        public string NameHidden
        {
            get { return _nameHidden; }
            set
            {
                _nameHidden = value;
                RaisePropertyChanged("NameHidden");
            }
        }

        [XmlElement("Model")]
        public CanLogValue Model
        {
            get
            {
                return _model;
            }
            set
            {
                _model = value;
                RaisePropertyChanged("Model");
            }
        }

        public override SwiftElConfigurationObject GetModel()
        {
            return this.Model;
        }

        public override void SetCountry(string name)
        {
            this.Country = name;
        }
        /// <summary>
        /// Casts to CanLogValue, so any other configuration type throws InvalidCastException.
        /// </summary>
        public override void SetModel(SwiftElConfigurationObject type)
        {
            this.Model = (CanLogValue)type;
        }

        public override string GetName()
        {
            return this.Name;
        }
       
        public override String GetCountry()
        {
            return Country;
        }

        public override void SetSelect(bool param)
        {
            IsSelected = param;
        }

        public override string GenHiddenName()
        {
            return this.NameHidden;
        }
    }
}

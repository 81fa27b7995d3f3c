/*
 * Holds one serializable CAN log flag entry: the flag text, the class it belongs to, a flag value
 * and a hidden name, each raising a change notification on every set, even when the value is
 * unchanged. It fills in the ICanLogResult hooks by mapping them onto its own fields. SetCountry
 * and GetCountry read and write FlagValue, and GenHiddenName returns NameHidden. GetName and
 * SetSelect go straight to the inherited Name and IsSelected. PathToFile has no XML attribute, so
 * XmlSerializer writes it as an element under its property name.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.CPS.Models
{
    [XmlType(TypeName = "CanLogFlagsResult")]
    public class CanLogFlagsResult : ICanLogResult
    {
        string _flag;
        string _classContainedFlag;
        /// <summary>
        /// Starts empty rather than null, so GetCountry returns "" until a value is set.
        /// </summary>
        string _flagValue = string.Empty;
        string _pathToFile = string.Empty;
        string _nameHidden = string.Empty;

        [XmlElement("Flag")]
        public string Flag
        {
            get
            {
                return _flag;
            }
            set
            {
                _flag = value;
                RaisePropertyChanged("Flag");
            }
        }

        [XmlElement("ClassContainedFlag")]
        public String ClassContainedFlag
        {
            get
            {
                return _classContainedFlag;
            }
            set
            {
                _classContainedFlag = value;
                RaisePropertyChanged("ClassContainedFlag");
            }
        }

        /// <summary>
        /// Serialized as an XML attribute, whereas Flag and ClassContainedFlag become child
        /// elements.
        /// </summary>
        [XmlAttribute("FlagValue")]
        public String FlagValue
        {
            get { return _flagValue; }
            set
            {
                _flagValue = value;
                RaisePropertyChanged("FlagValue");
            }
        }

        public String PathToFile
        {
            get
            {
                return _pathToFile;
            }
            set
            {
                _pathToFile = value;
                RaisePropertyChanged("PathToFile");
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

        /// <summary>
        /// In this type the "country" is the flag value, so SetCountry and GetCountry both go
        /// through FlagValue and raise its change notification.
        /// </summary>
        public override void SetCountry(string name)
        {
            this.FlagValue = name;
        }

        public override string GetName()
        {
            return this.Name;
        }
        public override String GetCountry()
        {
            return FlagValue;
        }

        public override string GenHiddenName()
        {
            return NameHidden;
        }

        /// <summary>
        /// Assigns the inherited IsSelected, which raises IsSelected only when the value actually
        /// changes.
        /// </summary>
        public override void SetSelect(bool param)
        {
            IsSelected = param;
        }
    }
}

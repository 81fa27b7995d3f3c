/*
 * Holds one GPS item's settings for the editor: a name, a default flag, a use flag with its list
 * of actions, and report and transport parameter objects. Each setter calls OnPropertyChanged only
 * when the value really changes, so listeners get one notification per real edit. Name and Default
 * are written as XML attributes, and the other public read-write properties go through
 * XmlSerializer as child elements.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Objects.Decorator
{
    /// <summary>
    /// Per-item GPS settings; Default is stored in _active and serialized as the "Default"
    /// attribute.
    /// </summary>
    public class ItemGPS : BusinessEntityBaseEl
    {
        /// <summary>
        /// Starts empty rather than null, so Name does not return null before it is first set.
        /// </summary>
        private string _name = String.Empty;
        private bool _active;
        private bool _use;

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

        [XmlAttribute("Default")]
        public bool Default
        {
            get
            {
                return _active;
            }
            set
            {
                if (_active != value)
                {
                    _active = value;
                    // The event carries the property name Default, not the name of the field
                    // behind it.
                    OnPropertyChanged("Default");
                }
            }
        }

        public bool Use
        {
            get { return _use; }
            set
            {
                if (_use != value)
                {
                    // UseActions is created lazily on the first change of Use, so it can still be
                    // null while Use has never been changed.
                    if (UseActions == null) 
                    {
                        this.UseActions = new ObservableCollection<string>();
                    }
                    _use = value;
                    OnPropertyChanged("Use");
                }
            }
        }

        public ObservableCollection<string> UseActions { get; set; }

        /// <summary>
        /// ReportParams and TransportParams stay null until assigned, because nothing in this class
        /// creates them.
        /// </summary>
        public SwiftElSetReportParams ReportParams { get; set; }

        public SwiftElFuncSetTransportParams TransportParams { get; set; }

    }
}

/*
 * Holds one rule: an event (Events) with lists of actions and conditions, read from and written to
 * XML under "Rule", and built into a SwiftElConfiguration through Events.Create. Region names used
 * by a DecoratorRegionEvent or any RegionCondition are checked against the Regions list, which
 * SetConfiguration fills from a configuration and SetRegions replaces. IsErrorStatus does a trial
 * build into a throwaway configuration, while CreateConfig builds into the rule's own
 * configuration, so that configuration has to come from the constructor or SetConfiguration first.
 * Any change raised by the attached event clears Aplly.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Objects.Decorator.Actions;
using GALVETIX.Swift.EL.Objects.Decorator.Condition;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Objects.Decorator
{
    [XmlRoot("Rule")]
    public class Rule : BusinessEntityBaseEl
    {
        private string _text = String.Empty;
        private string _name = String.Empty;
        private string _nameType = String.Empty;
        private bool _status;
        private bool _active;
        private bool _aplly;
        private DecoratorEvents _event;

        public string ErrorText
        {
            get { return this._text; }
            set
            {
                if (_text != value)
                {
                    _text = value;
                    OnPropertyChanged("ErrorText");
                }
            }
        }

        public bool Error
        {
            get { return this._status; }
            set
            {
                if (_status != value)
                {
                    _status = value;
                    OnPropertyChanged("Error");
                }
            }
        }

        /// <summary>
        /// Build target for CreateConfig; the parameterless constructor sets an empty one, and
        /// neither the constructor taking one nor SetConfiguration leaves it null.
        /// </summary>
        private SwiftElConfiguration configuration;

        #region Передаваемые свойства
        
        [XmlAttribute("Active")]
        public bool Active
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
                    OnPropertyChanged("Active");
                }
            }
        }
        [XmlAttribute("Name")]
        public string Name
        {
            get { return this._name; }
            // Unlike the other setters, Name raises its notification even when the value is
            // unchanged.
            set
            {
                this._name = value;
                this.OnPropertyChanged("Name");
            }
        }

        public bool Aplly
        {
            get { return _aplly; }
            set
            {
                if (_aplly != value)
                {
                    _aplly = value;
                    OnPropertyChanged("Aplly");
                }
            }
        }

        [XmlAttribute("NameType")]
        public string NameType
        {
            get { return _nameType; }
            set
            {
                if (_nameType != value)
                {
                    _nameType = value;
                    OnPropertyChanged("NameType");
                }
            }
        }

        [XmlElement]
        public DecoratorEvents Events
        {
            get { return _event; }
            set
            {
                // The old event is unhooked before the new one is hooked, so only the current
                // event can reset Aplly; null clears the event without subscribing.
                if (!ReferenceEquals(_event,value))
                {
                    if (_event != null){
                        _event.PropertyChangedEvents -= _event_PropertyChangedEvents;
                    }
                    _event = value;
                    if (_event != null){
                        _event.PropertyChangedEvents += _event_PropertyChangedEvents;
                    }
                    OnPropertyChanged("Events");
                }
            }
        }
        /// <summary>
        /// Any property change inside the event marks the rule as not applied.
        /// </summary>
        private void _event_PropertyChangedEvents(object sender, PropertyChangedEventArgs e)
        {
            Aplly = false;
        }

        /// <summary>
        /// XmlSerializer can only write and read the action types listed here, each under an
        /// element named after its class; any other DecoratorActions subtype in the list makes
        /// serialisation throw.
        /// </summary>
        [XmlArray("Actions")]
        [XmlArrayItem(typeof (DecoratorAddToReportAction), ElementName = "DecoratorAddToReportAction")]
        [XmlArrayItem(typeof(DecoratorGPSAction), ElementName = "DecoratorGPSAction")]
        [XmlArrayItem(typeof(DecoratorPauseAction), ElementName = "DecoratorPauseAction")]
        [XmlArrayItem(typeof(DecoratorSendTextMessageAction), ElementName = "DecoratorSendTextMessageAction")]

        [XmlArrayItem(typeof(DecoratorSetRadioChannelAction), ElementName = "DecoratorSetRadioChannelAction")]
        [XmlArrayItem(typeof(DecoratorTextDisplayAction), ElementName = "DecoratorTextDisplayAction")]
        [XmlArrayItem(typeof(DecoratorToneAction), ElementName = "DecoratorToneAction")]
        [XmlArrayItem(typeof(DecoratorSendEmergancyRALNENEX), ElementName = "DecoratorSendEmergancyRALNENEX")]
        [XmlArrayItem(typeof(DecoratorSendEmergancyMot), ElementName = "DecoratorSendEmergancyMot")]
        
        public ObservableCollection<DecoratorActions> ActionList { get; set; }

        /// <summary>
        /// Only these four condition types serialise; PinsCondition and the other types known to
        /// DictionaryHandlerByCondition are not listed here.
        /// </summary>
        [XmlArray(ElementName="ConditionList")]
        [XmlArrayItem(typeof(BeaconsCondition), ElementName = "BeaconsCondition")]
        [XmlArrayItem(typeof(BeaconsPresenceCondition), ElementName = "BeaconsPresenceCondition")]
        [XmlArrayItem(typeof(RegionCondition), ElementName = "RegionCondition")]
        [XmlArrayItem(typeof(RadialRegionRadiusCondition), ElementName = "RadialRegionRadiusCondition")]
        public ObservableCollection<DecoratorConditions> ConditionList { get; set; }

        /// <summary>
        /// Being private, Regions and RadialRegions are not serialised and must be set again after
        /// loading, through SetConfiguration or SetRegions.
        /// </summary>
        private ObservableCollection<SwiftElRegion> Regions { get; set; }
        private ObservableCollection<SwiftElRadialRegion> RadialRegions { get; set; }

        #endregion
        /// <summary>
        /// XmlSerializer needs this parameterless constructor; the collections start empty, so a
        /// fresh rule's checks find empty lists.
        /// </summary>
        public Rule()
        {
            this.configuration = new SwiftElConfiguration();
            ActionList = new ObservableCollection<DecoratorActions>();
            ConditionList = new ObservableCollection<DecoratorConditions>();
            Regions = new ObservableCollection<SwiftElRegion>();
            RadialRegions = new ObservableCollection<SwiftElRadialRegion>();
        }

        public Rule(SwiftElConfiguration _configuration)
            : this()
        {
            // A null configuration throws NullReferenceException here rather than leaving the
            // default empty one in place.
            if (_configuration == null)
                throw new NullReferenceException("Сonfiguration is null");
            configuration = _configuration;
        }

        #region Методы
        
        /// <summary>
        /// A null argument is ignored. The configuration's regions are added to the current list
        /// without clearing it, so calling this twice lists each region twice; radial regions are
        /// not taken from the configuration.
        /// </summary>
        public void SetConfiguration(SwiftElConfiguration conf)
        {
            if (conf != null)
            {
                configuration = conf;
                foreach (SwiftElRegion _regElement in conf.Regions) 
                {
                    Regions.Add(_regElement);
                }
            }
        }

        /// <summary>
        /// Keeps the caller's collection itself, not a copy, so later changes to it are seen by the
        /// checks.
        /// </summary>
        public void SetRegions(ObservableCollection<SwiftElRadialRegion> regions)
        {
            RadialRegions = regions;
        }

        public void SetRegions(ObservableCollection<SwiftElRegion> regions)
        {
            Regions = regions;
        }

        public ObservableCollection<SwiftElRadialRegion> GetRadialRegions()
        {
            return RadialRegions;
        }

        public ObservableCollection<SwiftElRegion> GetRegions()
        {
            return Regions;
        }

        public SwiftElConfiguration GetConfiguration()
        {
            return configuration;
        }        

        /// <summary>
        /// Returns RegionsAny when a region event or a RegionCondition names no regions, and
        /// RegionNotFound when a name is missing from Regions. ErrorText holds the last missing
        /// name, and a later finding overwrites an earlier one. Example: event regions A and B with
        /// only A known gives ErrorText "Name Region: B" and RegionNotFound.
        /// </summary>
        public ErrorStatus IsErrorStatus()
        {
            ErrorStatus status = ErrorStatus.None;
            if (Events is DecoratorRegionEvent)
            {
                DecoratorRegionEvent _ev = Events as DecoratorRegionEvent;
                
                    if (!_ev.Regions.Any()) status = ErrorStatus.RegionsAny;
                    else
                        foreach (string reg in _ev.Regions)
                        {
                            if (!Regions.Any(x => x.Name == reg))
                            {
                                ErrorText = "Name Region: " + reg;
                                status = ErrorStatus.RegionNotFound;
                            }
                        }
                
            }
            if (ConditionList.Any(x => x is RegionCondition))
            {
                foreach (RegionCondition reg in ConditionList.Where(x => x is RegionCondition))
                {
                    // A RegionCondition whose Regions is null is skipped here.
                    if (reg.Regions != null && !reg.Regions.Any()) status = ErrorStatus.RegionsAny;
                    else if (reg.Regions != null)
                        foreach (string _reg in reg.Regions)
                        {
                            if (!Regions.Any(x => x.Name == _reg))
                            {
                                ErrorText = "Name Region: " + _reg;
                                status = ErrorStatus.RegionNotFound;
                            }
                        }
                }
            }
            
           

            // The region checks above are replaced by the result of a trial build into a fresh
            // configuration whenever Events is set, so a region error is lost if Create returns
            // None. The rule's own configuration is put back afterwards for CreateConfig.
            SwiftElConfiguration suppliedConfiguration = configuration;
            configuration = new SwiftElConfiguration();
            if (Events != null && configuration != null)
            {
                // Unlike in CreateConfig, an exception from Create is not caught here.
                ErrorStatus ctreateStatus = Events.Create(configuration, this.ActionList, this.ConditionList);
                status = ctreateStatus;
            }
            configuration = suppliedConfiguration;
            return status;
        }
        
        /// <summary>
        /// Runs the same region checks as IsErrorStatus but stops at the first problem and does no
        /// trial build, so it can return true where Create would report an error.
        /// </summary>
        public bool IsValid()
        {
            if (Events is DecoratorRegionEvent)
            {
                DecoratorRegionEvent _ev = Events as DecoratorRegionEvent;
                
                    if (!_ev.Regions.Any()) return false;
                    else
                        foreach (string reg in _ev.Regions)
                        {
                            if (!Regions.Any(x=>x.Name==reg)) return false;
                        }
                
            }
            if (ConditionList.Any(x => x is RegionCondition))
            {
                foreach (RegionCondition reg in ConditionList.Where(x => x is RegionCondition))
                {
                    if (!reg.Regions.Any()) return false;
                    else
                        foreach (string _reg in reg.Regions)
                        {
                            if (!Regions.Any(x => x.Name == _reg)) return false;
                        }
                }
            }

            return true;
        }

        /// <summary>
        /// Builds into the rule's own configuration and returns it only when Create reports None;
        /// an error status, a thrown exception or a missing event gives null.
        /// </summary>
        public SwiftElConfiguration CreateConfig()
        {
            if (Events != null && configuration != null)
            {
                try
                {
                    ErrorStatus status = Events.Create(configuration, this.ActionList, this.ConditionList);
                    if (status == ErrorStatus.None)
                        return configuration;
                    return null;
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged, with a fixed suffix, under the module
                    // name "Rule.CreateConfig".
                    Helpers.LoggerService.Error(ex.Message + " - нет сборки", "Rule.CreateConfig");
                }
            }
            return null;
        }

        #endregion
    }
}

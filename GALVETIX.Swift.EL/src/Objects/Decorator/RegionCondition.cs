/*
 * Turns a list of region names and an Input/Output choice into one in-regions or out-regions
 * condition. GetObject rebuilds the chosen inner condition's list from Regions on every call and
 * returns it in a one-element array. Clone gives each copy its own list and its own inner
 * conditions.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.RegionConditions;
using GALVETIX.Swift.EL.Objects.Decorator.Enums;

namespace GALVETIX.Swift.EL.Objects.Decorator
{
    /// <summary>
    /// Wraps a list of named regions as a single enter-or-leave condition for a handler. Its XML
    /// type name stays apart from the event logic's own RegionCondition (a rule stores it under
    /// the element name RegionCondition).
    /// </summary>
    [XmlType(TypeName = "DecoratorRegionCondition")]
    public class RegionCondition : DecoratorConditions, IModels
    {
        string _name = string.Empty;
        ObservableCollection<string> _regions = new ObservableCollection<string>();

        /// <summary>
        /// Reused across GetObject calls. After a call, only the one matching Condition holds
        /// names.
        /// </summary>
        SwiftElConditionInRegions puiCond;
        SwiftElConditionOutRegions outregion;

        EnumRegionCondition cond;

        [XmlAttribute("Name")]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        [XmlAttribute("Condition")]
        public EnumRegionCondition Condition
        {
            get { return cond; }
            set
            {
                if (value != cond)
                {
                    cond = value;
                    OnPropertyChanged("Condition");
                }
            }
        }

        /// <summary>
        /// Serialized as a Regions array element. Assigning null is ignored.
        /// </summary>
        [XmlArray(ElementName = "Regions")]
        public ObservableCollection<string> Regions
        {
            get { return _regions; }
            set
            {
                if (value == null) return;
                _regions = value;

            }
        }

        public RegionCondition()
        {
            Regions = new ObservableCollection<string>();
            
            this.puiCond = new SwiftElConditionInRegions();
            this.outregion = new SwiftElConditionOutRegions();
        }

        /// <summary>
        /// Returns null for an empty Regions list. Both inner lists are cleared first, so names
        /// from an earlier call or from the other mode do not linger. For Regions A and B, Input
        /// gives an in-regions condition over A and B, and Output gives an out-regions condition
        /// over the same two.
        /// </summary>
        public override Conditions.SwiftElCondition[] GetObject()
        {
            if (Regions.Any())
            {
                Conditions.SwiftElCondition[] conditions = new Conditions.SwiftElCondition[1];

                puiCond.Regions.Clear();
                outregion.Regions.Clear();

                foreach (string reg in Regions)
                {
                    if (Condition == EnumRegionCondition.Input)
                    {
                        puiCond.Regions.Add(reg);
                    }
                    else if (Condition == EnumRegionCondition.Output)
                    {
                        outregion.Regions.Add(reg);
                    }
                }

                // Any Condition other than Input returns outregion. For a value that is neither
                // Input nor Output, that list was cleared and not refilled, so it holds no
                // regions.
                conditions[0] = (Condition == EnumRegionCondition.Input) ? (Conditions.SwiftElCondition)puiCond : (Conditions.SwiftElCondition)outregion;
                return conditions;
 
           }

           return null;

        }

        #region ICloneable

        /// <summary>
        /// The clone gets its own Regions collection and its own inner conditions.
        /// </summary>
        public override object Clone()
        {
            // Name and Condition carry over through the memberwise copy.
            RegionCondition copy = (RegionCondition)this.MemberwiseClone();
            copy._regions = new ObservableCollection<string>(_regions);
            copy.puiCond = new SwiftElConditionInRegions();
            copy.outregion = new SwiftElConditionOutRegions();
            return copy;
        }

        #endregion

        #region IModels
        void IModels.Name(string name)
        {
            this.Name = name;
        }
        #endregion


        /// <summary>
        /// Plain string equality, so case matters and two null names match.
        /// </summary>
        public override bool CheckName(string name)
        {
            return (this.Name==name);
        }

        public override string GetName()
        {
            return (this.Name);
        }
    }
}

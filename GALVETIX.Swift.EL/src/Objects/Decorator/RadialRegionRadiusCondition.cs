/*
 * Turns a stored radial region and an Input/Output choice into a single radius condition for a
 * handler. GetObject checks that the region is usable, names the matching inner condition after it
 * and returns that condition. Clone and the name members support copying the decorator and finding
 * it by name.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.RegionConditions;
using GALVETIX.Swift.EL.Objects.Decorator.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Objects.Decorator
{
    [XmlType(TypeName = "RadialRegionRadiusCondition")]
    public class RadialRegionRadiusCondition : DecoratorConditions, IModels
    {
        string _name =string.Empty;
        SwiftElConditionInRadius puiCond;
        SwiftElConditionOutRadius outregion;
        Enums.EnumRegionCondition cond;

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
        /// Assigning null is ignored, so once a region is set this property cannot clear it.
        /// </summary>
        SwiftElRadialRegion _regions;

        [XmlElement("RadialRegion")]
        public SwiftElRadialRegion RadialRegion
        {
            get { return _regions; }
            set 
            {
                if (value == null) return;
                _regions = value;
                OnPropertyChanged("RadialRegion");
            }
        }

        public RadialRegionRadiusCondition()
        {
            this.puiCond = new SwiftElConditionInRadius();
            this.outregion = new SwiftElConditionOutRadius();           
        }

        /// <summary>
        /// Returns null unless a region with a center point and a radius above zero is set; a
        /// radius of 0 yields null. Input returns the in-radius condition. Every other Condition
        /// value returns the out-radius one, whose Region is updated only for Output. Each call
        /// returns the same inner instances, carrying the latest region name.
        /// </summary>
        public override Conditions.SwiftElCondition[] GetObject() 
        {
          if(RadialRegion != null && RadialRegion.CenterPoint!=null && RadialRegion.Radius>0)
          {
            Conditions.SwiftElCondition[] conditions = new Conditions.SwiftElCondition[1];

            if (Condition == EnumRegionCondition.Input)
            {
                puiCond.Region = RadialRegion.Name;
            }
            else if (Condition == EnumRegionCondition.Output)
            {
                outregion.Region = RadialRegion.Name;
            }

            conditions[0] = (Condition == EnumRegionCondition.Input) ? puiCond : (Conditions.SwiftElCondition)outregion;
            return conditions;
         }

         return null;

        }

        #region ICloneable

        /// <summary>
        /// A memberwise clone shares the region with the source; the clone gets its own inner
        /// conditions.
        /// </summary>
        public override object Clone()
        {
            RadialRegionRadiusCondition copy = (RadialRegionRadiusCondition)this.MemberwiseClone();
            copy.puiCond = new SwiftElConditionInRadius();
            copy.outregion = new SwiftElConditionOutRadius();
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
            return (this.Name == name);
        }

        public override string GetName()
        {
            return (this.Name);
        }
    }
}

/*
 * Wraps one CanLog configuration object as a CAN log result, and serializes it as the Model
 * element. GetModel and SetModel expose it through the base type, and GetCountry returns null.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule;


namespace GALVETIX.Swift.CPS.Models
{
    [XmlType(TypeName = "CanLogGeneralModel")]
    public class CanLogGeneralModel : ICanLogResult
    {
        /// <summary>
        /// Created up front, so GetModel returns a usable CanLog until someone assigns null to
        /// Model.
        /// </summary>
        CanLog _flagValue = new CanLog();

        [XmlElement("Model")]
        public CanLog Model
        {
            get
            {
                return _flagValue;
            }
            set
            {
                _flagValue = value;
                RaisePropertyChanged("Model");
            }
        }

        public override SwiftElConfigurationObject GetModel()
        {
            return this.Model;
        }

        public override void SetModel(SwiftElConfigurationObject type)
        {
            // The cast throws InvalidCastException for any other SwiftElConfigurationObject
            // subtype; null passes through and clears Model.
            this.Model = (CanLog)type;
        }

        public override string GetName()
        {
            return this.Name;
        }
        public override String GetCountry()
        {
            return null;
        }

        public override void SetSelect(bool param)
        {
            IsSelected = param;
        }
    }
}

/*
 * Defines the Delay await action, labelled in English and Russian and serialized under the XML
 * type name Delay. It registers two parameters with the await base and exposes them as properties
 * backed by Params slots 0 and 1. Each setter stores the value, calls ResetProperty with that slot
 * index, then raises a change notification.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Functions.AwaitFunctions
{
    /// <summary>
    /// Delay
    /// </summary>
    [ElItemLocalization(ElCulture.En, "Delay", "")]
    [ElItemLocalization(ElCulture.Ru, "Задержка", "")]
    [XmlType(TypeName = "Delay"), ElGroup(new global::GALVETIX.Swift.EL.Attributes.ElGroup[] { global::GALVETIX.Swift.EL.Attributes.ElGroup.Actions, global::GALVETIX.Swift.EL.Attributes.ElGroup.AwaitActions })]
    public class SwiftElFuncDelay : SwiftElAwaitFunc
    {
        public SwiftElFuncDelay()
            : base(SwiftElAwaitFunc.SwiftAwaitFincID.Delay, 2)
        {
            ResetProperty("MilisecondsDelay", 0, this);
            // EventID starts as a parameter holding an unsigned zero, while the delay is not
            // assigned here and only goes through ResetProperty.
            this.EventID = new SwiftElParam()
            {
                ParamValue = new uint?(0)
            };
        }

        public SwiftElParam MilisecondsDelay
        {
            get
            {
                return this.Params[0];
            }
            set
            {
                this.Params[0] = value;
                ResetProperty("MilisecondsDelay", 0, this);
                this.OnPropertyChanged("MilisecondsDelay");
            }
        }

        public SwiftElParam EventID
        {
            get
            {
                return this.Params[1];
            }
            set
            {
                this.Params[1] = value;
                ResetProperty("EventID", 1, this);
                this.OnPropertyChanged("EventID");
            }
        }
    }
}

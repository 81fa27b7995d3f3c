/*
 * Wraps a pins check for the editor: it holds a list of input pins and an On or Off choice, and at
 * render time builds the matching concrete pins condition, copies the pins into it and lets that
 * condition write the bytes. The wrapper itself writes nothing to the stream. Its parent is passed
 * on so the concrete condition renders in the same context. The pin list is validated both when it
 * changes and when Validate is called.
 */
namespace GALVETIX.Swift.EL.Extentions
{
    using GALVETIX.Swift.EL.Attributes;
    using GALVETIX.Swift.EL.Conditions;
    using GALVETIX.Swift.EL.Conditions.PinsConditions;
    using GALVETIX.Swift.EL.Enums;
    using GALVETIX.Swift.EL.Objects;
    using GALVETIX.Swift.EL.Objects.Exceptions;
    using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
    using GALVETIX.Swift.EL.Objects.Geo;
    using GALVETIX.Swift.EL.Objects.Validation;

    using Ionic.Zip;

    using System.Collections.ObjectModel;
    using System.IO;
    using System.Xml.Serialization;

    [ElItemLocalization(ElCulture.En, "[CPS] Pins Condition", "")]
    [ElGroup(ElGroup.CpsWrappers, ElGroup.CpsWrappersConditions)]
    [XmlType(TypeName = "PinsCondition")]
    public class SwiftElConditionExPins : SwiftElCondition
    {
        public SwiftElConditionExPins()
        {
            Pins = new ObservableCollection<SwiftInputPins>();
            // Every add, remove or clear raises a Pins change and revalidates the whole list, so
            // errors show up while editing and not only on Validate.
            Pins.CollectionChanged += (c, e) => { OnPropertyChanged("Pins"); OnValidated(Pins.ValidateEnumCollection("Pins")); };
        }

        #region Propertyes  ********************************************************************

        private PinsCheckConditions m_condition;

        [XmlAttribute]
        public PinsCheckConditions Condition
        {
            get { return m_condition; }
            set
            {
                // Assigning the current value again is ignored and raises no notification.
                if (m_condition != value)
                {
                    m_condition = value;
                    OnPropertyChanged("Condition");
                }
            }
        }

        [XmlElement]
        public ObservableCollection<SwiftInputPins> Pins { get; }

        #endregion
        #region Methods    ********************************************************************

        public override void RenderParameters(Stream stream, bool islast)
        {
            SwiftElConditionPins condition;
            // Only On and Off are rendered; any other value, such as one cast from an out-of-range
            // number, throws before anything is written.
            switch (m_condition)
            {
                case PinsCheckConditions.On:
                    condition = new SwiftElConditionPinsOn();
                    break;
                case PinsCheckConditions.Off:
                    condition = new SwiftElConditionPinsOff();
                    break;

                default:
                    throw new InvalidPropertyRenderException(this, "Condition", string.Format("Invalid value {0}.", m_condition));
            }
            // The pin values go into the new condition's own list, and this wrapper's list is left
            // unchanged.
            foreach (var pin in Pins)
                condition.Pins.Add(pin);

            // The concrete condition is a fresh object outside the tree, so it is given this
            // object's parent before it renders.
            condition.SetParent(GetParent());
            condition.RenderParameters(stream, islast);
        }

        public override ValidationObjectInfo Validate()
        {
            var vInfo = base.Validate();
            vInfo.NestedValidation(Pins.ValidateEnumCollection("Pins"));
            return vInfo;
        }
        #endregion
    }

}

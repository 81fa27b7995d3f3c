using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Conditions.PinsConditions
{
    /// <summary>
    ///     Contain list of pins
    /// </summary>
    public abstract class SwiftElConditionPins : SwiftElConditionBase
    {
#region XML-serialized fields/properties

        /// <summary>
        ///     List of input pins
        /// </summary>
        [XmlElement]
        public ObservableCollection<SwiftInputPins> Pins
        {
            get;
        }

#endregion XML-serialized fields/properties

        /// <summary>
        ///     Create condition with the given identifier
        /// </summary>
        protected SwiftElConditionPins(SwiftConditionID condition) : base(condition)
        {
            // The collection is created here once and the property has no setter, so XML loading
            // fills this same instance.
            Pins = new ObservableCollection<SwiftInputPins>();
            // Any add, remove or replace re-raises Pins as changed and revalidates the whole list.
            Pins.CollectionChanged += delegate (object o, NotifyCollectionChangedEventArgs args)
            {
                OnPropertyChanged(nameof(Pins));
                OnValidated(Pins.ValidateEnumCollection(nameof(Pins)));
            };
        }

        /// <summary>
        ///     Validation information
        /// </summary>
        /// <returns>Validation result</returns>
        public override ValidationObjectInfo Validate()
        {
            var result = base.Validate();
            result.NestedValidation(Pins.ValidateEnumCollection(nameof(Pins)));
            return result;
        }

        /// <summary>
        ///     Render condition parameters to a stream
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="islast">Is last condition</param>
        public override void RenderParameters(Stream stream, bool islast)
        {
            // An empty pin list cannot be rendered and throws instead of writing a zero mask.
            if ((Pins == null) || (Pins.Count == 0))
                throw new InvalidPropertyRenderException(this, nameof(Pins), Resources.Validation_ItemRequired);
            uint result = 0;
            // Pins are ORed into one mask; a duplicate pin adds nothing, e.g. pins 0x1 and 0x4
            // give 0x5.
            foreach (SwiftInputPins t in Pins)
            {
                result |= (uint) t;
            }
            // Bit 0x80 marks that another condition follows; the last one is written without it.
            stream.WriteByte(islast ? (byte) ConditionID : (byte) ((byte) ConditionID | 0x80)); //header and 0x80 flag
            // The mask is written in variable-length form after the header byte.
            SwiftFormatter.PackU32var(stream, result); //n in header 
        }
    }
}

using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.EventArgs;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Modules.Plc
{
    /// <summary>
    /// Contains Modbus Slave module description
    /// </summary>
    public class SwiftElModbusSlave : INotifyPropertyChanged,ISwiftElValidable
    {
        #region "  PROPERTIES  "

        /// <summary>
        /// Id and Connection are the only settings checked on each change; an Id of zero is
        /// reported as invalid.
        /// </summary>
        private byte m_id;
        private string m_connection;
        /// <summary>
        /// Stores the parent module to simplify an access to the owning module elements
        /// </summary>
        internal SwiftElPlcModule Plc;

        /// <summary>
        /// Gets the collection of remote tags
        /// </summary>
        public ObservableCollection<SwiftElPlcBoolTag> RemoteTags { get; } = new ObservableCollection<SwiftElPlcBoolTag>();

        [XmlAttribute]
        public byte Id
        {
            get { return m_id; }
            set
            {
                // Assigning the current value raises neither PropertyChanged nor Validated.
                if (m_id != value)
                {
                    m_id = value;
                    OnPropertyChanged();
                    // Validated carries only the Id result, so the editor can refresh this one
                    // field without validating the whole slave.
                    OnValidated(validate_id());
                }
            }
        }
        public string Connection
        {
            get { return m_connection; }
            set
            {
                if (m_connection != value)
                {
                    m_connection = value;
                    OnPropertyChanged();
                    OnValidated(validate_connection());
                }
            }
        }

        /// <summary>
        /// Get-only and created in the constructor with this slave passed in, so the collection
        /// always exists before any handler is added.
        /// </summary>
        public PlcEventsCollection DataChangedHandlers { get; }
        #endregion "  PROPERTIES  "

        public override string ToString()
        {
            // A null connection is formatted as empty text, e.g. Id 5 with no connection gives
            // "Slave: 5 ".
            return string.Format("Slave: {0} {1}",Id,m_connection);
        }
        
        public SwiftElModbusSlave()
        {
            DataChangedHandlers = new PlcEventsCollection(this);
        }

        public event SwiftElValidationEventHandler Validated;
        public event PropertyChangedEventHandler PropertyChanged;

        #region "  METHODS  "
        /// <summary>
        /// Adds to the PLC loop handler the requests that read (and set) this slave's tags.
        /// </summary>
        internal virtual void ModbusLoop(SwiftElConfiguration cfg, Objects.ElContainers.SwiftElHandler loop)
        {
        }

        /// <summary>
        /// Renders the cfg object to perform data change events
        /// </summary>
        /// <param name="cfg"></param>
        internal void Render(SwiftElConfiguration cfg)
        {
            // Handlers write into cfg in collection order, each receiving the owning PLC module,
            // which must already be assigned.
            foreach (SwiftElPlcDataEventModule e in DataChangedHandlers)
            {
                e.Render(cfg,Plc);
            }

        }

        public ValidationObjectInfo Validate()
        {
            // Starts as Success; the Id, Connection and every handler result are then nested into
            // it.
            var info = new ValidationObjectInfo(this, GALVETIX.Swift.EL.Objects.Validation.ValidationResults.Success, null);
            //validate ID
            info.NestedValidation(validate_id());
            //validate connection
            info.NestedValidation(validate_connection());
            //validate each data event handler
            foreach (SwiftElPlcDataEventModule item in DataChangedHandlers)
            {
                info.NestedValidation(item.Validate());
            }
            
            return info;
        }

        private ValidationPropertyInfo validate_connection()
        {
            // Null and empty are both rejected; whitespace-only text passes.
            if(string.IsNullOrEmpty(m_connection))
                return new ValidationPropertyInfo(nameof(Connection), GALVETIX.Swift.EL.Objects.Validation.ValidationResults.Invalid, Resources.Validation_MustHaveValue);
            return new ValidationPropertyInfo(nameof(Connection), GALVETIX.Swift.EL.Objects.Validation.ValidationResults.Success);

        }

        private ValidationPropertyInfo validate_id()
        {
            // Zero is the only rejected Id, so 1 to 255 are accepted.
            if(m_id == 0)
                return new ValidationPropertyInfo(nameof(Id), GALVETIX.Swift.EL.Objects.Validation.ValidationResults.Invalid, GALVETIX.Swift.EL.Properties.Resources.Validation_WrongId);
            return new ValidationPropertyInfo(nameof(Id), GALVETIX.Swift.EL.Objects.Validation.ValidationResults.Success);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Must be used to notify the validation process whenever a property was changed to perform a valid validation processing
        /// </summary>
        /// <param name="validationInfo"></param>
        protected void OnValidated(ValidationInfo validationInfo)
        {
            // With no subscribers nothing is raised.
            Validated?.Invoke(
                this,
                new SwiftElValidationEventArgs(validationInfo)
            );
        }
        #endregion "  METHODS  "

    }
}

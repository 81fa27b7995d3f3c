using System;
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
    /// Instructs the PLC module to generate instruction(s) to be executed on data change on the specified address
    /// </summary>
    [XmlInclude(typeof(SwiftElPlcDataChangedEventModule))]
    [XmlInclude(typeof(SwiftElPlcDataErrorEventModule))]
    public abstract class SwiftElPlcDataEventModule:INotifyPropertyChanged,ISwiftElValidable
    {
        /// <summary>
        /// PLC register address to monitor
        /// </summary>
        private ushort m_address;

        /// <summary>
        /// Specifies the data type of the monitored register - bool , word or float
        /// </summary>
        private ModbusDataTypes m_dataType = ModbusDataTypes.Coil;
        
        /// <summary>
        /// Specifies the action to perform when the data change condidion is raised
        /// </summary>
        private SwiftElTimelineModule m_actionModule = new SwiftElTimelineModule();
        /// <summary>
        /// Stores the parent module to simplify an access to the owning module elements
        /// </summary>
        internal SwiftElModbusSlave Device;

        #region "  CONSTRUCTORS  "

        /// <summary>
        /// Protected so only rule types derive from this class; the XmlInclude attributes let
        /// XmlSerializer read and write both rule types through this base type.
        /// </summary>
        protected SwiftElPlcDataEventModule()
        {
            
        }
        #endregion
        
        /// <summary>
        /// PLC register address to monitor
        /// </summary>
        [XmlAttribute]
        public ushort Address
        {
            get { return m_address; }
            set
            {
                // Address and DataType changes raise only PropertyChanged, not Validated.
                if (m_address != value)
                {
                    m_address = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Specifies the data type of the monitored register - bool , word or float
        /// </summary>
        [XmlAttribute]
        public ModbusDataTypes DataType
        {
            get { return m_dataType; }
            set
            {
                if (m_dataType != value)
                {
                    m_dataType = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Specifies the action to perform when the data change condidion is raised
        /// </summary>
        public SwiftElTimelineModule Action
        {
            get { return m_actionModule; }
            set
            {
                // Null is ignored, so Action is never null. There is no equality check, so
                // assigning the same instance raises PropertyChanged again.
                if (value != null)
                {
                    m_actionModule = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Renders the event handling into the configuration
        /// </summary>
        /// <param name="cfg"></param>
        /// <param name="plc"></param>
        /// <returns></returns>
        internal abstract SwiftElConfiguration Render(SwiftElConfiguration cfg, SwiftElPlcModule plc);

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName supplies the calling property's name.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region "  VALIDATION  "

        public event SwiftElValidationEventHandler Validated;

        /// <summary>
        /// Must be used to notify the validation process whenever a property was changed to perform a valid validation processing
        /// </summary>
        /// <param name="validationInfo"></param>
        protected void OnValidated(ValidationInfo validationInfo)
        {
            Validated?.Invoke(
                this,
                new SwiftElValidationEventArgs(validationInfo)
            );
        }

        /// <summary>
        /// Virtual so derived rules can add their own checks.
        /// </summary>
        public virtual ValidationObjectInfo Validate()
        {
            var info = new ValidationObjectInfo(this, GALVETIX.Swift.EL.Objects.Validation.ValidationResults.NotValidated, null);
            // Device and Device.Plc must be set before validating; otherwise this throws
            // NullReferenceException.
            var cfg = Device.Plc.Configuration;
            //validate an action
            info.NestedValidation(Action.ValidateContent(cfg));
            //validate that plc module exists
            info.NestedValidation(cfg.Modules.ValidateItem("SwiftElPlc"));
            return info;
        }
        #endregion

        internal string CresteStrongName(string name)
        {
            // Prefixes the name with this object's ToString() and a dot, e.g. name "x" gives
            // "<ToString()>.x".
            return ToString()+"."+name;
        }
    }
}

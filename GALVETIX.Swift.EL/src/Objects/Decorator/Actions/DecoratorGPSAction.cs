/*
 * Wraps a GPS item as a decorator action. The GPS property holds an ItemGPS, and GetObject returns
 * that item's report and transport parameter functions as the action's output. The Name and GPS
 * setters raise change notifications only when the new value differs. Name can be reached both as
 * a public property and through the explicit IModels members.
 */
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Decorator;
using GALVETIX.Swift.EL.Objects.Decorator.Enums;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions;
using System.Xml.Serialization;
using System.ComponentModel;
namespace GALVETIX.Swift.EL.Objects.Decorator.Actions
{
    [DisplayNameAttribute("GPS")]
    [XmlType(TypeName="DecoratorGPSAction")]
    public class DecoratorGPSAction : DecoratorActions,IModels
    {
        #region Параметры
        string _name = string.Empty;
        /// <summary>
        /// Имя  
        /// </summary>
        [DisplayName("Name")]
        [ReadOnly(true)]
        [XmlAttribute("Name")]
        [PropertyOrder("Name")]
        public string Name
        {
            get
            { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }


        /// <summary>
        /// Starts as a fresh ItemGPS, so GetObject can read its parameter functions even if GPS is
        /// never assigned; if GPS is set to null, GetObject throws a NullReferenceException.
        /// </summary>
        ItemGPS _nameGPS = new ItemGPS();

        [DisplayName("GPS")]
        [PropertyOrder("GPS")]
        [XmlElement("GPS")]
        public ItemGPS GPS
        {
            get
            {
                return _nameGPS;
            }
            set
            {
                // Uses the != operator, so assigning a value that compares equal to the current
                // one raises no notification.
                if (_nameGPS != value)
                {
                    _nameGPS = value;
                    OnPropertyChanged("GPS");
                }
            }
        }
        #endregion


        #region Функции

        SwiftElFuncSetTransportParams transportParam = new SwiftElFuncSetTransportParams();

        GALVETIX.Swift.EL.Functions.SwiftElSetReportParams reportParams = new GALVETIX.Swift.EL.Functions.SwiftElSetReportParams();
        #endregion


        #region Один пропустить и собрать 3 режима

        public DecoratorGPSAction()
            : base()
        {
          
        }

        public override Functions.SwiftElFunction[] GetObject()
        {
          
            // Returns the report parameters first and the transport parameters second, both read
            // from the current GPS item on each call, so edits to that item show up in the next
            // result.
            return new SwiftElFunction[] { GPS.ReportParams, GPS.TransportParams };


        }

        public override Objects.ElContainers.SwiftElHandler GetAction(Objects.ElContainers.SwiftElHandler handler)
        {
            // Lets the base class apply its handling to the handler; this action adds nothing of
            // its own and hands null back to the caller.
            base.GetAction(handler);
            return null;
        }

        #endregion

        #region IModels
        /// <summary>
        /// Forwards to the Name property, so setting the name through IModels raises the same
        /// change notification.
        /// </summary>
        void IModels.Name(string name)
        {
            Name = name;
        }


        string IModels.GetName()
        {
            return this.Name;
        }

        /// <summary>
        /// Matches by exact, case-sensitive string equality.
        /// </summary>
        public override bool CheckName(string name)
        {
            return Name == name;
        }

        public override string GetName()
        {
            return this.Name;
        }
        #endregion
    }
}

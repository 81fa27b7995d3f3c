/*
 * Holds one trace user-event function that the constructor sets to add indoor data to the report,
 * with user variables 1 and 2 as its two parameters. AddControl reads and writes that function's
 * Control value by enum name. GetObject hands the same function to the caller. Name is a plain
 * notifying property, and the IModels members and the name overrides all route through it.
 */
using System;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Decorator;
using GALVETIX.Swift.EL.Objects.Decorator.Enums;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions;
using System.Xml.Serialization;
using System.ComponentModel;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
namespace GALVETIX.Swift.EL.Objects.Decorator.Actions
{
    /// <summary>
    /// Adds indoor data to the report, taking user variables 1 and 2 as its two parameters.
    /// </summary>
    [DisplayNameAttribute("Add To Report")]
    [XmlType(TypeName="DecoratorAddToReportAction")]
    public class DecoratorAddToReportAction : DecoratorActions,IModels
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
                // A change notice is raised only when the value actually changes, so assigning the
                // current name again is silent.
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }



        [DisplayName("AddControl")]
        [Description("Добавить данные.")]
        [XmlAttribute("AddControl")]
        [PropertyOrder("AddControl")]
        public string AddControl
        {
            get
            {
                // AddControl keeps no state of its own: it reflects sendText.Control, so its
                // default is the AddToReport value set in the constructor.
                return sendText.Control.ToString();
            }
            set
            {
                // The comparison uses the enum's name, so assigning the name that is already set
                // parses nothing and raises no notice.
                if (sendText.Control.ToString() != value)
                {
                    // The value must name a TControl member exactly; any other string makes
                    // Enum.Parse throw.
                    sendText.Control = (TControl)Enum.Parse(typeof(TControl), value.ToString());
                    OnPropertyChanged("AddControl");
                }
            }
        }

        #endregion
        
        #region Функции

        /// <summary>
        /// One function object is created per action and shared by AddControl and GetObject, so
        /// every edit lands on what GetObject returns.
        /// </summary>
        SwiftElFuncTraceUserEventW2Variable sendText = new SwiftElFuncTraceUserEventW2Variable();

        #endregion

        #region Один пропустить и собрать 3 режима
        /// <summary>
        /// Добавить 
        /// </summary>
        public DecoratorAddToReportAction()
            : base()
        {
            sendText.Control = TControl.AddToReport;
            // Only Control is exposed as a property; the event type and both parameter variables
            // stay as set here.
            sendText.Event = SwiftElFuncTraceUserEventW2Variable.TEventW2Variable.TIndoorData;
            sendText.Param1 = GALVETIX.Swift.EL.Enums.GlobalVariable.TGlobalVariable.UserVariable1;
            sendText.Param2 = GALVETIX.Swift.EL.Enums.GlobalVariable.TGlobalVariable.UserVariable2;
        }

        /// <summary>
        /// Each call returns the same function instance, so later edits to AddControl change every
        /// handler that already holds it.
        /// </summary>
        public override SwiftElFunction[] GetObject()
        {
            return new SwiftElFunction[] { sendText };
        }
        #endregion

        #region IModels
        /// <summary>
        /// This goes through the Name setter, so it raises the same change notice as editing the
        /// property.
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
        /// String equality here is ordinal and case-sensitive.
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

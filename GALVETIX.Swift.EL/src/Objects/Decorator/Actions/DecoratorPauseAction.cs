/*
 * Defines a pause action built on a single asynchronous task function. Time and Id have no backing
 * fields of their own; both read and write that function, so editing them changes what GetObject
 * returns. The constructor sets a default delay of 10 seconds, and GetObject sets the task's
 * action to Start before handing it out. Name, Time and Id raise change notifications only when
 * the value actually changes.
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
using GALVETIX.Swift.EL.Objects.Decorator.Helpers;
namespace GALVETIX.Swift.EL.Objects.Decorator.Actions
{
    [Time(true)]
    [DisplayNameAttribute("Pause")]
    [XmlType(TypeName="DecoratorPauseAction")]
    public class DecoratorPauseAction : DecoratorActions,IModels,IActionMustStop
    {
        #region Параметры
        string _name = string.Empty;
        /// <summary>
        /// Имя  
        /// </summary>
        [Time(false)]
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
        /// Параметр времени
        /// </summary>
        [Time(true)]
        [DisplayName("Time")]
        [Description("Значение задержки в секундах.")]
        [XmlAttribute("Time")]
        [MaxLength(UInt16.MaxValue)]
        [PropertyOrder("Number")]
        public int Time
        {
            get
            {
                // The value lives in the task function itself, so Time and the function that
                // GetObject returns always agree.
                return asyncTask.SecondsTimeout;
            }
            set
            {
                if (value != asyncTask.SecondsTimeout)
                {
                    asyncTask.SecondsTimeout = value;
                    OnPropertyChanged("Number");
                }
            }
        }


        /// <summary>
        /// Параметр id
        /// </summary>
        [Time(false)]
        [DisplayName("Id")]
        [Description("№ асинхронного таска [0-7].")]
        [XmlAttribute("Id")]
        [MinMaxValue((ushort)0, (ushort)7)]
        [PropertyOrder("Id")]
        public int Id
        {
            get
            {
                return asyncTask.TaskId;
            }
            set
            {
                if (value != asyncTask.TaskId)
                {
                    // The cast keeps only the low eight bits. For example, 7 stays 7, but 300
                    // becomes 44 (300 − 256); the MinMaxValue attribute declares the range 0 to 7.
                    asyncTask.TaskId = (byte)value;
                    OnPropertyChanged("Id");
                }
            }
        }
        #endregion


        #region Функции
        SwiftElFuncSetAsyncTask asyncTask = new SwiftElFuncSetAsyncTask();
        #endregion

        #region Один пропустить и собрать 3 режима

        public DecoratorPauseAction()
            : base()
        {
            // Default delay of 10 seconds for a new pause; a Time value set later, for example
            // during XML deserialization, overrides it.
            asyncTask.SecondsTimeout = 10;
        }

        public override Functions.SwiftElFunction[] GetObject()
        {
            
            // Forces the Start action on every call, so the returned function starts the task
            // whatever action it held before.
            asyncTask.AsyncTaskAction = GALVETIX.Swift.EL.Functions.SwiftElFuncSetAsyncTask.SwiftAsyncTaskAction.Start;
            // Returns the same instance each time rather than a copy, so later edits to Time or Id
            // also change what an earlier caller holds.
            return new SwiftElFunction[] { asyncTask };


        }

        public override Objects.ElContainers.SwiftElHandler GetAction(Objects.ElContainers.SwiftElHandler handler)
        {
            // Lets the base class apply its handling to the handler; this action supplies no
            // handler of its own and returns null.
            base.GetAction(handler);
            return null;
        }

        #endregion

        #region IModels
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

/*
 * Models one step of a timeline: a list of conditions and functions, plus a TimePoint that the
 * timeline turns into the delay before the next step. When a configuration is attached, it is set
 * as parent on every existing condition and function, and the collection-change handler does the
 * same for items added later. At render time the step becomes a handler named by its strong name
 * and is placed in the configuration's handler pool. Module functions in it are replaced by what
 * they render.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules
{
    [XmlType("TimeStep")]
    public class SwiftElTimeStepMoule : SwiftElConfigurationModule
    {
        #region Fields

        public const string TimeStep = "TimeStep";
        /// <summary>
        /// Seconds; the timeline multiplies it by 1000 when it schedules the following step.
        /// </summary>
        private uint m_timePoint = 10;

        #endregion

        [XmlElement(ElementName = "Condition")]
        public ObservableCollection<SwiftElCondition> Conditions { get; } = new ObservableCollection<SwiftElCondition>();

        [XmlElement(ElementName = "Function")]
        public ObservableCollection<SwiftElFunction> Functions { get; } = new ObservableCollection<SwiftElFunction>();

        public SwiftElTimeStepMoule()
        {
            Conditions.CollectionChanged += OnCollectionChanged;
            Functions.CollectionChanged += OnCollectionChanged;
        }

        /// <summary>
        /// Copies the handler's conditions and functions by reference, so the step and the handler
        /// hold the same objects. No parent is set yet because m_configuration is still null; that
        /// happens when Configuration is assigned.
        /// </summary>
        internal SwiftElTimeStepMoule(uint timePoint, SwiftElHandler handler) : this()
        {
            m_timePoint = timePoint;

            foreach (var condition in handler.SwiftConditions)
                Conditions.Add(condition);

            foreach (var function in handler.SwiftFuns)
                Functions.Add(function);
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only additions are handled, and only once a configuration is attached; items added
            // earlier get their parent from the Configuration setter. Items that do not implement
            // IElChild are skipped.
            if (e.Action == NotifyCollectionChangedAction.Add && m_configuration != null)
            {
                if (e.NewItems == null)
                    return;

                foreach (var item in e.NewItems)
                    if (item is IElChild)
                        (item as IElChild)?.SetParent(m_configuration);
            }
        }

        [XmlIgnore]
        public override string TypeName => TimeStep;

        private SwiftElConfiguration m_configuration;

        internal override SwiftElConfiguration Configuration
        {
            get => m_configuration;

            set
            {
                // Setting null clears the reference but leaves the children's parents as they
                // were.
                m_configuration = value;

                if (m_configuration == null)
                    return;

                foreach (var condition in Conditions)
                    condition.SetParent(m_configuration);

                foreach (var function in Functions)
                    function.SetParent(m_configuration);
            }
        }

        /// <summary>
        /// Time values are whole seconds, at least 1 (a zero delay cannot be scheduled).
        /// </summary>
        internal static uint NormalizeTimeValue(uint value)
        {
            // For example 0 becomes 1, while 5 stays 5.
            return Math.Max(1u, value);
        }

        [XmlAttribute]
        public uint TimePoint
        {
            get => m_timePoint;
            set
            {
                // Notifies only on an actual change.
                if (m_timePoint != value)
                {
                    m_timePoint = value;
                    OnPropertyChanged(nameof(TimePoint));
                }
            }
        }

        public ValidationObjectInfo ValidateContent(SwiftElConfiguration configuration)
        {
            // Starts as Success and nests each condition's and function's own validation beneath
            // it.
            var result = new ValidationObjectInfo(this, ValidationResults.Success);

            foreach (var condition in Conditions)
                result.NestedValidation(condition.Validate());

            foreach (var function in Functions)
                result.NestedValidation(function.Validate());
            
            return result;
        }

        public override ValidationObjectInfo Validate(SwiftElConfiguration configuration)
        {
            var result = base.Validate(configuration);
            result.NestedValidation(ValidateContent(configuration));

            return result;
        }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration configuration)
        {
            // The handler takes StrongName as its name, which is the name the timeline's
            // deferred-execution and cancel functions refer to.
            var handler = new SwiftElHandler {Name = StrongName};

            foreach (var condition in Conditions)
                handler.SwiftConditions.Add(condition);

            foreach (var function in Functions)
            {
                // A module function renders into a separate function object that goes into the
                // handler in its place; other functions are added as they are.
                var moduleFunction = function as SwiftElModuleFunction;

                if (moduleFunction != null)
                {
                    var internalFunction = moduleFunction.IncludeInternal(configuration);

                    handler.SwiftFuns.Add(internalFunction);
                }
                else
                    handler.SwiftFuns.Add(function);
            }

            // Goes into the pool instead of running directly; other handlers start it by name.
            configuration.SwiftHandlersPool.Add(handler);

            return configuration;
        }
    }
}

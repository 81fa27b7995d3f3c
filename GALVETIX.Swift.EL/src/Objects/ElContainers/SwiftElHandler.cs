using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects.CustomDataStructures;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;
using GALVETIX.Swift.EL.Objects.EventArgs;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Objects.ElContainers
{
    /// <summary>
    /// An event handler: conditions that must hold, then the functions (actions) to run. Handlers
    /// of the pool are named and are run from other handlers by their body offset.
    /// </summary>
    [XmlType(TypeName = "Handler")]
    public class SwiftElHandler : SwiftElContainer
    {
        public SwiftElHandler()
        {
            SwiftConditions = new InnerObservableCollection<SwiftElCondition>(this);
            SwiftFuns = new InnerObservableCollection<SwiftElFunction>(this);
            SwiftConditions.CollectionChanged += ItemsCollectionChanged;
            SwiftFuns.CollectionChanged += ItemsCollectionChanged;
        }

        [XmlArray(ElementName = "Conditions")]
        public InnerObservableCollection<SwiftElCondition> SwiftConditions { get; }

        [XmlArray(ElementName = "Functions")]
        public InnerObservableCollection<SwiftElFunction> SwiftFuns { get; }

        /// <summary>
        /// Pool handlers are referenced by name, so only they must carry a valid unique name.
        /// </summary>
        public override bool IsNamedObject => GetParent() is SwiftElHandlersPoolCollection;

        [XmlIgnore]
        public bool IsEmpty => SwiftConditions.Count == 0 && SwiftFuns.Count == 0;

        /// <summary>
        /// How many references took this handler's offset during the current render.
        /// </summary>
        [XmlIgnore]
        public int ReferenceCount { get; set; }

        private void ItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems.OfType<SwiftElConfigurationItem>())
                    item.SetParent(this);
            }
            OnSwiftElContainerChanged(new SwiftElContainerChangedEventArgs(e));
        }

        public override ValidationObjectInfo Validate()
        {
            var result = base.Validate();
            result.NestedValidation(ValidatePropName());
            foreach (var condition in SwiftConditions)
                result.NestedValidation(condition.Validate());
            foreach (var function in SwiftFuns)
                result.NestedValidation(function.Validate());
            return result;
        }

        /// <summary>
        /// Layout: number of conditions (packed), the conditions (bit 7 of each first byte set
        /// while another follows), number of functions (packed), the functions.
        /// </summary>
        public override void Render(Stream stream)
        {
            base.Render(stream);

            SwiftFormatter.PackU32var(stream, (uint)SwiftConditions.Count);
            for (var i = 0; i < SwiftConditions.Count; i++)
                SwiftConditions[i].RenderParameters(stream, i == SwiftConditions.Count - 1);

            SwiftFormatter.PackU32var(stream, (uint)SwiftFuns.Count);
            foreach (var function in SwiftFuns)
                function.RenderParameters(stream);
        }

        /// <summary>
        /// A function that runs this (pool) handler.
        /// </summary>
        public SwiftElFuncExecuteHandlerFromPool ElFunExecute(PrerequisiteToContinue continueIf = PrerequisiteToContinue.Any)
        {
            return new SwiftElFuncExecuteHandlerFromPool
            {
                HandlerName = Name,
                ContinueIf = (SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue)continueIf
            };
        }

        /// <summary>
        /// A function that runs this (pool) handler after a delay in milliseconds.
        /// </summary>
        public SwiftElFuncDefferedExecuteHandlerFromPool ElFunStart(uint milisecondsDelay)
        {
            return new SwiftElFuncDefferedExecuteHandlerFromPool { HandlerName = Name, MilisecondsDelay = milisecondsDelay };
        }

        /// <summary>
        /// A function that runs this (pool) handler after a delay, replacing a pending start.
        /// </summary>
        public SwiftElFuncOverridingDefferedExecutionHandlerFromPool ElFunRestart(uint milisecondsDelay)
        {
            return new SwiftElFuncOverridingDefferedExecutionHandlerFromPool { HandlerName = Name, MilisecondsDelay = milisecondsDelay };
        }

        /// <summary>
        /// A function that cancels a pending delayed run of this (pool) handler.
        /// </summary>
        public SwiftElFuncCancelingDefferedExecutionHandlerFromPool ElFunStop()
        {
            return new SwiftElFuncCancelingDefferedExecutionHandlerFromPool { HandlerName = Name };
        }

        /// <summary>
        /// A condition on the result of this (pool) handler.
        /// </summary>
        public SwiftElConditionResultOfTheHandler ElConResult(HandlerResult result)
        {
            return new SwiftElConditionResultOfTheHandler { HandlerName = Name, Result = result };
        }

        /// <summary>
        /// A condition that holds when this (pool) handler has executed.
        /// </summary>
        public SwiftElConditionResultOfTheHandler ElConExecuted()
        {
            return new SwiftElConditionResultOfTheHandler { HandlerName = Name, Result = HandlerResult.HandlerHasExecuted };
        }

        /// <summary>
        /// A condition that holds while a delayed run of this (pool) handler is pending.
        /// </summary>
        public SwiftElConditionStateOfTheDeferredHandler ElConStarted()
        {
            return new SwiftElConditionStateOfTheDeferredHandler { HandlerName = Name, Result = SwiftElConditionStateOfTheDeferredHandler.HandlerState.HandlerHasStarted };
        }

        /// <summary>
        /// A condition that holds while no delayed run of this (pool) handler is pending.
        /// </summary>
        public SwiftElConditionStateOfTheDeferredHandler ElConNotStarted()
        {
            return new SwiftElConditionStateOfTheDeferredHandler { HandlerName = Name, Result = SwiftElConditionStateOfTheDeferredHandler.HandlerState.HandlerHasNotStarted };
        }

        /// <summary>
        /// A condition that holds when this (pool) handler has not executed.
        /// </summary>
        public SwiftElConditionResultOfTheHandler ElConNotExecuted()
        {
            return new SwiftElConditionResultOfTheHandler { HandlerName = Name, Result = HandlerResult.HandlerHasNotExecuted };
        }
    }
}

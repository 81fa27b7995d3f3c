/*
 * Models one step of a multi-task as a named container that holds four event handlers: open step,
 * close step, stop task and task time-out. Each handler property setter rewires the step's
 * subscriptions, so that item and collection changes inside any handler are re-raised as the
 * step's own events. The finalizer removes those subscriptions again. When a step without a name
 * is attached to its parent, it gets a generated name that must be unique among the parent's
 * steps. Validation requires a non-empty open-step handler and checks the other three handlers
 * only when they hold content.
 */
using System;
using System.Linq;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.EventArgs;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;
using GALVETIX.Swift.EL.Render;

namespace GALVETIX.Swift.EL.Objects.ElContainers
{
    public class SwiftMultiTaskStep : SwiftElContainer
    {
        /// <summary>
        /// Backing fields for the four handler properties. The setters compare against these fields
        /// so they can unsubscribe from the previous instance before storing a new one.
        /// </summary>
        private SwiftElHandler _openStepElHandler;
        private SwiftElHandler _closeStepElHandler;
        private SwiftElHandler _stopTaskElHandler;
        private SwiftElHandler _taskTimeOutElHandler;

        /// <summary>
        /// Labels the four handler slots. With uint as the underlying type and no explicit values,
        /// StopTask is 0, TaskTimeOut 1, OpenStep 2 and CloseStep 3.
        /// </summary>
        public enum MultiTaskHandler : uint
        {
            StopTask,
            TaskTimeOut,
            OpenStep,
            CloseStep,
        }

        /// <summary>
        /// Assigns through the setters rather than the fields, so every new step starts with four
        /// empty handlers that are already parented and subscribed. This also holds when
        /// XmlSerializer creates the step before it fills in the properties.
        /// </summary>
        public SwiftMultiTaskStep()
        {
            OpenStepElHandler = new SwiftElHandler();
            CloseStepElHandler = new SwiftElHandler();
            StopTaskElHandler = new SwiftElHandler();
            TaskTimeOutElHandler = new SwiftElHandler();
        }

        /// <summary>
        /// IsNullable allows a null handler to be written as a nil element.
        /// ShouldSerializeOpenStepElHandler still suppresses the element whenever the handler is
        /// null or empty.
        /// </summary>
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public SwiftElHandler OpenStepElHandler
        {
            get { return _openStepElHandler; }
            set
            {
                // Detaches from the handler being replaced first. Without this, the old handler
                // would keep forwarding its change events to this step.
                if (_openStepElHandler != null)
                {
                    _openStepElHandler.SwiftElContainerChanged -=
                        swiftElMultiTaskStep_FuncOrConditCollectionChanged;
                    _openStepElHandler.SwiftElItemChanged -= swiftElMultiTaskStep_InnerFuncOrConditChanged;
                }

                _openStepElHandler = value;
                // Assigning null only detaches; nothing is parented or subscribed.
                if (_openStepElHandler == null) return;

                // Makes this step the new handler's parent, then subscribes so the handler's item
                // and collection changes bubble up through this step.
                _openStepElHandler.SetParent(this);
                _openStepElHandler.SwiftElContainerChanged += swiftElMultiTaskStep_FuncOrConditCollectionChanged;
                _openStepElHandler.SwiftElItemChanged += swiftElMultiTaskStep_InnerFuncOrConditChanged;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public SwiftElHandler CloseStepElHandler
        {
            get { return _closeStepElHandler; }
            // Same detach, store and attach sequence as OpenStepElHandler.
            set
            {
                if (_closeStepElHandler != null)
                {
                    _closeStepElHandler.SwiftElContainerChanged -=
                        swiftElMultiTaskStep_FuncOrConditCollectionChanged;
                    _closeStepElHandler.SwiftElItemChanged -= swiftElMultiTaskStep_InnerFuncOrConditChanged;
                }

                _closeStepElHandler = value;
                if (_closeStepElHandler == null) return;

                _closeStepElHandler.SetParent(this);
                _closeStepElHandler.SwiftElContainerChanged += swiftElMultiTaskStep_FuncOrConditCollectionChanged;
                _closeStepElHandler.SwiftElItemChanged += swiftElMultiTaskStep_InnerFuncOrConditChanged;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public SwiftElHandler StopTaskElHandler
        {
            get { return _stopTaskElHandler; }
            // Same detach, store and attach sequence as OpenStepElHandler.
            set
            {
                if (_stopTaskElHandler != null)
                {
                    _stopTaskElHandler.SwiftElContainerChanged -=
                        swiftElMultiTaskStep_FuncOrConditCollectionChanged;
                    _stopTaskElHandler.SwiftElItemChanged -= swiftElMultiTaskStep_InnerFuncOrConditChanged;
                }

                _stopTaskElHandler = value;
                if (_stopTaskElHandler == null) return;

                _stopTaskElHandler.SetParent(this);
                _stopTaskElHandler.SwiftElContainerChanged += swiftElMultiTaskStep_FuncOrConditCollectionChanged;
                _stopTaskElHandler.SwiftElItemChanged += swiftElMultiTaskStep_InnerFuncOrConditChanged;
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public SwiftElHandler TaskTimeOutElHandler
        {
            get { return _taskTimeOutElHandler; }
            // Same detach, store and attach sequence as OpenStepElHandler.
            set
            {
                if (_taskTimeOutElHandler != null)
                {
                    _taskTimeOutElHandler.SwiftElContainerChanged -=
                        swiftElMultiTaskStep_FuncOrConditCollectionChanged;
                    _taskTimeOutElHandler.SwiftElItemChanged -= swiftElMultiTaskStep_InnerFuncOrConditChanged;
                }

                _taskTimeOutElHandler = value;
                if (_taskTimeOutElHandler == null) return;

                _taskTimeOutElHandler.SetParent(this);
                _taskTimeOutElHandler.SwiftElContainerChanged += swiftElMultiTaskStep_FuncOrConditCollectionChanged;
                _taskTimeOutElHandler.SwiftElItemChanged += swiftElMultiTaskStep_InnerFuncOrConditChanged;
            }
        }

        /// <summary>
        /// Marks the step as a named object, which matches the Name generation in SetParent and the
        /// uniqueness check in ValidateUniqueName.
        /// </summary>
        public override bool IsNamedObject
        {
            get { return true; }
        }

        /// <summary>
        /// XmlSerializer consults ShouldSerialize methods, so a null or empty open-step handler is
        /// left out of the XML. On reading, that slot keeps the empty handler the constructor
        /// created.
        /// </summary>
        public bool ShouldSerializeOpenStepElHandler()
        {
            return OpenStepElHandler != null && !OpenStepElHandler.IsEmpty;
        }

        public bool ShouldSerializeCloseStepElHandler()
        {
            return CloseStepElHandler != null && !CloseStepElHandler.IsEmpty;
        }

        public bool ShouldSerializeStopTaskElHandler()
        {
            return StopTaskElHandler != null && !StopTaskElHandler.IsEmpty;
        }

        public bool ShouldSerializeTaskTimeOutElHandler()
        {
            return TaskTimeOutElHandler != null && !TaskTimeOutElHandler.IsEmpty;
        }

        /// <summary>
        /// Re-raises an item change from any of the four handlers with the same event args, so
        /// listeners on the step see the original change details.
        /// </summary>
        private void swiftElMultiTaskStep_InnerFuncOrConditChanged(object sender, SwiftElItemChangedEventArgs e)
        {
            OnSwiftElItemChanged(e);
        }

        /// <summary>
        /// Re-raises a collection change from any of the four handlers unchanged.
        /// </summary>
        private void swiftElMultiTaskStep_FuncOrConditCollectionChanged(object sender,
            SwiftElContainerChangedEventArgs e)
        {
            OnSwiftElContainerChanged(e);
        }

        /// <summary>
        /// Removes both subscriptions from each handler slot that is still set; null slots are
        /// skipped.
        /// </summary>
        ~SwiftMultiTaskStep()
        {
            if (_openStepElHandler != null)
            {
                _openStepElHandler.SwiftElContainerChanged -= swiftElMultiTaskStep_FuncOrConditCollectionChanged;
                _openStepElHandler.SwiftElItemChanged -= swiftElMultiTaskStep_InnerFuncOrConditChanged;
            }
            if (_closeStepElHandler != null)
            {
                _closeStepElHandler.SwiftElContainerChanged -= swiftElMultiTaskStep_FuncOrConditCollectionChanged;
                _closeStepElHandler.SwiftElItemChanged -= swiftElMultiTaskStep_InnerFuncOrConditChanged;
            }
            if (_stopTaskElHandler != null)
            {
                _stopTaskElHandler.SwiftElContainerChanged -= swiftElMultiTaskStep_FuncOrConditCollectionChanged;
                _stopTaskElHandler.SwiftElItemChanged -= swiftElMultiTaskStep_InnerFuncOrConditChanged;
            }
            if (_taskTimeOutElHandler != null)
            {
                _taskTimeOutElHandler.SwiftElContainerChanged -= swiftElMultiTaskStep_FuncOrConditCollectionChanged;
                _taskTimeOutElHandler.SwiftElItemChanged -= swiftElMultiTaskStep_InnerFuncOrConditChanged;
            }
        }

        public override void SetParent(Validation.IElParent parent)
        {
            // The base call runs first so that GetParent, used by ValidateUniqueName below,
            // already returns the new parent.
            base.SetParent(parent);

            // A name that is already set, such as one read from XML, is kept as is.
            if (!string.IsNullOrEmpty(Name))
                return;

            // The parent is cast directly, so any parent that is not a SwiftElMultiTask throws
            // InvalidCastException here.
            var multiTask = (SwiftElMultiTask)parent;
            // Example: a parent with 3 steps gives "Step3". If that clashes, the loop appends the
            // count again, giving "Step33", then "Step333", until the check passes.
            Name = "Step" + multiTask.MultiTaskSteps.Count();
            while (!ValidateUniqueName().IsValidly)
            {
                Name += multiTask.MultiTaskSteps.Count();
            }
        }

        /// <summary>
        /// Returns Invalid with ParentIsNull when the parent is missing or is not a
        /// SwiftElMultiTask. Otherwise it counts steps whose non-empty name matches this Name
        /// character by character, which is case-sensitive.
        /// </summary>
        protected override ValidationPropertyInfo ValidateUniqueName()
        {
            var multiTask = GetParent() as SwiftElMultiTask;
            if (multiTask == null)
            {
                return new ValidationPropertyInfo("Name", ValidationResults.Invalid,
                    Resources.Validation_ParentIsNull);
            }

            // A clash is reported only when more than one step carries the name, so this step is
            // counted among them once it is in MultiTaskSteps.
            if (
                multiTask.MultiTaskSteps.Where(x => !string.IsNullOrEmpty(x.Name) && x.Name.SequenceEqual(Name))
                    .Count() > 1)
            {
                return new ValidationPropertyInfo("Name", ValidationResults.Invalid,
                    Resources.Validation_NameIsNotUnique);
            }

            return new ValidationPropertyInfo("Name", ValidationResults.Success, null);
        }

        /// <summary>
        /// Starts from the base result, then appends nested results in a fixed order: open, stop,
        /// time-out, close.
        /// </summary>
        public override Validation.ValidationObjectInfo Validate()
        {
            var retval = base.Validate();

            if (OpenStepElHandler != null && !OpenStepElHandler.IsEmpty)
            {
                retval.NestedValidation(OpenStepElHandler.Validate());
            }
            else
            {
                // A missing or empty open-step handler is an error reported under the property
                // name OpenStepElHandler.
                retval.NestedValidation(new ValidationPropertyInfo("OpenStepElHandler",
                    ValidationResults.Invalid, Resources.Validation_ItemRequired));
            }

            // The stop, time-out and close handlers are optional; each is validated only when
            // present and non-empty.
            if (StopTaskElHandler != null && !StopTaskElHandler.IsEmpty)
                retval.NestedValidation(StopTaskElHandler.Validate());
            if (TaskTimeOutElHandler != null && !TaskTimeOutElHandler.IsEmpty)
                retval.NestedValidation(TaskTimeOutElHandler.Validate());
            if (CloseStepElHandler != null && !CloseStepElHandler.IsEmpty)
                retval.NestedValidation(CloseStepElHandler.Validate());
            return retval;
        }
    }
}

/*
 * Holds an ordered list of multitask steps, keeps their events wired to this container, validates
 * the list and serializes it into memory blocks. Adding a step makes this task its parent and
 * subscribes to its container-changed and item-changed events, which the task then re-raises as
 * its own. Removing a step unsubscribes them, and every list change also triggers validation.
 * ToMemBlocks writes a header block holding four bitmask bytes and one offset byte per handler,
 * then appends each step's non-empty handler blocks after it.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Objects.EventArgs;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;
using GALVETIX.Swift.EL.Render;

namespace GALVETIX.Swift.EL.Objects.ElContainers
{
    [XmlType(TypeName = "Task")]
    public class SwiftElMultiTask : SwiftElContainer
    {
        /// <summary>
        /// Список действий задач
        /// </summary>
        [XmlElement(ElementName = "Step")]
        public ObservableCollection<SwiftMultiTaskStep> MultiTaskSteps 
        {
            get;
            private set;
        }

        /// <summary>
        /// Метод вернет true, если объект имеет свойство Name для вывода пользователю
        /// </summary>
        public override bool IsNamedObject { get { return true; } }

          public SwiftElMultiTask()
        {
            Name = "Task";
            MultiTaskSteps = new ObservableCollection<SwiftMultiTaskStep>();
            MultiTaskSteps.CollectionChanged += MultiTaskSteps_CollectionChanged;
            // Handlers run in subscription order, so the container-changed event is raised before
            // the validation result is published.
            MultiTaskSteps.CollectionChanged += (e, l) => OnValidated(ValidatePropMultiTaskSteps());
        }

        /// <summary>
        /// Получить задачу по имени. Внутренний метод.
        /// </summary>
        /// <param name="stepName">Имя задачи</param>
        /// <returns>Объект задачи</returns>
        public SwiftMultiTaskStep GetStepByName(string stepName)
        {
            try
            {
                // Single throws both when no step has the name and when two or more steps share
                // it. Either case surfaces as a WrongReferenceRenderException that wraps the
                // original exception.
                return MultiTaskSteps.Single(step => step.Name == stepName);
            }
            catch (Exception ex)
            {
                throw new WrongReferenceRenderException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Получить индекс задачи в списке
        /// </summary>
        /// <param name="stepName">Имя задачи</param>
        /// <returns>Индекс задачи</returns>
        public int IndexOfStep(string stepName)
        {
            // Returns -1 when no step matches, and the first index when names repeat, whereas
            // GetStepByName throws in both cases.
            return MultiTaskSteps.ToList().FindIndex(step => step.Name == stepName);
        }

        /// <summary>
        /// Old items are detached before new ones are attached, so a Replace leaves the outgoing
        /// step unsubscribed and the incoming one wired. The outer event is raised once per change,
        /// after the rewiring.
        /// </summary>
        void MultiTaskSteps_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // обворачиваем средствами класса
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    var swiftElMultiTaskStep = item as SwiftMultiTaskStep;
                    if (swiftElMultiTaskStep != null)
                    {
                        swiftElMultiTaskStep.SwiftElContainerChanged -= swiftElMultiTaskStep_FuncOrConditCollectionChanged;
                        swiftElMultiTaskStep.SwiftElItemChanged -= swiftElMultiTaskStep_InnerFuncOrConditChanged;
                    }
                }
            }

            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    var swiftElMultiTaskStep = item as SwiftMultiTaskStep;
                    if (swiftElMultiTaskStep != null)
                    {
                        swiftElMultiTaskStep.SetParent(this);
                        swiftElMultiTaskStep.SwiftElContainerChanged += swiftElMultiTaskStep_FuncOrConditCollectionChanged;
                        swiftElMultiTaskStep.SwiftElItemChanged += swiftElMultiTaskStep_InnerFuncOrConditChanged;
                    }
                }
            }
            OnSwiftElContainerChanged(new SwiftElContainerChangedEventArgs(e));
        }

        /// <summary>
        /// Passes step item changes on unchanged, so listeners on the task see edits made inside
        /// any step.
        /// </summary>
        void swiftElMultiTaskStep_InnerFuncOrConditChanged(object sender, SwiftElItemChangedEventArgs e)
        {
            OnSwiftElItemChanged(e);
        }

        void swiftElMultiTaskStep_FuncOrConditCollectionChanged(object sender, SwiftElContainerChangedEventArgs e)
        {
            OnSwiftElContainerChanged(e);
        }

        ~SwiftElMultiTask()
        {
            MultiTaskSteps.CollectionChanged -= MultiTaskSteps_CollectionChanged;
            foreach(var multiTaskStep in MultiTaskSteps)
            {
                multiTaskStep.SwiftElContainerChanged -= swiftElMultiTaskStep_FuncOrConditCollectionChanged;
                multiTaskStep.SwiftElItemChanged -= swiftElMultiTaskStep_InnerFuncOrConditChanged;
            }
        }

        /// <summary>
        /// Returns early when the list is empty or holds more than eight steps, so step-level
        /// results are gathered only for counts from 1 to 8. The upper bound matches the eight bits
        /// in each flag byte of ToMemBlocks.
        /// </summary>
        private ValidationInfo ValidatePropMultiTaskSteps()
        {
            var validationProp = new ValidationPropertyInfo("MultiTaskSteps", ValidationResults.Success);

            if(MultiTaskSteps.Count == 0)
            {
                return new ValidationPropertyInfo("MultiTaskSteps", ValidationResults.Invalid, Resources.Validation_ItemRequired);
            }

            if(MultiTaskSteps.Count > 8)
            {
                return new ValidationPropertyInfo("MultiTaskSteps", ValidationResults.Invalid, 
                    Resources.Validation_ExceededMaxObjCount);
            }

            foreach(var step in MultiTaskSteps)
            {
                validationProp.NestedValidation(step.Validate());
            }            

            return validationProp;
        }

        public override ValidationObjectInfo Validate()
        {
            var validationObject = base.Validate();            

            validationObject.NestedValidation(ValidatePropMultiTaskSteps());

            return validationObject;
        }

        /// <summary>
        /// Header layout: bytes 0 to 3 are bitmasks for the stop, timeout, open-step and close-step
        /// handlers, where bit i stands for step i. After them comes one byte per present handler,
        /// in that same group-then-step order, giving the handler's offset relative to the header.
        /// </summary>
        public override void ToMemBlocks(System.Collections.Generic.List<MemBlock> blocks, ref int memoffset)
        {
            // The header uses one unit of offset, so the first handler block starts at memoffset +
            // 1 and is recorded as relative offset 1.
            int offset = memoffset + 1;
            var header = new MemBlock(null, memoffset);
            var data = new System.IO.MemoryStream(64);
            blocks.Add(header);

            byte flagStopTask = 0;
            byte flagTimeOutTask = 0;
            byte flagOpenStep = 0;
            byte flagCloseStep = 0;
            // These are placeholders for the four flag bytes, which are filled in after all the
            // loops have run.
            data.Write(new byte[4], 0, 4);

            // ElHandler StopTask
            for (int i = 0; i < MultiTaskSteps.Count; i++)
            {
                if (MultiTaskSteps[i].StopTaskElHandler != null && !MultiTaskSteps[i].StopTaskElHandler.IsEmpty)
                {
                    flagStopTask |= (byte) (1 << i);
                    // The relative offset is written before the handler renders, because the
                    // handler's ToMemBlocks advances offset past its own blocks. For example, with
                    // memoffset 10, the first handler gets byte 1; if it advances offset by 2, the
                    // next handler gets byte 3.
                    data.WriteByte((byte) (offset - memoffset));
                    MultiTaskSteps[i].StopTaskElHandler.ToMemBlocks(blocks, ref offset);
                }
            }

            // ElHandler TimeOut
            for (int i = 0; i < MultiTaskSteps.Count; i++)
            {
                if (MultiTaskSteps[i].TaskTimeOutElHandler != null && !MultiTaskSteps[i].TaskTimeOutElHandler.IsEmpty)
                {
                    flagTimeOutTask |= (byte) (1 << i);
                    data.WriteByte((byte) (offset - memoffset));
                    MultiTaskSteps[i].TaskTimeOutElHandler.ToMemBlocks(blocks, ref offset);
                }
            }

            // ElHandler OnOpenStep
            for (int i = 0; i < MultiTaskSteps.Count; i++)
            {
                if (MultiTaskSteps[i].OpenStepElHandler != null && !MultiTaskSteps[i].OpenStepElHandler.IsEmpty)
                {
                    flagOpenStep |= (byte) (1 << i);
                    data.WriteByte((byte) (offset - memoffset));
                    MultiTaskSteps[i].OpenStepElHandler.ToMemBlocks(blocks, ref offset);
                }
            }

            // ElHandler OnCloseStep
            for (int i = 0; i < MultiTaskSteps.Count; i++)
            {
                if (MultiTaskSteps[i].CloseStepElHandler != null && !MultiTaskSteps[i].CloseStepElHandler.IsEmpty)
                {
                    flagCloseStep |= (byte) (1 << i);
                    data.WriteByte((byte) (offset - memoffset));
                    MultiTaskSteps[i].CloseStepElHandler.ToMemBlocks(blocks, ref offset);
                }
            }

            // ToArray is at least four bytes long because of the reserved bytes written above,
            // even when no handler is present, so the flag writes cannot go out of range.
            header.Data = data.ToArray();
            // The flags are copied in only now, so each bitmask includes bits for every step.
            header.Data[0] = flagStopTask;
            header.Data[1] = flagTimeOutTask;
            header.Data[2] = flagOpenStep;
            header.Data[3] = flagCloseStep;

            // Hands back the offset just past the last handler block, so the caller places its
            // next block after everything written here.
            memoffset = offset;
        }
    }
}

using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Conditions.TaskTimersConditions
{
    /// <summary>
    /// Base of the conditions on multi-tasks named in Tasks. Like the timer conditions it renders
    /// the condition byte (bit 7 set while another condition follows) and a packed mask, here of
    /// the tasks' indices in the configuration's multi-task list.
    /// </summary>
    public abstract class SwiftElConditionTask : SwiftElConditionBase
    {
        protected SwiftElConditionTask(SwiftConditionID condition)
            : base(condition)
        {
            Tasks = new ObservableCollection<string>();
            Tasks.CollectionChanged += delegate
            {
                OnPropertyChanged("Tasks");
                OnValidated(ValidatePropTasks());
            };
        }

        [XmlElement("Task")]
        public ObservableCollection<string> Tasks { get; private set; }

        private ValidationInfo ValidatePropTasks()
        {
            if (Tasks.Count == 0)
                return new ValidationPropertyInfo("Tasks", ValidationResults.Invalid, Resources.Validation_ItemRequired);

            var res = new ValidationPropertyInfo("Tasks", ValidationResults.NotValidated);
            var cfgInfo = this.TryGetConfiguration(out var cfg);
            for (var i = 0; i < Tasks.Count; i++)
            {
                var item = cfgInfo.IsValidly ? cfg.SwiftMultiTasks.Contains(Tasks[i]) : cfgInfo;
                res.NestedValidation(new ValidationListItemInfo(item, "Tasks", i));
            }
            return res;
        }

        public override ValidationObjectInfo Validate()
        {
            var res = base.Validate();
            res.NestedValidation(ValidatePropTasks());
            return res;
        }

        public override void RenderParameters(Stream stream, bool islast)
        {
            var tasks = this.GetConfiguration().SwiftMultiTasks;
            uint mask = 0;
            foreach (var task in Tasks)
            {
                var index = tasks.IndexOf(task);
                if (index < 0 || index >= 32)
                    throw new InvalidPropertyRenderException(this, "Tasks", Resources.Validation_WrongObjectReference);
                mask |= 1u << index;
            }
            if (mask == 0)
                throw new InvalidPropertyRenderException("Tasks", Resources.Validation_ItemRequired);

            stream.WriteByte(islast ? (byte)ConditionID : (byte)((byte)ConditionID | 0x80));
            SwiftFormatter.PackU32var(stream, mask);
        }
    }
}

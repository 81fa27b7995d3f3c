/*
 * Shared base for actions that control a named multi-task of the configuration. The task name is
 * checked against the configuration whenever it is set and again in Validate, and each subclass
 * fixes TaskAction in its constructor. Rendering looks the name up in the configuration's
 * multi-task list and writes a command byte followed by the task's position in that list.
 */
using System.IO;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.SetMultiTaskFunctions
{
  public abstract class SwiftElFuncSetMultiTask : SwiftElFunction
  {
    #region Subitems

    public enum MultiTaskAction : uint
    {
      StopTask = 0,
      RestartTimer = 1,
      NextStep = 2,
      PrevStep = 3,
      StopTimer = 5,
      GotoState = 6
    }

    #endregion

    #region Fields

    private string _taskName = string.Empty;
    private MultiTaskAction _taskAction;

    #endregion

    [XmlAttribute("TaskName")]
    public string TaskName { get { return _taskName; } set { _taskName = value; OnPropertyChanged("TaskName"); OnValidated(ValidatePropTaskName()); } }

    /// <summary>
    /// Not serialized; the concrete subclass chosen by the XML type name sets it again in its
    /// constructor.
    /// </summary>
    [XmlIgnore]
    public MultiTaskAction TaskAction { get { return _taskAction; } protected set { _taskAction = value; OnPropertyChanged("TaskAction"); } }

    protected SwiftElFuncSetMultiTask()
      : base(SwiftFunID.SetMultiTask)
    {
    }

    /// <summary>
    /// Checks run in order and stop at the first failure: name syntax, then whether a configuration
    /// can be reached, then whether it lists a task with this name.
    /// </summary>
    private ValidationInfo ValidatePropTaskName()
    {
      SwiftElConfiguration conf;
      ValidationInfo err = TaskName.ValidateNameId();
      if (!err.IsValidly)
        return new ValidationPropertyInfo("TaskName", err);

      err = TryGetConfiguration(out conf);
      if (conf == null)
        return new ValidationPropertyInfo("TaskName", err);

      err = conf.SwiftMultiTasks.Contains(TaskName);
      if (!err.IsValidly)
        return new ValidationPropertyInfo("TaskName", err);

      return new ValidationPropertyInfo("TaskName", ValidationResults.Success);
    }

    public override ValidationObjectInfo Validate()
    {
      ValidationObjectInfo err = base.Validate();
      err.NestedValidation(ValidatePropTaskName());
      return err;
    }

    public override void RenderParameters(Stream stream)
    {
      int idx = GetConfiguration().SwiftMultiTasks.IndexOf(TaskName);
      if (idx == -1)
        throw new WrongReferenceRenderException();
      // The action sits in bits 5 to 7 above the function id; for GotoState, 6 << 5 gives 0xC0,
      // which is OR-ed with the id.
      stream.WriteByte((byte)((byte)FunID | ((byte)TaskAction << 5)));
      // The second byte is the task's zero-based index in the list, e.g. 0 for the first task.
      stream.WriteByte((byte)idx);
    }
  }
}

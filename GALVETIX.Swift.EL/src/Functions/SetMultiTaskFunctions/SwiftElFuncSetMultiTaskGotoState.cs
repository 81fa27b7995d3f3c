/*
 * Go-to-step action for a multi-task. Besides the task name from the base class, it holds a step
 * name that must match a step of that task. Validation checks the step against the task found by
 * TaskName. Rendering appends one step byte after the two bytes written by the base class.
 */
using System.IO;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.SetMultiTaskFunctions
{
  [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTasks)]
  [ElItemLocalization(ElCulture.En, "Go to step Task (Start Task if \"step1\")", "Start task")]
  [ElItemLocalization(ElCulture.Ru, "Перейти к выполнению шага Задачи (Запустить Задачу, если \"step1\")", "Запустить задачу")]
  [XmlType(TypeName = "Task_GotoStep")]
  public class SwiftElFuncSetMultiTaskGotoState : SwiftElFuncSetMultiTask
  {
    #region Fields

    private string _stepName = string.Empty;

    #endregion

   
    [XmlAttribute("Step")]
    public string MultiTaskStep
    {
      get { return _stepName; }
      set
      {
        _stepName = value;
        OnPropertyChanged("MultiTaskStep");
        OnValidated(ValidatePropMultiTaskStep());
      }
    }

    public SwiftElFuncSetMultiTaskGotoState()
    {
      TaskAction = MultiTaskAction.GotoState;
    }

    /// <summary>
    /// Each stage returns the error from the first failure: step name syntax, then the
    /// configuration, then the task found by TaskName, then whether that task contains the step.
    /// </summary>
    private ValidationPropertyInfo ValidatePropMultiTaskStep()
    {
      SwiftElConfiguration conf;
      ValidationInfo err = _stepName.ValidateNameId();
      if (!err.IsValidly)
        return new ValidationPropertyInfo("MultiTaskStep", err);
      err = TryGetConfiguration(out conf);
      if (conf == null)
        return new ValidationPropertyInfo("MultiTaskStep", err);
      SwiftElContainer cont;
      err = conf.SwiftMultiTasks.TryGetContainer(TaskName, out cont);
      if (cont == null)
        return new ValidationPropertyInfo("MultiTaskStep", err);
      // The container is cast to SwiftElMultiTask to reach its step list.
      if (((SwiftElMultiTask)cont).IndexOfStep(_stepName) == -1)
        return new ValidationPropertyInfo("MultiTaskStep", ValidationResults.Invalid, Resources.Validation_WrongObjectReference);
      return new ValidationPropertyInfo("MultiTaskStep", ValidationResults.Success);
    }

    public override ValidationObjectInfo Validate()
    {
      ValidationObjectInfo err = base.Validate();
      err.NestedValidation(ValidatePropMultiTaskStep());
      return err;
    }

    public override void RenderParameters(Stream stream)
    {
      // The step index is resolved before anything is written, so a bad step reference throws
      // while the stream is still untouched.
      int stepIndex = ((SwiftElMultiTask)GetConfiguration().SwiftMultiTasks.GetContainer(TaskName)).IndexOfStep(_stepName);
      if (stepIndex == -1)
        throw new WrongReferenceRenderException();
      // Only indices 0 to 8 are accepted, so at most nine steps can be targeted.
      if (stepIndex > 8)
        throw new IndexOutOfRangeRenderException(Resources.Validation_WrongObjectReference);
      base.RenderParameters(stream);
      // Written one-based: the first step, index 0, is sent as 1, and index 8 as 9.
      stream.WriteByte((byte)(stepIndex + 1));
    }
  }
}

/*
 * Multi-task action that restarts the task timer with a new timeout in seconds. It sets TaskAction
 * to RestartTimer (1) and validates the timeout both on each set and in Validate. It renders the
 * timeout after the base class's command byte and task index.
 */
using System.IO;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.Validation;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.SetMultiTaskFunctions
{
  [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTasks)]
  [ElItemLocalization(ElCulture.En, "Restart timer Task with resetting the timer of the current step, sec.", "")]
  [ElItemLocalization(ElCulture.Ru, "Рестартовать таймер Задачи, с переустановкой таймера текущего шага, сек.", "")]
  [XmlType(TypeName = "Task_RestartTimer")]
  public class SwiftElFuncSetMultiTaskRestartTimer : SwiftElFuncSetMultiTask
  {
    /// <summary>
    /// Defaults to 10 seconds.
    /// </summary>
    int _secondsTimeout = 10;

    [XmlAttribute("Timeout")]
    public int SecondsTimeout
    {
      get { return _secondsTimeout; }
      set
      {
        _secondsTimeout = value;
        OnPropertyChanged("SecondsTimeout");
        OnValidated(ValidatePropSecondsTimeout());
      }
    }

    public SwiftElFuncSetMultiTaskRestartTimer()
    {
      TaskAction = MultiTaskAction.RestartTimer;
    }

    private ValidationInfo ValidatePropSecondsTimeout()
    {
      return SwiftElValidationHelper.ValidateTimeOut("SecondsTimeout", _secondsTimeout);
    }

    public override ValidationObjectInfo Validate()
    {
      ValidationObjectInfo err = base.Validate();
      err.NestedValidation(ValidatePropSecondsTimeout());
      return err;
    }

    public override void RenderParameters(Stream stream)
    {
      base.RenderParameters(stream);
      // The timeout follows the two base bytes; it is cast to uint before packing.
      SwiftFormatter.PackU32var(stream, (uint)SecondsTimeout);
    }
  }
}

/*
 * Action that stops, starts or restarts one of the timers, picked by TaskId, with a timeout in
 * seconds. TaskId and the timeout are validated when set and again in Validate. Rendering writes a
 * command byte and the timer number, then the timeout unless the action is Stop.
 */
using System.IO;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions
{
  [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTimer)]
  [ElItemLocalization(ElCulture.En, "Start / stop the Timer, timeout, in sec.", "Timer control")]
  [ElItemLocalization(ElCulture.Ru, "Запустить / остановить / перезапустить Таймер, таймаут, сек.", "Управление таймером")]
  [XmlType(TypeName = "Timer")]
  public class SwiftElFuncSetAsyncTask : SwiftElFunction
  {
    #region Subitems

    /// <summary>
    /// Values 0 to 2 go into bits 5 to 7 of the command byte; for example, Restart gives 2 &lt;&lt;
    /// 5 = 0x40.
    /// </summary>
    public enum SwiftAsyncTaskAction
    {
      Stop,
      Start,
      Restart
    }

    #endregion

    #region Fields

    /// <summary>
    /// Defaults are Start, a timeout of 0 and timer 0.
    /// </summary>
    private SwiftAsyncTaskAction _asyncTaskAction = SwiftAsyncTaskAction.Start;
    private int _secondsTimeout = 0;
    private byte _taskId = 0;

    #endregion

    [XmlAttribute("Action")]
    public SwiftAsyncTaskAction AsyncTaskAction { get { return _asyncTaskAction; } set { _asyncTaskAction = value; OnPropertyChanged("AsyncTaskAction"); } }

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

    [XmlAttribute("TimerNumber")]
    public byte TaskId
    {
      get { return _taskId; }
      set
      {
        _taskId = value;
        OnPropertyChanged("TaskId");
        OnValidated(ValidatePropTaskId());
      }
    }

    public SwiftElFuncSetAsyncTask()
      : base(SwiftFunID.SetAsyncTask)
    {
    }

    private ValidationInfo ValidatePropTaskId()
    {
      // Timer numbers 0 to 31 are accepted; 32 or more is flagged as exceeding the maximum object
      // count.
      if (TaskId >= 32)
        return new ValidationPropertyInfo("TaskId", ValidationResults.Invalid, Resources.Validation_ExceededMaxObjCount);
      else
        return new ValidationPropertyInfo("TaskId", ValidationResults.Success);
    }

    /// <summary>
    /// The range rules live in SwiftElValidationHelper.ValidateTimeOut, which the multi-task
    /// restart-timer action also uses.
    /// </summary>
    private ValidationInfo ValidatePropSecondsTimeout()
    {
      return SwiftElValidationHelper.ValidateTimeOut("SecondsTimeout", _secondsTimeout);
    }

    public override ValidationObjectInfo Validate()
    {
      ValidationObjectInfo err = base.Validate();
      err.NestedValidation(ValidatePropTaskId());
      err.NestedValidation(ValidatePropSecondsTimeout());
      return err;
    }

    public override void RenderParameters(Stream stream)
    {
      // Start gives 1 << 5 = 0x20, OR-ed with the function id.
      stream.WriteByte((byte)((byte)FunID | ((byte)AsyncTaskAction << 5)));
      // The timer number follows as a single raw byte.
      stream.WriteByte(TaskId);
      if (AsyncTaskAction != SwiftAsyncTaskAction.Stop) // Только таймаут, если запущен
        SwiftFormatter.PackU32var(stream, (uint)SecondsTimeout);
    }
  }
}

/*
 * Multi-task action that fixes TaskAction to StopTimer (5). Rendering writes the function id with
 * 5 << 5 = 0xA0 OR-ed in, then the task index.
 */
using GALVETIX.Swift.EL.Attributes;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.SetMultiTaskFunctions
{
  [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTasks)]
  [ElItemLocalization(ElCulture.En, "Stop the Task timer", "")]
  [ElItemLocalization(ElCulture.Ru, "Остановить таймер Задачи", "")]
  [XmlType(TypeName = "Task_StopTimer")]
  public class SwiftElFuncSetMultiTaskStopTimer : SwiftElFuncSetMultiTask
  {
    public SwiftElFuncSetMultiTaskStopTimer()
    {
      TaskAction = MultiTaskAction.StopTimer;
    }
  }
}

/*
 * Multi-task action that fixes TaskAction to StopTask (0). Its command byte therefore carries no
 * action bits, only the function id, followed by the task index.
 */
using GALVETIX.Swift.EL.Attributes;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.SetMultiTaskFunctions
{
  [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTasks)]
  [ElItemLocalization(ElCulture.En, "Stop the Task", "Stop task")]
  [ElItemLocalization(ElCulture.Ru, "Остановить выполнение Задачи", "Остановить задачу")]
  [XmlType(TypeName = "Task_Stop")]
  public class SwiftElFuncSetMultiTaskStop : SwiftElFuncSetMultiTask
  {
    public SwiftElFuncSetMultiTaskStop()
    {
      TaskAction = MultiTaskAction.StopTask;
    }
  }
}

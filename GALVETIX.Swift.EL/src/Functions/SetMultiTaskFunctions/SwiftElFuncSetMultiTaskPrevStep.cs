/*
 * Multi-task action that fixes TaskAction to PrevStep (3) and adds no settings, so rendering
 * writes only the base class's command byte and task index.
 */
using GALVETIX.Swift.EL.Attributes;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.SetMultiTaskFunctions
{
  [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTasks)]
  [ElItemLocalization(ElCulture.En, "Go to the previous step Task", "Go to previous step")]
  [ElItemLocalization(ElCulture.Ru, "Перейти к выполнению предыдущего шага Задачи", "Перейти на предыдущий шаг")]
  [XmlType(TypeName = "Task_PrevStep")]
  public class SwiftElFuncSetMultiTaskPrevStep : SwiftElFuncSetMultiTask
  {
    public SwiftElFuncSetMultiTaskPrevStep()
    {
      TaskAction = MultiTaskAction.PrevStep;
    }
  }
}

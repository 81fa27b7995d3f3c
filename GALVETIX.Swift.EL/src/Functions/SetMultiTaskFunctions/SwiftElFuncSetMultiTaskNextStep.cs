/*
 * Multi-task action that only fixes TaskAction to NextStep (2). It adds nothing, so rendering
 * writes just the base class's command byte and task index.
 */
using GALVETIX.Swift.EL.Attributes;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.SetMultiTaskFunctions
{
  [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTasks)]
  [ElItemLocalization(ElCulture.En, "Go to the next step Task", "Go to next step")]
  [ElItemLocalization(ElCulture.Ru, "Перейти к выполнению следующего шага Задачи", "Перейти на следующий шаг")]
  [XmlType(TypeName = "Task_NextStep")]
  public class SwiftElFuncSetMultiTaskNextStep : SwiftElFuncSetMultiTask
  {
    public SwiftElFuncSetMultiTaskNextStep()
    {
      TaskAction = MultiTaskAction.NextStep;
    }
  }
}

/*
 * Declares the task-timers-started condition: it passes MultiTaskTimersStartedCondition to its
 * base, sits in the tasks condition group and serializes under If_Task_TimersStarted.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Conditions.TaskTimersConditions {
	/// <summary>
	/// Its group differs from the timer conditions, which use ConditionsForTimer.
	/// </summary>
	[ElGroup(ElGroup.Conditions, ElGroup.ConditionsForTasks)]
	[ElItemLocalization(ElCulture.En, "If the Task timer is running")]
	[ElItemLocalization(ElCulture.Ru, "Если таймер Задачи запущен")]
	[XmlType(TypeName = "If_Task_TimersStarted")]
	public class SwiftElConditionMultiTaskStarted : SwiftElConditionTask {
		#region Constructors

		public SwiftElConditionMultiTaskStarted()
			: base(SwiftConditionID.MultiTaskTimersStartedCondition) {}

		#endregion
	}
}

/*
 * Declares the task-timers-stopped condition, passing MultiTaskTimersStoppedCondition to its base
 * and serializing under If_Task_TimersStopped.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Conditions.TaskTimersConditions {
	[ElGroup(ElGroup.Conditions, ElGroup.ConditionsForTasks)]
	[ElItemLocalization(ElCulture.En, "If the Task timer is stopped")]
	[ElItemLocalization(ElCulture.Ru, "Если таймер Задачи остановлен")]
	[XmlType(TypeName = "If_Task_TimersStopped")]
	public class SwiftElConditionMultiTaskStopped : SwiftElConditionTask {
		#region Constructors

		/// <summary>
		/// Only this ID separates it from the started variant; the two share a base and a group.
		/// </summary>
		public SwiftElConditionMultiTaskStopped()
			: base(SwiftConditionID.MultiTaskTimersStoppedCondition) {}

		#endregion
	}
}

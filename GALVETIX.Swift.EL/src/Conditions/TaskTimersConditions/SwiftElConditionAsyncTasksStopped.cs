/*
 * Defines the timer-stopped condition; the base packs its listed timers into one 32-bit mask after
 * the header byte.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Conditions.TaskTimersConditions {
	[ElGroup(ElGroup.Conditions, ElGroup.ConditionsForTimer)]
	[ElItemLocalization(ElCulture.En, "If Timer stopped", "Timer is stopped")]
	[ElItemLocalization(ElCulture.Ru, "Если Таймер Задачи остановлен", "Таймер остановлен")]
	[XmlType(TypeName = "If_Timer_Stopped")]
	public class SwiftElConditionAsyncTasksStopped : SwiftElConditionTimers {
		#region Constructors

		/// <summary>
		/// A timer number of 32 fails validation and makes render throw.
		/// </summary>
		public SwiftElConditionAsyncTasksStopped()
			: base(SwiftConditionID.AsyncTasksStoppedCondition) {}

		#endregion
	}
}

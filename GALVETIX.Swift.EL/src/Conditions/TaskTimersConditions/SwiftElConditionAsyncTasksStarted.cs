/*
 * Defines the timer-running condition over a list of timer numbers, which must be non-empty and
 * each below 32 to validate and render.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Conditions.TaskTimersConditions {
	[ElGroup(ElGroup.Conditions, ElGroup.ConditionsForTimer)]
	[ElItemLocalization(ElCulture.En, "If Timer running", "Timer is running")]
	[ElItemLocalization(ElCulture.Ru, "Если Таймер Задачи запущен", "Таймер запущен")]
	[XmlType(TypeName = "If_Timer_Started")]
	public class SwiftElConditionAsyncTasksStarted : SwiftElConditionTimers {
		#region Constructors

		/// <summary>
		/// Timers {0, 4} renders mask 0x11.
		/// </summary>
		public SwiftElConditionAsyncTasksStarted()
			: base(SwiftConditionID.AsyncTasksStartedCondition) {}

		#endregion
	}
}

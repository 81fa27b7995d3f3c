/*
 * Defines the timer-timeout condition, sharing list validation and mask rendering with the other
 * timer conditions and differing only in its condition ID.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Conditions.TaskTimersConditions {
	[ElGroup(ElGroup.Conditions, ElGroup.ConditionsForTimer)]
	[ElItemLocalization(ElCulture.En, "If Timer came out", "Timer is over")]
	[ElItemLocalization(ElCulture.Ru, "Если время Задачи Таймера вышло", "Таймер окончен")]
	[XmlType(TypeName = "If_Timer_TimeOut")]
	public class SwiftElConditionAsyncTasksTimeOut : SwiftElConditionTimers {
		#region Constructors

		/// <summary>
		/// Timer 31 sets the top bit, 0x80000000.
		/// </summary>
		public SwiftElConditionAsyncTasksTimeOut()
			: base(SwiftConditionID.AsyncTasksTimeOutCondition) {}

		#endregion
	}
}

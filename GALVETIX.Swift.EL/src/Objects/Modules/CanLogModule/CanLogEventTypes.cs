using System;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule
{
	/// <summary>
	/// Events types.
	/// </summary>
	[Flags]
	[System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
	public enum CanLogEventTypes : uint
	{
		 /// <summary>
		 /// CAR ALARM.
		 /// </summary>
		Security = 0x0001,

		/// <summary>
		/// ODOMETER.
		/// </summary>
		Odometer = 0x0002,

		/// <summary>
		/// FUEL.
		/// </summary>
		FuelLevel = 0x0004,

		/// <summary>
		/// FUEL,LITRES.
		/// </summary>
		FuelLevelLiters = 0x0008,

		/// <summary>
		/// FUEL, EXPENSE.
		/// </summary>
		FuelExpence = 0x0010,

		/// <summary>
		/// CRASH CONTROL.
		/// </summary>
		CrashControl = 0x0020,

		/// <summary>
		/// MOTOR.
		/// </summary>
		MotorHours = 0x0040,

		/// <summary>
		/// TEMPERATURE.
		/// </summary>
		Temperature = 0x0080,

		/// <summary>
		/// SPEED.
		/// </summary>
		Speed = 0x0100,

		/// <summary>
		/// RPM.
		/// </summary>
		Rpm = 0x0200,

		/// <summary>
		/// Accelerometer.
		/// </summary>
		Accelerometer = 0x00400,

		/// <summary>
		/// ENGINE.
		/// </summary>
		EngineLoad = 0x0800,

		/// <summary>
		/// ADBLUE.
		/// </summary>
		AdBlueLevel = 0x1000,

		/// <summary>
		/// AXIS 1 - 5.
		/// </summary>
		Axis1Payload = 0x002000,
		/// <summary>
		/// Each axis uses the next bit: Axis1 is 0x2000, up to Axis5 at 0x20000.
		/// </summary>
		Axis2Payload = 0x004000,
		Axis3Payload = 0x008000,
		Axis4Payload = 0x010000,
		Axis5Payload = 0x020000,

		/// <summary>
		/// TACHOGRAPH DIVER CARDS.
		/// </summary>
		TachoStateDriverCardPresent = 0x040000,

		/// <summary>
		/// TACHOGRAPH VEHICLE MILEAGE.
		/// </summary>
		TachoStateVehicleMileage = 0x080000,

		/// <summary>
		/// TACHOGRAPH TRIP MILEAGE.
		/// </summary>
		TachoStateTripMileage = 0x100000,

		/// <summary>
		/// TACHOGRAPH DRIVER1.
		/// </summary>
		TachographDriver1 = 0x200000,

		/// <summary>
		/// TACHOGRAPH DRIVER1.
		/// </summary>
		TachographDriver1Params = 0x4000000,

		/// <summary>
		/// TACHOGRAPH DRIVER2.
		/// </summary>
		TachographDriver2 = 0x8000000,

		/// <summary>
		/// TACHOGRAPH DRIVER2.
		/// </summary>
		TachographDriver2Params = 0x10000000,

		/// <summary>
		/// The top bit marks that the value belongs to the extended event types.
		/// </summary>
		ExtendedValue = 0x80000000,
	}
}

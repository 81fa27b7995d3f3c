/*
 * Defines a client contract for switching a device into emulation mode and posting GPS points,
 * each paired with a timestamp.
 */
using System;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Config;
using GALVETIX.Swift.Configurations.Config.Tools;
using GALVETIX.Swift.Messages.Swift.Data;

namespace GALVETIX.Swift.DeviceConnectors
{
	public interface IEmulatorSwiftClient : ISwiftCommonOperations
	{
		void TurnOnEmulationMode();
		void PostGpsPoint(GPSData gps, DateTime dateTime);
	}
}

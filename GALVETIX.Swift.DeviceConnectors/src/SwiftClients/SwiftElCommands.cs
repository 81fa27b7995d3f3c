/*
 * Shared event-logic command sequences that several client classes delegate to. They are stateless
 * and send requests through the given SwiftClient. Success is judged only by whether the reply has
 * the expected type.
 */
using System;
using System.Collections.Generic;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.EventLogic;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
	internal static class SwiftElCommands
	{
		public const string TrackerUserDataFile = @"user.dat";

		/// <summary>
		/// elConfiguration must hold at least one chunk, because an empty list makes
		/// elConfiguration[0] throw. The first chunk goes in an erase-and-write request and every
		/// later chunk in a plain write. The method stops with false at the first reply of the
		/// wrong type. Progress is reported only for the later chunks: with 3 chunks the reports
		/// are (3,1) and (3,2).
		/// </summary>
		internal static bool WriteElConfiguration(SwiftClient swiftClient, List<byte[]> elConfiguration, IProgress<SwiftProgressEventArgs> progress)
		{
			var requestErase = new SwiftDeviceEraseWriteGeoCfgRequest(elConfiguration[0]);
			if (!(swiftClient.Request(requestErase) is SwiftDeviceEraseWriteGeoCfgReply))
				return false;
			for (var i = 1; i < elConfiguration.Count; i++)
			{
				var requestWrite = new SwiftDeviceWriteGeoCfgRequest(elConfiguration[i]);
				if (!(swiftClient.Request(requestWrite) is SwiftDeviceWriteElCfgReply))
					return false;
				if (progress != null) progress.Report(new SwiftProgressEventArgs(elConfiguration.Count, i));
			}
			return true;
		}
		internal static bool ExecuteElHandler(SwiftClient swiftClient, byte[] elHandler)
		{
			// Sends the handler bytes in one execute request, and the result is true only if the
			// device answers with the matching execute reply.
			var requestXcfg = new SwiftDeviceExecuteGeoCfgRequest(elHandler);
			return swiftClient.Request(requestXcfg) is SwiftDeviceExecuteGeoCfgReply;
		}
	}
}

/*
 * Defines Neon request messages parsed from incoming data. The abstract base passes the Neon
 * protocol and a request type code (Status 1, Playback 2) to its parent, and each subclass reads
 * its own payload. Status requests carry no payload.
 */
using GALVETIX.Swift.EL.Attributes.References;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules.AppProtocols.Neon
{
	public class SwiftElNeonPlaybackRequestMessage : SwiftElNeonRequestMessage
	{
		#region Playback
		/// <summary>
		/// Scratch register that holds payload values before they are copied to the named global
		/// variables.
		/// </summary>
		const TGlobalRWVariable c_tempVariable = TGlobalRWVariable.UserVariable4;

		public SwiftElNeonPlaybackRequestMessage() :
			base(RequestTypes.Playback)
		{ }

		[GlobalVariableReference]
		public string PlaybackFile { get; set; }

		[GlobalVariableReference]
		public string PlaybackCount { get; set; }

		/// <summary>
		/// Reads a byte into the scratch register and copies it to the PlaybackFile variable, then
		/// reads a big-endian 16-bit value and copies it to PlaybackCount. One register serves both
		/// because each value is copied before the next read.
		/// </summary>
		protected override void ParsePayload(SwiftElConfiguration cfg, SwiftElHandler parserHandler)
		{
			parserHandler.SwiftFuns.Add(c_tempVariable.ElFuncReadFromRx(TPackAlgorithm.Byte));
			parserHandler.SwiftFuns.Add(cfg.GlobalVariables[PlaybackFile].ElFunSet(c_tempVariable));
			
			parserHandler.SwiftFuns.Add(c_tempVariable.ElFuncReadFromRx(TPackAlgorithm.BeUInt16));
			parserHandler.SwiftFuns.Add(cfg.GlobalVariables[PlaybackCount].ElFunSet(c_tempVariable));
		}
		#endregion
	}

	public class SwiftElNeonStatusRequestMessage : SwiftElNeonRequestMessage
	{
		public SwiftElNeonStatusRequestMessage() :
			base(RequestTypes.Status)
		{ }

		protected override void ParsePayload(SwiftElConfiguration cfg, SwiftElHandler parserHandler)
		{}
	}

	public abstract class SwiftElNeonRequestMessage : SwiftElAppMixedTokensIncMessage
	{
		protected enum RequestTypes : sbyte
		{
			Status = 1,
			Playback = 2,
		}

		protected SwiftElNeonRequestMessage(RequestTypes requestType):
			base(SwiftElAppProtocols.Neon, (byte)requestType)
		{
		}
	}
}

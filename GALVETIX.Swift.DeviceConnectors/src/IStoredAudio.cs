/*
 * Defines a contract for reading stored audio sessions over a range into a caller-supplied list.
 * The range is given either as uint ticks or as DateTime values. The contract also covers reading
 * or playing one audio file selected by its tick. Unlike the other client interfaces here, it does
 * not extend the common operations.
 */
using System;
using System.Collections.Generic;
using GALVETIX.Swift.Audio.Formats.SwiftPcm;
using GALVETIX.Swift.Audio.Formats.Wav;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Config;
using GALVETIX.Swift.Configurations.Config.Tools;

namespace GALVETIX.Swift.DeviceConnectors
{
	public interface IStoredAudio
	{
		void ReadAudioSessions(IList<SwiftSdAudioCall> sessions, uint fromTick, uint toTick, IProgress<SwiftProgressEventArgs> progress);
		void ReadAudioSessions(IList<SwiftSdAudioCall> sessions, DateTime fromDt, DateTime toDt, IProgress<SwiftProgressEventArgs> progress);

		WavAudio ReadAudioFile(uint tick, IProgress<SwiftProgressEventArgs> progress);
		void PlayAudioFile(uint tick, IProgress<SwiftProgressEventArgs> progress);
	}
}

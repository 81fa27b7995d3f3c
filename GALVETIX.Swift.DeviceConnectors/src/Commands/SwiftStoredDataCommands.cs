using System;
using System.Collections.Generic;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using System.IO;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem;
using System.Globalization;
using System.Threading;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.PlayAudio;
using GALVETIX.Swift.DeviceConnectors.Helpers;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.DeviceConnectors.Commands
{
    /// <summary>
    /// Commands for stored data (calls, recordings and etc.)
    /// </summary>
    internal static class SwiftStoredDataCommands
    {
        #region Methods

		#region SD CARD (/CI/ folder, stored audio and gps)
		/// <summary>
		/// Reads all audio indexes.
		/// </summary>
		/// <param name="client">The client.</param>
		/// <param name="sessions">The sessions.</param>
        /// <param name="fromDt">Period start</param>
        /// <param name="toDt">Period end</param>
		/// <param name="progress">Command progress interface</param>
		/// <exception cref="System.ArgumentNullException"></exception>
		/// <exception cref="System.ArgumentOutOfRangeException"></exception>
		/// <exception cref="GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceIoException"></exception>
		internal static void ReadSdAudioSessionsIndex(this SwiftClient client, IList<SwiftSdAudioCall> sessions, DateTime fromDt, DateTime toDt, IProgress<SwiftProgressEventArgs> progress)
        {
            if (fromDt > toDt)
            {
                throw new ArgumentOutOfRangeException("fromDt", string.Format("Incorrect date or time parameters. {0} > {1}", fromDt, toDt));
            }

            // Defaults cover the whole tick range, so a period with no matching GPS session reads
            // every index file.
            UInt32 startTick = 0; // because find less or equallly
            UInt32 endTick = UInt32.MaxValue; // because find more or equallly 

            // Find first session from
            var gpsSessions = client.ReadDeviceHistoryIndex(progress);
            var startDate = fromDt.ToUniversalTime();
            // Scans backwards for the last dated session at or before the start, so the range
            // begins no later than the requested time.
            for (int i = (gpsSessions.Count - 1); i >= 0; i--)
            {
                // Sessions still holding the GPS start date have no real fix and are skipped.
                if (gpsSessions[i].DateTimeValue != SwiftSdGpsSession.SwiftGpsStartDate && gpsSessions[i].DateTimeValue <= startDate)
                {
                    startTick = gpsSessions[i].TickNumber;
                    break;
                }
            }

            // Find end session
            var endDate = toDt.ToUniversalTime();
            // Scans forward for the first dated session at or after the end, so the range reaches
            // at least the requested time.
            for (int i = 0; i < gpsSessions.Count; i++)
            {
                if (gpsSessions[i].DateTimeValue != SwiftSdGpsSession.SwiftGpsStartDate && gpsSessions[i].DateTimeValue >= endDate)
                {
                    endTick = gpsSessions[i].TickNumber;
                    break;
                }
            }

            // Ticks can disagree with the dates if sessions are out of order; this rejects such a
            // reversed range.
            if (startTick > endTick)
            {
                throw new ArgumentOutOfRangeException("fromDt", string.Format("Incorrect date or time parameters. {0:X8} > {1:X8}", startTick, endTick));
            }

            ReadSdAudioSessionsIndex(client, sessions, startTick, endTick, progress, gpsSessions);
        }

        /// <summary>
        /// Reads all audio indexes.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="sessions">The sessions.</param>
        /// <param name="statTick">The stat tick.</param>
        /// <param name="endTick">The end tick.</param>
        /// <param name="progress">Command progress interface</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        /// <exception cref="GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceIoException"></exception>
        internal static void ReadSdAudioSessionsIndex(this SwiftClient client, IList<SwiftSdAudioCall> sessions, UInt32 statTick, UInt32 endTick, IProgress<SwiftProgressEventArgs> progress)
        {
            ReadSdAudioSessionsIndex(client, sessions, statTick, endTick, progress, null);
        }

        /// <summary>
        /// Reads all audio indexes.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="sessions">The sessions.</param>
        /// <param name="statTick">The stat tick.</param>
        /// <param name="endTick">The end tick.</param>
        /// <param name="progress">The progress.</param>
        /// <param name="gpsSessions">Device gps sessions</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        /// <exception cref="GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceIoException"></exception>
        internal static void ReadSdAudioSessionsIndex(this SwiftClient client, IList<SwiftSdAudioCall> sessions, UInt32 statTick, UInt32 endTick, IProgress<SwiftProgressEventArgs> progress, List<SwiftSdGpsSession> gpsSessions)
		{
			if (client == null)
			{
				throw new ArgumentNullException("client");
			}

		    // File list is built first, on this thread, because the worker below only streams the
		    // files.
		    var list = GetAudioIndexes(client, statTick, endTick);
			using (var audioStream = new AsyncStream())
		    {
		        var send = true;
		        Exception workerError = null;
                // The worker downloads every index file into one pipe while this thread parses it,
                // so parsing starts before all data has arrived.
                var thread = new Thread(
                    (param) =>
                        {
                            try
                            {
                                foreach (var file in list)
                                {
                                    SwiftFtpCommands.FtpRetrieveOperation(client, (Stream)param, file);
                                }
                            }
                            catch (Exception exception)
                            {
                                // Download errors are traced and kept; the parser then sees the stream
                                // end early and the error is raised once parsing is over.
                                Trace.TraceError(exception.ToString());
                                workerError = exception;
                            }
                            finally
                            {
                                ((Stream)param).Close();
                                send = false;
                            }
                        });
                thread.Start(audioStream);
		        SwiftSdAudioCall.ParseIndex(audioStream, sessions, statTick, endTick, gpsSessions);
		        thread.Join();
		        if (workerError != null)
		        {
		            ExceptionDispatchInfo.Capture(workerError).Throw();
		        }
			}
		}

        private static List<string> GetAudioIndexes(this SwiftClient client, UInt32 statTick, UInt32 endTick)
		{
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }

            var listFiles = new List<string>();
			// Folders under \CI\ are named by the top byte of the tick in hex, and files inside by
			// the next byte, so each file covers one 0x10000-tick block.
			foreach (SwiftFileInfo folder in client.FtpListOperation("\\CI\\"))
			{
				string name = folder.Name;
				byte folderDate;
				// Entries that are not directories or whose names are not one hex byte are
				// skipped.
				if (((FileAttributes)folder.Attributes & FileAttributes.Directory) == FileAttributes.Directory && byte.TryParse(name, NumberStyles.HexNumber, null, out folderDate))
				{
					// The listing is taken to be in ascending order; the first folder past the end
					// tick stops the scan.
					if (((UInt32)folderDate << 24) > (endTick & 0xFF000000))
					{
						break;
					}

					if (((UInt32)folderDate << 24) >= (statTick & 0xFF000000))
					{
						string folderPath = "\\CI\\" + name + "\\";
						foreach (SwiftFileInfo file in client.FtpListOperation(folderPath))
						{
							// Only the part before the first dot is read as the hex byte; "3A.DAT"
							// gives 0x3A.
							string fileTimeHexPart = file.Name.Split(new[] { '.' })[0];
							byte fileDate;
							if (byte.TryParse(fileTimeHexPart, NumberStyles.HexNumber, null, out fileDate))
							{
								// Folder 0x12 and file 0x34 give 0x12340000, compared with the end
								// tick masked to the same two bytes.
								if ((((UInt32)folderDate << 24) | ((UInt32)fileDate << 16)) > (endTick & 0xFFFF0000))
								{
									break;
								}

								if ((((UInt32)folderDate << 24) | ((UInt32)fileDate << 16)) >= (statTick & 0xFFFF0000))
								{
									listFiles.Add(folderPath + file.Name);
								}
							}
						}
					}
				}
            }

		    return listFiles;
		}

        /// <summary>
        /// Reads the audio file.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="tick">The tick.</param>
        /// <param name="progress">Command progress interface</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        /// <exception cref="GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceIoException"></exception>
        internal static SwiftWav ReadAudioFile(this SwiftClient client, UInt32 tick, IProgress<SwiftProgressEventArgs> progress)
        {
            string path = SwiftSdAudioCall.TickToAudioFilePath(tick);
            // The retrieved bytes are wrapped as raw samples; the header is only added when the
            // WAV is rendered.
            return new SwiftWav(SwiftFtpCommands.FtpRetrieveOperation(client, path, progress));
        }

        /// <summary>
		/// Plays the audio file.
		/// </summary>
		/// <param name="client">The client.</param>
		/// <param name="tick">The tick.</param>
		/// <param name="progress">Command progress interface</param>
		/// <exception cref="System.ArgumentNullException"></exception>
		/// <exception cref="System.ArgumentOutOfRangeException"></exception>
		/// <exception cref="GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceException"></exception>
		public static void PlayAudioFile(this SwiftClient client, UInt32 tick, IProgress<SwiftProgressEventArgs> progress)
		{
			client.Request(new SwiftDevicePlayAudioFileRequest(tick));
		}
		#endregion
        #endregion
    }
}

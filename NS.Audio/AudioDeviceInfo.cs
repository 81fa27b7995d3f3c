using System;
using System.Collections.Generic;
using NAudio.CoreAudioApi;
using NAudio.Wave;

namespace NS.Audio
{
    /// <summary>
    /// An audio output device of the system (a Windows audio render endpoint, through NAudio).
    /// InitDevices lists them once at start; GetPlayers gives that list.
    /// </summary>
    public class AudioDeviceInfo
    {
        private static readonly List<AudioDeviceInfo> s_players = new List<AudioDeviceInfo>();

        public AudioDeviceInfo(string id, string name)
        {
            Id = id;
            Name = name;
        }

        /// <summary>
        /// The endpoint id of the device.
        /// </summary>
        public string Id { get; }

        public string Name { get; }

        /// <summary>
        /// Lists the active output devices, the default one first. A system other than Windows has
        /// none.
        /// </summary>
        public static void InitDevices()
        {
            var players = new List<AudioDeviceInfo>();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                using (var enumerator = new MMDeviceEnumerator())
                {
                    string defaultId = enumerator.HasDefaultAudioEndpoint(DataFlow.Render, Role.Multimedia)
                        ? enumerator.GetDefaultAudioEndpoint(DataFlow.Render, Role.Multimedia).ID
                        : null;
                    foreach (MMDevice device in enumerator.EnumerateAudioEndPoints(DataFlow.Render, DeviceState.Active))
                    {
                        players.Insert(device.ID == defaultId ? 0 : players.Count, new AudioDeviceInfo(device.ID, device.FriendlyName));
                    }
                }
            }
            lock (s_players)
            {
                s_players.Clear();
                s_players.AddRange(players);
            }
        }

        /// <summary>
        /// The output devices that InitDevices found.
        /// </summary>
        public static List<AudioDeviceInfo> GetPlayers()
        {
            lock (s_players)
            {
                return new List<AudioDeviceInfo>(s_players);
            }
        }

        /// <summary>
        /// A player that sends audio to this device (shared mode, 200 ms latency).
        /// </summary>
        public IWavePlayer CreatePlayer()
        {
            using (var enumerator = new MMDeviceEnumerator())
            {
                return new WasapiOut(enumerator.GetDevice(Id), AudioClientShareMode.Shared, true, 200);
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}

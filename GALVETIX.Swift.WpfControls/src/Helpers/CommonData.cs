using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using GALVETIX.Common;
using GALVETIX.Common.Enums;
using GALVETIX.Swift.WpfControls.InterfaceImplement;

namespace GALVETIX.Swift.WpfControls.Helpers
{
    /// <summary>
    /// What the controls share with the program: its user settings (the audio player's path),
    /// English names it fixes for rule types, and the temporary folders to remove when it ends.
    /// </summary>
    public static class CommonData
    {
        private static readonly List<string> s_foldersForDelete = new List<string>();
        private static bool s_deleteOnExit;

        /// <summary>
        /// The program's user settings; null until it hands them in.
        /// </summary>
        public static IUserSettings UserSettings { get; set; }

        /// <summary>
        /// English names of rule types that are used instead of the translated ones.
        /// </summary>
        public static Dictionary<string, string> EnglishRulesNames { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Removes the folder, with its files, when the program ends.
        /// </summary>
        public static void FolderForDeleteAdd(string folder)
        {
            lock (s_foldersForDelete)
            {
                if (!s_foldersForDelete.Contains(folder))
                {
                    s_foldersForDelete.Add(folder);
                }
                if (!s_deleteOnExit)
                {
                    AppDomain.CurrentDomain.ProcessExit += (s, e) => deleteFolders();
                    s_deleteOnExit = true;
                }
            }
        }

        /// <summary>
        /// Opens the audio file in the RalreNex player set in the user settings, or with the
        /// program the system gives its type when no player is set; a missing file or player is
        /// told to the user.
        /// </summary>
        public static void PlayAudioFile(string fileName, object owner)
        {
            try
            {
                if (!File.Exists(fileName))
                {
                    throw new FileNotFoundException(Properties.Resources.txtFileNotExist, fileName);
                }
                string player = UserSettings == null ? null : UserSettings.RalrenexPlayerPath;
                if (string.IsNullOrWhiteSpace(player))
                {
                    Process.Start(fileName);
                }
                else
                {
                    Process.Start(new ProcessStartInfo(player, "\"" + fileName + "\"") { UseShellExecute = false });
                }
            }
            catch (Exception ex)
            {
                Base.Logger.WriteLog(ex);
                Base.MessageBox.ShowMessage(ex.Message, Properties.Resources.VoiceRecording, EnumMsgIcons.Error, owner: owner);
            }
        }

        private static void deleteFolders()
        {
            lock (s_foldersForDelete)
            {
                foreach (string folder in s_foldersForDelete)
                {
                    try
                    {
                        if (Directory.Exists(folder))
                        {
                            Directory.Delete(folder, true);
                        }
                    }
                    catch (Exception ex)
                    {
                        Base.Logger.WriteLog(ex);
                    }
                }
                s_foldersForDelete.Clear();
            }
        }
    }
}

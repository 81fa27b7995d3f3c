using System;
using System.IO;
using System.Reflection;

namespace NS.Audio
{
    /// <summary>
    /// Where an audio program keeps its settings: a folder named after the company and the program,
    /// under the user's application data, or under the one of all users. Init is called once at
    /// start, before anything reads SettingsFolder.
    /// </summary>
    public static class AudioConfig
    {
        /// <summary>
        /// The settings folder; it exists once Init has run.
        /// </summary>
        public static string SettingsFolder { get; private set; }

        public static void Init(string companyName, bool allUsers)
        {
            string root = Environment.GetFolderPath(allUsers
                ? Environment.SpecialFolder.CommonApplicationData
                : Environment.SpecialFolder.ApplicationData);
            Assembly program = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
            SettingsFolder = Path.Combine(root, companyName, program.GetName().Name);
            Directory.CreateDirectory(SettingsFolder);
        }
    }
}

using System;
using System.IO;
using AbSettingsKeeper;

namespace AbAlarmEnvironment
{
    /// <summary>
    /// The program's one SettingsKeeper, a file in the user's application-data folder, and the
    /// values kept in it.
    /// </summary>
    public class ApplicationSettings
    {
        public static readonly SettingsKeeper SettingsKeeper = new SettingsKeeper(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AbAlarm", "Settings.xml"));

        private static readonly ApplicationSettings instance = new ApplicationSettings(SettingsKeeper);
        private readonly SettingsKeeper keeper;

        public ApplicationSettings(SettingsKeeper keeper)
        {
            this.keeper = keeper;
        }

        public static ApplicationSettings Instance { get { return instance; } }

        /// <summary>The message written when a wake-up is planned and shown when it starts the program.</summary>
        public string ScheduledTextMessage
        {
            get { return keeper.GetEntry("ScheduledTextMessage"); }
            set { keeper.SetEntry("ScheduledTextMessage", value); }
        }
    }
}

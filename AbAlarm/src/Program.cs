/*
 * Starts the alarm application and routes every failure to a bug report. It sets up translations
 * and the bug reporter, hooks the UI-thread and AppDomain exception events, and then reads the
 * command line. "uninstall" removes the scheduled task and quits. "wakeup" can play a sound file
 * and shows the scheduled text in an alarm dialog before the main form opens. Errors caught in
 * Main and unhandled ones all go through BugreportManagerCall, which shows the report, offers an
 * update check and a restart, and then exits.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Microsoft.Win32;
using System.Threading;

using DevExpress.XtraEditors;

using AbUpdater;
using AbSettingsKeeper;
using TorviRix;
using AbAlarmEnvironment;
using AbLiteRegistration;
using AbBugReporter;
using AbFlexTrans;

namespace AbAlarm
{
    internal static class Program
    {
        internal static BugReportManager bugReportManager;

        [STAThread]
        private static void Main(params string[] args)
        {
            // This runs before anything in the try block because BugreportManagerCall reads
            // LanguageManager.Instance for its prompts.
            LanguageManager.InitializeLanguageManager(ApplicationSettings.SettingsKeeper);
            bugReportManager = new BugReportManager("AbAlarm", Constants.majorVersion, License.license, ApplicationSettings.SettingsKeeper, false, true);

            // The handlers are attached before any form exists, so exceptions thrown later on the
            // UI thread or on other threads still reach the bug reporter.
            Application.ThreadException +=new System.Threading.ThreadExceptionEventHandler (UIThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledException);

            try
            {
                bool wakeup = false;
                string soundFile = null;
                if (args.Length > 0 && !String.IsNullOrEmpty(args[0]))
                {
                    // The true argument makes the match case-insensitive, so "Uninstall" and
                    // "WAKEUP" are accepted too.
                    if (String.Compare(args[0], "uninstall", true) == 0)
                    {
                        ScheduleTask.RemoveJobFromScheduler("AbAlarm Alarm");
                        return;
                    }
                    else if (String.Compare(args[0], "wakeup", true) == 0)
                    {
                        wakeup = true;
                        if (args.Length > 1 && !String.IsNullOrEmpty(args[1]))
                        {
                            // A sound path containing spaces can arrive split over several
                            // arguments, so it is rejoined with single spaces. For example,
                            // "wakeup", "C:\My", "alarm.wav" gives "C:\My alarm.wav".
                            StringBuilder builder = new StringBuilder();
                            for (int i = 1; i < args.Length; i++)
                            {
                                if (i > 1)
                                    builder.Append(" ");
                                builder.Append(args[i]);
                            }
                            // If the joined path is not an existing file, soundFile stays null
                            // and the alarm message shows without a sound.
                            if (File.Exists(builder.ToString()))
                                soundFile = builder.ToString();
                        }
                    }
                }

                // These calls must come before the first window is created, which includes the
                // AlarmForm below.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // wakeup program from within hibernate and display text
                if (wakeup)
                {
                    if (soundFile != null) Sound.Alarm(soundFile);
                    // Cancel on the alarm dialog ends the program without opening the main form.
                    // Any other result falls through to MainForm.
                    if (new AlarmForm(ApplicationSettings.Instance.ScheduledTextMessage).ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                Application.Run(new MainForm());
            }
            catch (Exception ex)
            {
                BugreportManagerCall(ex);
            }
        }

        private static void UIThreadException(object sender, ThreadExceptionEventArgs t)
        {
            BugreportManagerCall(t.Exception);
        }

        private static void UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = (Exception)e.ExceptionObject;
            BugreportManagerCall(ex);
        }

        /// <summary>
        /// The report is shown first, then the update offer, then the restart offer. A restart
        /// starts a new instance before this one exits.
        /// </summary>
        private static void BugreportManagerCall(Exception ex)
        {
            bugReportManager.Show(ex);

            DialogResult update = DevExpress.XtraEditors.XtraMessageBox.Show(LanguageManager.Instance.GetTranslation("AbAlarm.BugCheckUpdates",
                "Do you want AbAlarm to check for updates?"),
                LanguageManager.Instance.GetTranslation("AbAlarm.BugCheckUpdatesTitle", "Check for updates"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (update == DialogResult.Yes)
                MainForm.RunUpdateComponent();

            DialogResult close = DevExpress.XtraEditors.XtraMessageBox.Show(LanguageManager.Instance.GetTranslation("AbAlarm.BugExit",
                "AbAlarm will now exit. Do you want to restart it?"),
                LanguageManager.Instance.GetTranslation("AbAlarm.BugExitTitle", "Exit"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (close == DialogResult.Yes)
                MainForm.StartAbAlarmExe();
            // The application exits whatever the user answered to either prompt.
            Application.Exit();
        }
    }
}

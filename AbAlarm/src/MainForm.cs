/*
 * Builds the reminder page in code through AddRow, with translated texts and English fallbacks,
 * and fills both pages' sound lists from the Sounds folder. Start hands the message, the action
 * and its target to a ProgressForm timed by GetAlarmTime, then hides this window. On closingEvent,
 * an alarm that was not aborted plays the chosen sound and shows AlarmForm. AlarmForm's answer
 * either brings this window back or closes the program. Static helpers read the ad setting, run
 * the update check and start another copy.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AbAlarmEnvironment;
using AbUpdater;
using DevExpress.XtraEditors;

namespace AbAlarm
{
    /// <summary>
    /// Main window: the countdown alarm on the first page, the wake-up scheduler on the second.
    /// </summary>
    public class MainForm : XtraForm
    {
        private readonly Settings settings = new Settings();
        private TabControl tabControl;
        private TabPage tabAlarm;
        private TabPage tabScheduler;
        private TimeEdit timeEdit;
        private TextEdit txtMessage;
        private ComboBox cmbAction;
        private TextEdit txtActionString;
        private ComboBox cmbSound;
        private SimpleButton btnStart;
        private TorviRix.TorviRix torviRix;
        private string message;

        public MainForm()
        {
            // This must come first because it creates every control that the lines below fill.
            InitializeComponent();

            Text = LanguageManager.Instance.GetTranslation("AbAlarm.MainForm.Title", "AbAlarm 2013");
            tabAlarm.Text = LanguageManager.Instance.GetTranslation("AbAlarm.MainForm.tabAlarm", "Reminder");
            tabScheduler.Text = LanguageManager.Instance.GetTranslation("AbAlarm.MainForm.tabScheduler", "Wake-up");
            btnStart.Text = LanguageManager.Instance.GetTranslation("AbAlarm.MainForm.btnStart", "Start");
            // There are four entries, keyed Action0 to Action3. Each entry's position becomes the
            // ActionIndex handed to ProgressForm, so their order matters.
            for (int i = 0; i < 4; i++)
                cmbAction.Items.Add(LanguageManager.Instance.GetTranslation("AbAlarm.MainForm.Action" + i, "Action " + i));
            cmbAction.SelectedIndex = 0;
            // The default is five minutes ahead: at 10:58 it shows 11:03. GetAlarmTime later keeps
            // only the hour and minute.
            timeEdit.EditValue = DateTime.Now.AddMinutes(5);

            DataTable sounds = GetSounds();
            cmbSound.DataSource = sounds;
            cmbSound.DisplayMember = "DisplayName";
            // SelectedValue is the sound's full path, which the alarm handler passes to
            // Sound.Alarm.
            cmbSound.ValueMember = "Alarm";

            // The scheduler gets its own table, so that its choice does not follow this page's.
            DataTable wakeUpSounds = GetSounds();
            torviRix.InitializeScheduler(Application.ExecutablePath, "AbAlarm Alarm", "wakeup", LanguageManager.Instance.Language,
                LanguageManager.Instance.GetTranslation("AbAlarm.MainForm.SchedulerDescription", "Let AbAlarm wake you at a set time."),
                LanguageManager.Instance.GetTranslation("AbAlarm.MainForm.SchedulerButton", "Plan a wake-up"));
            // The first sound is the scheduler's default, or null when the folder has no .wav
            // files.
            torviRix.InitializeWakeUpSounds(wakeUpSounds, wakeUpSounds.Rows.Count > 0 ? (string)wakeUpSounds.Rows[0]["Alarm"] : null);
            torviRix.EnableSettingsKeeper(ApplicationSettings.SettingsKeeper, "Scheduler");
        }

        /// <summary>
        /// The chosen hour and minute today, or tomorrow when that is not later than now.
        /// </summary>
        internal static DateTime GetAlarmTime(DateTime chosen, DateTime now)
        {
            // The seconds of chosen are dropped. Example: now 22:30:15 and chosen 07:00 give today
            // 07:00, which is not later than now, so the result is tomorrow 07:00. Chosen 22:30
            // gives 22:30:00, also earlier, so it too moves to tomorrow.
            DateTime alarmTime = now.Date.AddHours(chosen.Hour).AddMinutes(chosen.Minute);
            return alarmTime > now ? alarmTime : alarmTime.AddDays(1);
        }

        /// <summary>
        /// The sounds shipped in the Sounds folder: DisplayName and Alarm, the full path.
        /// </summary>
        private static DataTable GetSounds()
        {
            DataTable table = new DataTable();
            table.Columns.Add("DisplayName");
            table.Columns.Add("Alarm");
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sounds");
            // Directory.GetFiles throws when the folder does not exist. An empty folder gives an
            // empty table.
            string[] files = Directory.GetFiles(folder, "*.wav");
            // All paths share one folder, so this orders the sounds by file name, and the first
            // file becomes the scheduler's default.
            Array.Sort(files);
            foreach (string file in files)
                table.Rows.Add(Path.GetFileNameWithoutExtension(file), file);
            return table;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            message = txtMessage.Text;
            ProgressForm progressForm = new ProgressForm();
            progressForm.Message = message;
            progressForm.ActionIndex = cmbAction.SelectedIndex;
            // Only running a program and opening an address need a path or an address.
            if (progressForm.ActionIndex >= 2)
                progressForm.ActionString = txtActionString.Text;
            progressForm.closingEvent += progressForm_closingEvent;
            // The cast relies on EditValue holding a DateTime, as the constructor sets it.
            progressForm.StartTimer(GetAlarmTime((DateTime)timeEdit.EditValue, DateTime.Now));
            // The window is hidden, not closed, so its fields and choices remain for the
            // closingEvent handler.
            Hide();
            progressForm.Show();
        }

        private void progressForm_closingEvent(bool aborted)
        {
            if (!aborted)
            {
                Sound.Alarm((string)cmbSound.SelectedValue);
                // OK brings the main window back for a new time; Cancel closes the program.
                if (new AlarmForm(message).ShowDialog() != DialogResult.OK)
                {
                    Close();
                    return;
                }
            }
            Show();
        }

        /// <summary>
        /// Closing the program shows the tip dialog; the crash handler's Application.Exit does not,
        /// so that a failing tip dialog cannot bring it back.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (settings.ShowPleaseLicense && e.CloseReason != CloseReason.ApplicationExitCall)
                BuyNowForm.ShowIfNecessary();
        }

        /// <summary>The number of soft ads; there is no ad server, so the setting is 0 by default.</summary>
        public static int ShowSoftAds()
        {
            return Properties.Settings.Default.SoftAds;
        }

        public static void RunUpdateComponent()
        {
            // Checks for updates under the name AbAlarm, with Constants.majorVersion and the
            // address from the settings.
            new Updater("AbAlarm", Constants.majorVersion, Properties.Settings.Default.UpdateAddress).CheckForUpdates();
        }

        public static void StartAbAlarmExe()
        {
            Process.Start(Application.ExecutablePath);
        }

        private Control AddRow(string key, string defaultText, Control control, int y)
        {
            LabelControl label = new LabelControl();
            label.Text = LanguageManager.Instance.GetTranslation(key, defaultText);
            // The label sits 3 pixels lower than its control, at x 20 against 180. Every control
            // gets width 300 unless the caller changes it.
            label.Location = new Point(20, y + 3);
            control.Location = new Point(180, y);
            control.Width = 300;
            tabAlarm.Controls.Add(label);
            tabAlarm.Controls.Add(control);
            return control;
        }

        private void InitializeComponent()
        {
            tabControl = new TabControl();
            tabAlarm = new TabPage();
            tabScheduler = new TabPage();
            timeEdit = (TimeEdit)AddRow("AbAlarm.MainForm.lblTime", "Remind me at:", new TimeEdit(), 20);
            timeEdit.Width = 100;
            txtMessage = (TextEdit)AddRow("AbAlarm.MainForm.lblMessage", "Message:", new TextEdit(), 55);
            cmbAction = (ComboBox)AddRow("AbAlarm.MainForm.lblAction", "Afterwards:", new ComboBox(), 90);
            cmbAction.DropDownStyle = ComboBoxStyle.DropDownList;
            txtActionString = (TextEdit)AddRow("AbAlarm.MainForm.lblActionString", "Program or address:", new TextEdit(), 125);
            cmbSound = (ComboBox)AddRow("AbAlarm.MainForm.lblSound", "Alarm sound:", new ComboBox(), 160);
            cmbSound.DropDownStyle = ComboBoxStyle.DropDownList;
            btnStart = new SimpleButton();
            btnStart.Location = new Point(180, 205);
            btnStart.Size = new Size(120, 30);
            btnStart.Click += btnStart_Click;
            tabAlarm.Controls.Add(btnStart);
            torviRix = new TorviRix.TorviRix();
            torviRix.Dock = DockStyle.Fill;
            tabScheduler.Controls.Add(torviRix);
            tabControl.Dock = DockStyle.Fill;
            tabControl.TabPages.Add(tabAlarm);
            tabControl.TabPages.Add(tabScheduler);
            ClientSize = new Size(820, 560);
            Controls.Add(tabControl);
            StartPosition = FormStartPosition.CenterScreen;
            FormClosing += MainForm_FormClosing;
        }
    }
}

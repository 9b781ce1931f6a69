/*
 * Counts down to an alarm time in a small topmost window placed at the bottom-right of the primary
 * screen, with a tray icon that toggles it, and then runs a chosen action. The caller sets
 * ActionIndex, ActionString and Message, subscribes closingEvent and calls StartTimer. A
 * one-second timer then updates the label and progress bar until TicksToAlarm reaches zero and
 * Alarm runs. Shared flags tie the timers together: lockTrayTooltip blocks hover balloons while
 * the window is shown or after the alarm, firstHide keeps the first auto-hide from overriding the
 * user, and closing tells FormClosed that closingEvent was already raised.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using AbAlarm.Helper;
using AbCommons.Internet;
using AbAlarmEnvironment;
using DevExpress.XtraEditors;

namespace AbAlarm
{
    public partial class ProgressForm : XtraForm
    {
        /// <summary>
        /// Receives false after the automatic close that follows the alarm, and true when the form
        /// closes any other way, such as through the abort button.
        /// </summary>
        public delegate void ClosingDelegate(bool aborted);

        #region propteries

        public ProgressForm()
        {
            // Must run before the positioning below, which reads the designer's Width and Height
            // to sit 5 px from the right edge and 35 px above the bottom.
            InitializeComponent();
            

            // set locations with respect to primary screen resolution
            Location = new Point(Screen.PrimaryScreen.Bounds.Width - Width - 5, Screen.PrimaryScreen.Bounds.Height - Height -35);

            // set language independed labels
            Text = LanguageManager.Instance.GetTranslation("AbAlarm.ProgressForm.Title", "Rest time");
            lblCountdown.Text = LanguageManager.Instance.GetTranslation("AbAlarm.ProgressForm.lblCountdown", "Time remaining:");
            btnAbort.Text = LanguageManager.Instance.GetTranslation("AbAlarm.ButtonAbort");
            btnHide.Text = LanguageManager.Instance.GetTranslation("AbAlarm.ButtonMinimize");

            int max = MainForm.ShowSoftAds();
            if (max > 0)
            {
                var random = new Random();
                int i = random.Next(1, max + 1);
                string softAdsFile = String.Format("http://ads.vendor.example/softads/softads{0}.php", i);
            }
        }

        /// <summary>
        /// Remaining ticks until alarmTime, clamped so DateTime can take them;
        /// DateTime.MinValue.Ticks is 0, so an alarm 5 s in the past yields 0 instead of a negative
        /// count, which keeps new DateTime(TicksToAlarm) valid and makes the tick handler's &lt;= 0
        /// test fire.
        /// </summary>
        private long TicksToAlarm
        {
            get
            {
                long ticks = alarmTime.Subtract(DateTime.Now).Ticks;
                if (ticks <= DateTime.MinValue.Ticks)
                    return DateTime.MinValue.Ticks;
                if (ticks >= DateTime.MaxValue.Ticks)
                    return DateTime.MaxValue.Ticks;
                return ticks;
            }
        }

        /// <summary>
        /// Selects what Alarm runs: 1 shuts down through ShutdownClass, 2 starts the program in
        /// ActionString, 3 opens it as a URL; any other value only shows the balloon and closes.
        /// </summary>
        public int ActionIndex { get; set; }

        /// <summary>
        /// Stores the trimmed value with a double quote added at each end where one is missing, so
        /// a path given with surrounding spaces comes back without them and wrapped in quotes.
        /// </summary>
        public string ActionString
        {
            get
            {
                return actionString;
            }
            set
            {
                actionString = value;
                actionString = actionString.Trim();
                if (!actionString.StartsWith("\""))
                {
                    actionString = "\"" + actionString;
                }
                if (!actionString.EndsWith("\""))
                {
                    actionString = actionString + "\"";
                }
            }
        }

        /// <summary>
        /// Write-only; a null or blank value leaves lblMessage as it was (hidden by the designer),
        /// otherwise the untrimmed value is shown in quotes.
        /// </summary>
        public string Message
        {
            set
            {
                if (value != null)
                {
                    var txt = value.Trim();
                    if (txt.Length > 0)
                    {
                        lblMessage.Text = "\"" + value + "\"";
                        lblMessage.Visible = true;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Raised once per close, from timerCloseWindows_Tick or ProgressForm_FormClosed; both
        /// invoke it directly, so a handler must be attached before the form can close.
        /// </summary>
        public event ClosingDelegate closingEvent;


        #region private components

        /// <summary>
        /// Hides to the tray with the plain Time icon; firstHide stops the pending auto-hide,
        /// clearing lockTrayTooltip re-enables hover balloons, and the bar returns to Marquee until
        /// WindowShow switches it back.
        /// </summary>
        private void WindowHide()
        {
            firstHide = true;
            lockTrayTooltip = false;

            notifyIcon.Visible = true;
            notifyIcon.Icon = Properties.Resources.Time;
            Hide();
            progressCountdown.Style = ProgressBarStyle.Marquee;
        }

        /// <summary>
        /// Shows and activates the window with the shadow icon, locks hover balloons, stops any
        /// repeating balloon and starts the 500 ms timer that turns the bar into Blocks.
        /// </summary>
        private void WindowShow()
        {
            lockTrayTooltip = true;
            notifyIcon.Visible = true;
            notifyIcon.Icon = Properties.Resources.Time_shadow;
            Show();
            Activate();
            timerEnableProgress.Enabled = true;
            timerShowPermanently.Enabled = false;
        }

        /// <summary>
        /// Left or middle clicks toggle the window; right clicks are ignored.
        /// </summary>
        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                return;
            
            if (Visible)
            {
                WindowHide();
            }
            else
            {
                WindowShow();
            }
        }

        /// <summary>
        /// Starts the 4000 ms first auto-hide, which clicks on the panel or picture cancel.
        /// </summary>
        private void ProgressForm_Load(object sender, EventArgs e)
        {
            WindowShow();
            timerFirstAutoHide.Enabled = true;
        }

        /// <summary>
        /// Records startTime as the baseline for the percentage and starts one-second ticks; before
        /// this call no countdown tick happens.
        /// </summary>
        public void StartTimer(DateTime alarmTime)
        {
            startTime = DateTime.Now;
            this.alarmTime = alarmTime;
            timerCountdown.Interval = 1000;
            timerCountdown.Enabled = true;
        }

        private void timerCountdown_Tick(object sender, EventArgs e)
        {
            // Stopping the timer before Alarm makes the action run once; because of the clamp, an
            // alarm time already past also lands here on the first tick.
            if (TicksToAlarm <= 0)
            {
                timerCountdown.Enabled = false;
                progressCountdown.Value = 100;
                Alarm();
                return;
            }


            lblCountdownValue.Text = new DateTime(TicksToAlarm).ToString("HH:mm:ss");
            // progress zeitbasierend angeben
            double totalSeconds = (alarmTime.Subtract(startTime)).TotalSeconds;
            double remainingSeconds = TimeSpan.FromTicks(TicksToAlarm).TotalSeconds;

            // Elapsed share in whole percent: with 600 s in total and 150 s left, 100/600*150 is
            // 25, so the bar shows 100 - 25 = 75; values outside 0..100 are skipped.
            var percentage = checked(0 - (((int) (100/totalSeconds*remainingSeconds)) - 100));
            if (percentage >= 0 && percentage <= 100)
                progressCountdown.Value = percentage;
        }

        /// <summary>
        /// The 4000 ms close timer starts before the action, so the form still closes with
        /// closingEvent(false) when the program file is missing and the method returns early.
        /// </summary>
        private void Alarm()
        {
            WakeMonitor();

            // Keeps hover balloons from replacing the alarm balloon.
            lockTrayTooltip = true;
            notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
            notifyIcon.BalloonTipTitle = LanguageManager.Instance.GetTranslation("AbAlarm.BalloonTitle", "AbAlarm 2013");
            notifyIcon.BalloonTipText = LanguageManager.Instance.GetTranslation("AbAlarm.BalloonText", "Reminder: Time is up");
            notifyIcon.ShowBalloonTip(4000);

            timerCloseWindows.Interval = 4000;
            timerCloseWindows.Enabled = true;

            // perform action
            if (ActionIndex >= 1)
            {
                switch (ActionIndex)
                {
                    case 1:
                        // Shutdown
                        ShutdownClass.ExitWindows(1);
                        break;
                    case 2:
                        // Run program
                        if (!File.Exists(actionString.Replace("\"", "").Trim()))
                        {
                            return;
                        }
                        var p = new Process();
                        
                        p.StartInfo.UseShellExecute = false;
                        p.StartInfo.CreateNoWindow = true;
                        p.StartInfo.FileName = actionString.Replace("\"", "").Trim();

                        try
                        {
                            p.Start();
                        }
                        catch (Exception)
                        {
                            string title = LanguageManager.Instance.GetTranslation("AbAlarm.MainForm.ErrorStartingProgram", "Error starting program");
                            string msg = LanguageManager.Instance.GetTranslation("AbAlarm.MainForm.ErrorStartingProgram.Msg", "Sorry! AbAlarm is not able to start the program '");
                            msg = msg + actionString + "'.";

                            DevExpress.XtraEditors.XtraMessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Thread.Sleep(3000);
                        }
                        break;
                    case 3:
                        // Run URL
                        if (!string.IsNullOrEmpty(actionString))
                        {
                            OpenURL(actionString);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Writes any exception from MonitorHelper to the console so the balloon and the action
        /// still follow.
        /// </summary>
        private static void WakeMonitor()
        {
            try
            {
                MonitorHelper.WakeMonitor();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// Tries InternetTools first and falls back to Process.Start with the same string; an
        /// exception from the fallback is not caught here.
        /// </summary>
        public static void OpenURL(string url)
        {
            try
            {
                InternetTools.OpenURL(url);
            }
            catch (Exception)
            {
                Process.Start(url);
            }
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// One-shot, 500 ms after WindowShow; in Blocks style the bar displays the Value the
        /// countdown sets.
        /// </summary>
        private void timerEnableProgress_Tick(object sender, EventArgs e)
        {
            timerEnableProgress.Enabled = false;
            progressCountdown.Style = ProgressBarStyle.Blocks;
        }

        /// <summary>
        /// Setting closing before Close stops ProgressForm_FormClosed from raising closingEvent
        /// again with true.
        /// </summary>
        private void timerCloseWindows_Tick(object sender, EventArgs e)
        {
            timerCloseWindows.Enabled = false;
            closing = true;
            closingEvent(false);
            Close();
        }

        /// <summary>
        /// One-shot; skips hiding when WindowHide already ran.
        /// </summary>
        private void timerFirstAutoHide_Tick(object sender, EventArgs e)
        {
            timerFirstAutoHide.Enabled = false;
            if (!firstHide)
            {
                WindowHide();
            }
        }

        /// <summary>
        /// Starts the hover sequence: the 150 ms timer clears activateTooltip and the 500 ms timer
        /// acts only if it is set again, so a single brief pass shows nothing while continued
        /// movement does.
        /// </summary>
        private void notifyIcon_MouseMove(object sender, MouseEventArgs e)
        {
            activateTooltip = true;
            timerShowTooltip.Enabled = true;
            timerDeActivateShowTooltip.Enabled = true;
        }

        private void btnHide_Click(object sender, EventArgs e)
        {
            WindowHide();
        }

        /// <summary>
        /// Any close not begun by timerCloseWindows_Tick, such as btnAbort, reports aborted = true.
        /// </summary>
        private void ProgressForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (closing)
                return;

            closingEvent(true);
        }

        /// <summary>
        /// When hovering continued and neither WindowShow nor Alarm set the lock, cancels the clear
        /// timer, shows the remaining time and starts the one-second repeat.
        /// </summary>
        private void timerShowTooltip_Tick(object sender, EventArgs e)
        {
            timerShowTooltip.Enabled = false;
            if (activateTooltip && !lockTrayTooltip)
            {
                timerDeActivateShowTooltip.Enabled = false;
                timerShowPermanently.Enabled = true;

                notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
                notifyIcon.BalloonTipTitle = LanguageManager.Instance.GetTranslation("AbAlarm.BalloonTitle", "AbAlarm 2013");
                notifyIcon.BalloonTipText = LanguageManager.Instance.GetTranslation("AbAlarm.BalloonStarting", "Time measurement running. Rest time:") + " " + new DateTime(TicksToAlarm).ToString("HH:mm:ss");
                notifyIcon.ShowBalloonTip(1);
            }
        }

        private void timerDeActivateShowTooltip_Tick(object sender, EventArgs e)
        {
            timerDeActivateShowTooltip.Enabled = false;
            activateTooltip = false;
        }

        private void timerDeActivateShownTooltip_Tick(object sender, EventArgs e)
        {
            timerDeActivateShownTooltip.Enabled = false;
            timerShowPermanently.Enabled = false;
            activateTooltip = false;
        }

        /// <summary>
        /// Refreshes the balloon each second with the current remaining time and enables the 3000
        /// ms timer whose tick ends this repeat.
        /// </summary>
        private void timerShowPermanently_Tick(object sender, EventArgs e)
        {
            timerDeActivateShownTooltip.Enabled = true;

            notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
            notifyIcon.BalloonTipTitle = LanguageManager.Instance.GetTranslation("AbAlarm.BalloonTitle", "AbAlarm 2013");
            notifyIcon.BalloonTipText = LanguageManager.Instance.GetTranslation("AbAlarm.BalloonStarting", "Time measurement running. Rest time:") + " " + new DateTime(TicksToAlarm).ToString("HH:mm:ss");
            notifyIcon.ShowBalloonTip(1);
        }

        /// <summary>
        /// Clicking the panel keeps the window open by cancelling the first auto-hide.
        /// </summary>
        private void panel1_Click(object sender, EventArgs e)
        {
            timerFirstAutoHide.Enabled = false;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            timerFirstAutoHide.Enabled = false;
        }

        private void webBrowser1_NewWindow(object sender, CancelEventArgs e)
        {
            timerFirstAutoHide.Enabled = false;
        }

        #endregion

        #region private attributes

        /// <summary>
        /// Quoted form set by ActionString.
        /// </summary>
        private String actionString;
        private bool activateTooltip;
        private DateTime alarmTime;
        private bool closing;
        /// <summary>
        /// True once WindowHide has run; read by timerFirstAutoHide_Tick.
        /// </summary>
        private bool firstHide;
        /// <summary>
        /// True while the window is shown or after Alarm; blocks hover balloons.
        /// </summary>
        private bool lockTrayTooltip;
        /// <summary>
        /// With alarmTime gives the total span used for the percentage.
        /// </summary>
        private DateTime startTime;

        #endregion
    }
}

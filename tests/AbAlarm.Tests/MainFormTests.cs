/*
 * Drives the main window end to end. Starting a countdown hides the window and opens one progress
 * window. When the countdown runs out, the alarm dialog shows the typed message while a sound
 * plays. Its buttons either bring the main window back or close the program through a further
 * dialog that opens a web page. Also checks the alarm-time rounding, that the "uninstall" argument
 * removes the scheduled wake-up task, and that a wake-up whose sound file does not exist still
 * shows the stored message, silently. Dialogs are answered by the callbacks passed to Answering.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AbAlarmEnvironment;
using DevExpress.XtraEditors;
using TorviRix;
using Xunit;

namespace AbAlarm.Tests
{
    public class MainFormTests : AppTest
    {
        /// <summary>
        /// Found by name so that Call can run Main with command-line arguments.
        /// </summary>
        private static readonly Type Program = typeof(MainForm).Assembly.GetType("AbAlarm.Program");

        [Fact]
        public void AlarmTimeIsTheNextTimeOfDay()
        {
            DateTime now = new DateTime(2026, 12, 14, 11, 30, 20);

            // With now at 11:30:20, only the time of day of the first argument counts and its
            // seconds are dropped. 11:31:59 gives 11:31:00 on the same day because that is still
            // ahead. 11:30:00 and 08:00 are not after now, so both move to the next day.
            Assert.Equal(new DateTime(2026, 12, 14, 11, 31, 0), MainForm.GetAlarmTime(new DateTime(2000, 1, 1, 11, 31, 59), now));
            Assert.Equal(new DateTime(2026, 12, 15, 11, 30, 0), MainForm.GetAlarmTime(new DateTime(2000, 1, 1, 11, 30, 0), now));
            Assert.Equal(new DateTime(2026, 12, 15, 8, 0, 0), MainForm.GetAlarmTime(new DateTime(2000, 1, 1, 8, 0, 0), now));
        }

        /// <summary>Starts a countdown from the main window and returns its window.</summary>
        private static ProgressForm StartCountdown(MainForm main, string message)
        {
            main.Show();
            Get<TextEdit>(main, "txtMessage").Text = message;
            Click(main, "btnStart");
            // Starting hides the main window. The single open ProgressForm is the countdown just
            // started.
            Assert.False(main.Visible);
            return Application.OpenForms.OfType<ProgressForm>().Single();
        }

        /// <summary>Lets the countdown run out and answers the alarm dialog with the given button.</summary>
        private static string RunToAlarm(MainForm main, ProgressForm progress, string button, Action<Form> answerOthers)
        {
            string shown = null;
            bool soundPlayed = false;
            Answering(form =>
            {
                if (form is AlarmForm)
                {
                    shown = Get<LabelControl>(form, "lblDogSpeaks").Text;
                    // Read while the dialog is still open, to prove the sound plays during the
                    // alarm. After the dialog it must be null again.
                    soundPlayed = Sound.player != null;
                    Click(form, button);
                }
                else
                    answerOthers(form);
            }, () =>
            {
                // Starting the timer at the current time lets the countdown run out without
                // waiting. Messages are then pumped until the progress window has been disposed.
                progress.StartTimer(DateTime.Now);
                PumpUntil(() => progress.IsDisposed, 20);
            });
            Assert.True(soundPlayed);
            Assert.Null(Sound.player);
            return shown;
        }

        [Fact]
        public void OkAtTheAlarmBringsTheMainWindowBack()
        {
            using (MainForm main = new MainForm())
            {
                ProgressForm progress = StartCountdown(main, "Tea is ready");

                Assert.Equal("Tea is ready", RunToAlarm(main, progress, "commandOK", form => form.Close()));
                Assert.True(main.Visible);
            }
        }

        [Fact]
        public void CancelAtTheAlarmClosesTheProgramWithTheTipDialog()
        {
            string log = "/tmp/abalarm-xdg-open.log";
            // Lines already in the log are counted first, so only a line added by this test counts
            // as the page being opened.
            int opened = LineCount(log);
            // No using block here, because closing the program at the alarm is expected to dispose
            // this window.
            MainForm main = new MainForm();
            ProgressForm progress = StartCountdown(main, "Meeting");

            RunToAlarm(main, progress, "commandLinkClose", form =>
            {
                Assert.IsType<BuyNowForm>(form);
                // The only other dialog expected is BuyNowForm. Clicking its command link opens a
                // web page, which shows up as a new line in the log.
                Click(form, "commandLink1");
            });

            Assert.True(main.IsDisposed);
            PumpUntil(() => LineCount(log) > opened);
            Assert.Equal("http://www.vendor.example/buy/go.php?t=51&tk=abalarm", File.ReadAllLines(log).Last());
        }

        [Fact]
        public void AbortBringsTheMainWindowBack()
        {
            using (MainForm main = new MainForm())
            {
                ProgressForm progress = StartCountdown(main, "");

                Click(progress, "btnAbort");

                Assert.True(main.Visible);
                Assert.True(progress.IsDisposed);
            }
        }

        [Fact]
        public void UninstallRemovesThePlannedWakeUp()
        {
            // A start-up wake-up task is stored first, so the test can show that uninstall removes
            // it.
            new ScheduleTask("AbAlarm.exe", Home, "AbAlarm Alarm", "wakeup").CreateScheduleOnSystemStart(false);
            Assert.True(ScheduleTask.StaticJobIsScheduled("AbAlarm Alarm"));

            Call(Program, "Main", new object[] { new[] { "uninstall" } });

            Assert.False(ScheduleTask.StaticJobIsScheduled("AbAlarm Alarm"));
        }

        [Fact]
        public void WakeUpWithAMissingSoundShowsTheStoredMessageSilently()
        {
            ApplicationSettings.Instance.ScheduledTextMessage = "Good morning";
            string shown = null;
            bool soundPlayed = true;

            var answered = Answering(form =>
            {
                shown = Get<LabelControl>(form, "lblDogSpeaks").Text;
                soundPlayed = Sound.player != null;
                Click(form, "commandLinkClose");
            }, () => Call(Program, "Main", new object[] { new[] { "wakeup", Path.Combine(Home, "no such"), "sound.wav" } }));

            // Only the alarm dialog appears; the missing sound raises no error dialog.
            Assert.Equal(new[] { "AlarmForm" }, answered);
            Assert.Equal("Good morning", shown);
            Assert.False(soundPlayed);
        }
    }
}

/*
 * Drives the scheduler control inside a main window as a user would, through its buttons, radio
 * groups and recurrence controls. It then checks the "AbAlarm Alarm" task stored through the stub
 * and what the control shows. The Plan helper walks the steps in order: open planning, pick
 * periodic or single, and for periodic pick a pattern, set 6:45 and the recurrence. It then types
 * the message and applies. Covered are weekly and daily plans, a single plan at logon and its
 * removal, a weekly plan with no day ticked, and a sound name missing from the list.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AbAlarmEnvironment;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using TaskScheduler;
using Xunit;
using TorviRixControl = TorviRix.TorviRix;

namespace AbAlarm.Tests
{
    /// <summary>The wake-up flows in the scheduler control, as the main window hosts it.</summary>
    public class SchedulerTests : AppTest
    {
        /// <summary>
        /// The parameters of a plan made without choosing a sound name this file, from the Sounds
        /// folder beside the test binaries.
        /// </summary>
        private static readonly string FirstSound = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sounds", "Beep.wav");
        private readonly MainForm main;

        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets its own main window.
        /// </summary>
        public SchedulerTests()
        {
            main = new MainForm();
        }

        /// <summary>
        /// Looked up by name on every use.
        /// </summary>
        private TorviRixControl Scheduler { get { return Get<TorviRixControl>(main, "torviRix"); } }

        private static Task StoredTask()
        {
            return new ScheduledTasks().OpenTask("AbAlarm Alarm");
        }

        /// <summary>Plan → Periodic or Single → pattern → time and recurrence → message → Apply.</summary>
        private void Plan(int mode, int pattern, string recurrenceControl, Action<Control> setRecurrence)
        {
            TorviRixControl rix = Scheduler;
            Click(rix, "btnFire");
            Get<RadioGroup>(rix, "radioGroup3").SelectedIndex = mode;
            Click(rix, "btnCreate");
            // Only periodic mode (0) asks for a pattern, time and recurrence. A single plan goes
            // straight to the message.
            if (mode == 0)
            {
                Get<RadioGroup>(rix, "radioGroup1").SelectedIndex = pattern;
                Click(rix, "btnStore");
                // Only the time of day is used; it is asserted as StartHour 6 and StartMinute 45.
                Get<TimeEdit>(rix, "timeEdit").EditValue = DateTime.Today.AddHours(6).AddMinutes(45);
                setRecurrence(Get<Control>(rix, recurrenceControl));
                Click(rix, "btnStoreDaily");
            }
            Get<TextEdit>(rix, "txtMessage").Text = "Get up";
            Click(rix, "btnApplySettings");
        }

        private void PlanWeekly(params string[] days)
        {
            Plan(0, 1, "weeklyRecurrenceControl1", control =>
            {
                // Ticks exactly the boxes whose text is one of the given days and clears the
                // others; with no days, every box is cleared.
                foreach (CheckBox box in All<CheckBox>(control))
                    box.Checked = days.Contains(box.Text);
            });
        }

        [Fact]
        public void WeeklyPlanRunsTheProgramOnTheTickedDays()
        {
            PlanWeekly("Monday", "Wednesday");

            Task task = StoredTask();
            WeeklyTrigger trigger = Assert.IsType<WeeklyTrigger>(task.Triggers[0]);
            Assert.Equal("wakeup " + FirstSound, task.Parameters);
            Assert.Equal(DaysOfTheWeek.Monday | DaysOfTheWeek.Wednesday, trigger.WeekDays);
            Assert.Equal(6, trigger.StartHour);
            Assert.Equal(45, trigger.StartMinute);
            // The label shows the stored trigger's own text.
            Assert.Equal(trigger.ToString(), Get<LabelControl>(Scheduler, "lblExecutionTime").Text);
            // The task has never run, so the last time reads "Never".
            Assert.Equal("Never", Get<LabelControl>(Scheduler, "lblLastTime").Text);
            Assert.True(Get<SimpleButton>(Scheduler, "btnReset").Enabled);
            Assert.Equal("Get up", ApplicationSettings.Instance.ScheduledTextMessage);

            // A new main window reads the stored task again, which shows the plan survives a
            // restart.
            using (MainForm restarted = new MainForm())
                Assert.Equal(trigger.ToString(), Get<LabelControl>(Get<TorviRixControl>(restarted, "torviRix"), "lblExecutionTime").Text);
        }

        [Fact]
        public void DailyPlansEveryNDaysOrEveryWeekday()
        {
            // The daily control's only number box is the day interval, here set to 3.
            Plan(0, 0, "dailyRecurrenceControl1", control => All<NumericUpDown>(control).Single().Value = 3);
            DailyTrigger daily = Assert.IsType<DailyTrigger>(StoredTask().Triggers[0]);
            Assert.Equal(3, daily.DaysInterval);

            // OnClick is invoked through Call to select "Every weekday" as a click would. That
            // plan is stored as a weekly trigger for Monday to Friday.
            Plan(0, 0, "dailyRecurrenceControl1", control => Call(All<RadioButton>(control).Single(r => r.Text == "Every weekday"), "OnClick", EventArgs.Empty));
            WeeklyTrigger weekdays = Assert.IsType<WeeklyTrigger>(StoredTask().Triggers[0]);
            Assert.Equal(DaysOfTheWeek.Monday | DaysOfTheWeek.Tuesday | DaysOfTheWeek.Wednesday | DaysOfTheWeek.Thursday | DaysOfTheWeek.Friday, weekdays.WeekDays);
            Assert.Equal(1, weekdays.WeeksInterval);
        }

        [Fact]
        public void SinglePlanRunsAtLogonAndRemoveTakesItAway()
        {
            // Single mode stores a logon trigger and enables the remove button.
            Plan(1, 0, null, null);
            Assert.IsType<OnLogonTrigger>(StoredTask().Triggers[0]);
            Assert.True(Get<SimpleButton>(Scheduler, "btnReset").Enabled);

            // Removing deletes the stored task, resets the label and disables the button.
            Click(Scheduler, "btnReset");

            Assert.Null(StoredTask());
            Assert.Equal("No task planned.", Get<LabelControl>(Scheduler, "lblExecutionTime").Text);
            Assert.False(Get<SimpleButton>(Scheduler, "btnReset").Enabled);
        }

        [Fact]
        public void WeeklyPlanWithNoDayShowsTheControlsMessageAndStoresNothing()
        {
            // The task is removed first, so a null task afterwards shows this plan stored nothing.
            TorviRix.ScheduleTask.RemoveJobFromScheduler("AbAlarm Alarm");
            ApplicationSettings.Instance.ScheduledTextMessage = "Before";

            var answered = Answering(form => form.Close(), () => PlanWeekly());

            // The only dialog is the control's own message box, closed at once. The message
            // setting keeps its old value and the control stays on the periodic tab.
            Assert.Equal(new[] { "MessageBoxForm" }, answered);
            Assert.Null(StoredTask());
            Assert.Equal("Before", ApplicationSettings.Instance.ScheduledTextMessage);
            Assert.Same(Get<object>(Scheduler, "tabPeriodics"), Get<DevExpress.XtraTab.XtraTabControl>(Scheduler, "xtraTabControl1").SelectedTabPage);
        }

        [Fact]
        public void ASoundNotInTheListPlansTheWakeUpWithoutOne()
        {
            // The control's own sounds table is passed with a name that is not in it, so the plan
            // is stored with the wake-up argument alone.
            Scheduler.InitializeWakeUpSounds(Get<System.Data.DataTable>(Scheduler, "_sounds"), "no such sound");

            Plan(1, 0, null, null);

            Assert.Equal("wakeup", StoredTask().Parameters);
        }
    }
}

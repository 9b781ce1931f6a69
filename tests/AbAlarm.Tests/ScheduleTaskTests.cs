/*
 * Checks how ScheduleTask turns an appointment's recurrence into a stored task and reads it back.
 * All tests here use one task name through the file-backed stub. Each later Schedule call is
 * expected to replace the task stored before it, and Stored reads the current one. The tests cover
 * the choice of trigger type and interval, the flags set by the disconnected argument and by a
 * start-up task, a failed save reaching the caller, the weekday conversion in both directions, and
 * reading a stored task back into an appointment.
 */
using System;
using System.IO;
using DevExpress.XtraScheduler;
using TaskScheduler;
using TorviRix;
using Xunit;

namespace AbAlarm.Tests
{
    /// <summary>The rules the wake-up flows rest on: trigger, flags, weekdays, reading back.</summary>
    public class ScheduleTaskTests : AppTest
    {
        /// <summary>
        /// Its own task name keeps these tests apart from the "AbAlarm Alarm" task that the other
        /// tests read.
        /// </summary>
        private readonly ScheduleTask schedule = new ScheduleTask("AbAlarm.exe", "/tmp", "AbAlarm Rules", "wakeup");

        private static Appointment At(RecurrenceType type, WeekDays days, int periodicity)
        {
            Appointment appointment = new Appointment(AppointmentType.Pattern);
            // The start hour and minute asserted below come from this start time.
            appointment.Start = new DateTime(2026, 12, 14, 7, 30, 0);
            appointment.RecurrenceInfo.Type = type;
            appointment.RecurrenceInfo.WeekDays = days;
            appointment.RecurrenceInfo.Periodicity = periodicity;
            return appointment;
        }

        private static Task Stored()
        {
            return new ScheduledTasks().OpenTask("AbAlarm Rules");
        }

        [Fact]
        public void RecurrenceGivesTheTrigger()
        {
            // A daily recurrence on work days becomes a weekly trigger for Monday to Friday, every
            // week; the periodicity of 4 is not carried over.
            schedule.Schedule(At(RecurrenceType.Daily, WeekDays.WorkDays, 4), false);
            WeeklyTrigger workDays = Assert.IsType<WeeklyTrigger>(Stored().Triggers[0]);
            Assert.Equal(DaysOfTheWeek.Monday | DaysOfTheWeek.Tuesday | DaysOfTheWeek.Wednesday | DaysOfTheWeek.Thursday | DaysOfTheWeek.Friday, workDays.WeekDays);
            Assert.Equal(1, workDays.WeeksInterval);

            // A daily recurrence with any other days becomes a daily trigger whose interval is the
            // periodicity.
            schedule.Schedule(At(RecurrenceType.Daily, WeekDays.Monday | WeekDays.Tuesday, 2), false);
            DailyTrigger daily = Assert.IsType<DailyTrigger>(Stored().Triggers[0]);
            Assert.Equal(2, daily.DaysInterval);
            Assert.Equal(7, daily.StartHour);

            schedule.Schedule(At(RecurrenceType.Weekly, WeekDays.Tuesday | WeekDays.Saturday, 3), false);
            WeeklyTrigger weekly = Assert.IsType<WeeklyTrigger>(Stored().Triggers[0]);
            Assert.Equal(DaysOfTheWeek.Tuesday | DaysOfTheWeek.Saturday, weekly.WeekDays);
            Assert.Equal(3, weekly.WeeksInterval);
            Assert.Equal(30, weekly.StartMinute);

            // A monthly recurrence has no matching trigger, so it falls back to one daily trigger
            // at midnight. The second index gives null because the stub's indexer returns null
            // past the end.
            schedule.Schedule(At(RecurrenceType.Monthly, WeekDays.EveryDay, 1), false);
            DailyTrigger fallback = Assert.IsType<DailyTrigger>(Stored().Triggers[0]);
            Assert.Equal(0, fallback.StartHour);
            Assert.Equal(0, fallback.StartMinute);
            Assert.Null(Stored().Triggers[1]);
        }

        [Fact]
        public void WorkingWhenDisconnectedAddsTheBatteryFlag()
        {
            schedule.Schedule(At(RecurrenceType.Weekly, WeekDays.Monday, 1), true);
            Assert.Equal(TaskFlags.RunOnlyIfLoggedOn | TaskFlags.DontStartIfOnBatteries, Stored().Flags);

            // A start-up task drops the battery flag again and passes only the wake-up argument.
            schedule.CreateScheduleOnSystemStart(false);
            Assert.Equal(TaskFlags.RunOnlyIfLoggedOn, Stored().Flags);
            Assert.Equal("wakeup", Stored().Parameters);
        }

        [Fact]
        public void AFailedSaveReachesTheCaller()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TaskScheduler");
            // A folder with the task's file name makes the write fail. The exception must come out
            // of Schedule rather than be swallowed.
            Directory.CreateDirectory(Path.Combine(folder, "AbAlarm Unwritable.job"));

            Assert.Throws<UnauthorizedAccessException>(() => new ScheduleTask("AbAlarm.exe", "/tmp", "AbAlarm Unwritable", "wakeup").Schedule(At(RecurrenceType.Weekly, WeekDays.Monday, 1), false));
        }

        [Fact]
        public void WeekdaysSurviveTheRoundTrip()
        {
            for (int day = 0; day < 7; day++)
            {
                // Each single weekday, and then every day together, must come out unchanged after
                // converting to the task's weekday flags and back.
                WeekDays weekDay = DevExpress.XtraScheduler.Native.DateTimeHelper.ToWeekDays((DayOfWeek)day);
                Assert.Equal(weekDay, schedule.TransformDaysOfTheWeek(schedule.TransformDaysOfTheWeek(weekDay)));
            }
            Assert.Equal(WeekDays.EveryDay, schedule.TransformDaysOfTheWeek(schedule.TransformDaysOfTheWeek(WeekDays.EveryDay)));
        }

        [Fact]
        public void StoredTaskIsReadBackIntoAnAppointment()
        {
            AppointmentFormController controller = new AppointmentFormController(null, new Appointment(AppointmentType.Pattern));
            // The task is removed first, so reading gives null and there is no last run time.
            ScheduleTask.RemoveJobFromScheduler("AbAlarm Rules");
            Assert.Null(schedule.RetrieveAppointmentInfromation(controller));
            Assert.Null(schedule.GetLastRunTime());

            schedule.Schedule(At(RecurrenceType.Weekly, WeekDays.Tuesday | WeekDays.Sunday, 2), false);
            Appointment read = schedule.RetrieveAppointmentInfromation(controller);
            Assert.Equal(RecurrenceType.Weekly, read.RecurrenceInfo.Type);
            Assert.Equal(WeekDays.Tuesday | WeekDays.Sunday, read.RecurrenceInfo.WeekDays);
            Assert.Equal(2, read.RecurrenceInfo.Periodicity);
            Assert.Equal(new TimeSpan(7, 30, 0), read.Start.TimeOfDay);
            // A task that has never run still has no last run time after it is saved.
            Assert.Null(schedule.GetLastRunTime());

            schedule.Schedule(At(RecurrenceType.Daily, WeekDays.EveryDay, 5), false);
            read = schedule.RetrieveAppointmentInfromation(controller);
            Assert.Equal(RecurrenceType.Daily, read.RecurrenceInfo.Type);
            Assert.Equal(5, read.RecurrenceInfo.Periodicity);

            // A task planned for start-up cannot be read back as an appointment, so reading it
            // gives null.
            schedule.CreateScheduleOnSystemStart(false);
            Assert.Null(schedule.RetrieveAppointmentInfromation(controller));
        }
    }
}

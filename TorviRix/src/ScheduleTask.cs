/*
 * Keeps one named Windows Task Scheduler job in step with a DevExpress scheduler appointment. The
 * constructor stores the program path, working directory, task name and argument, and opens one
 * ScheduledTasks connection that the instance methods share. Schedule turns the appointment's
 * recurrence into a single daily, weekly or logon trigger, and CreateTask writes the task with
 * exactly that trigger. The read methods open the task by name, look only at Triggers[0], and
 * close it again; RetrieveAppointmentInfromation turns that trigger back into an appointment. The
 * static methods open their own connection, so they need no instance.
 */
using System;

using System.Windows.Forms;
using TaskScheduler;
using System.Diagnostics;
using System.Data.SqlClient;
using DevExpress.XtraScheduler;
namespace TorviRix
{
    public class ScheduleTask
    {
        /// <summary>
        /// Shared by every instance method; if creating ScheduledTasks throws in the constructor,
        /// the error is swallowed and this stays null.
        /// </summary>
        ScheduledTasks sched;
        string applicationPath;
        string workingDir;
        string taskName;
        string argument;


        internal ScheduleTask(String appPath, string workDir, string tName, string arg)
        {
            applicationPath = appPath;
            workingDir = workDir;
            taskName = tName;
            argument = arg;
            try
            {
                sched = new ScheduledTasks();
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Read by CreateTask at save time, so setting it affects only tasks written afterwards;
        /// null leaves the task's parameters unset.
        /// </summary>
        public string Argument
        {
            get { return argument; }
            set { argument = value; }
        }
        /// <summary>
        /// Only ArgumentException from OpenTask counts as "no such task"; any other exception
        /// reaches the caller.
        /// </summary>
        internal bool TaskExists()
        {
            Task task;
            try
            {
                task = sched.OpenTask(taskName);
            }
            catch (ArgumentException e) { return false; }
            if (task == null)
                return false;
            task.Close();
            return true;
        }
        /// <summary>
        /// Unlike TaskExists, this opens its own connection and treats any exception, including a
        /// failure to connect, as not scheduled.
        /// </summary>
        public static bool StaticJobIsScheduled(string taskName)
        {
            ScheduledTasks sched;
            Task task;
            try
            {
                sched = new ScheduledTasks();
                task = sched.OpenTask(taskName);
            }
            catch { return false; }
            if (task == null) return false;
            task.Close();
            return true;
        }
        /// <summary>
        /// Errors are swallowed, so deleting a task that does not exist is a silent no-op, whereas
        /// RemoveTask lets them through.
        /// </summary>
        public static void RemoveJobFromScheduler(string taskName)
        {
            ScheduledTasks sched;
            try
            {
                sched = new ScheduledTasks();
                sched.DeleteTask(taskName);
            }
            catch { }

        }

        internal void RemoveTask()
        {
            sched.DeleteTask(taskName);
        }

        internal String GetTaskTrigger()
        {
            Task task;
            try
            {
                task = sched.OpenTask(taskName);
            }
            catch (ArgumentException e) { return null; }

            if (task == null)
                return null;
            // Only the first trigger is read; CreateTask clears the trigger list before adding
            // one, so tasks written here have a single trigger.
            String trigger = task.Triggers[0] == null ? null : task.Triggers[0].ToString();
            task.Close();
            return trigger;

        }

        internal DateTime? GetNextRunTime()
        {
            Task task;
            try
            {
                task = sched.OpenTask(taskName);
            }
            catch (ArgumentException e) { return null; }

            if (task == null) return null;

            // A logon trigger has no clock time, so null is returned for it rather than the task's
            // NextRunTime.
            DateTime? nextRun = task.Triggers[0].GetType() == typeof(OnLogonTrigger) ? (DateTime?)null : task.NextRunTime;
            task.Close();
            return nextRun;
        }

        /// <summary>
        /// Reads the task's time trigger back into an appointment prepared by the controller. Gives
        /// null when there is no task or it runs at logon.
        /// </summary>
        internal Appointment RetrieveAppointmentInfromation(AppointmentFormController controller)
        {
            Task task;
            try
            {
                task = sched.OpenTask(taskName);
            }
            catch (ArgumentException e) { return null; }

            // A logon trigger is not a TimeTrigger, so the as-cast gives null and the method
            // returns null after closing the task.
            TimeTrigger trigger = task == null ? null : task.Triggers[0] as TimeTrigger;
            if (trigger == null)
            {
                if (task != null)
                    task.Close();
                return null;
            }
            Appointment app = controller.PrepareToRecurrenceEdit();
            // Only the time of day comes from the trigger, placed on today's date; for example,
            // StartHour 7 and StartMinute 30 give today at 07:30.
            app.Start = DateTime.Today.AddHours(trigger.StartHour).AddMinutes(trigger.StartMinute);
            if (trigger is DailyTrigger)
            {
                app.RecurrenceInfo.Type = RecurrenceType.Daily;
                app.RecurrenceInfo.Periodicity = ((DailyTrigger)trigger).DaysInterval;
                app.RecurrenceInfo.WeekDays = WeekDays.EveryDay;
            }
            else
            {
                // Any time trigger other than a daily one is read as weekly, so a workday schedule
                // saved by Schedule comes back as Weekly with Monday to Friday.
                WeeklyTrigger weekly = (WeeklyTrigger)trigger;
                app.RecurrenceInfo.Type = RecurrenceType.Weekly;
                app.RecurrenceInfo.WeekDays = TransformDaysOfTheWeek(weekly.WeekDays);
                app.RecurrenceInfo.Periodicity = weekly.WeeksInterval;
            }
            task.Close();
            return app;
        }

        /// <summary>
        /// Null when there is no task or it never ran.
        /// </summary>
        internal DateTime? GetLastRunTime()
        {
            Task task;
            try
            {
                task = sched.OpenTask(taskName);
            }
            catch (ArgumentException e) { return null; }

            if (task == null)
                return null;
            DateTime lastRun = task.MostRecentRunTime;
            task.Close();
            // MinValue is how a task that never ran reports its last run, and it is turned into
            // null here.
            return lastRun == DateTime.MinValue ? (DateTime?)null : lastRun;
        }

        /// <summary>
        /// Uses true, so DontStartIfOnBatteries is added to the task.
        /// </summary>
        internal void Schedule(DevExpress.XtraScheduler.Appointment app)
        {
            Schedule(app, true);
        }

        internal void Schedule(DevExpress.XtraScheduler.Appointment app, bool workWhenDisconnected)
        {
            // Kept as the trigger when the recurrence type is neither Daily nor Weekly, which
            // schedules the task daily at midnight.
            Trigger trigger = new DailyTrigger(0, 0);
            switch (app.RecurrenceInfo.Type)
            {
                
                case DevExpress.XtraScheduler.RecurrenceType.Daily:

                    // A daily appointment limited to workdays cannot be a DailyTrigger, so it
                    // becomes a weekly trigger on Monday to Friday every week, and Periodicity is
                    // not used.
                    if (app.RecurrenceInfo.WeekDays == DevExpress.XtraScheduler.WeekDays.WorkDays) //Mon, Tue, Wen, Thu, Fri
                    {
                        WeeklyTrigger weeklyTrigger = new WeeklyTrigger((short)app.Start.Hour, (short)app.Start.Minute, DaysOfTheWeek.Monday | DaysOfTheWeek.Tuesday | DaysOfTheWeek.Wednesday | DaysOfTheWeek.Thursday | DaysOfTheWeek.Friday);
                        weeklyTrigger.WeeksInterval = 1;
                        trigger = weeklyTrigger;
                    }
                    else
                    {
                        DailyTrigger dailyTrigger = new DailyTrigger((short)app.Start.Hour, (short)app.Start.Minute);
                        // The day and week intervals are cast to short, so an appointment's
                        // Periodicity carries over as the trigger's interval unchanged.
                        dailyTrigger.DaysInterval = (short)app.RecurrenceInfo.Periodicity;
                        trigger = dailyTrigger;
                    }
                    break;
                case DevExpress.XtraScheduler.RecurrenceType.Weekly:
                    WeeklyTrigger myTrigger = new WeeklyTrigger((short)app.Start.Hour, (short)app.Start.Minute, TransformDaysOfTheWeek(app.RecurrenceInfo.WeekDays));
                    myTrigger.WeeksInterval = (short)app.RecurrenceInfo.Periodicity;
                    trigger = myTrigger;
                    break;
                
            }
            // The true case ORs DontStartIfOnBatteries into the flags, and the false case adds no
            // flag.
            if (workWhenDisconnected)
                CreateTask(trigger, TaskFlags.DontStartIfOnBatteries);
            else
                CreateTask(trigger);
        }

        internal void CreateTask(Trigger tr)
        {
            CreateTask(tr, null);
        }

        internal void CreateTask(Trigger tr, TaskFlags? taskFlags)
        {
            Task newTask;
            try
            {
                // If creation throws ArgumentException, the task with this name is opened and
                // rewritten instead, so Schedule also updates an existing job.
                newTask = sched.CreateTask(taskName);
            }
            catch (ArgumentException e)
            {
                newTask = sched.OpenTask(taskName);
            }
            // A failure from here to Save closes the task and reaches the caller.
            try
            {
                newTask.WorkingDirectory = workingDir;
                newTask.ApplicationName = applicationPath;

                
                // RunOnlyIfLoggedOn is always set, which allows the null password given to
                // SetAccountInformation below; the optional flags are ORed on top.
                newTask.Flags = TaskFlags.RunOnlyIfLoggedOn;
                if (taskFlags != null) newTask.Flags |= (TaskFlags)taskFlags;
                newTask.SetAccountInformation(Environment.UserName, null);
                newTask.IdleWaitMinutes = 0;
                newTask.Priority = ProcessPriorityClass.Normal;
                if (argument != null)
                    newTask.Parameters = argument;
                // Clearing first keeps Triggers[0] the only trigger, which the read methods rely
                // on.
                newTask.Triggers.Clear();
                newTask.Triggers.Add(tr);

                newTask.Save();
                newTask.Close();
            }
            catch
            {
                newTask.Close();
                throw;
            }
        }

        /// <summary>
        /// Picks the month bits for a schedule that repeats every interval months, starting this
        /// month. For example, with interval 3 in November, counter reaches 3 at the 1st, 4th, 7th
        /// and 10th steps, adding November, then February (14 minus 12), May and August. Interval 1
        /// adds all twelve months, and interval 0 adds only the current month.
        /// </summary>
        internal MonthsOfTheYear MonthCount(int interval)
        {
            
            MonthsOfTheYear result = 0;
            int mnt = DateTime.Now.Month;
            int counter = interval;
            for (int i = 0; i < 12; i++)
            {
                if (counter >= interval)
                {
                    result = result | GetMonthFromInt(mnt);
                    mnt += interval;
                    counter = 0;
                }
                // Wraps the next month back into the range 1 to 12 after the step above goes past
                // December.
                if (mnt > 12) mnt -= 12;
                counter++;
            }
            return result;
        }
        internal MonthsOfTheYear GetMonthFromInt(int j)
        {
            switch (j)
            {
                case 1:
                    return MonthsOfTheYear.January;
                case 2:
                    return MonthsOfTheYear.February;
                case 3:
                    return MonthsOfTheYear.March;
                case 4:
                    return MonthsOfTheYear.April;
                case 5:
                    return MonthsOfTheYear.May;
                case 6:
                    return MonthsOfTheYear.June;
                case 7:
                    return MonthsOfTheYear.July;
                case 8:
                    return MonthsOfTheYear.August;
                case 9:
                    return MonthsOfTheYear.September;
                case 10:
                    return MonthsOfTheYear.October;
                case 11:
                    return MonthsOfTheYear.November;
                case 12:
                    return MonthsOfTheYear.December;
                // Any number outside 1 to 12 maps to January.
                default:
                    return MonthsOfTheYear.January;
            }
        }
        /// <summary>
        /// Copies the seven day bits one by one between the two libraries' enums; any other bit is
        /// dropped, and no days gives 0.
        /// </summary>
        internal DaysOfTheWeek TransformDaysOfTheWeek(DevExpress.XtraScheduler.WeekDays days)
        {
            DaysOfTheWeek result = 0;
            if ((days & DevExpress.XtraScheduler.WeekDays.Monday) == DevExpress.XtraScheduler.WeekDays.Monday)
                result = result | DaysOfTheWeek.Monday;
            if ((days & DevExpress.XtraScheduler.WeekDays.Tuesday) == DevExpress.XtraScheduler.WeekDays.Tuesday)
                result = result | DaysOfTheWeek.Tuesday;
            if ((days & DevExpress.XtraScheduler.WeekDays.Wednesday) == DevExpress.XtraScheduler.WeekDays.Wednesday)
                result = result | DaysOfTheWeek.Wednesday;
            if ((days & DevExpress.XtraScheduler.WeekDays.Thursday) == DevExpress.XtraScheduler.WeekDays.Thursday)
                result = result | DaysOfTheWeek.Thursday;
            if ((days & DevExpress.XtraScheduler.WeekDays.Friday) == DevExpress.XtraScheduler.WeekDays.Friday)
                result = result | DaysOfTheWeek.Friday;
            if ((days & DevExpress.XtraScheduler.WeekDays.Saturday) == DevExpress.XtraScheduler.WeekDays.Saturday)
                result = result | DaysOfTheWeek.Saturday;
            if ((days & DevExpress.XtraScheduler.WeekDays.Sunday) == DevExpress.XtraScheduler.WeekDays.Sunday)
                result = result | DaysOfTheWeek.Sunday;

            return result;
        }
        /// <summary>
        /// Does the reverse mapping of the overload above, used when a weekly trigger is read back
        /// into an appointment.
        /// </summary>
        internal DevExpress.XtraScheduler.WeekDays TransformDaysOfTheWeek(DaysOfTheWeek days)
        {
            DevExpress.XtraScheduler.WeekDays result = 0;
            if ((days & DaysOfTheWeek.Monday) == DaysOfTheWeek.Monday)
                result = result | DevExpress.XtraScheduler.WeekDays.Monday;
            if ((days & DaysOfTheWeek.Tuesday) == DaysOfTheWeek.Tuesday)
                result = result | DevExpress.XtraScheduler.WeekDays.Tuesday;
            if ((days & DaysOfTheWeek.Wednesday) == DaysOfTheWeek.Wednesday)
                result = result | DevExpress.XtraScheduler.WeekDays.Wednesday;
            if ((days & DaysOfTheWeek.Thursday) == DaysOfTheWeek.Thursday)
                result = result | DevExpress.XtraScheduler.WeekDays.Thursday;
            if ((days & DaysOfTheWeek.Friday) == DaysOfTheWeek.Friday)
                result = result | DevExpress.XtraScheduler.WeekDays.Friday;
            if ((days & DaysOfTheWeek.Saturday) == DaysOfTheWeek.Saturday)
                result = result | DevExpress.XtraScheduler.WeekDays.Saturday;
            if ((days & DaysOfTheWeek.Sunday) == DaysOfTheWeek.Sunday)
                result = result | DevExpress.XtraScheduler.WeekDays.Sunday;

            return result;
        }
        /// <summary>
        /// Creates a logon-triggered task with no extra flags.
        /// </summary>
        internal void ScheduleOnSystemStart()
        {
            CreateScheduleOnSystemStart(false);
        }

        /// <summary>
        /// The true case adds DontStartIfOnBatteries, the same rule as Schedule, and the logon
        /// trigger makes GetNextRunTime and RetrieveAppointmentInfromation return null for this
        /// task.
        /// </summary>
        internal void CreateScheduleOnSystemStart(bool workWhenDisconnected)
        {
            OnLogonTrigger trigger = new OnLogonTrigger();
            if (workWhenDisconnected)
                CreateTask(trigger, TaskFlags.DontStartIfOnBatteries);
            else
                CreateTask(trigger);
        }
    }

}

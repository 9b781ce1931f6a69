// Stand-in for the Windows Task Scheduler wrapper library (namespace TaskScheduler). Each task is
// kept as "key=value" lines in <LocalApplicationData>/TaskScheduler/<name>.job, written on Save, so
// other processes see it. Tasks are only stored, never run.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace TaskScheduler
{
    [Flags]
    public enum TaskFlags
    {
        RunOnlyIfLoggedOn = 1,
        DontStartIfOnBatteries = 2
    }

    [Flags]
    public enum DaysOfTheWeek : short
    {
        Sunday = 1,
        Monday = 2,
        Tuesday = 4,
        Wednesday = 8,
        Thursday = 16,
        Friday = 32,
        Saturday = 64
    }

    [Flags]
    public enum MonthsOfTheYear : short
    {
        January = 1,
        February = 2,
        March = 4,
        April = 8,
        May = 16,
        June = 32,
        July = 64,
        August = 128,
        September = 256,
        October = 512,
        November = 1024,
        December = 2048
    }

    public class ScheduledTasks
    {
        private readonly string folder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TaskScheduler");

        /// <summary>The stored task, or null when there is none.</summary>
        public Task OpenTask(string name)
        {
            string file = FileOf(name);
            return File.Exists(file) ? new Task(file, File.ReadAllLines(file)) : null;
        }

        /// <summary>A new task that is stored on Save. Throws ArgumentException when the name exists.</summary>
        public Task CreateTask(string name)
        {
            string file = FileOf(name);
            if (File.Exists(file))
                throw new ArgumentException("The task already exists: " + name);
            return new Task(file, new string[0]);
        }

        /// <summary>A missing task is ignored.</summary>
        public void DeleteTask(string name)
        {
            File.Delete(FileOf(name));
        }

        private string FileOf(string name)
        {
            return Path.Combine(folder, name + ".job");
        }
    }

    public class Task
    {
        private readonly string file;

        internal Task(string file, string[] lines)
        {
            this.file = file;
            Triggers = new TriggerList();
            foreach (string line in lines)
            {
                int eq = line.IndexOf('=');
                if (eq < 0)
                    continue;
                string value = line.Substring(eq + 1);
                switch (line.Substring(0, eq))
                {
                    case "ApplicationName": ApplicationName = value; break;
                    case "Parameters": Parameters = value; break;
                    case "WorkingDirectory": WorkingDirectory = value; break;
                    case "Flags": Flags = (TaskFlags)Enum.Parse(typeof(TaskFlags), value); break;
                    case "Trigger": Triggers.Add(Trigger.FromLine(value)); break;
                    case "LastRun": MostRecentRunTime = DateTime.Parse(value, CultureInfo.InvariantCulture); break;
                }
            }
        }

        public string ApplicationName { get; set; }
        public string Parameters { get; set; }
        public string WorkingDirectory { get; set; }
        public TaskFlags Flags { get; set; }
        /// <summary>
        /// Save writes neither IdleWaitMinutes nor Priority in this stub, so a reopened task has
        /// both at their defaults. The library's task keeps both once it is saved.
        /// </summary>
        public int IdleWaitMinutes { get; set; }
        public ProcessPriorityClass Priority { get; set; }
        public TriggerList Triggers { get; private set; }

        /// <summary>DateTime.MinValue when the task never ran.</summary>
        public DateTime MostRecentRunTime { get; private set; }

        /// <summary>The earliest next run of any trigger, or DateTime.MinValue when none has one.</summary>
        public DateTime NextRunTime
        {
            // This stub works out the next run from the stored triggers, counted from
            // DateTime.Now, and a logon trigger gives no time. The library instead asks the Task
            // Scheduler service.
            get
            {
                DateTime next = DateTime.MinValue;
                foreach (Trigger trigger in Triggers.All)
                {
                    DateTime run = trigger.NextRunAfter(DateTime.Now);
                    if (run != DateTime.MinValue && (next == DateTime.MinValue || run < next))
                        next = run;
                }
                return next;
            }
        }

        /// <summary>Accepted and ignored; tasks are never run.</summary>
        public void SetAccountInformation(string user, string password)
        {
        }

        public void Save()
        {
            List<string> lines = new List<string>();
            lines.Add("ApplicationName=" + ApplicationName);
            lines.Add("Parameters=" + Parameters);
            lines.Add("WorkingDirectory=" + WorkingDirectory);
            lines.Add("Flags=" + Flags);
            foreach (Trigger trigger in Triggers.All)
                lines.Add("Trigger=" + trigger.ToLine());
            if (MostRecentRunTime != DateTime.MinValue)
                lines.Add("LastRun=" + MostRecentRunTime.ToString("s", CultureInfo.InvariantCulture));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, lines);
        }

        /// <summary>
        /// Close has an empty body in this stub. The library's Close releases the underlying Task
        /// Scheduler object.
        /// </summary>
        public void Close()
        {
        }
    }

    public class TriggerList
    {
        private readonly List<Trigger> triggers = new List<Trigger>();

        /// <summary>The trigger at index, or null when there is none.</summary>
        public Trigger this[int index]
        {
            get { return index >= 0 && index < triggers.Count ? triggers[index] : null; }
        }

        internal IEnumerable<Trigger> All
        {
            get { return triggers; }
        }

        public void Add(Trigger trigger)
        {
            triggers.Add(trigger);
        }

        public void Clear()
        {
            triggers.Clear();
        }
    }

    public abstract class Trigger
    {
        internal abstract string ToLine();

        internal virtual DateTime NextRunAfter(DateTime time)
        {
            return DateTime.MinValue;
        }

        /// <summary>Reads a line written by ToLine: "Logon", "Daily 07:30 2 2024-05-01" or
        /// "Weekly 07:30 1 2024-05-01 Monday, Friday".</summary>
        internal static Trigger FromLine(string line)
        {
            string[] parts = line.Split(new[] { ' ' }, 5);
            if (parts[0] == "Logon")
                return new OnLogonTrigger();
            TimeSpan at = TimeSpan.Parse(parts[1], CultureInfo.InvariantCulture);
            short interval = short.Parse(parts[2], CultureInfo.InvariantCulture);
            TimeTrigger trigger;
            if (parts[0] == "Daily")
                trigger = new DailyTrigger((short)at.Hours, (short)at.Minutes) { DaysInterval = interval };
            else
                trigger = new WeeklyTrigger((short)at.Hours, (short)at.Minutes,
                    (DaysOfTheWeek)Enum.Parse(typeof(DaysOfTheWeek), parts[4])) { WeeksInterval = interval };
            trigger.BeginDate = DateTime.ParseExact(parts[3], "yyyy-MM-dd", CultureInfo.InvariantCulture);
            return trigger;
        }
    }

    /// <summary>A trigger firing at a time of day. Intervals count from BeginDate, the day it was made.</summary>
    public abstract class TimeTrigger : Trigger
    {
        internal DateTime BeginDate = DateTime.Today;

        protected TimeTrigger(short hour, short minutes)
        {
            StartHour = hour;
            StartMinute = minutes;
        }

        public short StartHour { get; private set; }
        public short StartMinute { get; private set; }

        protected string Time
        {
            get { return string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}", StartHour, StartMinute); }
        }

        protected string Line(string kind, short interval)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3:yyyy-MM-dd}", kind, Time, interval, BeginDate);
        }

        protected abstract bool Matches(DateTime day);

        internal override DateTime NextRunAfter(DateTime time)
        {
            for (int i = 0; i <= 7 * short.MaxValue; i++)
            {
                DateTime run = time.Date.AddDays(i).AddHours(StartHour).AddMinutes(StartMinute);
                if (run > time && Matches(run.Date))
                    return run;
            }
            return DateTime.MinValue;
        }

        /// <summary>Whether count (days or weeks since BeginDate) falls on the interval.</summary>
        protected static bool OnInterval(int count, short interval)
        {
            return count % Math.Max((short)1, interval) == 0;
        }
    }

    public class DailyTrigger : TimeTrigger
    {
        public DailyTrigger(short hour, short minutes) : base(hour, minutes)
        {
            DaysInterval = 1;
        }

        public short DaysInterval { get; set; }

        protected override bool Matches(DateTime day)
        {
            return day >= BeginDate && OnInterval((day - BeginDate).Days, DaysInterval);
        }

        internal override string ToLine()
        {
            return Line("Daily", DaysInterval);
        }

        public override string ToString()
        {
            return "At " + Time + (DaysInterval > 1 ? " every " + DaysInterval + " days" : " every day");
        }
    }

    public class WeeklyTrigger : TimeTrigger
    {
        public WeeklyTrigger(short hour, short minutes, DaysOfTheWeek days) : base(hour, minutes)
        {
            WeekDays = days;
            WeeksInterval = 1;
        }

        public short WeeksInterval { get; set; }
        public DaysOfTheWeek WeekDays { get; set; }

        protected override bool Matches(DateTime day)
        {
            DateTime firstSunday = BeginDate.AddDays(-(int)BeginDate.DayOfWeek);
            return day >= BeginDate && (WeekDays & (DaysOfTheWeek)(1 << (int)day.DayOfWeek)) != 0
                && OnInterval((day - firstSunday).Days / 7, WeeksInterval);
        }

        internal override string ToLine()
        {
            return Line("Weekly", WeeksInterval) + " " + WeekDays;
        }

        public override string ToString()
        {
            return "At " + Time + (WeeksInterval > 1 ? " every " + WeeksInterval + " weeks" : " every week") + " on " + WeekDays;
        }
    }

    public class OnLogonTrigger : Trigger
    {
        internal override string ToLine()
        {
            return "Logon";
        }

        public override string ToString()
        {
            return "At logon";
        }
    }
}

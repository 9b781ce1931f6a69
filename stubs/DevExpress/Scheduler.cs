// Stand-in for the DevExpress XtraScheduler (appointments, recurrence, storage, form controller
// and a plain text list in place of the scheduler view) built on System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraScheduler.UI;

namespace DevExpress.XtraScheduler
{
    public enum RecurrenceType
    {
        Daily,
        Weekly,
        Monthly,
        Yearly
    }

    [Flags]
    public enum WeekDays
    {
        Sunday = 1,
        Monday = 2,
        Tuesday = 4,
        Wednesday = 8,
        Thursday = 16,
        Friday = 32,
        Saturday = 64,
        WorkDays = Monday | Tuesday | Wednesday | Thursday | Friday,
        WeekendDays = Saturday | Sunday,
        EveryDay = WorkDays | WeekendDays
    }

    public enum WeekOfMonth
    {
        None,
        First,
        Second,
        Third,
        Fourth,
        Last
    }

    public enum AppointmentType
    {
        Normal,
        Pattern,
        Occurrence,
        ChangedOccurrence,
        DeletedOccurrence
    }

    public enum SchedulerViewType
    {
        Day,
        Timeline
    }

    public enum RecurrentAppointmentAction
    {
        Ask,
        Cancel
    }

    public enum UsedAppointmentType
    {
        All,
        None
    }

    public enum AllowDisplayAppointmentForm
    {
        Auto,
        Never
    }

    public class RecurrenceInfo
    {
        public RecurrenceType Type { get; set; } = RecurrenceType.Daily;
        public DateTime Start { get; set; } = DateTime.Now;
        public int Periodicity { get; set; } = 1;
        public WeekDays WeekDays { get; set; } = WeekDays.EveryDay;
        public WeekOfMonth WeekOfMonth { get; set; }
        public int DayNumber { get; set; } = 1;

        internal void CopyFrom(RecurrenceInfo other)
        {
            Type = other.Type;
            Start = other.Start;
            Periodicity = other.Periodicity;
            WeekDays = other.WeekDays;
            WeekOfMonth = other.WeekOfMonth;
            DayNumber = other.DayNumber;
        }
    }

    /// <summary>
    /// Here an appointment is built with new. In DevExpress it is created through the storage's
    /// CreateAppointment.
    /// </summary>
    public class Appointment
    {
        public Appointment(AppointmentType type)
        {
            Type = type;
        }

        public AppointmentType Type { get; }
        public DateTime Start { get; set; } = DateTime.Now;
        public RecurrenceInfo RecurrenceInfo { get; } = new RecurrenceInfo();

        internal void CopyFrom(Appointment other)
        {
            Start = other.Start;
            RecurrenceInfo.CopyFrom(other.RecurrenceInfo);
        }
    }

    /// <summary>
    /// Edits a copy of the source appointment: PrepareToRecurrenceEdit makes the copy,
    /// ApplyRecurrence copies another appointment's start and recurrence into it, ApplyChanges
    /// writes it back into the source.
    /// </summary>
    public class AppointmentFormController
    {
        private readonly SchedulerControl control;
        private readonly Appointment source;
        private Appointment edited;

        public AppointmentFormController(SchedulerControl control, Appointment source)
        {
            this.control = control;
            this.source = source;
        }

        public Appointment PrepareToRecurrenceEdit()
        {
            edited = new Appointment(source.Type);
            edited.CopyFrom(source);
            return edited;
        }

        public void ApplyRecurrence(Appointment appointment)
        {
            if (edited == null)
                PrepareToRecurrenceEdit();
            edited.CopyFrom(appointment);
        }

        public void ApplyChanges()
        {
            if (edited == null)
                return;
            source.CopyFrom(edited);
            control?.Invalidate();
        }
    }

    public class SchedulerStorage : Component, ISupportInitialize
    {
        public SchedulerStorage(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>
        /// In this stub, Appointments is a plain collection that is enumerated and counted
        /// directly. In DevExpress it is an AppointmentStorage, whose appointments are reached
        /// through Items.
        /// </summary>
        public ItemCollection<Appointment> Appointments { get; } = new ItemCollection<Appointment>();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class TimeRuler
    {
    }

    public class SchedulerView
    {
        public ItemCollection<TimeRuler> TimeRulers { get; } = new ItemCollection<TimeRuler>();
    }

    public class SchedulerViews
    {
        public SchedulerView DayView { get; } = new SchedulerView();
        public SchedulerView WorkWeekView { get; } = new SchedulerView();
    }

    public class SchedulerOptionsBehavior
    {
        public RecurrentAppointmentAction RecurrentAppointmentDeleteAction { get; set; }
        public RecurrentAppointmentAction RecurrentAppointmentEditAction { get; set; }
        public bool ShowRemindersForm { get; set; } = true;
    }

    public class SchedulerOptionsCustomization
    {
        public UsedAppointmentType AllowAppointmentCopy { get; set; }
        public UsedAppointmentType AllowAppointmentCreate { get; set; }
        public UsedAppointmentType AllowAppointmentDelete { get; set; }
        public UsedAppointmentType AllowAppointmentDrag { get; set; }
        public UsedAppointmentType AllowAppointmentDragBetweenResources { get; set; }
        public UsedAppointmentType AllowAppointmentEdit { get; set; }
        public bool AllowAppointmentMultiSelect { get; set; } = true;
        public UsedAppointmentType AllowAppointmentResize { get; set; }
        public AllowDisplayAppointmentForm AllowDisplayAppointmentForm { get; set; }
        public UsedAppointmentType AllowInplaceEditor { get; set; }
    }

    public class SchedulerOptionsView
    {
        /// <summary>
        /// Here this is a DayOfWeek fixed from the current culture when the options are made. In
        /// DevExpress this option has its own FirstDayOfWeek enumeration, whose default follows the
        /// system.
        /// </summary>
        public DayOfWeek FirstDayOfWeek { get; set; } = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
    }

    /// <summary>
    /// Lists the storage's appointments as text, one line each, and repaints when the storage
    /// changes. The options and views are only kept.
    /// </summary>
    public class SchedulerControl : Control, ISupportInitialize
    {
        private SchedulerStorage storage;

        public SchedulerControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = SystemColors.Window;
        }

        public DateTime Start { get; set; }
        public SchedulerViewType ActiveViewType { get; set; }
        public SchedulerOptionsBehavior OptionsBehavior { get; } = new SchedulerOptionsBehavior();
        public SchedulerOptionsCustomization OptionsCustomization { get; } = new SchedulerOptionsCustomization();
        public SchedulerOptionsView OptionsView { get; } = new SchedulerOptionsView();
        public SchedulerViews Views { get; } = new SchedulerViews();

        public SchedulerStorage Storage
        {
            get { return storage; }
            set
            {
                if (storage != null)
                    storage.Appointments.Changed -= Appointments_Changed;
                storage = value;
                if (storage != null)
                    storage.Appointments.Changed += Appointments_Changed;
                Invalidate();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            if (storage == null)
                return;
            int y = 4;
            foreach (Appointment appointment in storage.Appointments)
            {
                TextRenderer.DrawText(e.Graphics, Describe(appointment), Font, new Point(4, y), ForeColor);
                y += Font.Height + 2;
            }
        }

        private static string Describe(Appointment appointment)
        {
            RecurrenceInfo info = appointment.RecurrenceInfo;
            string text = appointment.Start.ToString("g");
            if (appointment.Type != AppointmentType.Pattern)
                return text;
            text += string.Format("   {0}, {1} {2}", info.Type, Texts.Get("every", "alle"), info.Periodicity);
            if (info.Type == RecurrenceType.Monthly)
                return text + string.Format(", {0} {1}", Texts.Get("day", "Tag"), info.DayNumber);
            return text + ", " + info.WeekDays;
        }

        private void Appointments_Changed(object sender, EventArgs e)
        {
            Invalidate();
        }
    }
}

namespace DevExpress.XtraScheduler.Native
{
    public static class DateTimeHelper
    {
        public static WeekDays ToWeekDays(DayOfWeek day)
        {
            return (WeekDays)(1 << (int)day);
        }
    }
}

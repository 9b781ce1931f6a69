// Stand-in for the DevExpress XtraScheduler.UI recurrence controls (daily, weekly, monthly) built
// on System.Windows.Forms. Texts are German when the UI culture is German, else English.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler.UI
{
    internal static class Texts
    {
        public static string Get(string english, string german)
        {
            return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "de" ? german : english;
        }
    }

    public class ValidationArgs
    {
        public bool Valid { get; set; } = true;
        public string ErrorMessage { get; set; } = string.Empty;
    }

    /// <summary>
    /// Shows the values of RecurrenceInfo when it is set and whenever the control is made
    /// visible, and writes every edit back into RecurrenceInfo at once.
    /// </summary>
    public abstract class RecurrenceControlBase : XtraUserControl
    {
        protected readonly FlowLayoutPanel Panel = new FlowLayoutPanel();
        private RecurrenceInfo recurrenceInfo;
        private bool filling;

        public RecurrenceControlBase()
        {
            Panel.Dock = DockStyle.Fill;
            Controls.Add(Panel);
            Appearance.Changed += delegate { Appearance.ApplyTo(this); };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public RecurrenceInfo RecurrenceInfo
        {
            get { return recurrenceInfo; }
            set { recurrenceInfo = value; ShowValues(); }
        }

        public virtual void ValidateValues(ValidationArgs args)
        {
            if (recurrenceInfo != null && recurrenceInfo.Periodicity < 1)
            {
                args.Valid = false;
                args.ErrorMessage = Texts.Get("The interval must be at least 1.", "Das Intervall muss mindestens 1 sein.");
            }
        }

        public virtual void CheckForWarnings(ValidationArgs args)
        {
        }

        protected override void SetVisibleCore(bool value)
        {
            if (value)
                ShowValues();
            base.SetVisibleCore(value);
        }

        /// <summary>Puts the values of RecurrenceInfo into the controls.</summary>
        protected abstract void FillControls();

        /// <summary>Writes the values of the controls into RecurrenceInfo.</summary>
        protected abstract void StoreValues();

        protected void ValuesChanged(object sender, EventArgs e)
        {
            if (!filling && recurrenceInfo != null)
                StoreValues();
        }

        protected Label AddLabel(string text)
        {
            Label label = new Label();
            label.Text = text;
            label.AutoSize = true;
            label.Margin = new Padding(3, 6, 3, 0);
            Panel.Controls.Add(label);
            return label;
        }

        /// <summary>The lowest value is 0 for intervals, so that validation can report it.</summary>
        protected NumericUpDown AddNumber(int minimum, int maximum)
        {
            NumericUpDown number = new NumericUpDown();
            number.Minimum = minimum;
            number.Maximum = maximum;
            number.Width = 50;
            number.ValueChanged += ValuesChanged;
            Panel.Controls.Add(number);
            return number;
        }

        protected void EndRow()
        {
            Panel.SetFlowBreak(Panel.Controls[Panel.Controls.Count - 1], true);
        }

        protected static void SetNumber(NumericUpDown number, int value)
        {
            number.Value = Math.Max(number.Minimum, Math.Min(number.Maximum, value));
        }

        private void ShowValues()
        {
            if (recurrenceInfo == null)
                return;
            filling = true;
            try
            {
                FillControls();
            }
            finally
            {
                filling = false;
            }
        }
    }

    /// <summary>"Every N days" sets EveryDay and Periodicity N; "every weekday" sets WorkDays.</summary>
    public class DailyRecurrenceControl : RecurrenceControlBase
    {
        private readonly RadioButton everyDays = new RadioButton();
        private readonly RadioButton everyWeekday = new RadioButton();
        private readonly NumericUpDown days;

        public DailyRecurrenceControl()
        {
            AddRadio(everyDays, Texts.Get("Every", "Alle"));
            days = AddNumber(0, 999);
            AddLabel(Texts.Get("day(s)", "Tag(e)"));
            EndRow();
            AddRadio(everyWeekday, Texts.Get("Every weekday", "Jeden Werktag"));
        }

        public override void ValidateValues(ValidationArgs args)
        {
            if (RecurrenceInfo != null && RecurrenceInfo.WeekDays != WeekDays.WorkDays)
                base.ValidateValues(args);
        }

        protected override void FillControls()
        {
            bool weekday = RecurrenceInfo.WeekDays == WeekDays.WorkDays;
            everyWeekday.Checked = weekday;
            everyDays.Checked = !weekday;
            days.Enabled = !weekday;
            SetNumber(days, RecurrenceInfo.Periodicity);
        }

        protected override void StoreValues()
        {
            days.Enabled = !everyWeekday.Checked;
            if (everyWeekday.Checked)
            {
                RecurrenceInfo.WeekDays = WeekDays.WorkDays;
            }
            else
            {
                RecurrenceInfo.WeekDays = WeekDays.EveryDay;
                RecurrenceInfo.Periodicity = (int)days.Value;
            }
        }

        private void AddRadio(RadioButton radio, string text)
        {
            radio.Text = text;
            radio.AutoSize = true;
            radio.Margin = new Padding(3, 4, 3, 0);
            radio.CheckedChanged += ValuesChanged;
            // Checked by a click only: an auto-checking radio button also checks itself when it
            // gets the focus back as its page is shown again.
            radio.AutoCheck = false;
            radio.Click += delegate
            {
                everyDays.Checked = radio == everyDays;
                everyWeekday.Checked = radio == everyWeekday;
            };
            Panel.Controls.Add(radio);
        }
    }

    /// <summary>"Every N weeks on" and a box per day, listed from FirstDayOfWeek.</summary>
    public class WeeklyRecurrenceControl : RecurrenceControlBase
    {
        private readonly CheckBox[] dayBoxes = new CheckBox[7];
        private readonly NumericUpDown weeks;
        private DayOfWeek firstDayOfWeek = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;

        public WeeklyRecurrenceControl()
        {
            AddLabel(Texts.Get("Recur every", "Wiederholen alle"));
            weeks = AddNumber(0, 99);
            AddLabel(Texts.Get("week(s) on:", "Woche(n) am:"));
            EndRow();
            string[] names = CultureInfo.GetCultureInfo(Texts.Get("en-US", "de-DE")).DateTimeFormat.DayNames;
            for (int i = 0; i < 7; i++)
            {
                dayBoxes[i] = new CheckBox();
                dayBoxes[i].Text = names[i];
                dayBoxes[i].Tag = (DayOfWeek)i;
                dayBoxes[i].Size = new System.Drawing.Size(100, 20);
                dayBoxes[i].Margin = new Padding(3, 0, 3, 0);
                dayBoxes[i].CheckedChanged += ValuesChanged;
                Panel.Controls.Add(dayBoxes[i]);
            }
            ArrangeDays();
        }

        public DayOfWeek FirstDayOfWeek
        {
            get { return firstDayOfWeek; }
            set { firstDayOfWeek = value; ArrangeDays(); }
        }

        public override void ValidateValues(ValidationArgs args)
        {
            base.ValidateValues(args);
            if (args.Valid && RecurrenceInfo != null && (RecurrenceInfo.WeekDays & WeekDays.EveryDay) == 0)
            {
                args.Valid = false;
                args.ErrorMessage = Texts.Get("Select at least one day of the week.", "Bitte mindestens einen Wochentag auswählen.");
            }
        }

        protected override void FillControls()
        {
            SetNumber(weeks, RecurrenceInfo.Periodicity);
            foreach (CheckBox box in dayBoxes)
                box.Checked = (RecurrenceInfo.WeekDays & DateTimeHelper.ToWeekDays((DayOfWeek)box.Tag)) != 0;
        }

        protected override void StoreValues()
        {
            WeekDays weekDays = 0;
            foreach (CheckBox box in dayBoxes)
            {
                if (box.Checked)
                    weekDays |= DateTimeHelper.ToWeekDays((DayOfWeek)box.Tag);
            }
            RecurrenceInfo.Periodicity = (int)weeks.Value;
            RecurrenceInfo.WeekDays = weekDays;
        }

        /// <summary>Two rows of four and three days, starting with FirstDayOfWeek.</summary>
        private void ArrangeDays()
        {
            int firstIndex = Panel.Controls.Count - 7;
            for (int i = 0; i < 7; i++)
            {
                CheckBox box = dayBoxes[((int)firstDayOfWeek + i) % 7];
                Panel.Controls.SetChildIndex(box, firstIndex + i);
                Panel.SetFlowBreak(box, i == 3);
            }
        }
    }

    /// <summary>"Day N of every M months": DayNumber and Periodicity.</summary>
    public class MonthlyRecurrenceControl : RecurrenceControlBase
    {
        private readonly NumericUpDown day;
        private readonly NumericUpDown months;

        /// <summary>
        /// Only the "day N of every M months" form is built here, unlike the DevExpress monthly
        /// control, which also offers a form such as "the first Monday of every M months".
        /// </summary>
        public MonthlyRecurrenceControl()
        {
            AddLabel(Texts.Get("Day", "Am"));
            day = AddNumber(1, 31);
            AddLabel(Texts.Get("of every", ". Tag alle"));
            months = AddNumber(0, 99);
            AddLabel(Texts.Get("month(s)", "Monat(e)"));
        }

        public override void CheckForWarnings(ValidationArgs args)
        {
            if (RecurrenceInfo != null && RecurrenceInfo.DayNumber > 28)
            {
                args.Valid = false;
                args.ErrorMessage = string.Format(Texts.Get("Some months have fewer than {0} days.",
                    "Einige Monate haben weniger als {0} Tage."), RecurrenceInfo.DayNumber);
            }
        }

        protected override void FillControls()
        {
            SetNumber(day, RecurrenceInfo.DayNumber);
            SetNumber(months, RecurrenceInfo.Periodicity);
        }

        protected override void StoreValues()
        {
            RecurrenceInfo.DayNumber = (int)day.Value;
            RecurrenceInfo.Periodicity = (int)months.Value;
        }
    }
}

/*
 * A user control that leads the user through tab pages to plan runs of a task: a single run handed
 * to CreateScheduleOnSystemStart, or a daily or weekly recurrence built with the DevExpress
 * recurrence controls and handed to ScheduleTask.Schedule. The host calls InitializeScheduler
 * first, which creates the ScheduleTask and fills the main page, and may then call
 * InitializeWakeUpSounds and EnableSettingsKeeper. Pages follow main, mode, pattern, recurrence
 * and settings; btnApplySettings_Click validates, schedules and returns to main. _appointment,
 * _formController, _recurrentAppointment and _recurrence are built together by
 * PrepareScheduleElements and thrown away together by ResetForm. Every page change to main reloads
 * the stored task's trigger text, last run time and Reset button state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using AbFlexTrans;
using AbAlarmEnvironment;
using AbSettingsKeeper;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.UI;
using DevExpress.XtraTab;
using log4net;

namespace TorviRix
{
    public partial class TorviRix : XtraUserControl
    {
        /// <summary>
        /// Values carried by the radioGroup1 items; only Daily and Weekly are offered there, and
        /// btnNewPeriodicalAppointment_Click casts the chosen item's value back to this type.
        /// </summary>
        private enum PatternType
        {
            Daily,
            Weekly,
            Monthly
        }

        /// <summary>
        /// Values of the radioGroup3 items; btnCreate_Click compares the selected item's value with
        /// these strings to pick the next page.
        /// </summary>
        private const string ModePeriodic = "Periodic";
        private const string ModeSingle = "Single";

        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Null until InitializeScheduler; wherever it is null, the code falls back to built-in
        /// German texts or skips translation.
        /// </summary>
        private LanguageInfo _language;
        private string _langSpecificDescription;
        private string _langFireButton;
        /// <summary>
        /// Base task argument kept apart from _scheduledTask.Argument, so applying twice with a
        /// sound gives "arg sound" again and not "arg sound sound".
        /// </summary>
        private string _argument;

        private SettingsKeeper _settingsKeeper;
        private string _schedulerSettingsKey;
        /// <summary>
        /// The priority combo and its settings entry are used only while this is non-null.
        /// </summary>
        private string _selectedPriorityKey;

        /// <summary>
        /// These four are created together in PrepareScheduleElements: _recurrence is the
        /// RecurrenceInfo of _recurrentAppointment, and all three recurrence controls are bound to
        /// it.
        /// </summary>
        private RecurrenceInfo _recurrence;
        private Appointment _appointment;
        private Appointment _recurrentAppointment;
        private AppointmentFormController _formController;
        /// <summary>
        /// The control shown on the recurrence page; null means the settings page stores a single
        /// run instead of a recurrence.
        /// </summary>
        private RecurrenceControlBase _recurrenceControl;
        /// <summary>
        /// True once _appointment has been added to schedulerStorage1, so a repeated apply does not
        /// add it a second time; ResetForm clears it.
        /// </summary>
        private bool _isEditMode;
        private ScheduleTask _scheduledTask;
        private DataTable _sounds;

        /// <summary>
        /// Tab headers are hidden, so pages change only through the buttons. _scheduledTask is
        /// still null here, so page changes only log an error until InitializeScheduler runs.
        /// </summary>
        public TorviRix()
        {
            InitializeComponent();

            xtraTabControl1.ShowTabHeader = DefaultBoolean.False;
            weeklyRecurrenceControl1.FirstDayOfWeek = schedulerControl1.OptionsView.FirstDayOfWeek;
            schedulerControl1.Start = DateTime.Now;
            timeEdit.EditValue = DateTime.Now;
            txtMessage.Text = LanguageManager.Instance.GetTranslation("torvirix_message_input");
            PrepareScheduleElements();
        }

        /// <summary>
        /// Does nothing without a language. lblConfSpecificHeading and btnFire are set twice; the
        /// caller-supplied strings at the end win. Item indices 0 and 1 follow the order in which
        /// the designer adds the radio items.
        /// </summary>
        private void FillControlTexts()
        {
            if (_language == null)
                return;

            lblConfGeneralHeading.Text = _language.GetEntry("torvirix_configheading");
            lblConfSpecificHeading.Text = _language.GetEntry("torvirix_informationheading");
            lblExpirationTime.Text = _language.GetEntry("torvirix_expirationtime");
            lblTime.Text = _language.GetEntry("torvirix_time");
            lblConfPriority.Text = _language.GetEntry("torvirix_configpriority");
            btnReset.Text = _language.GetEntry("torvirix_buttonremovetask");
            btnApplySettings.Text = _language.GetEntry("torvirix_buttonapply");
            btnFire.Text = _language.GetEntry("torvirix_buttonfire");
            btnCreate.Text = _language.GetEntry("torvirix_buttoncreate");
            btnStore.Text = _language.GetEntry("torvirix_buttoncreate");
            btnStoreDaily.Text = _language.GetEntry("torvirix_buttoncreate");
            btnBackToMain.Text = _language.GetEntry("torvirix_buttonreset");
            btnBackToType.Text = _language.GetEntry("torvirix_buttonreset");
            btnBackToPattern.Text = _language.GetEntry("torvirix_buttonreset");
            lblGotoMessage.Text = _language.GetEntry("torvirix_gotomessage");
            lblConfMessage.Text = _language.GetEntry("torvirix_configmessage");
            lblConfMessage2.Text = _language.GetEntry("torvirix_configmessage2");
            lblConfAppearance.Text = _language.GetEntry("torvirix_configappearance");
            radioGroup3.Properties.Items[0].Description = _language.GetEntry("torvirix_recurrencerangenever");
            radioGroup3.Properties.Items[1].Description = _language.GetEntry("torvirix_recurrencerangeafter");
            radioGroup1.Properties.Items[0].Description = _language.GetEntry("torvirix_recurrencepatterndaily");
            radioGroup1.Properties.Items[1].Description = _language.GetEntry("torvirix_recurrencepatternweekly");
            checkEdit1.Text = _language.GetEntry("torvirix_checcreatenewalarm");
            lblConfSpecificHeading.Text = _langSpecificDescription;
            btnFire.Text = _langFireButton;
        }

        /// <summary>
        /// Must run before the wizard is used, since every handler needs _scheduledTask.
        /// </summary>
        public void InitializeScheduler(string applicationPath, string taskName, string argument,
                                        LanguageInfo language, string langSpecificDescription, string langFireButton)
        {
            _language = language;
            _langSpecificDescription = langSpecificDescription;
            _langFireButton = langFireButton;
            _argument = argument;

            // Initialize "ScheduleTask"
            _scheduledTask = new ScheduleTask(applicationPath, Application.StartupPath, taskName, argument);

            // The main page is already selected, so no change event fires; the handler is called
            // directly to fill the execution and last-run labels.
            xtraTabControl1_SelectedPageChanged(this,
                new TabPageChangedEventArgs(tabPageMain, tabPageMain));

            FillControlTexts();
        }

        /// <summary>
        /// The table needs a DisplayName column for the text and an Alarm column for the value;
        /// that value is later appended to the task argument in btnApplySettings_Click.
        /// </summary>
        public void InitializeWakeUpSounds(DataTable soundTable, string selectedValue)
        {
            _sounds = soundTable;

            cmbWakeUpSounds.DataSource = soundTable;
            cmbWakeUpSounds.DisplayMember = "DisplayName";
            cmbWakeUpSounds.ValueMember = "Alarm";
            cmbWakeUpSounds.SelectedValue = selectedValue;

            cmbWakeUpSounds.Visible = true;
            lblConfPriority.Visible = true;
        }

        public void EnableSettingsKeeper(SettingsKeeper settingsKeeper, string schedulerSettingsKey)
        {
            _settingsKeeper = settingsKeeper;
            _schedulerSettingsKey = schedulerSettingsKey;

            // The combo is filled only when a priority key and a language are both present;
            // BelowNormal is the preselected entry.
            if (_selectedPriorityKey != null && _language != null)
            {
                cmbPriority.DataSource = Utilities.GetPriorities(_language);
                cmbPriority.DisplayMember = "DisplayName";
                cmbPriority.ValueMember = "Priority";
                cmbPriority.SelectedValue = ProcessPriorityClass.BelowNormal;
                cmbPriority.Visible = true;
                lblConfPriority.Visible = true;
            }
        }

        /// <summary>
        /// Builds a fresh pattern appointment and a controller over it, then binds the three
        /// recurrence controls to the recurrence being edited. Called from the constructor and from
        /// ResetForm.
        /// </summary>
        private void PrepareScheduleElements()
        {
            _appointment = new Appointment(AppointmentType.Pattern);
            _formController = new AppointmentFormController(schedulerControl1, _appointment);
            _recurrentAppointment = _formController.PrepareToRecurrenceEdit();
            _recurrence = _recurrentAppointment.RecurrenceInfo;
            dailyRecurrenceControl1.RecurrenceInfo = _recurrence;
            weeklyRecurrenceControl1.RecurrenceInfo = _recurrence;
            monthlyRecurrenceControl1.RecurrenceInfo = _recurrence;
        }

        private void StoreAppointmentToScheduler()
        {
            // The flag is set even when _appointment is null and nothing is added.
            _isEditMode = true;
            if (_appointment != null)
                schedulerStorage1.Appointments.Add(_appointment);
        }

        /// <summary>
        /// Sets the recurrence type for the chosen pattern and shows only that pattern's control;
        /// all three overlap on the recurrence page.
        /// </summary>
        private void SetRecurrentAppointmentType(PatternType pattern)
        {
            switch (pattern)
            {
                case PatternType.Daily:
                    SetRecurrentAppointmentType(RecurrenceType.Daily);
                    _recurrenceControl = dailyRecurrenceControl1;
                    break;
                case PatternType.Weekly:
                    SetRecurrentAppointmentType(RecurrenceType.Weekly);
                    _recurrenceControl = weeklyRecurrenceControl1;
                    break;
                case PatternType.Monthly:
                    SetRecurrentAppointmentType(RecurrenceType.Monthly);
                    _recurrenceControl = monthlyRecurrenceControl1;
                    break;
            }
            dailyRecurrenceControl1.Visible = false;
            weeklyRecurrenceControl1.Visible = false;
            monthlyRecurrenceControl1.Visible = false;
            _recurrenceControl.Visible = true;
        }

        private void SetRecurrentAppointmentType(RecurrenceType type)
        {
            // Start is moved to now first, so that the weekly weekday and the monthly day number
            // below are taken from today.
            _recurrence.Start = DateTime.Now;
            switch (type)
            {
                case RecurrenceType.Daily:
                    _recurrence.Type = RecurrenceType.Daily;
                    _recurrence.WeekDays = WeekDays.EveryDay;
                    break;
                case RecurrenceType.Weekly:
                    _recurrence.Type = RecurrenceType.Weekly;
                    // Weekday comes from today: if today is a Wednesday, the weekly recurrence
                    // starts with Wednesday alone checked.
                    _recurrence.WeekDays = DevExpress.XtraScheduler.Native.DateTimeHelper.ToWeekDays(_recurrence.Start.DayOfWeek);
                    break;
                case RecurrenceType.Monthly:
                    _recurrence.Type = RecurrenceType.Monthly;
                    // WeekOfMonth.None with a DayNumber means a fixed day of the month, e.g. the
                    // 17th when today is the 17th.
                    _recurrence.WeekOfMonth = WeekOfMonth.None;
                    _recurrence.DayNumber = _recurrence.Start.Day;
                    break;
            }
            // Every pattern starts as "every 1 day, week or month".
            _recurrence.Periodicity = 1;
        }

        #region UI Event Handlers

        private void btnNewAppointment_Click(object sender, EventArgs e)
        {
            xtraTabControl1.SelectedTabPage = tabPageAppointment;
            // Each new planning run starts from cleared storage and a freshly built recurrence, so
            // earlier selections do not carry over.
            ResetForm();
        }

        private void btnNewPeriodicalAppointment_Click(object sender, EventArgs e)
        {
            xtraTabControl1.SelectedTabPage = tabPeriodics;
            SetRecurrentAppointmentType((PatternType)radioGroup1.Properties.Items[radioGroup1.SelectedIndex].Value);
        }

        private void btnStoreDaily_Click(object sender, EventArgs e)
        {
            xtraTabControl1.SelectedTabPage = tabPageSettings;
        }

        private void btnBackToPattern_Click(object sender, EventArgs e)
        {
            xtraTabControl1.SelectedTabPage = tabPagePattern;
        }

        private void btnBackToMain_Click(object sender, EventArgs e)
        {
            xtraTabControl1.SelectedTabPage = tabPageMain;
        }

        private void btnBackToType_Click(object sender, EventArgs e)
        {
            xtraTabControl1.SelectedTabPage = tabPageAppointment;
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Single leads straight to settings, skipping the recurrence pages; periodic leads to
            // the pattern choice.
            if (radioGroup3.Properties.Items[radioGroup3.SelectedIndex].Value.Equals(ModeSingle))
            {
                xtraTabControl1.SelectedTabPage = tabPageSettings;
            }
            else if (radioGroup3.Properties.Items[radioGroup3.SelectedIndex].Value.Equals(ModePeriodic))
            {
                xtraTabControl1.SelectedTabPage = tabPagePattern;
            }
        }

        private void btnApplySettings_Click(object sender, EventArgs e)
        {
            if (_scheduledTask == null)
            {
                _log.Error("Initialize scheduledTask");
                String message = "Keine Manipulation der Konfiguration möglich da initialisierung fehlerhaft.";
                String title = "Konfigurationszugriff fehlgeschlagen!";
                if (_language != null)
                {
                    message = _language.GetEntry("torvirix_message_no_configaccess");
                    title = _language.GetEntry("torvirix_title_no_configaccess");
                }
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // _sounds is only set by InitializeWakeUpSounds. Without it, or with no sound selected,
            // the task argument is left as passed to InitializeScheduler.
            if (_sounds != null)
            {
                if (cmbWakeUpSounds.SelectedValue != null && cmbWakeUpSounds.SelectedValue.ToString() != String.Empty)
                {
                    _scheduledTask.Argument = String.Format("{0} {1}", _argument, cmbWakeUpSounds.SelectedValue.ToString());
                }
            }
            // _recurrenceControl is only set on the periodic path and is cleared by ResetForm.
            // When it is null, the task is stored as a single run. Invalid or warned values store
            // nothing and lead back to the recurrence page.
            if (_recurrenceControl != null)
            {
                ValidationArgs args = new ValidationArgs();
                _recurrenceControl.ValidateValues(args);

                if (args.Valid)
                {
                    // A fresh ValidationArgs, so the warning check does not inherit the result of
                    // the validation above.
                    args = new ValidationArgs(); // Reset
                    _recurrenceControl.CheckForWarnings(args);
                    if (!args.Valid)
                    {
                        MessageBox.Show(this, args.ErrorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Question);
                        xtraTabControl1.SelectedTabPage = tabPeriodics;
                        return;
                    }
                    else
                    {
                        // timeEdit holds a full DateTime, set to the current time in the
                        // constructor; its date and time become the appointment's start.
                        _recurrentAppointment.Start = (DateTime)timeEdit.EditValue;
                        // The edited recurrence is copied onto the controller's appointment and
                        // then committed, before _appointment is handed to the scheduler below.
                        _formController.ApplyRecurrence(_recurrentAppointment);
                        _formController.ApplyChanges();
                        if (!_isEditMode)
                            StoreAppointmentToScheduler();
                    }
                }
                else
                {
                    MessageBox.Show(this, args.ErrorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Question);
                    xtraTabControl1.SelectedTabPage = tabPeriodics;
                    return;
                }

                _scheduledTask.Schedule(_appointment, checkEdit1.Checked);
            }
            else
            {                
                _scheduledTask.CreateScheduleOnSystemStart(checkEdit1.Checked);
            }
            // The message is stored as it stands, which is the placeholder text when the field was
            // never edited.
            AbAlarmEnvironment.ApplicationSettings.Instance.ScheduledTextMessage = txtMessage.Text;

            if (_settingsKeeper != null)
            {
                // The entry key defaults to "Scheduler"; btnReset_Click removes the same key.
                _settingsKeeper.SetEntry(_schedulerSettingsKey ?? "Scheduler", "LastUpdate");
                if (_selectedPriorityKey != null)
                    _settingsKeeper.SetEntry(_selectedPriorityKey, ((ProcessPriorityClass)cmbPriority.SelectedValue).ToString());
            }

            // Switching back to main raises SelectedPageChanged, which reloads the task's trigger
            // and last run.
            xtraTabControl1.SelectedTabPage = tabPageMain;
        }

        /// <summary>
        /// Acts only when the main page is shown: it loads the stored task's recurrence into the
        /// controller, then shows the trigger text, last run time and whether Reset is possible.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (_scheduledTask == null)
            {
                _log.Error("Initialize scheduledTask");
                return;
            }

            if (e.Page == tabPageMain)
            {
                // When a task exists, its recurrence is applied to the form controller so the
                // recurrence controls start from the stored values.
                Appointment task = _scheduledTask.RetrieveAppointmentInfromation(_formController);
                if (task != null)
                    _formController.ApplyRecurrence(task);
                _formController.ApplyChanges();
                String configuredValue = _scheduledTask.GetTaskTrigger();

                // A null trigger means no task is planned; a fallback text is shown instead.
                if (configuredValue == null)
                {
                    if (_language != null)
                    {
                        configuredValue = _language.GetEntry("torvirix_message_no_task");
                    }
                    else
                    {
                        configuredValue = "Keine Aufgabe geplant.";
                    }
                }
                lblExecutionTime.Text = configuredValue;

                if (_scheduledTask.GetLastRunTime().HasValue)
                    lblLastTime.Text = _scheduledTask.GetLastRunTime().ToString();
                else if (_language != null)
                    lblLastTime.Text = _language.GetEntry("torvirix_message_last_never_run");
                else
                    lblLastTime.Text = "Niemals";
                
                // Reset is offered only while the task exists.
                btnReset.Enabled = _scheduledTask.TaskExists();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Local state is cleared first, then the task and its settings entry are removed.
            ResetForm();

            // Remove information
            if (_scheduledTask != null)
            {
                _scheduledTask.RemoveTask();
            }
            else
            {
                _log.Error("Initialize scheduledTask");
            }

            if (_settingsKeeper != null)
            {
                _settingsKeeper.RemoveEntry(_schedulerSettingsKey ?? "Scheduler");
            }

            // Update information
            xtraTabControl1_SelectedPageChanged(this, new TabPageChangedEventArgs(tabPageMain, tabPageMain));
        }

        /// <summary>
        /// Clears the storage and drops all recurrence state, including _recurrenceControl, which
        /// returns apply to the single-run path, then rebuilds fresh elements so the recurrence
        /// controls are bound to new objects.
        /// </summary>
        private void ResetForm()
        {
            _isEditMode = false;

            schedulerStorage1.Appointments.Clear();
            _appointment = null;
            _formController = null;
            _recurrence = null;
            _recurrentAppointment = null;
            _recurrenceControl = null;

            PrepareScheduleElements();
        }

        /// <summary>
        /// Placeholder handling: the translated prompt in grey stands for empty input. Entering
        /// clears it only if the text still equals the prompt.
        /// </summary>
        private void txtMessage_Enter(object sender, EventArgs e)
        {
            if (txtMessage.Text == LanguageManager.Instance.GetTranslation("torvirix_message_input"))
            {
                txtMessage.ForeColor = Color.Black;
                txtMessage.Text = string.Empty;
            }
        }

        /// <summary>
        /// Leaving an empty field puts the grey prompt back, so the field never stays blank.
        /// </summary>
        private void txtMessage_Leave(object sender, EventArgs e)
        {
            if (txtMessage.Text == string.Empty)
            {
                txtMessage.ForeColor = Color.Gray;
                txtMessage.Text = LanguageManager.Instance.GetTranslation("torvirix_message_input");
            }
        }

        #endregion

        /// <summary>
        /// Frees designer-created components such as schedulerStorage1 before the base control
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

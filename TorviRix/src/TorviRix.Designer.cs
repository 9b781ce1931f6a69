namespace TorviRix
{
    partial class TorviRix
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
            DevExpress.XtraScheduler.TimeRuler timeRuler2 = new DevExpress.XtraScheduler.TimeRuler();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageMain = new DevExpress.XtraTab.XtraTabPage();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            this.lblLastTime = new DevExpress.XtraEditors.LabelControl();
            this.lblExpirationTime = new DevExpress.XtraEditors.LabelControl();
            this.btnFire = new DevExpress.XtraEditors.SimpleButton();
            this.lblExecutionTime = new DevExpress.XtraEditors.LabelControl();
            this.pictureBoxMain = new System.Windows.Forms.PictureBox();
            this.lblConfSpecificHeading = new DevExpress.XtraEditors.LabelControl();
            this.lblConfGeneralHeading = new DevExpress.XtraEditors.LabelControl();
            this.tabPageAppointment = new DevExpress.XtraTab.XtraTabPage();
            this.btnBackToMain = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreate = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroup3 = new DevExpress.XtraEditors.RadioGroup();
            this.lblGotoMessage = new DevExpress.XtraEditors.LabelControl();
            this.lblStep1 = new DevExpress.XtraEditors.LabelControl();
            this.tabPagePattern = new DevExpress.XtraTab.XtraTabPage();
            this.btnBackToType = new DevExpress.XtraEditors.SimpleButton();
            this.btnStore = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.lblConfMessage = new DevExpress.XtraEditors.LabelControl();
            this.lblStep2 = new DevExpress.XtraEditors.LabelControl();
            this.tabPeriodics = new DevExpress.XtraTab.XtraTabPage();
            this.btnBackToPattern = new DevExpress.XtraEditors.SimpleButton();
            this.btnStoreDaily = new DevExpress.XtraEditors.SimpleButton();
            this.lblTime = new DevExpress.XtraEditors.LabelControl();
            this.timeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.monthlyRecurrenceControl1 = new DevExpress.XtraScheduler.UI.MonthlyRecurrenceControl();
            this.lblConfMessage2 = new DevExpress.XtraEditors.LabelControl();
            this.lblStep3 = new DevExpress.XtraEditors.LabelControl();
            this.dailyRecurrenceControl1 = new DevExpress.XtraScheduler.UI.DailyRecurrenceControl();
            this.weeklyRecurrenceControl1 = new DevExpress.XtraScheduler.UI.WeeklyRecurrenceControl();
            this.tabPageSettings = new DevExpress.XtraTab.XtraTabPage();
            this.txtMessage = new DevExpress.XtraEditors.TextEdit();
            this.cmbWakeUpSounds = new System.Windows.Forms.ComboBox();
            this.cmbPriority = new System.Windows.Forms.ComboBox();
            this.lblConfPriority = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.lblConfAppearance = new DevExpress.XtraEditors.LabelControl();
            this.btnApplySettings = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBoxSettings = new System.Windows.Forms.PictureBox();
            this.schedulerControl1 = new DevExpress.XtraScheduler.SchedulerControl();
            this.schedulerStorage1 = new DevExpress.XtraScheduler.SchedulerStorage(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabPageMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMain)).BeginInit();
            this.tabPageAppointment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup3.Properties)).BeginInit();
            this.tabPagePattern.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            this.tabPeriodics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).BeginInit();
            this.tabPageSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMessage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorage1)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabPageMain;
            this.xtraTabControl1.Size = new System.Drawing.Size(699, 236);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageMain,
            this.tabPageAppointment,
            this.tabPagePattern,
            this.tabPeriodics,
            this.tabPageSettings});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // tabPageMain
            // 
            this.tabPageMain.Controls.Add(this.btnReset);
            this.tabPageMain.Controls.Add(this.lblLastTime);
            this.tabPageMain.Controls.Add(this.lblExpirationTime);
            this.tabPageMain.Controls.Add(this.btnFire);
            this.tabPageMain.Controls.Add(this.lblExecutionTime);
            this.tabPageMain.Controls.Add(this.pictureBoxMain);
            this.tabPageMain.Controls.Add(this.lblConfSpecificHeading);
            this.tabPageMain.Controls.Add(this.lblConfGeneralHeading);
            this.tabPageMain.Name = "tabPageMain";
            this.tabPageMain.Size = new System.Drawing.Size(690, 206);
            this.tabPageMain.Text = "tabPageMain";
            // 
            // btnReset
            // 
            this.btnReset.Enabled = false;
            this.btnReset.Image = global::TorviRix.Properties.Resources.ImageReset;
            this.btnReset.Location = new System.Drawing.Point(33, 171);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(173, 23);
            this.btnReset.TabIndex = 7;
            this.btnReset.Text = "Zurücksetzen";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblLastTime
            // 
            this.lblLastTime.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastTime.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblLastTime.Appearance.Options.UseFont = true;
            this.lblLastTime.Appearance.Options.UseForeColor = true;
            this.lblLastTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblLastTime.Location = new System.Drawing.Point(34, 137);
            this.lblLastTime.Name = "lblLastTime";
            this.lblLastTime.Size = new System.Drawing.Size(396, 13);
            this.lblLastTime.TabIndex = 6;
            this.lblLastTime.Text = "-";
            // 
            // lblExpirationTime
            // 
            this.lblExpirationTime.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblExpirationTime.Appearance.Options.UseForeColor = true;
            this.lblExpirationTime.Location = new System.Drawing.Point(33, 123);
            this.lblExpirationTime.Name = "lblExpirationTime";
            this.lblExpirationTime.Size = new System.Drawing.Size(70, 13);
            this.lblExpirationTime.TabIndex = 5;
            this.lblExpirationTime.Text = "Letzter Lauf:";
            // 
            // btnFire
            // 
            this.btnFire.Image = global::TorviRix.Properties.Resources.ImageFire;
            this.btnFire.Location = new System.Drawing.Point(461, 149);
            this.btnFire.Name = "btnFire";
            this.btnFire.Size = new System.Drawing.Size(173, 45);
            this.btnFire.TabIndex = 1;
            this.btnFire.Text = "Planen";
            this.btnFire.Click += new System.EventHandler(this.btnNewAppointment_Click);
            // 
            // lblExecutionTime
            // 
            this.lblExecutionTime.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExecutionTime.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblExecutionTime.Appearance.Options.UseFont = true;
            this.lblExecutionTime.Appearance.Options.UseForeColor = true;
            this.lblExecutionTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblExecutionTime.Location = new System.Drawing.Point(33, 96);
            this.lblExecutionTime.Name = "lblExecutionTime";
            this.lblExecutionTime.Size = new System.Drawing.Size(397, 13);
            this.lblExecutionTime.TabIndex = 4;
            this.lblExecutionTime.Text = "-";
            // 
            // pictureBoxMain
            // 
            this.pictureBoxMain.Image = global::TorviRix.Properties.Resources.ImageScheduler;
            this.pictureBoxMain.Location = new System.Drawing.Point(446, 12);
            this.pictureBoxMain.Name = "pictureBoxMain";
            this.pictureBoxMain.Size = new System.Drawing.Size(229, 115);
            this.pictureBoxMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxMain.TabIndex = 3;
            this.pictureBoxMain.TabStop = false;
            // 
            // lblConfSpecificHeading
            // 
            this.lblConfSpecificHeading.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblConfSpecificHeading.Location = new System.Drawing.Point(33, 37);
            this.lblConfSpecificHeading.Name = "lblConfSpecificHeading";
            this.lblConfSpecificHeading.Size = new System.Drawing.Size(397, 39);
            this.lblConfSpecificHeading.TabIndex = 2;
            this.lblConfSpecificHeading.Text = "Beschreibung";
            // 
            // lblConfGeneralHeading
            // 
            this.lblConfGeneralHeading.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfGeneralHeading.Appearance.Options.UseFont = true;
            this.lblConfGeneralHeading.Location = new System.Drawing.Point(33, 12);
            this.lblConfGeneralHeading.Name = "lblConfGeneralHeading";
            this.lblConfGeneralHeading.Size = new System.Drawing.Size(219, 16);
            this.lblConfGeneralHeading.TabIndex = 0;
            this.lblConfGeneralHeading.Text = "Zeitplanung";
            // 
            // tabPageAppointment
            // 
            this.tabPageAppointment.Controls.Add(this.btnBackToMain);
            this.tabPageAppointment.Controls.Add(this.btnCreate);
            this.tabPageAppointment.Controls.Add(this.radioGroup3);
            this.tabPageAppointment.Controls.Add(this.lblGotoMessage);
            this.tabPageAppointment.Controls.Add(this.lblStep1);
            this.tabPageAppointment.Name = "tabPageAppointment";
            this.tabPageAppointment.Size = new System.Drawing.Size(690, 205);
            this.tabPageAppointment.Text = "tabPageAppointment";
            // 
            // btnBackToMain
            // 
            this.btnBackToMain.Image = global::TorviRix.Properties.Resources.ImageBack;
            this.btnBackToMain.Location = new System.Drawing.Point(544, 88);
            this.btnBackToMain.Name = "btnBackToMain";
            this.btnBackToMain.Size = new System.Drawing.Size(116, 30);
            this.btnBackToMain.TabIndex = 6;
            this.btnBackToMain.Text = "Zurück";
            this.btnBackToMain.Click += new System.EventHandler(this.btnBackToMain_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.Image = global::TorviRix.Properties.Resources.ImageNext;
            this.btnCreate.Location = new System.Drawing.Point(544, 27);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(116, 55);
            this.btnCreate.TabIndex = 5;
            this.btnCreate.Text = "Weiter";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // radioGroup3
            // 
            this.radioGroup3.EditValue = ModePeriodic;
            this.radioGroup3.Location = new System.Drawing.Point(54, 73);
            this.radioGroup3.Name = "radioGroup3";
            this.radioGroup3.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(ModePeriodic, "Regelmäßig"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(ModeSingle, "Einmalig")});
            this.radioGroup3.Size = new System.Drawing.Size(253, 54);
            this.radioGroup3.TabIndex = 4;
            // 
            // lblGotoMessage
            // 
            this.lblGotoMessage.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGotoMessage.Appearance.Options.UseFont = true;
            this.lblGotoMessage.Location = new System.Drawing.Point(54, 39);
            this.lblGotoMessage.Name = "lblGotoMessage";
            this.lblGotoMessage.Size = new System.Drawing.Size(314, 16);
            this.lblGotoMessage.TabIndex = 3;
            this.lblGotoMessage.Text = "Wie soll die Aufgabe ausgeführt werden?";
            // 
            // lblStep1
            // 
            this.lblStep1.Appearance.Font = new System.Drawing.Font("Tahoma", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep1.Appearance.Options.UseFont = true;
            this.lblStep1.Location = new System.Drawing.Point(23, 23);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(25, 35);
            this.lblStep1.TabIndex = 2;
            this.lblStep1.Text = "1";
            // 
            // tabPagePattern
            // 
            this.tabPagePattern.Controls.Add(this.btnBackToType);
            this.tabPagePattern.Controls.Add(this.btnStore);
            this.tabPagePattern.Controls.Add(this.radioGroup1);
            this.tabPagePattern.Controls.Add(this.lblConfMessage);
            this.tabPagePattern.Controls.Add(this.lblStep2);
            this.tabPagePattern.Name = "tabPagePattern";
            this.tabPagePattern.Size = new System.Drawing.Size(690, 205);
            this.tabPagePattern.Text = "tabPagePattern";
            // 
            // btnBackToType
            // 
            this.btnBackToType.Image = global::TorviRix.Properties.Resources.ImageBack;
            this.btnBackToType.Location = new System.Drawing.Point(544, 88);
            this.btnBackToType.Name = "btnBackToType";
            this.btnBackToType.Size = new System.Drawing.Size(116, 30);
            this.btnBackToType.TabIndex = 8;
            this.btnBackToType.Text = "Zurück";
            this.btnBackToType.Click += new System.EventHandler(this.btnBackToType_Click);
            // 
            // btnStore
            // 
            this.btnStore.Image = global::TorviRix.Properties.Resources.ImageNext;
            this.btnStore.Location = new System.Drawing.Point(544, 27);
            this.btnStore.Name = "btnStore";
            this.btnStore.Size = new System.Drawing.Size(116, 55);
            this.btnStore.TabIndex = 7;
            this.btnStore.Text = "Weiter";
            this.btnStore.Click += new System.EventHandler(this.btnNewPeriodicalAppointment_Click);
            // 
            // radioGroup1
            // 
            this.radioGroup1.EditValue = PatternType.Weekly;
            this.radioGroup1.Location = new System.Drawing.Point(54, 73);
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(PatternType.Daily, "Täglich"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(PatternType.Weekly, "Wöchentlich")});
            this.radioGroup1.Size = new System.Drawing.Size(283, 59);
            this.radioGroup1.TabIndex = 6;
            // 
            // lblConfMessage
            // 
            this.lblConfMessage.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfMessage.Appearance.Options.UseFont = true;
            this.lblConfMessage.Location = new System.Drawing.Point(54, 39);
            this.lblConfMessage.Name = "lblConfMessage";
            this.lblConfMessage.Size = new System.Drawing.Size(172, 16);
            this.lblConfMessage.TabIndex = 5;
            this.lblConfMessage.Text = "Wiederholung";
            // 
            // lblStep2
            // 
            this.lblStep2.Appearance.Font = new System.Drawing.Font("Tahoma", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep2.Appearance.Options.UseFont = true;
            this.lblStep2.Location = new System.Drawing.Point(23, 23);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(25, 35);
            this.lblStep2.TabIndex = 4;
            this.lblStep2.Text = "2";
            // 
            // tabPeriodics
            // 
            this.tabPeriodics.Controls.Add(this.btnBackToPattern);
            this.tabPeriodics.Controls.Add(this.btnStoreDaily);
            this.tabPeriodics.Controls.Add(this.lblTime);
            this.tabPeriodics.Controls.Add(this.timeEdit);
            this.tabPeriodics.Controls.Add(this.monthlyRecurrenceControl1);
            this.tabPeriodics.Controls.Add(this.lblConfMessage2);
            this.tabPeriodics.Controls.Add(this.lblStep3);
            this.tabPeriodics.Controls.Add(this.dailyRecurrenceControl1);
            this.tabPeriodics.Controls.Add(this.weeklyRecurrenceControl1);
            this.tabPeriodics.Name = "tabPeriodics";
            this.tabPeriodics.Size = new System.Drawing.Size(690, 205);
            this.tabPeriodics.Text = "tabPeriodics";
            // 
            // btnBackToPattern
            // 
            this.btnBackToPattern.Image = global::TorviRix.Properties.Resources.ImageBack;
            this.btnBackToPattern.Location = new System.Drawing.Point(544, 88);
            this.btnBackToPattern.Name = "btnBackToPattern";
            this.btnBackToPattern.Size = new System.Drawing.Size(116, 30);
            this.btnBackToPattern.TabIndex = 14;
            this.btnBackToPattern.Text = "Zurück";
            this.btnBackToPattern.Click += new System.EventHandler(this.btnBackToPattern_Click);
            // 
            // btnStoreDaily
            // 
            this.btnStoreDaily.Image = global::TorviRix.Properties.Resources.ImageNext;
            this.btnStoreDaily.Location = new System.Drawing.Point(544, 27);
            this.btnStoreDaily.Name = "btnStoreDaily";
            this.btnStoreDaily.Size = new System.Drawing.Size(116, 55);
            this.btnStoreDaily.TabIndex = 13;
            this.btnStoreDaily.Text = "Weiter";
            this.btnStoreDaily.Click += new System.EventHandler(this.btnStoreDaily_Click);
            // 
            // lblTime
            // 
            this.lblTime.Appearance.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.Appearance.Options.UseFont = true;
            this.lblTime.Location = new System.Drawing.Point(141, 65);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(26, 13);
            this.lblTime.TabIndex = 9;
            this.lblTime.Text = "Um:";
            // 
            // timeEdit
            // 
            this.timeEdit.EditValue = new System.DateTime(2009, 4, 3, 0, 0, 0, 0);
            this.timeEdit.Location = new System.Drawing.Point(195, 62);
            this.timeEdit.Name = "timeEdit";
            this.timeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeEdit.Properties.DisplayFormat.FormatString = "HH:mm";
            this.timeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.timeEdit.Properties.Mask.EditMask = "HH:mm";
            this.timeEdit.Size = new System.Drawing.Size(100, 20);
            this.timeEdit.TabIndex = 10;
            // 
            // monthlyRecurrenceControl1
            // 
            this.monthlyRecurrenceControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.monthlyRecurrenceControl1.Appearance.Options.UseBackColor = true;
            this.monthlyRecurrenceControl1.Location = new System.Drawing.Point(131, 75);
            this.monthlyRecurrenceControl1.Name = "monthlyRecurrenceControl1";
            this.monthlyRecurrenceControl1.Size = new System.Drawing.Size(510, 76);
            this.monthlyRecurrenceControl1.TabIndex = 12;
            // 
            // lblConfMessage2
            // 
            this.lblConfMessage2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfMessage2.Appearance.Options.UseFont = true;
            this.lblConfMessage2.Location = new System.Drawing.Point(54, 27);
            this.lblConfMessage2.Name = "lblConfMessage2";
            this.lblConfMessage2.Size = new System.Drawing.Size(254, 16);
            this.lblConfMessage2.TabIndex = 7;
            this.lblConfMessage2.Text = "Zeitpunkt festlegen";
            // 
            // lblStep3
            // 
            this.lblStep3.Appearance.Font = new System.Drawing.Font("Tahoma", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep3.Appearance.Options.UseFont = true;
            this.lblStep3.Location = new System.Drawing.Point(23, 23);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(25, 35);
            this.lblStep3.TabIndex = 6;
            this.lblStep3.Text = "3";
            // 
            // dailyRecurrenceControl1
            // 
            this.dailyRecurrenceControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.dailyRecurrenceControl1.Appearance.Options.UseBackColor = true;
            this.dailyRecurrenceControl1.Location = new System.Drawing.Point(121, 75);
            this.dailyRecurrenceControl1.Name = "dailyRecurrenceControl1";
            this.dailyRecurrenceControl1.Size = new System.Drawing.Size(368, 76);
            this.dailyRecurrenceControl1.TabIndex = 8;
            // 
            // weeklyRecurrenceControl1
            // 
            this.weeklyRecurrenceControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.weeklyRecurrenceControl1.Appearance.Options.UseBackColor = true;
            this.weeklyRecurrenceControl1.Location = new System.Drawing.Point(108, 74);
            this.weeklyRecurrenceControl1.Name = "weeklyRecurrenceControl1";
            this.weeklyRecurrenceControl1.Size = new System.Drawing.Size(552, 69);
            this.weeklyRecurrenceControl1.TabIndex = 11;
            // 
            // tabPageSettings
            // 
            this.tabPageSettings.Controls.Add(this.txtMessage);
            this.tabPageSettings.Controls.Add(this.cmbWakeUpSounds);
            this.tabPageSettings.Controls.Add(this.cmbPriority);
            this.tabPageSettings.Controls.Add(this.lblConfPriority);
            this.tabPageSettings.Controls.Add(this.checkEdit1);
            this.tabPageSettings.Controls.Add(this.lblConfAppearance);
            this.tabPageSettings.Controls.Add(this.btnApplySettings);
            this.tabPageSettings.Controls.Add(this.pictureBoxSettings);
            this.tabPageSettings.Name = "tabPageSettings";
            this.tabPageSettings.Size = new System.Drawing.Size(690, 205);
            this.tabPageSettings.Text = "tabPageSettings";
            // 
            // txtMessage
            // 
            this.txtMessage.EditValue = "Nachricht";
            this.txtMessage.Location = new System.Drawing.Point(66, 66);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Properties.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.txtMessage.Properties.Appearance.Options.UseForeColor = true;
            this.txtMessage.Size = new System.Drawing.Size(233, 20);
            this.txtMessage.TabIndex = 14;
            this.txtMessage.Leave += new System.EventHandler(this.txtMessage_Leave);
            this.txtMessage.Enter += new System.EventHandler(this.txtMessage_Enter);
            // 
            // cmbWakeUpSounds
            // 
            this.cmbWakeUpSounds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWakeUpSounds.FormattingEnabled = true;
            this.cmbWakeUpSounds.Location = new System.Drawing.Point(160, 103);
            this.cmbWakeUpSounds.Name = "cmbWakeUpSounds";
            this.cmbWakeUpSounds.Size = new System.Drawing.Size(139, 21);
            this.cmbWakeUpSounds.TabIndex = 13;
            this.cmbWakeUpSounds.Visible = false;
            // 
            // cmbPriority
            // 
            this.cmbPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriority.FormattingEnabled = true;
            this.cmbPriority.Location = new System.Drawing.Point(160, 103);
            this.cmbPriority.Name = "cmbPriority";
            this.cmbPriority.Size = new System.Drawing.Size(139, 21);
            this.cmbPriority.TabIndex = 12;
            this.cmbPriority.Visible = false;
            // 
            // lblConfPriority
            // 
            this.lblConfPriority.Location = new System.Drawing.Point(66, 106);
            this.lblConfPriority.Name = "lblConfPriority";
            this.lblConfPriority.Size = new System.Drawing.Size(88, 13);
            this.lblConfPriority.TabIndex = 11;
            this.lblConfPriority.Text = "Auswahl:";
            this.lblConfPriority.Visible = false;
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(295, 159);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Neuen Alarm erstellen";
            this.checkEdit1.Size = new System.Drawing.Size(307, 18);
            this.checkEdit1.TabIndex = 9;
            this.checkEdit1.Visible = false;
            // 
            // lblConfAppearance
            // 
            this.lblConfAppearance.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfAppearance.Appearance.Options.UseFont = true;
            this.lblConfAppearance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblConfAppearance.Location = new System.Drawing.Point(28, 18);
            this.lblConfAppearance.Name = "lblConfAppearance";
            this.lblConfAppearance.Size = new System.Drawing.Size(342, 32);
            this.lblConfAppearance.TabIndex = 8;
            this.lblConfAppearance.Text = "Einstellungen";
            // 
            // btnApplySettings
            // 
            this.btnApplySettings.Image = global::TorviRix.Properties.Resources.ImageApply;
            this.btnApplySettings.Location = new System.Drawing.Point(65, 139);
            this.btnApplySettings.Name = "btnApplySettings";
            this.btnApplySettings.Size = new System.Drawing.Size(197, 55);
            this.btnApplySettings.TabIndex = 5;
            this.btnApplySettings.Text = "Übernehmen";
            this.btnApplySettings.Click += new System.EventHandler(this.btnApplySettings_Click);
            // 
            // pictureBoxSettings
            // 
            this.pictureBoxSettings.Image = global::TorviRix.Properties.Resources.ImageScheduler;
            this.pictureBoxSettings.Location = new System.Drawing.Point(407, 18);
            this.pictureBoxSettings.Name = "pictureBoxSettings";
            this.pictureBoxSettings.Size = new System.Drawing.Size(229, 115);
            this.pictureBoxSettings.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxSettings.TabIndex = 4;
            this.pictureBoxSettings.TabStop = false;
            // 
            // schedulerControl1
            // 
            this.schedulerControl1.ActiveViewType = DevExpress.XtraScheduler.SchedulerViewType.Timeline;
            this.schedulerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.schedulerControl1.Location = new System.Drawing.Point(0, 236);
            this.schedulerControl1.Name = "schedulerControl1";
            this.schedulerControl1.OptionsBehavior.RecurrentAppointmentDeleteAction = DevExpress.XtraScheduler.RecurrentAppointmentAction.Cancel;
            this.schedulerControl1.OptionsBehavior.RecurrentAppointmentEditAction = DevExpress.XtraScheduler.RecurrentAppointmentAction.Cancel;
            this.schedulerControl1.OptionsBehavior.ShowRemindersForm = false;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentCopy = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentCreate = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentDelete = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentDrag = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentDragBetweenResources = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentEdit = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentMultiSelect = false;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentResize = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControl1.OptionsCustomization.AllowDisplayAppointmentForm = DevExpress.XtraScheduler.AllowDisplayAppointmentForm.Never;
            this.schedulerControl1.OptionsCustomization.AllowInplaceEditor = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.schedulerControl1.Size = new System.Drawing.Size(699, 254);
            this.schedulerControl1.Start = new System.DateTime(2009, 4, 3, 0, 0, 0, 0);
            this.schedulerControl1.Storage = this.schedulerStorage1;
            this.schedulerControl1.TabIndex = 1;
            this.schedulerControl1.Text = "schedulerControl1";
            this.schedulerControl1.Views.DayView.TimeRulers.Add(timeRuler1);
            this.schedulerControl1.Views.WorkWeekView.TimeRulers.Add(timeRuler2);
            // 
            // TorviRix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.schedulerControl1);
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "TorviRix";
            this.Size = new System.Drawing.Size(699, 490);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabPageMain.ResumeLayout(false);
            this.tabPageMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMain)).EndInit();
            this.tabPageAppointment.ResumeLayout(false);
            this.tabPageAppointment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup3.Properties)).EndInit();
            this.tabPagePattern.ResumeLayout(false);
            this.tabPagePattern.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            this.tabPeriodics.ResumeLayout(false);
            this.tabPeriodics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).EndInit();
            this.tabPageSettings.ResumeLayout(false);
            this.tabPageSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMessage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorage1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabPageMain;
        private DevExpress.XtraTab.XtraTabPage tabPageAppointment;
        private DevExpress.XtraEditors.LabelControl lblConfGeneralHeading;
        private DevExpress.XtraEditors.SimpleButton btnFire;
        private DevExpress.XtraEditors.LabelControl lblStep1;
        private DevExpress.XtraEditors.LabelControl lblConfSpecificHeading;
        private DevExpress.XtraEditors.LabelControl lblGotoMessage;
        private DevExpress.XtraEditors.RadioGroup radioGroup3;
        private DevExpress.XtraEditors.SimpleButton btnCreate;
        private DevExpress.XtraTab.XtraTabPage tabPageSettings;
        private DevExpress.XtraTab.XtraTabPage tabPagePattern;
        private DevExpress.XtraTab.XtraTabPage tabPeriodics;
        private DevExpress.XtraEditors.LabelControl lblConfMessage;
        private DevExpress.XtraEditors.LabelControl lblStep2;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.SimpleButton btnStore;
        private DevExpress.XtraEditors.LabelControl lblConfMessage2;
        private DevExpress.XtraEditors.LabelControl lblStep3;
        private DevExpress.XtraScheduler.UI.DailyRecurrenceControl dailyRecurrenceControl1;
        private DevExpress.XtraEditors.TimeEdit timeEdit;
        private DevExpress.XtraEditors.LabelControl lblTime;
        private DevExpress.XtraScheduler.UI.WeeklyRecurrenceControl weeklyRecurrenceControl1;
        private DevExpress.XtraEditors.SimpleButton btnStoreDaily;
        private DevExpress.XtraScheduler.UI.MonthlyRecurrenceControl monthlyRecurrenceControl1;
        private DevExpress.XtraEditors.SimpleButton btnBackToType;
        private DevExpress.XtraEditors.SimpleButton btnBackToPattern;
        private System.Windows.Forms.PictureBox pictureBoxMain;
        private System.Windows.Forms.PictureBox pictureBoxSettings;
        private DevExpress.XtraEditors.SimpleButton btnApplySettings;
        private DevExpress.XtraEditors.LabelControl lblConfAppearance;
        private DevExpress.XtraScheduler.SchedulerControl schedulerControl1;
        private DevExpress.XtraScheduler.SchedulerStorage schedulerStorage1;
        private DevExpress.XtraEditors.LabelControl lblExecutionTime;
        private DevExpress.XtraEditors.LabelControl lblLastTime;
        private DevExpress.XtraEditors.LabelControl lblExpirationTime;
        private DevExpress.XtraEditors.SimpleButton btnReset;
        private DevExpress.XtraEditors.SimpleButton btnBackToMain;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.LabelControl lblConfPriority;
        private System.Windows.Forms.ComboBox cmbPriority;
        private System.Windows.Forms.ComboBox cmbWakeUpSounds;
        private DevExpress.XtraEditors.TextEdit txtMessage;
    }
}

namespace AbAlarm
{
    partial class ProgressForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressForm));
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.progressCountdown = new System.Windows.Forms.ProgressBar();
            this.lblCountdown = new DevExpress.XtraEditors.LabelControl();
            this.btnAbort = new DevExpress.XtraEditors.SimpleButton();
            this.lblCountdownValue = new DevExpress.XtraEditors.LabelControl();
            this.timerCountdown = new System.Windows.Forms.Timer(this.components);
            this.timerEnableProgress = new System.Windows.Forms.Timer(this.components);
            this.timerCloseWindows = new System.Windows.Forms.Timer(this.components);
            this.timerFirstAutoHide = new System.Windows.Forms.Timer(this.components);
            this.btnHide = new DevExpress.XtraEditors.SimpleButton();
            this.timerShowTooltip = new System.Windows.Forms.Timer(this.components);
            this.timerDeActivateShowTooltip = new System.Windows.Forms.Timer(this.components);
            this.timerDeActivateShownTooltip = new System.Windows.Forms.Timer(this.components);
            this.timerShowPermanently = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMessage = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseMove);
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // progressCountdown
            // 
            this.progressCountdown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.progressCountdown.Location = new System.Drawing.Point(12, 188);
            this.progressCountdown.MarqueeAnimationSpeed = 10;
            this.progressCountdown.Name = "progressCountdown";
            this.progressCountdown.Size = new System.Drawing.Size(425, 17);
            this.progressCountdown.Step = 1;
            this.progressCountdown.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressCountdown.TabIndex = 0;
            // 
            // lblCountdown
            // 
            this.lblCountdown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCountdown.Location = new System.Drawing.Point(13, 166);
            this.lblCountdown.Name = "lblCountdown";
            this.lblCountdown.Size = new System.Drawing.Size(117, 13);
            this.lblCountdown.TabIndex = 1;
            this.lblCountdown.Text = "Noch verbleibende Zeit: ";
            // 
            // btnAbort
            // 
            this.btnAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAbort.Image = global::AbAlarm.Properties.Resources.no_small_red;
            this.btnAbort.Location = new System.Drawing.Point(342, 223);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(95, 23);
            this.btnAbort.TabIndex = 2;
            this.btnAbort.Text = "Abbrechen";
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // lblCountdownValue
            // 
            this.lblCountdownValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCountdownValue.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountdownValue.Appearance.Options.UseFont = true;
            this.lblCountdownValue.Location = new System.Drawing.Point(136, 164);
            this.lblCountdownValue.Name = "lblCountdownValue";
            this.lblCountdownValue.Size = new System.Drawing.Size(58, 16);
            this.lblCountdownValue.TabIndex = 3;
            this.lblCountdownValue.Text = "00:00:00";
            // 
            // timerCountdown
            // 
            this.timerCountdown.Tick += new System.EventHandler(this.timerCountdown_Tick);
            // 
            // timerEnableProgress
            // 
            this.timerEnableProgress.Interval = 500;
            this.timerEnableProgress.Tick += new System.EventHandler(this.timerEnableProgress_Tick);
            // 
            // timerCloseWindows
            // 
            this.timerCloseWindows.Interval = 1000;
            this.timerCloseWindows.Tick += new System.EventHandler(this.timerCloseWindows_Tick);
            // 
            // timerFirstAutoHide
            // 
            this.timerFirstAutoHide.Interval = 4000;
            this.timerFirstAutoHide.Tick += new System.EventHandler(this.timerFirstAutoHide_Tick);
            // 
            // btnHide
            // 
            this.btnHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHide.Image = global::AbAlarm.Properties.Resources.arrow_down;
            this.btnHide.Location = new System.Drawing.Point(241, 223);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(95, 23);
            this.btnHide.TabIndex = 4;
            this.btnHide.Text = "Minimieren";
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // timerShowTooltip
            // 
            this.timerShowTooltip.Interval = 500;
            this.timerShowTooltip.Tick += new System.EventHandler(this.timerShowTooltip_Tick);
            // 
            // timerDeActivateShowTooltip
            // 
            this.timerDeActivateShowTooltip.Interval = 150;
            this.timerDeActivateShowTooltip.Tick += new System.EventHandler(this.timerDeActivateShowTooltip_Tick);
            // 
            // timerDeActivateShownTooltip
            // 
            this.timerDeActivateShownTooltip.Interval = 3000;
            this.timerDeActivateShownTooltip.Tick += new System.EventHandler(this.timerDeActivateShownTooltip_Tick);
            // 
            // timerShowPermanently
            // 
            this.timerShowPermanently.Interval = 1000;
            this.timerShowPermanently.Tick += new System.EventHandler(this.timerShowPermanently_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::AbAlarm.Properties.Resources._1a_Sleeps_slower;
            this.pictureBox1.Location = new System.Drawing.Point(-6, -11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(245, 122);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lblMessage);
            this.panel1.Controls.Add(this.progressCountdown);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.lblCountdownValue);
            this.panel1.Controls.Add(this.lblCountdown);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(447, 217);
            this.panel1.TabIndex = 6;
            this.panel1.Click += new System.EventHandler(this.panel1_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Appearance.Options.UseFont = true;
            this.lblMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMessage.Location = new System.Drawing.Point(245, 46);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(192, 16);
            this.lblMessage.TabIndex = 7;
            this.lblMessage.Text = "Eine Nachricht ";
            this.lblMessage.Visible = false;
            // 
            // ProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 251);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnHide);
            this.Controls.Add(this.btnAbort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "verbleibende Zeit";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ProgressForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProgressForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ProgressBar progressCountdown;
        private DevExpress.XtraEditors.LabelControl lblCountdown;
        private DevExpress.XtraEditors.SimpleButton btnAbort;
        private DevExpress.XtraEditors.LabelControl lblCountdownValue;
        private System.Windows.Forms.Timer timerCountdown;
        private System.Windows.Forms.Timer timerEnableProgress;
        private System.Windows.Forms.Timer timerCloseWindows;
        private System.Windows.Forms.Timer timerFirstAutoHide;
        private DevExpress.XtraEditors.SimpleButton btnHide;
        private System.Windows.Forms.Timer timerShowTooltip;
        private System.Windows.Forms.Timer timerDeActivateShowTooltip;
        private System.Windows.Forms.Timer timerDeActivateShownTooltip;
        private System.Windows.Forms.Timer timerShowPermanently;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.LabelControl lblMessage;
    }
}

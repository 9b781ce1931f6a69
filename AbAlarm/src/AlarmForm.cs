/*
 * Shows the modal alarm dialog, with a translated title, a message and two command links whose
 * Click handlers set DialogResult and call Sound.StopAlarm. The constructor builds the controls
 * and fills every visible text from LanguageManager keys. It replaces the message only when the
 * caller passes a non-empty text. It also sets TopMost and starts a one-shot timer, whose tick
 * activates the form again once it is shown and then drops TopMost.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AbAlarmEnvironment;

namespace AbAlarm
{
	/// <summary>
	/// Alarm dialog. It returns OK to set a new time or Cancel to quit, and both buttons stop the
	/// alarm sound.
	/// </summary>
	public class AlarmForm : XtraForm
	{
		/// <summary>
		/// Owns the activation timer created in InitializeComponent, so Dispose releases it
		/// together with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private Vista_Api.CommandLink commandOK;
		private System.Windows.Forms.Panel panel1;
        private Vista_Api.CommandLink commandLinkClose;
		private DevExpress.XtraEditors.LabelControl lblAlarmTitle;
        private System.Windows.Forms.Timer timerActivateWindow;
		private System.Windows.Forms.PictureBox pictureBox1;
		private DevExpress.XtraEditors.LabelControl lblAlarmTitle2;
		private DevExpress.XtraEditors.LabelControl lblDogSpeaks;

		public AlarmForm(string textmessage)
		{
			// Must run first, because every control field below stays null until
			// InitializeComponent creates it.
			InitializeComponent();

			//bringt das Formular in den Vordergrund
            this.TopMost = true;
		    // TopMost is set first so the window comes above other programs. This Activate runs
		    // before the form is shown, so the timer repeats it once after about 250 ms.
		    this.Activate();
		    timerActivateWindow.Enabled = true;

			// The designer's German texts are replaced on every construction, so text the user
			// sees is changed through these translation keys.
			this.Text = LanguageManager.Instance.GetTranslation("AbAlarm.AlarmForm.Title");

			lblAlarmTitle.Text =	LanguageManager.Instance.GetTranslation("AbAlarm.AlarmForm.lblAlarmTitle");
			lblAlarmTitle2.Text =	LanguageManager.Instance.GetTranslation("AbAlarm.AlarmForm.lblAlarmTitle2");
			lblDogSpeaks.Text =		LanguageManager.Instance.GetTranslation("AbAlarm.AlarmForm.DogSpeaks1");

			commandOK.Text =		LanguageManager.Instance.GetTranslation("AbAlarm.AlarmForm.commandOK");
			commandOK.Description = LanguageManager.Instance.GetTranslation("AbAlarm.AlarmForm.commandOK.Description");

			commandLinkClose.Text =        LanguageManager.Instance.GetTranslation("AbAlarm.AlarmForm.commandLinkClose");
			commandLinkClose.Description = LanguageManager.Instance.GetTranslation("AbAlarm.AlarmForm.commandLinkClose.Description");
			
			// A null or empty message keeps the translated default text.
			if( textmessage != null && textmessage != "" )
			{
                lblDogSpeaks.Text = textmessage;
			}
		}
		
		

		private void commandOK_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult closes the modal dialog and hands the result to the caller.
			this.DialogResult = DialogResult.OK;
            // Runs after DialogResult is set; the close happens once this handler returns, so the
            // sound is stopped before ShowDialog hands back OK.
            Sound.StopAlarm();
		}

		private void commandLinkClose_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
            // Cancel also stops the sound, so neither way out leaves the alarm playing.
            Sound.StopAlarm();
		}

		private void timerActivateWindow_Tick(object sender, System.EventArgs e)
		{
            // Disabled first so the tick runs only once.
            this.timerActivateWindow.Enabled = false;
            // By now the form is visible, so this activation can take effect where the one in the
            // constructor could not.
            this.Activate();
            // Cleared after activation so the alarm does not stay above every other window.
            this.TopMost = false;
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Bereinigen der verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					// Disposing the container also disposes the timer, which stops further ticks.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblDogSpeaks = new DevExpress.XtraEditors.LabelControl();
			this.lblAlarmTitle2 = new DevExpress.XtraEditors.LabelControl();
			this.commandLinkClose = new Vista_Api.CommandLink();
			this.commandOK = new Vista_Api.CommandLink();
			this.lblAlarmTitle = new DevExpress.XtraEditors.LabelControl();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.timerActivateWindow = new System.Windows.Forms.Timer(this.components);
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.lblDogSpeaks);
			this.panel1.Controls.Add(this.lblAlarmTitle2);
			this.panel1.Controls.Add(this.commandLinkClose);
			this.panel1.Controls.Add(this.commandOK);
			this.panel1.Controls.Add(this.lblAlarmTitle);
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(560, 269);
			this.panel1.TabIndex = 1;
			// 
			// lblDogSpeaks
			// 
			this.lblDogSpeaks.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDogSpeaks.Appearance.ForeColor = System.Drawing.Color.DarkSlateBlue;
			this.lblDogSpeaks.Appearance.Options.UseFont = true;
			this.lblDogSpeaks.Appearance.Options.UseForeColor = true;
			this.lblDogSpeaks.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblDogSpeaks.Location = new System.Drawing.Point(205, 33);
			this.lblDogSpeaks.Name = "lblDogSpeaks";
			this.lblDogSpeaks.Size = new System.Drawing.Size(197, 40);
			this.lblDogSpeaks.TabIndex = 5;
			this.lblDogSpeaks.Text = "Achtung, die Zeit ist abgelaufen :)";
			// 
			// lblAlarmTitle2
			// 
			this.lblAlarmTitle2.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAlarmTitle2.Appearance.ForeColor = System.Drawing.Color.DarkSlateBlue;
			this.lblAlarmTitle2.Appearance.Options.UseFont = true;
			this.lblAlarmTitle2.Appearance.Options.UseForeColor = true;
			this.lblAlarmTitle2.Location = new System.Drawing.Point(12, 53);
			this.lblAlarmTitle2.Name = "lblAlarmTitle2";
			this.lblAlarmTitle2.Size = new System.Drawing.Size(78, 20);
			this.lblAlarmTitle2.TabIndex = 4;
			this.lblAlarmTitle2.Text = "Erinnerung";
			// 
			// commandLinkClose
			// 
			this.commandLinkClose.BackColor = System.Drawing.Color.White;
			this.commandLinkClose.Description = "Schließt das Programm.";
			this.commandLinkClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.commandLinkClose.Location = new System.Drawing.Point(12, 189);
			this.commandLinkClose.Name = "commandLinkClose";
			this.commandLinkClose.Size = new System.Drawing.Size(360, 58);
			this.commandLinkClose.TabIndex = 1;
			this.commandLinkClose.TabStop = false;
			this.commandLinkClose.Text = "AbAlarm 2013 Beenden";
			this.commandLinkClose.UseVisualStyleBackColor = true;
			this.commandLinkClose.Click += new System.EventHandler(this.commandLinkClose_Click);
			// 
			// commandOK
			// 
			this.commandOK.BackColor = System.Drawing.Color.White;
			this.commandOK.Description = "Kehrt zum Hauptfenster zurück und lässt Sie eine neue Erinnerung setzen.";
			this.commandOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.commandOK.Location = new System.Drawing.Point(12, 106);
			this.commandOK.Name = "commandOK";
			this.commandOK.Size = new System.Drawing.Size(360, 68);
			this.commandOK.TabIndex = 0;
			this.commandOK.TabStop = false;
			this.commandOK.Text = "OK und neue Zeit setzen";
			this.commandOK.UseVisualStyleBackColor = true;
			this.commandOK.Click += new System.EventHandler(this.commandOK_Click);
			// 
			// lblAlarmTitle
			// 
			this.lblAlarmTitle.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAlarmTitle.Appearance.ForeColor = System.Drawing.Color.DarkSlateBlue;
			this.lblAlarmTitle.Appearance.Options.UseFont = true;
			this.lblAlarmTitle.Appearance.Options.UseForeColor = true;
			this.lblAlarmTitle.Location = new System.Drawing.Point(12, 22);
			this.lblAlarmTitle.Name = "lblAlarmTitle";
			this.lblAlarmTitle.Size = new System.Drawing.Size(135, 25);
			this.lblAlarmTitle.TabIndex = 2;
			this.lblAlarmTitle.Text = "AbAlarm 2013";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::AbAlarm.Properties.Resources.dog_spricht;
			this.pictureBox1.Location = new System.Drawing.Point(186, 7);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(350, 231);
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			// 
			// timerActivateWindow
			// 
			this.timerActivateWindow.Interval = 250;
			this.timerActivateWindow.Tick += new System.EventHandler(this.timerActivateWindow_Tick);
			// 
			// AlarmForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(560, 286);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AlarmForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Erinnerung";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}

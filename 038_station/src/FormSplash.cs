/*
 * Borderless splash form that owns a StationHandler built from its constructor arguments. A timer,
 * enabled at the end of the constructor, calls the handler's OnTimer on each tick with callbacks
 * that close the form or show text in the bottom status strip. Closing is cancelled while the
 * handler's CanClose is false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace station
{
	public class FormSplash : Form
	{
		private StationHandler _SH;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private station.StatusString statusString1;
		private System.Windows.Forms.Timer timer1;
		private Label label1;

		public FormSplash(StationHandler.SetupType st, string stationDir, string restArgv, bool is1C)
		{
			_SH = new StationHandler(st, stationDir, restArgv, is1C, false);

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Image img = global::station.Properties.Resources.SplashMIVENO_OLD;
			this.BackgroundImage = img;

			if (is1C)
			{
				this.BackgroundImage = null;
				// With the designer sizes this gives a client area of 415 by 67, which is the
				// 48-pixel label plus the 19-pixel status strip, so only the label and status
				// remain visible.
				this.ClientSize = new Size(this.ClientSize.Width, (label1.Height + this.statusString1.Height));
				this.label1.Width = this.ClientSize.Width;
				this.label1.Visible = true;
				this.statusString1.BorderStyle = BorderStyle.FixedSingle;
			}
			this.timer1.Enabled = true;
		}

		private void FormSplash_Load(object sender, System.EventArgs e)
		{
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// The isError flag is ignored; only the text reaches the status strip.
			_SH.OnTimer(timer1, delegate { this.Close(); }, delegate(string text, bool isError) { this.statusString1.Text = text; });
		}

		private void FormSplash_FormClosing(object sender, FormClosingEventArgs e)
		{
			// если все хорошо - закрываем
			e.Cancel = !_SH.CanClose;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusString1 = new station.StatusString();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // statusString1
            // 
            this.statusString1.BackColor = System.Drawing.Color.White;
            this.statusString1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusString1.Location = new System.Drawing.Point(0, 205);
            this.statusString1.Name = "statusString1";
            this.statusString1.Size = new System.Drawing.Size(415, 19);
            this.statusString1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(232, 48);
            this.label1.TabIndex = 2;
            this.label1.Text = "Зачекайте,\r\nтриває завантаження...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Visible = false;
            // 
            // FormSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::station.Properties.Resources.ZSplash_2;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(415, 224);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.statusString1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSplash";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FormSplash_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSplash_FormClosing);
            this.ResumeLayout(false);

		}
		#endregion
	}
}

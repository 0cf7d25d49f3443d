/*
 * Splash form on ezvit.AlphaForm that shows a seasonal background with scrolling status text drawn
 * into it. Load picks the background, sets clip sizing and enhanced rendering, and starts the
 * timer. Each tick copies the background, draws the StatusStringNew text onto the copy, installs
 * it as BlendedBackground, then lets the StationHandler advance through callbacks that close the
 * form or set the text. Closing is cancelled while CanClose is false.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace station
{
	public class FormSplashNew : ezvit.AlphaForm
	{
		private StationHandler _SH;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Panel panel1;
		private station.StatusStringNew statusString1;

		public FormSplashNew(StationHandler.SetupType st, string stationDir, string restArgv, bool is1C, bool ezviInfoKilled)
		{
			_SH = new StationHandler(st, stationDir, restArgv, is1C, ezviInfoKilled);

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			Bitmap bmp = null;

			// Only the date part is compared, so every moment of the range's last day still counts
			// as inside it.
			DateTime cur = DateTime.Now.Date;

			if (cur >= new DateTime(2026, 1, 1) && cur <= new DateTime(2026, 2, 28))
			{
				// Drawing goes onto a new bitmap copied from the resource; the resource object
				// itself is disposed as soon as it has been copied.
				using (Bitmap src = global::station.Properties.Resources.SplashScreen2026_Winter)
				{
					bmp = new Bitmap(src, src.Width, src.Height);
				}
			}

			// Falls back to the regular image whenever the winter range did not match.
			if (bmp == null || cur >= new DateTime(2026, 3, 1))
			{
				using (Bitmap src = global::station.Properties.Resources.SplashScreen2026)
				{
					bmp = new Bitmap(src, src.Width, src.Height);
				}
			}

			// The form takes the image's size on every tick, so the window follows whichever
			// background is current.
			this.Size = bmp.Size;

			using (Graphics gr = Graphics.FromImage(bmp))
			{
				gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
				statusString1.Draw(gr);
			}

			// The previous frame, or on the first tick the image set in Load, is disposed before
			// being replaced, so one drawn frame is held at a time.
			if (BlendedBackground != null)
				BlendedBackground.Dispose();
			BlendedBackground = bmp;

			// The handler runs after the frame is drawn, so text it sets appears from the next
			// tick; setting Text also restarts the scroll.
			_SH.OnTimer(timer1, delegate { this.Close(); }, delegate(string text, bool isError) { this.statusString1.Text = text; });
		}

		private void FormSplashNew_FormClosing(object sender, FormClosingEventArgs e)
		{
			// если все хорошо - закрываем
			e.Cancel = !_SH.CanClose;
		}

		private void FormSplashNew_Load(object sender, System.EventArgs e)
		{
			//загрузка фона // основной для обычной станции
			DateTime cur = DateTime.Now.Date;
			Bitmap bmp = null;

			if (cur >= new DateTime(2026, 1, 1) && cur <= new DateTime(2026, 2, 28))
			{
				bmp = global::station.Properties.Resources.SplashScreen2026_Winter;
			}

			if (bmp == null || cur >= new DateTime(2026, 3, 1))
			{
				bmp = global::station.Properties.Resources.SplashScreen2026;
			}

			BlendedBackground = bmp;

			// Until the first tick the plain background without text is shown.
			SizeMode = SizeModes.Clip;
			EnhancedRendering = true;
			timer1.Enabled = true;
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.statusString1 = new station.StatusStringNew();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 481);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(487, 29);
            this.panel1.TabIndex = 2;
            // 
            // statusString1
            // 
            this.statusString1.BackColor = System.Drawing.Color.Transparent;
            this.statusString1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusString1.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.statusString1.Location = new System.Drawing.Point(0, 429);
            this.statusString1.Margin = new System.Windows.Forms.Padding(4);
            this.statusString1.Name = "statusString1";
            this.statusString1.Size = new System.Drawing.Size(487, 52);
            this.statusString1.TabIndex = 3;
            // 
            // FormSplashNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(487, 510);
            this.Controls.Add(this.statusString1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormSplashNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MIVENO";
            this.TransparencyKey = System.Drawing.Color.White;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSplashNew_FormClosing);
            this.Load += new System.EventHandler(this.FormSplashNew_Load);
            this.ResumeLayout(false);

		}
		#endregion
	}
}

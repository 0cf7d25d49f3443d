/*
 * A user control that shows one of three wait displays, chosen once at construction: a centered
 * caption panel, a centered caption with a progress bar, or a captured image of its own window
 * dimmed with gray. On each resize it recenters the panel and clips the control's region to it, so
 * only that panel is visible. In capture mode the region is cleared. The capture bitmap is made on
 * first paint and freed on dispose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;

using ZvitClientInterface;
using MELVILIA.Common;

#pragma warning disable 612

namespace EvreTix.Org.Wizard
{
	public class UCWait : UserControl
	{
		#region Fields

		private WaitWindowKind _Kind;

		private Bitmap _bmp;

		private UltraPanel pnlWait;

		private UltraGroupBox ultraGroupBox1;

		private UltraPanel pnlProgress;

		private UltraGroupBox ultraGroupBox2;

		private UltraLabel lblWait;

		private UltraLabel lblProgress;

		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pbProgress;

		private System.ComponentModel.IContainer components;

		#endregion

		#region Contructions

		public UCWait(WaitWindowKind kind)
		{
			InitializeComponent();

			_Kind = kind;

			if (_Kind == WaitWindowKind.Default)
			{
				pnlWait.Visible = true;
			}
			else if (_Kind == WaitWindowKind.Progress)
			{
				pnlProgress.Visible = true;
			}
			else if (_Kind == WaitWindowKind.Capture)
			{
				// With these styles the background is not erased, so OnPaint alone draws the
				// window from the captured bitmap.
				this.SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
			}
		}

		#endregion

		#region Event handlers

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);

			if (_Kind == WaitWindowKind.Default || _Kind == WaitWindowKind.Capture)
			{
				// For example, a client height of 399 and a panel height of 56 give Top = (399 -
				// 56) / 2 = 171.
				pnlWait.Top = (this.ClientRectangle.Height - pnlWait.Height) / 2;
				pnlWait.Left = (this.ClientRectangle.Width - pnlWait.Width) / 2;
			}
			else
			{
				pnlProgress.Top = (this.ClientRectangle.Height - pnlProgress .Height) / 2;
				pnlProgress.Left = (this.ClientRectangle.Width - pnlProgress.Width) / 2;
			}

			if (_Kind == WaitWindowKind.Default)
			{
				// Clipping the region to the panel bounds hides everything outside the panel.
				this.Region = new Region(pnlWait.Bounds);
			}
			else if (_Kind == WaitWindowKind.Progress)
			{
				this.Region = new Region(pnlProgress.Bounds);
			}
			else
			{
				// A null region restores the full window, so the whole captured image shows.
				this.Region = null;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (_Kind != WaitWindowKind.Capture)
			{
				base.OnPaint(e);
			}
			else
			{
				// The window is captured only once, and later paints, including after a resize,
				// redraw the same bitmap.
				if (_bmp == null)
				{
					_bmp = new Bitmap(this.Width, this.Height);

					IntPtr windowDC = WinApi.GetWindowDC(this.Handle);

					using (Graphics g = Graphics.FromImage(_bmp))
					{
						WinApi.BitBlt(g.GetHdc(), 0, 0, this.Width, this.Height, windowDC, 0, 0, WinApi.TernaryRasterOperations.SRCCOPY);
						// The HDC is released before g fills the overlay, because GDI+ drawing
						// fails while the HDC is held.
						g.ReleaseHdc();

						using (Brush b = new SolidBrush(Color.FromArgb(128, ZvitColors.BaseGray)))
						{
							g.FillRectangle(b, this.ClientRectangle);
						}
					}

					WinApi.ReleaseDC(this.Handle, windowDC);
				}

				e.Graphics.DrawImage(_bmp, 0, 0);
			}
		}

		#endregion

		#region Public functions

		public string Caption
		{
			set
			{
				this.lblWait.Text = value;
				// Both labels are set, so the caption shows on whichever panel is visible.
				this.lblProgress.Text = value;
			}
		}

		public void SetProgress(int max, int current)
		{
			// The minimum is fixed at 0, so current is read as a count out of max.
			pbProgress.Minimum = 0;

			pbProgress.Maximum = max;

			pbProgress.Value = current;
		}

		#endregion

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}

				if (_bmp != null)
				{
					_bmp.Dispose();
					// Clearing the field stops a second Dispose call from touching the freed
					// bitmap.
					_bmp = null;
				}
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.pnlWait = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblWait = new Infragistics.Win.Misc.UltraLabel();
            this.pnlProgress = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.pbProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.lblProgress = new Infragistics.Win.Misc.UltraLabel();
            this.pnlWait.ClientArea.SuspendLayout();
            this.pnlWait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.pnlProgress.ClientArea.SuspendLayout();
            this.pnlProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWait
            // 
            this.pnlWait.Location = new System.Drawing.Point(64, 168);
            this.pnlWait.Name = "pnlWait";
            this.pnlWait.Size = new System.Drawing.Size(368, 56);
            this.pnlWait.TabIndex = 0;
            this.pnlWait.Visible = false;
            // 
            // pnlWait.ClientArea
            // 
            this.pnlWait.ClientArea.Controls.Add(this.ultraGroupBox1);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.lblWait);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(368, 56);
            this.ultraGroupBox1.TabIndex = 2;
            // 
            // lblWait
            // 
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.lblWait.Appearance = appearance1;
            this.lblWait.Location = new System.Drawing.Point(16, 16);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(344, 23);
            this.lblWait.TabIndex = 0;
            // 
            // pnlProgress
            // 
            this.pnlProgress.Location = new System.Drawing.Point(64, 280);
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new System.Drawing.Size(368, 80);
            this.pnlProgress.TabIndex = 1;
            this.pnlProgress.Visible = false;
            // 
            // pnlProgress.ClientArea
            // 
            this.pnlProgress.ClientArea.Controls.Add(this.ultraGroupBox2);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.pbProgress);
            this.ultraGroupBox2.Controls.Add(this.lblProgress);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(368, 80);
            this.ultraGroupBox2.TabIndex = 2;
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new System.Drawing.Point(8, 48);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(352, 23);
            this.pbProgress.TabIndex = 1;
            this.pbProgress.Text = "[Formatted]";
            // 
            // lblProgress
            // 
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.lblProgress.Appearance = appearance2;
            this.lblProgress.Location = new System.Drawing.Point(16, 16);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(344, 23);
            this.lblProgress.TabIndex = 0;
            // 
            // UCWait
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlProgress);
            this.Controls.Add(this.pnlWait);
            this.Name = "UCWait";
            this.Size = new System.Drawing.Size(497, 399);
            this.pnlWait.ClientArea.ResumeLayout(false);
            this.pnlWait.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.pnlProgress.ClientArea.ResumeLayout(false);
            this.pnlProgress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}

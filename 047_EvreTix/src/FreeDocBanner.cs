/*
 * Borderless dialog that shows a remaining-document count. The constructor picks a background
 * image and label visibility from the count. Depending on whether today is on or after a fixed
 * date, it shows either utbInv, which returns OK, or utbClose, which returns Cancel. Esc also
 * closes the dialog.
 */
using Infragistics.Win;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvreTix
{
	public sealed class FreeDocBanner : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraButton utbInv;
		private Infragistics.Win.Misc.UltraLabel ulblCount;
		private Infragistics.Win.Misc.UltraButton btnClose;
		private Infragistics.Win.Misc.UltraButton utbClose;

		public FreeDocBanner(int docLeft)
		{
			InitializeComponent();
			this.ulblCount.Text = docLeft.ToString();
			// Decides which of the two bottom buttons is shown.
			var freePeriod = DateTime.Today >= new DateTime(2018, 06, 01);

			// Counts from 5 to 49 and above 50 match no branch, so they keep the designer's
			// default image with the label hidden.
			if (docLeft == 50)  // Документ №1
			{
				this.BackgroundImage = global::EvreTix.Properties.Resources.RTFDocFree;  
			}
			else if (docLeft <= 0) // Документы закончились
			{
				this.BackgroundImage = global::EvreTix.Properties.Resources.RTFDocOut;    
			}
			else if (docLeft == 1) // Остался послений документ
			{
				this.BackgroundImage = global::EvreTix.Properties.Resources.RTFDocLeft_1; 
				this.ulblCount.Visible = true;
			}
			else if (docLeft <= 4) // Осталось от 2 до 4 документов
			{
				this.BackgroundImage = global::EvreTix.Properties.Resources.RTFDocLeft_2_3; 
				// Moves the label 8 pixels right to fit this image.
				this.ulblCount.Location = new Point(this.ulblCount.Location.X + 8, this.ulblCount.Location.Y);
				this.ulblCount.Visible = true;
			}

			this.utbClose.Visible = !freePeriod;
			this.utbInv.Visible = freePeriod;
		}
		
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Escape)  // Нажатие Esc заканчивает работу
			{
				Close();
				// Returning true marks Esc as handled.
				return true;
			}
			else
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
		}


		/// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			this.utbInv = new Infragistics.Win.Misc.UltraButton();
			this.ulblCount = new Infragistics.Win.Misc.UltraLabel();
			this.btnClose = new Infragistics.Win.Misc.UltraButton();
			this.utbClose = new Infragistics.Win.Misc.UltraButton();
			this.SuspendLayout();
			// 
			// utbInv
			//             
			appearance.BackColor = System.Drawing.Color.Transparent;
			appearance.ImageBackground = global::EvreTix.Properties.Resources.RTFDocBtnNormal;
			this.utbInv.Appearance = appearance;
			this.utbInv.ButtonStyle = UIElementButtonStyle.FlatBorderless;
			this.utbInv.DialogResult = DialogResult.OK;
			appearance2.BorderColor = Color.Transparent;
			appearance2.ImageBackground = global::EvreTix.Properties.Resources.RTFDocBtnHover;
			this.utbInv.HotTrackAppearance = appearance2;
			this.utbInv.Location = new System.Drawing.Point(146, 228);
			this.utbInv.Name = "utbInv";
			appearance3.BackColor = Color.Transparent;
			appearance3.BorderColor = Color.Transparent;
			this.utbInv.PressedAppearance = appearance3;
			this.utbInv.ShowFocusRect = false;
			this.utbInv.ShowOutline = false;
			this.utbInv.Size = new System.Drawing.Size(135, 28);
			this.utbInv.TabIndex = 2;
			this.utbInv.UseAppStyling = false;
			this.utbInv.UseFlatMode = DefaultableBoolean.True;
			this.utbInv.UseOsThemes = DefaultableBoolean.False;
			this.utbInv.Visible = false;
			// 
			// ulblCount
			//             
			this.ulblCount.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance4.BackColor = System.Drawing.Color.Transparent;
			appearance4.TextVAlignAsString = "Middle";
			this.ulblCount.Appearance = appearance4;
			this.ulblCount.Font = new System.Drawing.Font("Verdana", 10.2f, System.Drawing.FontStyle.Bold);
			this.ulblCount.Location = new System.Drawing.Point(340, 113);
			this.ulblCount.Name = "ulblCount";
			this.ulblCount.Size = new System.Drawing.Size(12, 16);
			this.ulblCount.TabIndex = 24;
			this.ulblCount.UseAppStyling = false;
			this.ulblCount.Visible = false;

			// 
			// btnClose
			//             
			appearance5.BackColor = Color.Transparent;
			appearance5.ImageBackground = global::EvreTix.Properties.Resources.RTFDocBtnClose;
			this.btnClose.Appearance = appearance5;
			this.btnClose.ButtonStyle = UIElementButtonStyle.FlatBorderless;
			this.btnClose.DialogResult = DialogResult.Cancel;
			appearance6.BorderColor=Color.Transparent;
			this.btnClose.HotTrackAppearance = appearance6;
			this.btnClose.Location = new System.Drawing.Point(499, 2);
			this.btnClose.Name = "btnClose";

			appearance7.BorderColor = Color.Transparent;
			this.btnClose.PressedAppearance = appearance7;
			this.btnClose.ShowFocusRect = false;
			this.btnClose.ShowOutline = false;
			this.btnClose.Size = new System.Drawing.Size(25, 25);
			this.btnClose.TabIndex = 25;
			this.btnClose.UseAppStyling = false;
			this.btnClose.UseFlatMode = DefaultableBoolean.True;
			this.btnClose.UseOsThemes = DefaultableBoolean.False;

			// 
			// utbClose
			// 
			appearance8.BackColor = System.Drawing.Color.Transparent;
			appearance8.ImageBackground = global::EvreTix.Properties.Resources.RTFDocCloseBtnNormal;
			this.utbClose.Appearance = appearance8;
			this.utbClose.ButtonStyle = UIElementButtonStyle.FlatBorderless;
			this.utbClose.DialogResult = DialogResult.Cancel;
			appearance9.BorderColor = Color.Transparent;
			appearance9.ImageBackground = global::EvreTix.Properties.Resources.RTFDocCloseBtnHover;
			this.utbClose.HotTrackAppearance = appearance9;
			this.utbClose.Location = new System.Drawing.Point(302, 228);
			this.utbClose.Name = "utbClose";
			appearance10.BackColor = System.Drawing.Color.Transparent;
			appearance10.BorderColor = Color.Transparent;
			appearance10.ImageBackground = global::EvreTix.Properties.Resources.RTFDocCloseBtnClick;
			this.utbClose.PressedAppearance = appearance10;
			this.utbClose.ShowFocusRect = false;
			this.utbClose.ShowOutline = false;
			this.utbClose.Size = new System.Drawing.Size(104, 28);
			this.utbClose.TabIndex = 27;
			this.utbClose.UseAppStyling = false;
			this.utbClose.UseFlatMode = DefaultableBoolean.True;
			this.utbClose.UseOsThemes = DefaultableBoolean.False;
			this.utbClose.Visible = false;
			// 
			// FreeDocBanner
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::EvreTix.Properties.Resources.RTFDocLeft_1;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(525, 284);
			this.Controls.Add(this.utbClose);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.ulblCount);
			this.Controls.Add(this.utbInv);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FreeDocBanner";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Free10Banner";
			this.ResumeLayout(false);

		}
		#endregion

	}
}

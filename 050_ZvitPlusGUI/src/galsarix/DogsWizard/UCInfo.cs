/*
 * Shows a message given at construction and, on Next, hands the shared form-code list to the
 * provider given with it. NextSheet calls CreateSheetSink on that same provider instance every
 * time, so leaving this sheet and coming back reuses one next sheet, which is then re-linked to
 * this one. Unlike the other sheets, it keeps no FormSheetMain reference and relies on Parent to
 * navigate.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZvitPlusGUI.galsarix.DogsWizard
{
	/// <summary>
	/// A sheet of the agreements wizard that shows the caller's message (AskCertifOptionsSheet: which documents the wizard
	/// will make) and on Next opens the sheet the caller gave it; in no file of the first commit.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class UCInfo : UserControl, ISheetDogsProvider, ISheetDogs
	{
		private ISheetDogs previousSheet;

		private ISheetDogsProvider nextSheet;

		private UltraPanel ultraPanel1;

		private UltraLabel ultraLabel3;

		private UltraLabel ultraLabel1;

		private List<long> _FormCodes = new List<long>();

		public ISheetDogs PreviousSheet => previousSheet;

		/// <summary>
		/// next_sheet must not be null, because NextSheet dereferences it without a check.
		/// </summary>
		public UCInfo(string message, ISheetDogsProvider next_sheet)
		{
			InitializeComponent();
			ultraLabel1.Text = message;
			nextSheet = next_sheet;
		}

		public ISheetDogs CreateSheetSink(List<long> FormCodes, ISheetDogs prev_sheet)
		{
			_FormCodes = FormCodes;
			previousSheet = prev_sheet;
			return this;
		}

		public void ReleaseResource()
		{
			previousSheet = null;
			base.Dispose();
		}

		public void NextSheet()
		{
			// Parent must be the FormSheetMain set in Activate; otherwise null is passed to the
			// next sheet's Activate.
			nextSheet.CreateSheetSink(_FormCodes, this).Activate(this.Parent as FormSheetMain);
		}

		void ISheetDogs.PreviousSheet()
		{
			if (previousSheet != null)
			{
				previousSheet.Activate(this.Parent as FormSheetMain);
			}
		}

		public void Activate(FormSheetMain parent_form)
		{
			foreach (Control control in parent_form.Controls)
			{
				if (!(control is UltraPanel) && control is ISheetDogs)
				{
					parent_form.Controls.Remove(control);
					break;
				}
			}
			this.Parent = parent_form;
			this.Dock = DockStyle.Fill;
			parent_form.SetEnableOperation(true, true);
			this.Show();
		}

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.SuspendLayout();
			appearance.BackColor = System.Drawing.Color.White;
			this.ultraPanel1.Appearance = appearance;
			this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel3);
			this.ultraPanel1.Dock = DockStyle.Top;
			this.ultraPanel1.Name = "ultraPanel1";
			this.ultraPanel1.Size = new System.Drawing.Size(680, 54);
			appearance2.BackColor = System.Drawing.Color.White;
			appearance2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
			this.ultraLabel3.Appearance = appearance2;
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
			this.ultraLabel3.Location = new System.Drawing.Point(3, 16);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Text = "Інформація";
			this.ultraLabel1.Dock = DockStyle.Fill;
			this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.ultraLabel1.Name = "ultraLabel1";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.ultraPanel1);
			this.Name = "UCInfo";
			this.Size = new System.Drawing.Size(680, 500);
			this.ResumeLayout(false);
		}
	}
}

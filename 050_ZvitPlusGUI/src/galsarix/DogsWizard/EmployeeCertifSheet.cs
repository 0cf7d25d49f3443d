/*
 * Puts the firm's agreement form codes into the wizard's shared list and moves on to the TELDANEX
 * sheet. CreateSheetSink keeps the caller's list, not a copy, and links the previous sheet.
 * Activate swaps this control into the hosting FormSheetMain and stores it in mainfrm. NextSheet
 * reads mainfrm, so Activate must run before Next is pressed. Going back re-activates the linked
 * sheet and leaves the list as it is.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface.Client;

namespace ZvitPlusGUI.galsarix.DogsWizard
{
	/// <summary>
	/// The sheet of a firm that has not filed to the tax service electronically before (AskDpsPreviouslyFiledSheet's
	/// "Ні"; in no file of the first commit): such a firm needs the agreement "Про визнання електронних документів"
	/// (7224, or 7225 when the firm is no legal person, as AskCertifOptionsSheet picks them), and, when its employees got
	/// their certificates, the notice of the signatures' registration (7120, or 7223). Next leads to the last sheet.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class EmployeeCertifSheet : UserControl, ISheetDogsProvider, ISheetDogs
	{
		private ISheetDogs previousSheet;

		private UltraPanel ultraPanel1;

		private UltraLabel ultraLabel3;

		private UltraGroupBox ultraGroupBox1;

		private UltraCheckEditor chkEd1;

		private FormSheetMain mainfrm;

		private List<long> _FormCodes = new List<long>();

		public ISheetDogs PreviousSheet => previousSheet;

		public EmployeeCertifSheet()
		{
			InitializeComponent();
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
			// Drops every code for which the form's CertifFormsExists returns true before anything
			// is added. The list is shared, so later sheets see this change.
			_FormCodes.RemoveAll(mainfrm.CertifFormsExists);
			// Example: a legal-person firm with the box ticked ends up with 7224 and then 7120
			// appended. Any other firm gets 7225, plus 7223 if the box is ticked.
			_FormCodes.Add(Globals.IsCurrFirmJur ? 7224 : 7225);
			if (chkEd1.Checked)
			{
				_FormCodes.Add(Globals.IsCurrFirmJur ? 7120 : 7223);
			}
			((ISheetDogsProvider)new TeldanexChoiceSheet()).CreateSheetSink(_FormCodes, this).Activate(this.Parent as FormSheetMain);
		}

		/// <summary>
		/// This is an explicit implementation because the class already has a PreviousSheet
		/// property from ISheetDogsProvider, and C# does not allow a method with the same name.
		/// </summary>
		void ISheetDogs.PreviousSheet()
		{
			if (previousSheet != null)
			{
				previousSheet.Activate(this.Parent as FormSheetMain);
			}
		}

		public void Activate(FormSheetMain parent_form)
		{
			mainfrm = parent_form;
			foreach (Control control in parent_form.Controls)
			{
				// Skips UltraPanel controls even when they implement ISheetDogs, and removes only
				// the first matching control.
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
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.chkEd1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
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
			this.ultraLabel3.Text = "Оберіть потрібний варіант";
			this.ultraGroupBox1.Controls.Add(this.chkEd1);
			this.ultraGroupBox1.Dock = DockStyle.Fill;
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.chkEd1.Checked = true;
			this.chkEd1.Location = new System.Drawing.Point(6, 6);
			this.chkEd1.Name = "chkEd1";
			this.chkEd1.Size = new System.Drawing.Size(666, 33);
			this.chkEd1.Text = "Співробітники отримали сертифікати ЕП";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.ultraGroupBox1);
			this.Controls.Add(this.ultraPanel1);
			this.Name = "EmployeeCertifSheet";
			this.Size = new System.Drawing.Size(680, 500);
			this.ResumeLayout(false);
		}
	}
}

/*
 * Shows two check boxes tied to FormSheetMain's TELDANEX flags and ends the wizard. Activate keeps
 * the form in mainfrm, changes the Next label, and fills the boxes from the form's flags, so the
 * answers survive a trip back and forth. NextSheet copies the answers back and sets
 * WizardFinished. The form-code list is stored but never changed here.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZvitPlusGUI.galsarix.DogsWizard
{
	/// <summary>
	/// The last sheet of the agreements wizard (in no file of the first commit; both ways through the wizard end on it):
	/// the answers FormSheetMain keeps as TELDANEXEnable and TELDANEXEmailEnable (both "yes" when the wizard starts), and
	/// Next, shown as "Завершити", finishes the wizard. No file names a TELDANEX agreement form, so the answers add no form
	/// code; they stay on the form.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class TeldanexChoiceSheet : UserControl, ISheetDogsProvider, ISheetDogs
	{
		private ISheetDogs previousSheet;

		private UltraPanel ultraPanel1;

		private UltraLabel ultraLabel3;

		private UltraGroupBox ultraGroupBox1;

		private UltraCheckEditor chkTeldanex;

		private UltraCheckEditor chkTeldanexEmail;

		private FormSheetMain mainfrm;

		private List<long> _FormCodes = new List<long>();

		public ISheetDogs PreviousSheet => previousSheet;

		public TeldanexChoiceSheet()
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
			mainfrm.TELDANEXEnable = chkTeldanex.Checked;
			mainfrm.TELDANEXEmailEnable = chkTeldanexEmail.Checked;
			mainfrm.WizardFinished = true;
		}

		void ISheetDogs.PreviousSheet()
		{
			if (previousSheet != null)
			{
				// Activate set the Next label to "Завершити", and the other sheets' Activate
				// methods do not reset it, so it is restored here before going back.
				mainfrm.NextButtonText = "Далі >>";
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
			parent_form.NextButtonText = "Завершити";
			// This reads mainfrm, so the assignment at the top of Activate must come first.
			chkTeldanex.Checked = mainfrm.TELDANEXEnable;
			chkTeldanexEmail.Checked = mainfrm.TELDANEXEmailEnable;
			this.Show();
		}

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.chkTeldanex = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.chkTeldanexEmail = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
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
			this.ultraGroupBox1.Controls.Add(this.chkTeldanexEmail);
			this.ultraGroupBox1.Controls.Add(this.chkTeldanex);
			this.ultraGroupBox1.Dock = DockStyle.Fill;
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.chkTeldanex.Location = new System.Drawing.Point(6, 6);
			this.chkTeldanex.Name = "chkTeldanex";
			this.chkTeldanex.Size = new System.Drawing.Size(666, 33);
			this.chkTeldanex.Text = "Подавати звітність до TELDANEX в електронному вигляді";
			this.chkTeldanexEmail.Location = new System.Drawing.Point(6, 45);
			this.chkTeldanexEmail.Name = "chkTeldanexEmail";
			this.chkTeldanexEmail.Size = new System.Drawing.Size(666, 33);
			this.chkTeldanexEmail.Text = "Надсилати звітність до TELDANEX електронною поштою";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.ultraGroupBox1);
			this.Controls.Add(this.ultraPanel1);
			this.Name = "TeldanexChoiceSheet";
			this.Size = new System.Drawing.Size(680, 500);
			this.ResumeLayout(false);
		}
	}
}

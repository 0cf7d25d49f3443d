/*
 * Asks one yes/no question and routes the wizard on the answer. The answer is kept in the main
 * form's DPSEnable: NextSheet writes it and Activate reads it back, so returning to this step
 * shows the last choice. Yes leads to AskCertifOptionsSheet; No leads to EmployeeCertifSheet after
 * codes are stripped from the shared list.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvreTix;

namespace ZvitPlusGUI.galsarix.DogsWizard
{
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class AskDpsPreviouslyFiledSheet : UserControl, ISheetDogsProvider, ISheetDogs
	{
		private ISheetDogs previousSheet;

		private IContainer components = null;

		private UltraLabel ultraLabel1;

		private UltraGroupBox ultraGroupBox1;

		private RadioButton rbNo;

		private RadioButton rbYes;

		private UltraPanel ultraPanel1;

		private UltraLabel ultraLabel3;

		private FormSheetMain mainfrm;

		private List<long> _FormCodes = new List<long>();

		public ISheetDogs PreviousSheet => previousSheet;

		public AskDpsPreviouslyFiledSheet()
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
			ISheetDogs iSheetDogs = null;
			FormSheetMain val = this.Parent as FormSheetMain;
			// Without a FormSheetMain host there is nowhere to store the answer or show the next
			// step, so the click does nothing.
			if (val == null)
			{
				return;
			}
			val.DPSEnable = rbYes.Checked;
			if (rbYes.Checked)
			{
				iSheetDogs = ((ISheetDogsProvider)new AskCertifOptionsSheet()).CreateSheetSink(_FormCodes, this);
			}
			else
			{
				// The new step gets the same list object, so the removal just below still reaches
				// it.
				iSheetDogs = ((ISheetDogsProvider)new EmployeeCertifSheet()).CreateSheetSink(_FormCodes, this);
				if (_FormCodes.Exists(val.CertifFormsExists))
				{
					// Removes every code the CertifFormsExists predicate accepts; on the Yes path
					// AskCertifOptionsSheet does this removal itself in its NextSheet.
					_FormCodes.RemoveAll(val.CertifFormsExists);
				}
			}
			iSheetDogs.Activate(this.Parent as FormSheetMain);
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
			mainfrm = parent_form;
			foreach (Control control in ((Control)parent_form).Controls)
			{
				if (!(control is UltraPanel) && control is ISheetDogs)
				{
					((Control)parent_form).Controls.Remove(control);
					break;
				}
			}
			this.Parent = (Control)(object)parent_form;
			this.Dock = DockStyle.Fill;
			parent_form.SetEnableOperation(true, true);
			// Reads DPSEnable through mainfrm, so it must come after mainfrm is assigned above.
			rbYes.Checked = mainfrm.DPSEnable;
			this.Show();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.rbNo = new System.Windows.Forms.RadioButton();
			this.rbYes = new System.Windows.Forms.RadioButton();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			((ISupportInitialize)this.ultraGroupBox1).BeginInit();
			((Control)(object)this.ultraGroupBox1).SuspendLayout();
			this.ultraPanel1.ClientArea.SuspendLayout();
			((Control)(object)this.ultraPanel1).SuspendLayout();
			((Control)(object)this).SuspendLayout();
			((AppearanceBase)(object)appearance).FontData.SizeInPoints = 10f;
			((AppearanceBase)(object)appearance).TextHAlignAsString = "Center";
			((ControlBase)this.ultraLabel1).Appearance = appearance;
			((Control)(object)this.ultraLabel1).Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
			((Control)(object)this.ultraLabel1).Location = new System.Drawing.Point(6, 195);
			((Control)(object)this.ultraLabel1).Name = "ultraLabel1";
			((Control)(object)this.ultraLabel1).Size = new System.Drawing.Size(668, 20);
			((Control)(object)this.ultraLabel1).TabIndex = 0;
			((Control)(object)this.ultraLabel1).Text = "Ви вже звітувались раніше до Державної податкової служби в електронному вигляді?";
			((Control)(object)this.ultraGroupBox1).Controls.Add((Control)(object)this.rbNo);
			((Control)(object)this.ultraGroupBox1).Controls.Add((Control)(object)this.ultraLabel1);
			((Control)(object)this.ultraGroupBox1).Controls.Add((Control)(object)this.rbYes);
			((Control)(object)this.ultraGroupBox1).Dock = DockStyle.Fill;
			((Control)(object)this.ultraGroupBox1).Location = new System.Drawing.Point(0, 54);
			((Control)(object)this.ultraGroupBox1).Name = "ultraGroupBox1";
			((Control)(object)this.ultraGroupBox1).Size = new System.Drawing.Size(680, 446);
			((Control)(object)this.ultraGroupBox1).TabIndex = 1;
			this.rbNo.AutoSize = true;
			this.rbNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.rbNo.Location = new System.Drawing.Point(349, 232);
			this.rbNo.Name = "rbNo";
			this.rbNo.Size = new System.Drawing.Size(39, 20);
			this.rbNo.TabIndex = 1;
			this.rbNo.TabStop = true;
			this.rbNo.Text = "Ні";
			this.rbNo.UseVisualStyleBackColor = true;
			this.rbYes.AutoSize = true;
			this.rbYes.Checked = true;
			this.rbYes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.rbYes.Location = new System.Drawing.Point(293, 232);
			this.rbYes.Name = "rbYes";
			this.rbYes.Size = new System.Drawing.Size(50, 20);
			this.rbYes.TabIndex = 0;
			this.rbYes.TabStop = true;
			this.rbYes.Text = "Так";
			this.rbYes.UseVisualStyleBackColor = true;
			((AppearanceBase)(object)appearance2).BackColor = System.Drawing.Color.White;
			this.ultraPanel1.Appearance = appearance2;
			this.ultraPanel1.ClientArea.Controls.Add((Control)this.ultraLabel3);
			((Control)(object)this.ultraPanel1).Dock = DockStyle.Top;
			((Control)(object)this.ultraPanel1).Location = new System.Drawing.Point(0, 0);
			((Control)(object)this.ultraPanel1).Name = "ultraPanel1";
			((Control)(object)this.ultraPanel1).Size = new System.Drawing.Size(680, 54);
			((Control)(object)this.ultraPanel1).TabIndex = 6;
			((AppearanceBase)(object)appearance3).BackColor = System.Drawing.Color.White;
			((AppearanceBase)(object)appearance3).ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
			((ControlBase)this.ultraLabel3).Appearance = appearance3;
			((Control)(object)this.ultraLabel3).AutoSize = true;
			((Control)(object)this.ultraLabel3).Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
			this.ultraLabel3.ImeMode = ImeMode.NoControl;
			((Control)(object)this.ultraLabel3).Location = new System.Drawing.Point(3, 16);
			((Control)(object)this.ultraLabel3).Name = "ultraLabel3";
			((Control)(object)this.ultraLabel3).Size = new System.Drawing.Size(216, 21);
			((Control)(object)this.ultraLabel3).TabIndex = 1;
			((Control)(object)this.ultraLabel3).Text = "Оберіть потрібний варіант";
			((ContainerControl)this).AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			((ContainerControl)this).AutoScaleMode = AutoScaleMode.Font;
			((Control)this).Controls.Add((Control)(object)this.ultraGroupBox1);
			((Control)this).Controls.Add((Control)(object)this.ultraPanel1);
			((Control)this).Name = "AskDpsPreviouslyFiledSheet";
			((Control)this).Size = new System.Drawing.Size(680, 500);
			((ISupportInitialize)this.ultraGroupBox1).EndInit();
			((Control)(object)this.ultraGroupBox1).ResumeLayout(false);
			((Control)(object)this.ultraGroupBox1).PerformLayout();
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ClientArea.PerformLayout();
			((Control)(object)this.ultraPanel1).ResumeLayout(false);
			((Control)(object)this).ResumeLayout(false);
		}
	}
}

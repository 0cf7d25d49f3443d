/*
 * A modal dialog edits one phone record (number, city code, fax and mobile flags) held in a
 * DataRowView. The static Edit method binds the row, shows the form and waits for it to close. The
 * Load handler then ties the controls to the TELNUM, FAX, CITYCODE and MOBILE columns. The OK
 * handler validates the input and closes the dialog only when the input is valid. Cancel, or a
 * failed commit, rolls the row back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface;
using Common.UI;
using ZvitInterface;

namespace EvreTix.Org
{
	public class FormOrgAdrTelEdit:FormZBase
	{
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private BindingSource dtbindingSource;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceFax;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteCityCode;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceMob;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private DevExpress.XtraEditors.SimpleButton ubtnOK;
		private DevExpress.XtraEditors.SimpleButton ubtnCancel;

		public FormOrgAdrTelEdit()
		{
			InitializeComponent();
			// Button styling is applied to the Cancel button only outside webApp interop mode.
			if(ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.webApp) CustomControls.SetButtonsStyle(ubtnCancel);
			uteCityCode.Focus();
		}

		/// <summary>
		/// Returns true only when the user pressed OK and EndEdit succeeded. On every other path
		/// the form is disposed and the row is rolled back: deleted if isNew, otherwise its edit is
		/// cancelled.
		/// </summary>
		internal static bool Edit(DataRowView dataRowView, bool isNew)
		{
			FormOrgAdrTelEdit uf=new FormOrgAdrTelEdit();
			// Set before ShowDialog because the Load handler binds the controls to this source.
			uf.dtbindingSource.DataSource=dataRowView;
			uf.ShowDialog();
			if(uf.DialogResult==DialogResult.OK)
			{
				try
				{
					// An error from EndEdit means the row was not saved, so the edit is undone and false is returned.
					dataRowView.EndEdit();
				}
				catch
				{
					if(isNew) dataRowView.Delete();
					else dataRowView.CancelEdit();
					uf.Dispose();
					return false;
				}
				uf.Dispose();
				return true;
			}
			else
			{
				if(isNew) dataRowView.Delete();
				else dataRowView.CancelEdit();
				uf.Dispose();
				return false;
			}
		}

		private void FormOrgAdrTelEdit_Load(object sender, EventArgs e)
		{
			ultraTextEditor2.DataBindings.Add("Text", dtbindingSource, "TELNUM", true);
			uceFax.DataBindings.Add("Checked", dtbindingSource, "FAX", true);
			uteCityCode.DataBindings.Add("Text", dtbindingSource, "CITYCODE", true);
			uceMob.DataBindings.Add("Checked", dtbindingSource, "MOBILE", true);
		}

		/// <summary>
		/// DialogResult is set only after all checks pass, which closes the modal dialog; each
		/// early return leaves it open with focus on the faulty field.
		/// </summary>
		private void ubtnOK_Click(object sender, EventArgs e)
		{
			if(!OrgFunc.PhoneCheck(ultraTextEditor2.Text))
			{
				MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				ultraTextEditor2.Focus();
				return;
			}
			// An empty number, or one with fewer than 4 digits as counted by GetLengthDigitOnly,
			// is rejected.
			if(string.IsNullOrEmpty(ultraTextEditor2.Text) || OrgFunc.GetLengthDigitOnly(ultraTextEditor2.Text)<4)
			{
				MsgBox.Show("Введіть мінімум 4 цифри", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				ultraTextEditor2.Focus();
				return;
			}
			// The city code is optional, but if given it may hold only digits and hyphens: "044"
			// passes, "04a" fails.
			if(!string.IsNullOrEmpty(uteCityCode.Text) && !System.Text.RegularExpressions.Regex.IsMatch(uteCityCode.Text, @"^[0-9-]+$"))
			{
				MsgBox.Show("Формат коду неправильний", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				uteCityCode.Focus();
				return;
			}
			DialogResult=DialogResult.OK;
		}

		private void ultraTextEditor2_TextChanged(object sender, EventArgs e)
		{
			int c=ultraTextEditor2.SelectionStart;
			// Removes every character other than digits, '-', '+', '(', ')' and '.', so "+38
			// (044)" becomes "+38(044)". The caret goes back to its old index, or to 0 when the
			// text is empty.
			ultraTextEditor2.Text=System.Text.RegularExpressions.Regex.Replace(ultraTextEditor2.Text, @"[^0-9-+().]+", string.Empty);
			ultraTextEditor2.SelectionStart = ultraTextEditor2.Text.Length == 0 ? 0 : c;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOrgAdrTelEdit));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.dtbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uceFax = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uteCityCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.uceMob = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnOK = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dtbindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteCityCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceMob)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraTextEditor2
            // 
            appearance1.BackColor = System.Drawing.Color.Cornsilk;
            this.ultraTextEditor2.Appearance = appearance1;
            this.ultraTextEditor2.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.ultraTextEditor2, "ultraTextEditor2");
            this.ultraTextEditor2.MaxLength = 17;
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            this.ultraTextEditor2.TextChanged += new System.EventHandler(this.ultraTextEditor2_TextChanged);
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // uceFax
            // 
            resources.ApplyResources(this.uceFax, "uceFax");
            this.uceFax.Name = "uceFax";
            // 
            // uteCityCode
            // 
            resources.ApplyResources(this.uteCityCode, "uteCityCode");
            this.uteCityCode.MaxLength = 5;
            this.uteCityCode.Name = "uteCityCode";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // uceMob
            // 
            resources.ApplyResources(this.uceMob, "uceMob");
            this.uceMob.Name = "uceMob";
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // ubtnOK
            // 
            this.ubtnOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnOk.Appearance.Font")));
            this.ubtnOK.Appearance.Options.UseFont = true;
            this.ubtnOK.AutoWidthInLayoutControl = true;
            resources.ApplyResources(this.ubtnOK, "ubtnOK");
            this.ubtnOK.Name = "ubtnOK";
            this.ubtnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubtnOK.Click += new System.EventHandler(this.ubtnOK_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Appearance.Font")));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.ubtnCancel, "ubtnCancel");
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // FormOrgAdrTelEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.uceMob);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.uteCityCode);
            this.Controls.Add(this.uceFax);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraTextEditor2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOrgAdrTelEdit";
            this.Load += new System.EventHandler(this.FormOrgAdrTelEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtbindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteCityCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceMob)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}

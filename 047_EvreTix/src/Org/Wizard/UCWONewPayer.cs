/*
 * A wizard page where the user picks the payer type with radio buttons, reading and writing the
 * IsJur and IsFiz flags of a shared ManageOrgInstance. CreateSheetSink must run first: it stores
 * that instance and the page to return to, and fills the radio buttons from the flags. Activate
 * then puts this page into the main form in place of the current page. NextSheet saves the choice
 * and builds the page that follows it, while PreviousSheet takes one code out of QuGroupCodeList
 * and goes back.
 */
using System;
using System.ComponentModel;
using Infragistics.Win.Misc;
using System.Windows.Forms;

namespace EvreTix.Org.Wizard
{
	/// <summary>
	/// Тип платника:
	/// - юридична особа
	/// - самостійна особа
	/// - керівник підпр. тощо
	/// - є обл. бухгалтер для фіз. особи
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class UCWONewPayer : System.Windows.Forms.UserControl, ISheetSinkProvider, ISheetSink
	{
		private ISheetSink previousSheet = null;
		private System.ComponentModel.IContainer components;

		private ManageOrgInstance orgInstance = null;

		private UltraPanel ultraPanel1;
		private UltraLabel ultraLabel1;
		private UltraLabel ultraLabel2;
		private RadioButton rBtJur;
		private RadioButton rBtBoss;
		private RadioButton rBtFiz;
		private UltraLabel ultraLabelEmployee;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheHasEmployee;
		private HelpProvider hpNewPayer = null;

		public UCWONewPayer()
		{
			InitializeComponent();

			// The help file path is built from the application base directory, so the help
			// subfolder must be installed beside the executable.
			hpNewPayer.HelpNamespace = System.AppDomain.CurrentDomain.BaseDirectory + @"help\Help1.CHM";
			hpNewPayer.SetHelpNavigator(this, HelpNavigator.TopicId);
			hpNewPayer.SetHelpKeyword(this, "59");
		}
		ISheetSink ISheetSinkProvider.CreateSheetSink(ManageOrgInstance org_instance,
			ISheetSink prev_sheet)
		{
			previousSheet = prev_sheet;
			orgInstance = org_instance;

			rBtJur.Checked = orgInstance.IsJur;
			rBtFiz.Checked = orgInstance.IsFiz;
			return this;
		}
		void ISheetSink.NextSheet()
		{
			if (orgInstance == null)
				return;

			orgInstance.IsJur = rBtJur.Checked;
			orgInstance.IsFiz = rBtFiz.Checked;
			ISheetSink next_sheet = null;

			// Coming from the certificate-loading page overrides the payer type. If Boss is chosen
			// and the previous page is a different one, next_sheet stays null and the wizard does
			// not move.
			if (previousSheet is UCWOCertLoadFromDisc)
				next_sheet = ((ISheetSinkProvider)new UCWOEMail()).
					CreateSheetSink(orgInstance, this);
			else if (orgInstance.IsJur)
				next_sheet = ((ISheetSinkProvider)new UCWOOrg()).
					CreateSheetSink(orgInstance, this);
			else if (orgInstance.IsFiz)
				next_sheet = ((ISheetSinkProvider)new UCWOSPD()).
					CreateSheetSink(orgInstance, this);

			if (next_sheet != null)
				next_sheet.Activate(this.Parent as FormSheetMain);
		}
		void ISheetSink.PreviousSheet()
		{
			if (previousSheet == null)
				return;

			// Which code is removed depends on the IsJur value that was last saved by NextSheet or
			// set before CreateSheetSink, not on the radio buttons shown now.
			if (orgInstance.IsJur)
			{
				orgInstance.QuGroupCodeList.Remove(1);
			}
			else
			{
				orgInstance.QuGroupCodeList.Remove(2);
			}

			previousSheet.Activate(this.Parent as FormSheetMain);
		}
		void ISheetSink.Activate(FormSheetMain parent_form)
		{
			// Only the first non-panel page is removed. The break is needed because removing from
			// the collection while the foreach goes on would make it throw.
			foreach (Control el in parent_form.Controls)
			{
				if ((!(el is UltraPanel)) && (el is ISheetSink))
				{
					parent_form.Controls.Remove(el);
					break;
				}
			}

			this.Parent = parent_form;
			this.Dock = DockStyle.Fill;

			parent_form.SetEnableOperation(true, true);
			// The Jur option is locked only for a certificate-based subject that is known and is
			// not a legal entity.
			if (orgInstance.IsFromCert && !orgInstance.IsJur &&
				!orgInstance.UndefinedSubject)
				rBtJur.Enabled = false;
			else
				rBtJur.Enabled = true;
			Show();
		}
		#region Clean up resourses
		ISheetSink ISheetSinkProvider.PreviousSheet
		{
			get
			{
				return previousSheet;
			}
		}

		public void ReleaseResource()
		{
			previousSheet = null;
			orgInstance = null;
			this.Dispose();
		}
		#endregion
		/// <summary>
		/// Очистити використовувані ресурси.
		/// </summary>
		protected override void Dispose(bool disposing)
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

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWONewPayer));
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.rBtJur = new System.Windows.Forms.RadioButton();
			this.rBtBoss = new System.Windows.Forms.RadioButton();
			this.rBtFiz = new System.Windows.Forms.RadioButton();
			this.ultraLabelEmployee = new Infragistics.Win.Misc.UltraLabel();
			this.ucheHasEmployee = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.hpNewPayer = new System.Windows.Forms.HelpProvider();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucheHasEmployee)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraPanel1
			// 
			appearance1.BackColor = System.Drawing.Color.White;
			this.ultraPanel1.Appearance = appearance1;
			// 
			// ultraPanel1.ClientArea
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
			this.hpNewPayer.SetShowHelp(this.ultraPanel1.ClientArea, ((bool)(resources.GetObject("ultraPanel1.ClientArea.ShowHelp"))));
			resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
			this.ultraPanel1.Name = "ultraPanel1";
			this.hpNewPayer.SetShowHelp(this.ultraPanel1, ((bool)(resources.GetObject("ultraPanel1.ShowHelp"))));
			// 
			// ultraLabel1
			// 
			appearance2.BackColor = System.Drawing.Color.White;
			appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.ultraLabel1.Appearance = appearance2;
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			this.hpNewPayer.SetShowHelp(this.ultraLabel1, ((bool)(resources.GetObject("ultraLabel1.ShowHelp"))));
			// 
			// ultraLabel2
			// 
			resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
			this.ultraLabel2.Name = "ultraLabel2";
			this.hpNewPayer.SetShowHelp(this.ultraLabel2, ((bool)(resources.GetObject("ultraLabel2.ShowHelp"))));
			// 
			// rBtJur
			// 
			resources.ApplyResources(this.rBtJur, "rBtJur");
			this.rBtJur.Checked = true;
			this.rBtJur.Name = "rBtJur";
			this.hpNewPayer.SetShowHelp(this.rBtJur, ((bool)(resources.GetObject("rBtJur.ShowHelp"))));
			this.rBtJur.TabStop = true;
			this.rBtJur.UseVisualStyleBackColor = true;
			this.rBtJur.CheckedChanged += new System.EventHandler(this.rBtJur_CheckedChanged);
			// 
			// rBtBoss
			// 
			resources.ApplyResources(this.rBtBoss, "rBtBoss");
			this.rBtBoss.Name = "rBtBoss";
			this.hpNewPayer.SetShowHelp(this.rBtBoss, ((bool)(resources.GetObject("rBtBoss.ShowHelp"))));
			this.rBtBoss.TabStop = true;
			this.rBtBoss.UseVisualStyleBackColor = true;
			this.rBtBoss.CheckedChanged += new System.EventHandler(this.rBtBoss_CheckedChanged);
			// 
			// rBtFiz
			// 
			resources.ApplyResources(this.rBtFiz, "rBtFiz");
			this.rBtFiz.Name = "rBtFiz";
			this.hpNewPayer.SetShowHelp(this.rBtFiz, ((bool)(resources.GetObject("rBtFiz.ShowHelp"))));
			this.rBtFiz.TabStop = true;
			this.rBtFiz.UseVisualStyleBackColor = true;
			this.rBtFiz.CheckedChanged += new System.EventHandler(this.rBtFiz_CheckedChanged);
			// 
			// ultraLabelEmployee
			// 
			resources.ApplyResources(this.ultraLabelEmployee, "ultraLabelEmployee");
			this.ultraLabelEmployee.Name = "ultraLabelEmployee";
			this.hpNewPayer.SetShowHelp(this.ultraLabelEmployee, ((bool)(resources.GetObject("ultraLabelEmployee.ShowHelp"))));
			// 
			// ucheHasEmployee
			// 
			this.ucheHasEmployee.Checked = true;
			this.ucheHasEmployee.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.ucheHasEmployee, "ucheHasEmployee");
			this.ucheHasEmployee.Name = "ucheHasEmployee";
			this.hpNewPayer.SetShowHelp(this.ucheHasEmployee, ((bool)(resources.GetObject("ucheHasEmployee.ShowHelp"))));
			// 
			// UCWONewPayer
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ucheHasEmployee);
			this.Controls.Add(this.ultraLabelEmployee);
			this.Controls.Add(this.rBtFiz);
			this.Controls.Add(this.rBtBoss);
			this.Controls.Add(this.rBtJur);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.ultraPanel1);
			this.hpNewPayer.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.Name = "UCWONewPayer";
			this.hpNewPayer.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ClientArea.PerformLayout();
			this.ultraPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ucheHasEmployee)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Choosing Fiz disables and clears the employee checkbox. Jur disables it and ticks it,
		/// and Boss enables it unticked, so the handler that fires last sets its final state.
		/// </summary>
		private void rBtFiz_CheckedChanged(object sender, System.EventArgs e)
		{
			bool is_checked = (sender as RadioButton).Checked;
			ultraLabelEmployee.Enabled = !is_checked;
			ucheHasEmployee.Enabled = !is_checked;
			ucheHasEmployee.Checked = !is_checked;
		}

		private void rBtBoss_CheckedChanged(object sender, System.EventArgs e)
		{
			bool is_checked = (sender as RadioButton).Checked;
			ultraLabelEmployee.Enabled = is_checked;
			ucheHasEmployee.Enabled = is_checked;
			ucheHasEmployee.Checked = false;
		}

		private void rBtJur_CheckedChanged(object sender, System.EventArgs e)
		{
			bool is_checked = (sender as RadioButton).Checked;
			ultraLabelEmployee.Enabled = !is_checked;
			ucheHasEmployee.Enabled = !is_checked;
			ucheHasEmployee.Checked = is_checked;

		}
	}
}

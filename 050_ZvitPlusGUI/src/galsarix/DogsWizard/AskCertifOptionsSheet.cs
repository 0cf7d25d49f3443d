/*
 * Runs one wizard step in which five check boxes decide which form codes are added to a list
 * shared with the other steps. CreateSheetSink stores the caller's list and the step to return to.
 * Activate hosts this control in the main form and keeps that form in mainfrm. NextSheet needs
 * mainfrm, so it must run after Activate; it edits the list and activates the next step with this
 * one as its back link.
 */
using Common.UI;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface.Client;
using EvreTix;

namespace ZvitPlusGUI.galsarix.DogsWizard
{
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class AskCertifOptionsSheet : UserControl, ISheetDogsProvider, ISheetDogs
	{
		private ISheetDogs previousSheet;

		private IContainer components = null;

		private UltraPanel ultraPanel1;

		private UltraLabel ultraLabel3;

		private UltraGroupBox ultraGroupBox1;

		private UltraCheckEditor chkEd5;

		private UltraCheckEditor chkEd4;

		private UltraCheckEditor chkEd3;

		private UltraCheckEditor chkEd2;

		private UltraCheckEditor chkEd1;

		private FormSheetMain mainfrm;

		/// <summary>
		/// CreateSheetSink replaces this with the caller's list object, not a copy, so edits made
		/// here are seen by every step holding that list.
		/// </summary>
		private List<long> _FormCodes = new List<long>();

		public ISheetDogs PreviousSheet => previousSheet;

		public AskCertifOptionsSheet()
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
			// Removes each code the main form's predicate accepts before the adds below, so the
			// list ends with the codes it rejects plus at most one code per box group.
			_FormCodes.RemoveAll(mainfrm.CertifFormsExists);
			if (chkEd1.Checked || chkEd2.Checked || chkEd3.Checked)
			{
				// Each box group adds one code, picked by Globals.IsCurrFirmJur; e.g. boxes 2 and
				// 5 ticked with IsCurrFirmJur true add 7224 and then 7120.
				_FormCodes.Add(Globals.IsCurrFirmJur ? 7224 : 7225);
			}
			if (chkEd4.Checked || chkEd5.Checked)
			{
				_FormCodes.Add(Globals.IsCurrFirmJur ? 7120 : 7223);
			}
			ISheetDogs iSheetDogs = null;
			string Msg = string.Empty;
			// The message names the documents the ticks above added: both, the notice only, or the agreement only.
			if ((chkEd1.Checked || chkEd2.Checked || chkEd3.Checked) && (chkEd4.Checked || chkEd5.Checked))
			{
				Msg = "По закінченню роботи майстра буде створено Договір „Про визнання електронних документів” та ”Повідомлення про реєстрацію електронного підпису ”";
			}
			else if (chkEd4.Checked || chkEd5.Checked)
			{
				Msg = "По закінченню роботи майстра буде створено ”Повідомлення про реєстрацію електронного підпису” ";
			}
			else if (chkEd1.Checked || chkEd2.Checked || chkEd3.Checked)
			{
				Msg = "По закінченню роботи майстра буде створено Договір „Про визнання електронних документів”";
			}
			if (!string.IsNullOrEmpty(Msg))
			{
				// UCInfo shows Msg first, with TeldanexChoiceSheet as the step after it.
				UCInfo sheeDogsProvider = new UCInfo(Msg, new TeldanexChoiceSheet());
				iSheetDogs = ((ISheetDogsProvider)sheeDogsProvider).CreateSheetSink(_FormCodes, this);
			}
			else
			{
				// No box is ticked, so Msg stays empty, no code was added and the wizard goes
				// straight on.
				TeldanexChoiceSheet sheeDogsProvider2 = new TeldanexChoiceSheet();
				iSheetDogs = ((ISheetDogsProvider)sheeDogsProvider2).CreateSheetSink(_FormCodes, this);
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
			// Takes out only the first hosted step that is not an UltraPanel, which is the one
			// being replaced, then stops.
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
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.chkEd5 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.chkEd4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.chkEd3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.chkEd2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.chkEd1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraPanel1.ClientArea.SuspendLayout();
			((Control)(object)this.ultraPanel1).SuspendLayout();
			((ISupportInitialize)this.ultraGroupBox1).BeginInit();
			((Control)(object)this.ultraGroupBox1).SuspendLayout();
			((ISupportInitialize)this.chkEd5).BeginInit();
			((ISupportInitialize)this.chkEd4).BeginInit();
			((ISupportInitialize)this.chkEd3).BeginInit();
			((ISupportInitialize)this.chkEd2).BeginInit();
			((ISupportInitialize)this.chkEd1).BeginInit();
			((Control)(object)this).SuspendLayout();
			((AppearanceBase)(object)appearance).BackColor = System.Drawing.Color.White;
			this.ultraPanel1.Appearance = appearance;
			this.ultraPanel1.ClientArea.Controls.Add((Control)this.ultraLabel3);
			((Control)(object)this.ultraPanel1).Dock = DockStyle.Top;
			((Control)(object)this.ultraPanel1).Location = new System.Drawing.Point(0, 0);
			((Control)(object)this.ultraPanel1).Name = "ultraPanel1";
			((Control)(object)this.ultraPanel1).Size = new System.Drawing.Size(680, 54);
			((Control)(object)this.ultraPanel1).TabIndex = 16;
			((AppearanceBase)(object)appearance2).BackColor = System.Drawing.Color.White;
			((AppearanceBase)(object)appearance2).ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
			((ControlBase)this.ultraLabel3).Appearance = appearance2;
			((Control)(object)this.ultraLabel3).AutoSize = true;
			((Control)(object)this.ultraLabel3).Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
			this.ultraLabel3.ImeMode = ImeMode.NoControl;
			((Control)(object)this.ultraLabel3).Location = new System.Drawing.Point(3, 16);
			((Control)(object)this.ultraLabel3).Name = "ultraLabel3";
			((Control)(object)this.ultraLabel3).Size = new System.Drawing.Size(216, 21);
			((Control)(object)this.ultraLabel3).TabIndex = 1;
			((Control)(object)this.ultraLabel3).Text = "Оберіть потрібний варіант";
			((Control)(object)this.ultraGroupBox1).Controls.Add((Control)(object)this.chkEd5);
			((Control)(object)this.ultraGroupBox1).Controls.Add((Control)(object)this.chkEd4);
			((Control)(object)this.ultraGroupBox1).Controls.Add((Control)(object)this.chkEd3);
			((Control)(object)this.ultraGroupBox1).Controls.Add((Control)(object)this.chkEd2);
			((Control)(object)this.ultraGroupBox1).Controls.Add((Control)(object)this.chkEd1);
			((Control)(object)this.ultraGroupBox1).Dock = DockStyle.Fill;
			((Control)(object)this.ultraGroupBox1).Location = new System.Drawing.Point(0, 54);
			((Control)(object)this.ultraGroupBox1).Name = "ultraGroupBox1";
			((Control)(object)this.ultraGroupBox1).Size = new System.Drawing.Size(680, 446);
			((Control)(object)this.ultraGroupBox1).TabIndex = 17;
			((AppearanceBase)(object)appearance3).FontData.BoldAsString = "False";
			((AppearanceBase)(object)appearance3).FontData.SizeInPoints = 10f;
			((UltraToggleEditorBase)(object)this.chkEd5).Appearance = appearance3;
			((Control)(object)this.chkEd5).Location = new System.Drawing.Point(6, 175);
			((Control)(object)this.chkEd5).Name = "chkEd5";
			((Control)(object)this.chkEd5).Size = new System.Drawing.Size(651, 33);
			((Control)(object)this.chkEd5).TabIndex = 20;
			((Control)(object)this.chkEd5).Text = "Співробітнику перевидано сертифікат з будь-яких причин (втрата секретного ключа, зміна реквізитів, тощо)";
			((AppearanceBase)(object)appearance4).FontData.BoldAsString = "False";
			((AppearanceBase)(object)appearance4).FontData.SizeInPoints = 10f;
			((UltraToggleEditorBase)(object)this.chkEd4).Appearance = appearance4;
			((Control)(object)this.chkEd4).Location = new System.Drawing.Point(6, 136);
			((Control)(object)this.chkEd4).Name = "chkEd4";
			((Control)(object)this.chkEd4).Size = new System.Drawing.Size(408, 33);
			((Control)(object)this.chkEd4).TabIndex = 19;
			((Control)(object)this.chkEd4).Text = "Співробітник отримав сертифікат ЕП";
			((AppearanceBase)(object)appearance5).FontData.BoldAsString = "False";
			((AppearanceBase)(object)appearance5).FontData.SizeInPoints = 10f;
			((UltraToggleEditorBase)(object)this.chkEd3).Appearance = appearance5;
			((Control)(object)this.chkEd3).Location = new System.Drawing.Point(6, 97);
			((Control)(object)this.chkEd3).Name = "chkEd3";
			((Control)(object)this.chkEd3).Size = new System.Drawing.Size(666, 33);
			((Control)(object)this.chkEd3).TabIndex = 18;
			((Control)(object)this.chkEd3).Text = "Організації необхідно повторно подати електронний договір до ДПС ";
			((AppearanceBase)(object)appearance6).FontData.BoldAsString = "False";
			((AppearanceBase)(object)appearance6).FontData.SizeInPoints = 10f;
			((UltraToggleEditorBase)(object)this.chkEd2).Appearance = appearance6;
			((Control)(object)this.chkEd2).Location = new System.Drawing.Point(6, 58);
			((Control)(object)this.chkEd2).Name = "chkEd2";
			((Control)(object)this.chkEd2).Size = new System.Drawing.Size(651, 33);
			((Control)(object)this.chkEd2).TabIndex = 17;
			((Control)(object)this.chkEd2).Text = "Організації необхідно подати електронний договір до іншої податкової інспекції ";
			((AppearanceBase)(object)appearance7).FontData.BoldAsString = "False";
			((AppearanceBase)(object)appearance7).FontData.SizeInPoints = 10f;
			((UltraToggleEditorBase)(object)this.chkEd1).Appearance = appearance7;
			((Control)(object)this.chkEd1).Location = new System.Drawing.Point(6, 6);
			((Control)(object)this.chkEd1).Name = "chkEd1";
			((Control)(object)this.chkEd1).Size = new System.Drawing.Size(666, 46);
			((Control)(object)this.chkEd1).TabIndex = 16;
			((Control)(object)this.chkEd1).Text = "У організації змінилися реквізити (адреса, назва, тощо) і я хочу повідомити про це ДПС, відправивши повторно електронний договір";
			((ContainerControl)this).AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			((ContainerControl)this).AutoScaleMode = AutoScaleMode.Font;
			((Control)this).Controls.Add((Control)(object)this.ultraGroupBox1);
			((Control)this).Controls.Add((Control)(object)this.ultraPanel1);
			((Control)this).Name = "AskCertifOptionsSheet";
			((Control)this).Size = new System.Drawing.Size(680, 500);
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ClientArea.PerformLayout();
			((Control)(object)this.ultraPanel1).ResumeLayout(false);
			((ISupportInitialize)this.ultraGroupBox1).EndInit();
			((Control)(object)this.ultraGroupBox1).ResumeLayout(false);
			((ISupportInitialize)this.chkEd5).EndInit();
			((ISupportInitialize)this.chkEd4).EndInit();
			((ISupportInitialize)this.chkEd3).EndInit();
			((ISupportInitialize)this.chkEd2).EndInit();
			((ISupportInitialize)this.chkEd1).EndInit();
			((Control)(object)this).ResumeLayout(false);
		}
	}
}

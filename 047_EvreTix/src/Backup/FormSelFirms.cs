/*
 * Shows a dialog where the user ticks which organizations to include in a backup or a restore. For
 * a restore the rows come from the firm list passed in. For a backup they come from the IOrg
 * object of the current environment: the full list for administrators, otherwise the list for
 * Globals.UserID. Organizations without a name are skipped and flagged, so that a warning appears
 * one second after the form is shown. Ticks are kept in the CHK column of a DataTable bound to
 * grOrgs. Ctrl+A and Space change them, the search box hides rows, and Firms reads the ticked rows
 * back.
 */
using DevExpress.Utils;
using MELVILIA.Config;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Backup;
namespace EvreTix.Backup;

public class FormSelFirms : FormZBase
{
	public enum SelectKind
	{
		ForBackup,
		ForRestore
	}

	/// <summary>
	/// Decides in LoadFirmList whether rows come from the passed list or from the IOrg provider.
	/// </summary>
	private SelectKind _SelKind;

	private DataTable _FirmItems;

	/// <summary>
	/// Time of the last Ctrl+A, used to detect a repeat press within one second.
	/// </summary>
	private DateTime _LastCTA;

	/// <summary>
	/// Tick value most recently applied to every row by Ctrl+A; it starts as true.
	/// </summary>
	private bool _LastCTASel;

	private GridController _GridController;

	/// <summary>
	/// Set by LoadFirmList when a nameless organization was skipped, and read by
	/// FormSelFirms_Shown.
	/// </summary>
	private bool isExistsNameNull;

	private IContainer components;

	private Infragistics.Win.Misc.UltraPanel ultraPanelInfo;

	private Infragistics.Win.Misc.UltraPanel ultraPanel1;

	private UltraGrid grOrgs;

	private Infragistics.Win.Misc.UltraPanel ultraPanel3;

	private Infragistics.Win.Misc.UltraPanel ultraPanel2;

	private Infragistics.Win.Misc.UltraLabel ultraLabel6;

	private Infragistics.Win.Misc.UltraLabel ultraLabel5;

	private Infragistics.Win.Misc.UltraLabel ultraLabel4;

	private Infragistics.Win.Misc.UltraLabel ultraLabel3;

	private Infragistics.Win.Misc.UltraLabel ultraLabel2;

	private Infragistics.Win.Misc.UltraLabel ultraLabel1;

	private Panel panel4;

	private PictureBox pictureBox2;

	private Panel panel6;

	private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_SearchText;

	private DevExpress.XtraEditors.SimpleButton btOk;

	private DevExpress.XtraEditors.SimpleButton btCancel;

	/// <summary>
	/// Builds a new BakFirms on each read from the rows whose CHK is true; a DBNull CHK counts as
	/// unticked. Restore rows never set CODE, so their ORGCODE comes out null.
	/// </summary>
	public ZvitInterface.Backup.BakFirms Firms
	{
		get
		{
			ZvitInterface.Backup.BakFirms backupFirms = new ZvitInterface.Backup.BakFirms
			{
				FullBackup = false
			};
			foreach (DataRow row in _FirmItems.Rows)
			{
				object obj = row["CHK"];
				if (obj != DBNull.Value && Convert.ToBoolean(obj))
				{
					object code = row["CODE"];
					backupFirms.Add(new ZvitInterface.Backup.BakFirm(row["EDRPOU"].ToString(), row["DEPT"].ToString(), row["NAME"].ToString())
					{
						ORGCODE = (code == DBNull.Value) ? ((long?)null) : Convert.ToInt32(code)
					});
				}
			}
			return backupFirms;
		}
	}

	public FormSelFirms(SelectKind kind)
		: this(kind, null)
	{
	}

	public FormSelFirms(SelectKind kind, ZvitInterface.Backup.BakFirms firms)
	{
		// A restore has no other source of rows, so an empty or null list is rejected; a backup
		// accepts null.
		if (kind == SelectKind.ForRestore && (firms == null || firms.Count == 0))
		{
			throw new Exception("Firms count cant be 0");
		}
		// These column names must match the grid columns declared in InitializeComponent and the
		// names read by Firms.
		_FirmItems = new DataTable();
		_FirmItems.Columns.Add(new DataColumn("CODE", typeof(int)));
		_FirmItems.Columns.Add(new DataColumn("CHK", typeof(bool)));
		_FirmItems.Columns.Add(new DataColumn("EDRPOU", typeof(string)));
		_FirmItems.Columns.Add(new DataColumn("DEPT", typeof(string)));
		_FirmItems.Columns.Add(new DataColumn("NAME", typeof(string)));
		_SelKind = kind;
		_LastCTA = DateTime.MinValue;
		_LastCTASel = true;
		InitializeComponent();
		if (Globals.InteropMode != PrgInteropMode.CtaAuto)
		{
			Common.UI.CustomControls.SetButtonsStyle(btCancel);
		}
		LoadFirmList(firms, ref isExistsNameNull);
		_GridController = new GridController(grOrgs);
		grOrgs.DataSource = _FirmItems;
		ultraPanelInfo.Visible = Globals.InteropMode != PrgInteropMode.CtaAuto;
	}

	private void FormSelFirms_Shown(object sender, EventArgs e)
	{
		if (!isExistsNameNull)
		{
			return;
		}
		// The message is raised from a one-second timer rather than directly in the Shown handler;
		// the timer stops itself on the first tick, so the message shows once.
		Timer delayTimer = new Timer();
		delayTimer.Tick += delegate
		{
			delayTimer.Stop();
			MessageBox.Show("Виявлено підприємства в яких відсутня назва. Рекомендуємо виправити для запобігання помилок при поданні звітності.", "Попередження", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		};
		delayTimer.Interval = 1000;
		delayTimer.Start();
	}

	private void LoadFirmList(ZvitInterface.Backup.BakFirms firms, ref bool isExistsNameNull)
	{
		isExistsNameNull = false;
		if (_SelKind == SelectKind.ForRestore)
		{
			foreach (ZvitInterface.Backup.BakFirm firm in firms)
			{
				DataRow newRow = _FirmItems.NewRow();
				newRow["CHK"] = true;
				newRow["EDRPOU"] = firm.EDRPOU;
				newRow["DEPT"] = firm.Dept;
				newRow["NAME"] = firm.Name;
				_FirmItems.Rows.Add(newRow);
			}
			return;
		}
		IOrg org = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
		IUser user = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IUser)) as IUser;
		OrgDS orgDS = new OrgDS();
		// Administrators get the full organization list; other users get only the list returned
		// for their user ID.
		if (user.CheckUserAdministrator(Globals.UserID))
		{
			orgDS = org.GetOrgListForLogin();
		}
		else
		{
			orgDS = org.GetOrgListForLoginNewModule(Globals.UserID);
		}
		foreach (OrgDS.OrgShortListRow row in orgDS.OrgShortList.Rows)
		{
			// A nameless organization is left out of the grid entirely, not just marked.
			if (row.IsNAMENull())
			{
				isExistsNameNull = true;
				continue;
			}
			DataRow newRow = _FirmItems.NewRow();
			newRow["CHK"] = true;
			newRow["EDRPOU"] = row.EDRPOU;
			newRow["DEPT"] = (row.IsDEPTNull() ? string.Empty : row.DEPT);
			newRow["NAME"] = row.NAME;
			newRow["CODE"] = row.CODE;
			_FirmItems.Rows.Add(newRow);
		}
	}

	private void grOrgs_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.Control && e.KeyCode == Keys.A)
		{
			// A Ctrl+A within one second of the previous one flips the tick for all rows;
			// otherwise every row is ticked. For example, a press at 0 s ticks all, a press at 0.5
			// s unticks all, and a press at 3 s ticks all again.
			DateTime dateTime = _LastCTA.AddSeconds(1.0);
			e.SuppressKeyPress = true;
			if (dateTime > DateTime.Now)
			{
				_LastCTASel = !_LastCTASel;
			}
			else
			{
				_LastCTASel = true;
			}
			_LastCTA = DateTime.Now;
			// Hidden rows are included, so rows filtered out by the search box also change.
			foreach (DataRow row in _FirmItems.Rows)
			{
				row["CHK"] = _LastCTASel;
			}
		}
		else if (e.KeyCode == Keys.Space)
		{
			e.SuppressKeyPress = true;
			if (grOrgs.ActiveRow == null)
			{
				return;
			}
			// A null or DBNull cell is treated as unticked, so Space ticks it.
			object value = grOrgs.ActiveRow.Cells["CHK"].Value;
			if (value == null || value == DBNull.Value)
			{
				value = false;
			}
			bool flag = (bool)value;
			grOrgs.ActiveRow.Cells["CHK"].Value = !flag;
		}
	}

	private void ultraLabel3_Click(object sender, EventArgs e)
	{
		string path = Globals.RequestHelpFile("UCBackup.chm");
		Help.ShowHelp(this, path);
	}

	private void ultraLabel4_Click(object sender, EventArgs e)
	{
		string path = Globals.RequestHelpFile("UCPlanner.chm");
		Help.ShowHelp(this, path);
	}

	private void tb_SearchText_ValueChanged(object sender, EventArgs e)
	{
		// The active row is cleared first so the filter can start fresh.
		grOrgs.ActiveRow = null;
		string findText = tb_SearchText.Text.ToLower();
		foreach (UltraGridRow row in grOrgs.Rows)
		{
			row.Hidden = false;
			if (!string.IsNullOrEmpty(findText))
			{
				// Matching is done on the lowered text; an empty search leaves every row visible.
				row.Hidden = !Find(findText, row);
			}
		}
		// Only when the filter hides some rows does the first visible row become active and
		// selected. The null check covers the case where no row matches.
		if (grOrgs.Rows.VisibleRowCount != grOrgs.Rows.Count && grOrgs.Rows.Count > 0)
		{
			grOrgs.ActiveRow = grOrgs.Rows.GetRowAtVisibleIndex(0);
			if (grOrgs.ActiveRow != null)
			{
				grOrgs.ActiveRow.Selected = true;
			}
		}
	}

	private bool Find(string findText, UltraGridRow row)
	{
		// Matches a substring of EDRPOU or NAME regardless of case; DEPT is not searched.
		return row.Cells["EDRPOU"].Value.ToString().ToLower().Contains(findText) || row.Cells["NAME"].Value.ToString().ToLower()
			.Contains(findText);
	}

	private void grOrgs_InitializeLayout(object sender, InitializeLayoutEventArgs e)
	{
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Declares CHK as the only editable column, with a header checkbox; CODE is hidden. The OK and
	/// Cancel buttons close the dialog through their DialogResult values.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelFirms));
		Infragistics.Win.UltraWinGrid.UltraGridBand band = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
		Infragistics.Win.UltraWinGrid.UltraGridColumn column = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHK");
		Infragistics.Win.UltraWinGrid.UltraGridColumn column2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EDRPOU");
		Infragistics.Win.UltraWinGrid.UltraGridColumn column3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DEPT");
		Infragistics.Win.UltraWinGrid.UltraGridColumn column4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
		Infragistics.Win.UltraWinGrid.UltraGridColumn column5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE", 0);
		Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
		ultraPanelInfo = new Infragistics.Win.Misc.UltraPanel();
		ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
		ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
		ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
		ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
		ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
		ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
		ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
		grOrgs = new Infragistics.Win.UltraWinGrid.UltraGrid();
		ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
		ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
		panel4 = new System.Windows.Forms.Panel();
		pictureBox2 = new System.Windows.Forms.PictureBox();
		panel6 = new System.Windows.Forms.Panel();
		tb_SearchText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
		btOk = new DevExpress.XtraEditors.SimpleButton();
		btCancel = new DevExpress.XtraEditors.SimpleButton();
		ultraPanelInfo.ClientArea.SuspendLayout();
		ultraPanelInfo.SuspendLayout();
		ultraPanel1.ClientArea.SuspendLayout();
		ultraPanel1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)grOrgs).BeginInit();
		ultraPanel3.ClientArea.SuspendLayout();
		ultraPanel3.SuspendLayout();
		ultraPanel2.ClientArea.SuspendLayout();
		ultraPanel2.SuspendLayout();
		panel4.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
		((System.ComponentModel.ISupportInitialize)tb_SearchText).BeginInit();
		SuspendLayout();
		ultraPanelInfo.ClientArea.Controls.Add(ultraLabel6);
		ultraPanelInfo.ClientArea.Controls.Add(ultraLabel5);
		ultraPanelInfo.ClientArea.Controls.Add(ultraLabel4);
		ultraPanelInfo.ClientArea.Controls.Add(ultraLabel3);
		ultraPanelInfo.ClientArea.Controls.Add(ultraLabel2);
		ultraPanelInfo.ClientArea.Controls.Add(ultraLabel1);
		resources.ApplyResources(ultraPanelInfo, "ultraPanelInfo");
		ultraPanelInfo.Name = "ultraPanelInfo";
		resources.ApplyResources(ultraLabel6, "ultraLabel6");
		ultraLabel6.Name = "ultraLabel6";
		resources.ApplyResources(ultraLabel5, "ultraLabel5");
		ultraLabel5.Name = "ultraLabel5";
		resources.ApplyResources(ultraLabel4, "ultraLabel4");
		ultraLabel4.Name = "ultraLabel4";
		ultraLabel4.Click += new System.EventHandler(ultraLabel4_Click);
		resources.ApplyResources(ultraLabel3, "ultraLabel3");
		ultraLabel3.Name = "ultraLabel3";
		ultraLabel3.Click += new System.EventHandler(ultraLabel3_Click);
		resources.ApplyResources(ultraLabel2, "ultraLabel2");
		ultraLabel2.Name = "ultraLabel2";
		resources.ApplyResources(ultraLabel1, "ultraLabel1");
		ultraLabel1.Name = "ultraLabel1";
		ultraPanel1.ClientArea.Controls.Add(grOrgs);
		ultraPanel1.ClientArea.Controls.Add(ultraPanel3);
		ultraPanel1.ClientArea.Controls.Add(ultraPanel2);
		resources.ApplyResources(ultraPanel1, "ultraPanel1");
		ultraPanel1.Name = "ultraPanel1";
		grOrgs.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
		column.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
		column.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
		column.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
		resources.ApplyResources(column.Header, "ultraGridColumn1.Header");
		column.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
		column.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.None;
		column.Header.VisiblePosition = 0;
		column.Width = 22;
		column.ForceApplyResources = "Header";
		column2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
		column2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
		resources.ApplyResources(column2.Header, "ultraGridColumn2.Header");
		column2.Header.VisiblePosition = 1;
		column2.Width = 97;
		column2.ForceApplyResources = "Header";
		column3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
		column3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
		resources.ApplyResources(column3.Header, "ultraGridColumn3.Header");
		column3.Header.VisiblePosition = 2;
		column3.Width = 114;
		column3.ForceApplyResources = "Header";
		column4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
		column4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
		resources.ApplyResources(column4.Header, "ultraGridColumn4.Header");
		column4.Header.VisiblePosition = 3;
		column4.ForceApplyResources = "Header";
		column5.DataType = typeof(int);
		column5.Header.VisiblePosition = 4;
		column5.Hidden = true;
		band.Columns.AddRange(new object[5] { column, column2, column3, column4, column5 });
		grOrgs.DisplayLayout.BandsSerializer.Add(band);
		grOrgs.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
		grOrgs.DisplayLayout.MaxRowScrollRegions = 1;
		grOrgs.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
		appearance.BorderColor = System.Drawing.Color.Silver;
		grOrgs.DisplayLayout.Override.RowAppearance = appearance;
		grOrgs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
		grOrgs.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
		grOrgs.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
		resources.ApplyResources(grOrgs, "grOrgs");
		grOrgs.Name = "grOrgs";
		grOrgs.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
		grOrgs.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(grOrgs_InitializeLayout);
		ultraPanel3.ClientArea.Controls.Add(btOk);
		ultraPanel3.ClientArea.Controls.Add(btCancel);
		resources.ApplyResources(ultraPanel3, "ultraPanel3");
		ultraPanel3.Name = "ultraPanel3";
		ultraPanel2.ClientArea.Controls.Add(panel4);
		resources.ApplyResources(ultraPanel2, "ultraPanel2");
		ultraPanel2.Name = "ultraPanel2";
		panel4.Controls.Add(pictureBox2);
		panel4.Controls.Add(panel6);
		panel4.Controls.Add(tb_SearchText);
		resources.ApplyResources(panel4, "panel4");
		panel4.Name = "panel4";
		pictureBox2.Image = EvreTix.Properties.Resources.Search;
		resources.ApplyResources(pictureBox2, "pictureBox2");
		pictureBox2.Name = "pictureBox2";
		pictureBox2.TabStop = false;
		resources.ApplyResources(panel6, "panel6");
		panel6.BackColor = System.Drawing.Color.Silver;
		panel6.Name = "panel6";
		resources.ApplyResources(tb_SearchText, "tb_SearchText");
		tb_SearchText.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
		tb_SearchText.Name = "tb_SearchText";
		tb_SearchText.ValueChanged += new System.EventHandler(tb_SearchText_ValueChanged);
		resources.ApplyResources(btOk, "btOk");
		btOk.Appearance.Font = (System.Drawing.Font)resources.GetObject("btnOK.Appearance.Font");
		btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
		btOk.Appearance.Options.UseFont = true;
		btOk.AutoWidthInLayoutControl = true;
		btOk.Name = "btOk";
		btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
		resources.ApplyResources(btCancel, "btCancel");
		btCancel.Appearance.Font = (System.Drawing.Font)resources.GetObject("btnCancel.Appearance.Font");
		btCancel.Appearance.Options.UseFont = true;
		btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		btCancel.Name = "btCancel";
		btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
		AcceptButton = btOk;
		resources.ApplyResources(this, "$this");
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		Controls.Add(ultraPanel1);
		Controls.Add(ultraPanelInfo);
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		Name = "FormSelFirms";
		ShowInTaskbar = false;
		Shown += new System.EventHandler(FormSelFirms_Shown);
		ultraPanelInfo.ClientArea.ResumeLayout(false);
		ultraPanelInfo.ClientArea.PerformLayout();
		ultraPanelInfo.ResumeLayout(false);
		ultraPanel1.ClientArea.ResumeLayout(false);
		ultraPanel1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)grOrgs).EndInit();
		ultraPanel3.ClientArea.ResumeLayout(false);
		ultraPanel3.ResumeLayout(false);
		ultraPanel2.ClientArea.ResumeLayout(false);
		ultraPanel2.ResumeLayout(false);
		panel4.ResumeLayout(false);
		panel4.PerformLayout();
		((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
		((System.ComponentModel.ISupportInitialize)tb_SearchText).EndInit();
		ResumeLayout(false);
	}
}

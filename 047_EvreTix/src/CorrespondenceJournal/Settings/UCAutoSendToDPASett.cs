/*
 * Binds one AutoSendToDPASett object to a settings panel and writes each user edit straight back
 * to it. DataBind fills the editors from the settings, substitutes defaults for unset dates,
 * statuses and document types, and builds in-memory DataTables for the users, partner groups,
 * statuses and copies checked lists. After that, each editor's change handler updates its own
 * setting. The users, partner group and status lists each hold an extra "all" row (ALL_USER_LOGIN
 * or code -1) that RowChanged handlers keep exclusive of the real rows; each handler unsubscribes
 * itself while it edits rows so it does not re-enter. Any change to the period or to the auto
 * export checkbox ends in ActualizeExportBlockState, and ValidateControls checks the module
 * licence and the export paths before the settings are accepted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;

using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;

using EvreTix;
using EvreTix.RTFDoc.RTFView;
using EvreTix.RTFDoc;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using ZvitShared.AutomaticProcessing.Settings;

using MELVILIA.Config;


namespace EvreTix.CorrespondenceJournal.Settings
{
	/// <summary>
	/// Settings are reached through the base class's GetSett; the only state the panel keeps itself
	/// is the partner group table and the status enumerator.
	/// </summary>
	public class UCAutoSendToDPASett : UCAutoProcSettBase
	{
		/// <summary>
		/// The address book editor and its label start hidden outside the InZvit context, but
		/// DataBind shows them again when no recipient can be resolved automatically.
		/// </summary>
		public UCAutoSendToDPASett(AutoProcItemSettBase sett)
			: base(sett)
		{
			InitializeComponent();

			if (!ZvitClientInterface.Client.Globals.InZvit)
			{
				utxtAdrBook.Visible = false;
				ultraLabel5.Visible = false;
			}

			ultraLabel4.Visible = false;
		}

		/// <summary>
		/// Built in DataBind and kept as a field because _PartnGrpTable_RowChanged queries it with
		/// Select to find the "all" row and the checked groups.
		/// </summary>
		private DataTable _PartnGrpTable = null;

		
		/// <summary>
		/// When an end date is in use and the start is later than the end, the start is clamped to
		/// the end; for example, an end of the 10th and a chosen start of the 12th leaves the start
		/// on the 10th. The stored start is the editor's date, or MinValue when the begin checkbox
		/// is off.
		/// </summary>
		private void uDTEditorFromDate_ValueChanged(object sender, EventArgs e)
		{
			if ((uDTEditorFromDate.DateTime > uDTEditorToDate.DateTime) && (GetSett<AutoSendToDPASett>().UseDateEnd))
			{
				// Detaching first stops the clamping assignment from re-entering this handler.
				uDTEditorFromDate.ValueChanged -= uDTEditorFromDate_ValueChanged;
				uDTEditorFromDate.Value = uDTEditorToDate.Value;

				uDTEditorFromDate.ValueChanged += uDTEditorFromDate_ValueChanged;
			}

			if (uceDateBeg.Checked == true)
			{
				GetSett<AutoSendToDPASett>().RstStartDate = uDTEditorFromDate.DateTime;
			}
			else
			{
				// MinValue is the marker that ActualizeExportBlockState treats as "no start date".
				GetSett<AutoSendToDPASett>().RstStartDate = System.DateTime.MinValue;
			}
			ActualizeExportBlockState();
		}

		/// <summary>
		/// Mirror of the start-date handler: when a start date is in use, an end earlier than the
		/// start is raised to the start. An unused end is stored as MaxValue, meaning an open end.
		/// </summary>
		private void uDTEditorToDate_ValueChanged(object sender, EventArgs e)
		{
			if ((uDTEditorFromDate.DateTime > uDTEditorToDate.DateTime) && (GetSett<AutoSendToDPASett>().UseDateBeg))
			{
				uDTEditorToDate.ValueChanged -= uDTEditorToDate_ValueChanged;
				uDTEditorToDate.Value = uDTEditorFromDate.Value;

				uDTEditorToDate.ValueChanged += uDTEditorToDate_ValueChanged;
			}

			if (uceDateEnd.Checked == true)
			{
				GetSett<AutoSendToDPASett>().RstEndDate = uDTEditorToDate.DateTime;
			}
			else
			{
				GetSett<AutoSendToDPASett>().RstEndDate = System.DateTime.MaxValue;
			}
			ActualizeExportBlockState();
		}

		/// <summary>
		/// Auto export needs a bounded start. If the whole period is selected, the begin date is
		/// off, or the start is MinValue, the checkbox is forced off and its group disabled.
		/// Otherwise the group's enabled state follows the checkbox. Unchecking the box here raises
		/// uceAutoExport_CheckedChanged, which also writes false into AutoExportDocuments.
		/// </summary>
		private void ActualizeExportBlockState()
		{
			AutoSendToDPASett sett = GetSett<AutoSendToDPASett>();

			if (sett.RstAllDate || !sett.UseDateBeg || sett.RstStartDate == System.DateTime.MinValue)
			{
				uceAutoExport.Checked = false;
				ugbAutoExport.Enabled = false;
				return;
			}

			ugbAutoExport.Enabled = uceAutoExport.Checked;
		}

		/// <summary>
		/// Enumerated in DataBind to produce one status row per NaklSndStatusGroup.
		/// </summary>
		private NaklStatusNav Nav = new NaklStatusNav(true);

		/// <summary>
		/// Order matters: controls are filled before their change handlers are hooked or their
		/// RowChanged handlers attached, so loading does not write back or trigger the exclusivity
		/// logic.
		/// </summary>
		public override void DataBind()
		{
			// With paths defined in the app config, the settings reload those paths and both path
			// editors are locked.
			if (ZvitClientInterface.Client.Globals.UseAutoProcPathsDefinedInAppConfig)
			{
				_Sett.LoadAppSettings(false);

				uteExpPath.Enabled = false;
				uteSendingDocsExportPath.Enabled = false;
			}

			DateTime dt;

			AutoSendToDPASett sett = GetSett<AutoSendToDPASett>();

			dt = sett.RstStartDate.Date;

			// An unused begin date, or one at either DateTime extreme, is replaced by today minus
			// 15 days and saved back, so the settings always hold a concrete start. For example,
			// today being the 20th gives the 5th.
			if (!sett.UseDateBeg || (dt <= System.DateTime.MinValue.Date || dt >= System.DateTime.MaxValue.Date))
			{
				dt = System.DateTime.Today.AddDays(-15);
				sett.RstStartDate = dt;
			}

			uDTEditorFromDate.Value = dt;

			dt = sett.RstEndDate.Date;

			// Same defaulting for the end date, which falls back to today.
			if (!sett.UseDateEnd || (dt <= System.DateTime.MinValue.Date || dt >= System.DateTime.MaxValue.Date))
			{
				dt = System.DateTime.Today;
				sett.RstEndDate = dt;
			}

			uDTEditorToDate.Value = dt;

			bool iUseDateBeg = sett.UseDateBeg;
			bool iUseDateEnd = sett.UseDateEnd;

			uceDateBeg.Checked = iUseDateBeg;
			uceDateEnd.Checked = iUseDateEnd;

			uDTEditorFromDate.Enabled = iUseDateBeg;
			uDTEditorToDate.Enabled = iUseDateEnd;

			// These handlers are not wired in InitializeComponent; hooking them only after the
			// values are assigned keeps the initial load from overwriting RstStartDate and
			// RstEndDate.
			uDTEditorFromDate.ValueChanged += uDTEditorFromDate_ValueChanged;
			uDTEditorToDate.ValueChanged += uDTEditorToDate_ValueChanged;

			UsersDS.UserDataTable users = ObjHelper.GetUser.GetAllUsers();

			DataTable usersTable = new DataTable(users.TableName);
			usersTable.Columns.Add("CHECK", typeof(bool));
			usersTable.Columns.Add("NAME", typeof(string));
			usersTable.Columns.Add("FIO", typeof(string));

			// The pseudo-user row is added first; table_RowChanged later addresses it as Rows[0].
			DataRow dr = usersTable.NewRow();
			dr["CHECK"] = false;
			dr["NAME"] = ALL_USER_LOGIN;
			dr["FIO"] = ALL_USER_LOGIN;
			usersTable.Rows.Add(dr);
			dr.AcceptChanges();

			foreach (UsersDS.UserRow c in users)
			{
				DataRow drr = usersTable.NewRow();
				drr["CHECK"] = false;
				drr["NAME"] = c["NAME"];
				// FIO is the combo's display member, so users without one are shown by their
				// login.
				drr["FIO"] = (string.IsNullOrEmpty(c["FIO"].ToString())) ? c["NAME"] : c["FIO"];
				usersTable.Rows.Add(drr);
				drr.AcceptChanges();
			}

			uCmbUsers.DataSource = usersTable;

			ZvitData.PartnerDS.HBPARTNERGRPDataTable tblPartnGrp = ObjHelper.GetPartner.GetPartnerGroupsForOrg(ZvitClientInterface.Client.Globals.CurrentFirm);
			
			_PartnGrpTable = new DataTable();
			_PartnGrpTable.Columns.Add("CODE", typeof(long));
			_PartnGrpTable.Columns.Add("NUM", typeof(string));
			_PartnGrpTable.Columns.Add("NAME", typeof(string));
			_PartnGrpTable.Columns.Add("CHECKED", typeof(bool));

			List<long> groups = GetSett<AutoSendToDPASett>().PartnerGroups;

			// Code -1 stands for "all groups" and is checked when the stored list is empty. An
			// empty PartnerGroups list therefore means no group filter.
			DataRow row = _PartnGrpTable.NewRow();
			row["CODE"] = -1;
			row["NAME"] = "Всі";
			row["CHECKED"] = (groups.Count == 0);
			row["NUM"] = "Всі";
			_PartnGrpTable.Rows.Add(row);

			foreach (PartnerDS.HBPARTNERGRPRow r in tblPartnGrp)
			{
				row = _PartnGrpTable.NewRow();
				row["CODE"] = r.CODE;
				row["NAME"] = (r.IsNAMENull()) ? "-" : r.NAME;
				row["CHECKED"] = (groups.Contains(r.CODE));
				// A group without NUM is shown as 0.
				row["NUM"] = (r.IsNUMNull()) ? 0 : r.NUM;
				_PartnGrpTable.Rows.Add(row);
			}

			ucmbPartners.DataSource = _PartnGrpTable;

			if (groups.Count == 0)
			{
				ucmbPartners.Value = -1;
				ucmbPartners.Rows[0].Cells["CHECKED"].Value = true;
			}

			// NaklRstUsers is a SEP-joined list of logins; assigning the split list checks the
			// rows whose NAME matches. An empty setting selects the current user instead.
			string users2 = GetSett<AutoSendToDPASett>().NaklRstUsers;

			if (!string.IsNullOrEmpty(users2))
			{
				List<object> ls = new List<object>();
				ls.AddRange(users2.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
				uCmbUsers.Value = ls;
			}
			else
				uCmbUsers.Value = new List<object>() { ZvitClientInterface.Client.Globals.UserLogin };

			uCmbUsers.DisplayLayout.Bands[0].Override.AllowColSizing = AllowColSizing.Synchronized;
			uCmbUsers.DisplayLayout.Bands[0].PerformAutoResizeColumns(true, PerformAutoSizeType.AllRowsInBand);

			// Attached only after the initial checks are set, so loading does not fire the "all"
			// row logic.
			usersTable.RowChanged += table_RowChanged;

			bool bDoExecute = false;

			#region установка реального получателя

			// A stored GovAddrBookId is shown if it still resolves. If the id is 0 or less, or the
			// lookup returns nothing, the firm's address book is searched by a fixed certificate
			// serial. Exactly one match is stored as the new id; zero or several matches make the
			// editor visible so the user picks one manually.
			if (this.GetSett<AutoSendToDPASett>().GovAddrBookId > 0)
			{
				MailAddrBookDS.ADDRBOOKDataTable addrtbl = ObjHelper.GetIMail.GetAddrByCode(this.GetSett<AutoSendToDPASett>().GovAddrBookId);

				if ((addrtbl != null) && (addrtbl.Count > 0))
				{
					utxtAdrBook.Text = addrtbl[0].RCVNAME + "  (" + addrtbl[0].RCVEMAIL + ")";
				}
				else
				{
					bDoExecute = true;
				}
			}
			else
			{
				bDoExecute = true;
			}
			if (bDoExecute == true)
			{
				MailAddrBookDS.ADDRBOOKDataTable addrtbl = ObjHelper.GetIMail.GetAddrListByType(MailAddrType.AddrBook, ZvitClientInterface.Client.Globals.CurrentFirm, String.Empty);
				if ((addrtbl != null) && (addrtbl.Count > 0))
				{
					DataRow[] addrrows = addrtbl.Select(String.Format("CERTSERIAL='{0}'", "43005393"));

					if (addrrows.Length == 1)
					{
						utxtAdrBook.Text = addrrows[0]["RCVNAME"].ToString() + "  (" + addrrows[0]["RCVEMAIL"].ToString() + ")";
						GetSett<AutoSendToDPASett>().GovAddrBookId = Convert.ToInt64(addrrows[0]["CODE"]);
					}
					else
					{
						utxtAdrBook.Visible = true;
						ultraLabel5.Visible = true;
					}
				}
				else
				{
					utxtAdrBook.Visible = true;
					ultraLabel5.Visible = true;
				}
			}

			#endregion

			uChEdNeedCheckDoc.Checked = GetSett<AutoSendToDPASett>().NaklRstCheckDoc;
			uceCheckNDS.Checked = GetSett<AutoSendToDPASett>().CheckNDSPayerStt;

			// ValidateCheckState is detached so that loading a stored true does not show the
			// wrong-period warning. The finally block reattaches it even if the settings getter
			// throws.
			try
			{
					uceAutoExport.ValidateCheckState -= uceAutoExport_ValidateCheckState;
					uceAutoExport.Checked = GetSett<AutoSendToDPASett>().AutoExportDocuments;
			}
			finally
			{
					uceAutoExport.ValidateCheckState += uceAutoExport_ValidateCheckState;
			}

			uteExpPath.Text = GetSett<AutoSendToDPASett>().AutoExportPath;
			uosExpType.Value = (int)GetSett<AutoSendToDPASett>().AutoExportType;

			uceAddDocProt.Checked = GetSett<AutoSendToDPASett>().AutoExportAddDocProt;
			// Runs after AutoExportDocuments is loaded, so a stored true is cleared again when the
			// period has no start.
			ActualizeExportBlockState();

			_PartnGrpTable.RowChanged += new DataRowChangeEventHandler(_PartnGrpTable_RowChanged);

			// CHECK defaults to false, which lets the top row be loaded with only three values.
			DataTable iStatusesTable = new DataTable();
			iStatusesTable.Columns.Add("CODE", typeof(int));
			iStatusesTable.Columns.Add("NAME", typeof(string));
			iStatusesTable.Columns.Add("SNAME", typeof(string));
			iStatusesTable.Columns.Add("CHECK", typeof(bool)).DefaultValue = false;

			DataRow topRow = iStatusesTable.LoadDataRow(new object[] {-1, "Не використовується", "—"}, false);

			List<int> iIncl = GetSett<AutoSendToDPASett>().IncludedDocStatusGroups;
			List<int> iAll = null;

			bool haveChecked = false;

			foreach (NaklSndStatusGroup iStatus in Nav)
			{
				bool iStatusChecked;

				// A null IncludedDocStatusGroups means the list was never set: every group is then
				// checked and the full list is saved back through iAll. Otherwise a group is
				// checked only if it is listed.
				if (iIncl != null)
				{
					iStatusChecked = iIncl.Contains(iStatus.Num);
				}
				else
				{
					iStatusChecked = true;

					if (iAll == null)
						iAll = new List<int>();

					iAll.Add(iStatus.Num);
				}

				// Latches true once any real status is checked.
				if (iStatusChecked)
					haveChecked = iStatusChecked;

				iStatusesTable.LoadDataRow(new object[] { iStatus.Num, iStatus.Name, iStatus.SName, iStatusChecked}, false);
			}

			if (iAll != null)
				GetSett<AutoSendToDPASett>().IncludedDocStatusGroups = iAll;

			// The "not used" row is checked only when no real status is. For example, a stored
			// empty list leaves every status unchecked and this row checked.
			topRow["CHECK"] = !haveChecked;

			// Every bind clears ExcludedDocStatuses, so only the included list is kept.
			GetSett<AutoSendToDPASett>().ExcludedDocStatuses = null;
			// Accepting changes before the RowChanged hook keeps the loaded rows from triggering
			// statusesTable_RowChanged.
			iStatusesTable.AcceptChanges();

			ucIncludedStatuses.DataSource = iStatusesTable;

			iStatusesTable.RowChanged += statusesTable_RowChanged;

			uceExportToFolder.Checked = GetSett<AutoSendToDPASett>().UseFolders;
			uteSendingDocsExportPath.Text = GetSett<AutoSendToDPASett>().SendEmulatingExportPath;

			ugbEmulateSending.Enabled = uceExportToFolder.Checked;

			// When the auto export item may not be shown, folder emulation is forced off and
			// hidden, and the control shrinks by the hidden group's height.
			if (!EvreTix.RTFDoc.PDRstUtils.CanShowAutoExportItem())
			{
				uceExportToFolder.Checked = false;
				GetSett<AutoSendToDPASett>().UseFolders = false;

				uceExportToFolder.Visible = false;
				ugbEmulateSending.Visible = false;

				this.Height -= ugbEmulateSending.Height;
			}

			uceCanSendAgain.Checked = GetSett<AutoSendToDPASett>().CanSendAgain;

			if (!uceCanSendAgain.Checked)
			{
				ugbSendAgain.Enabled = false;
			}

			uneSendAgainInterval.Value = GetSett<AutoSendToDPASett>().SendAgainInterval;

			uceCheckRegNakl.Checked = GetSett<AutoSendToDPASett>().CheckRegNakl;

			// Index 1 is the DBF VII item, whose DataValue is true.
			uceDBFVersion.SelectedIndex = (GetSett<AutoSendToDPASett>().UseNewDBFExportFormat ? 1 : 0);

			// NUM is both the display and the value member, so DocCopiesList entries "1" and "2"
			// check the matching rows.
			DataTable dtDocCopies = new DataTable();
			dtDocCopies.Columns.Add("CHECK", typeof(bool));
			dtDocCopies.Columns.Add("NUM", typeof(string));
			dtDocCopies.Columns.Add("NAME", typeof(string));

			// Первый
			DataRow drDocCopies = dtDocCopies.NewRow();
			drDocCopies["CHECK"] = false;
			drDocCopies["NUM"] = "1";
			drDocCopies["NAME"] = "Перший примірник";
			dtDocCopies.Rows.Add(drDocCopies);
			drDocCopies.AcceptChanges();

			// Второй
			drDocCopies = dtDocCopies.NewRow();
			drDocCopies["CHECK"] = false;
			drDocCopies["NUM"] = "2";
			drDocCopies["NAME"] = "Другий примірник";
			dtDocCopies.Rows.Add(drDocCopies);
			drDocCopies.AcceptChanges();

			uCmbDocCopies.DataSource = dtDocCopies;

			List<string> ls_copy = GetSett<AutoSendToDPASett>().DocCopiesList;

                if (ls_copy != null)
                    uCmbDocCopies.Value = ls_copy;

			uCmbDocCopies.DisplayLayout.Bands[0].Override.AllowColSizing = AllowColSizing.Synchronized;
			uCmbDocCopies.DisplayLayout.Bands[0].PerformAutoResizeColumns(true, PerformAutoSizeType.AllRowsInBand);

			// The document types offered are those of the PNdv subsystem for the current firm.
			DataTable tbl_hbsdoctype = AutoProcHelper.GetHBSDOCType(ZvitClientInterface.Client.Globals.CurrentFirm, true,
				new List<SubSystems>()
				{
					SubSystems.PNdv
				}
			);

			uCmbDocTypes.DataSource = tbl_hbsdoctype;

			List<SDoc> _DocTypes = GetSett<AutoSendToDPASett>().DocTypes;

			if (_DocTypes != null && _DocTypes.Count > 0)
			{
				List<object> checked_rows = new List<object>();

				// Iterating backwards keeps RemoveAt from skipping items. Stored types that are no
				// longer offered are dropped and the cleaned list is saved back. For example,
				// [PNN, X] with X absent from the table becomes [PNN].
				for (int i = _DocTypes.Count - 1; i >= 0; --i)
				{
					SDoc _DocType = _DocTypes[i];

					if (tbl_hbsdoctype.Select("CODE = " + ((int)_DocType).ToString()).Length == 0)
						_DocTypes.RemoveAt(i);
					else
						checked_rows.Add((int)_DocType);
				}

				GetSett<AutoSendToDPASett>().DocTypes = _DocTypes;

				uCmbDocTypes.Value = checked_rows;
			}

			else
			{
				// With no stored types, PNN and RKN are preselected only when all three modules
				// are enabled. The list is sorted because BinarySearch requires it, and a null
				// list becomes empty so that nothing is preselected.
				List<int> ls = MELVILIAEnvironment.GetObject<IProtect>().GetEnabledModules(ZvitClientInterface.Client.Globals.CurrentFirm);

				if (ls != null)
				{
					ls.Sort();
				}
				else
					ls = new List<int>();

				if ((ls.BinarySearch((Int32)SubSystems.CorrespoderRevision) >= 0) && (ls.BinarySearch((Int32)SubSystems.PNdv) >= 0) && (ls.BinarySearch((Int32)SubSystems.PNrk) >= 0))
					uCmbDocTypes.Value = new List<object>() { (Int32)SDoc.PNN, (Int32)SDoc.RKN };

				// The copies combo starts disabled here; uCmbDocTypes_TextChanged sets its enabled
				// state again whenever the types selection changes.
				uCmbDocCopies.Enabled = false;
			}

			uCmbDocTypes.DisplayLayout.Bands[0].Override.AllowColSizing = AllowColSizing.Synchronized;
			uCmbDocTypes.DisplayLayout.Bands[0].PerformAutoResizeColumns(true, PerformAutoSizeType.AllRowsInBand);

			uteNotation.Text = GetSett<AutoSendToDPASett>().Notation;
			uceCheckNotation.Checked = GetSett<AutoSendToDPASett>().CheckNotation;
			// Called directly because assigning Checked its current value raises no event, and the
			// notation editor's enabled state must still match the setting.
			uceCheckNotation_CheckedChanged(null, null);

			uceCheckRegDelay.Checked = GetSett<AutoSendToDPASett>().CheckRegDelay;
			uceRegInterval.Value = GetSett<AutoSendToDPASett>().MaxRegDelay;
			uceRegInterval.Enabled = GetSett<AutoSendToDPASett>().CheckRegDelay;

			RestoreActivationPlan(ucActivationPlacement);

			IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
			
			// The metro checkbox and its group are shown only when the PNdvWork module may run for
			// the current firm.
			uceAdd2ByMetroRule.Visible = ugbMetro.Visible = protect.CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, SubSystems.PNdvWork);
			uceAdd2ByMetroRule.Checked = GetSett<AutoSendToDPASett>().GetAdd2ByMetroRules;
			uteAdd2CorReason.Text = GetSett<AutoSendToDPASett>().Add2CorrReason;
		}

		/// <summary>
		/// Keeps the "not used" row (code -1) exclusive of the real statuses. The handler detaches
		/// itself for the whole body, and the finally block reattaches it even after the early
		/// return.
		/// </summary>
		void statusesTable_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			try
			{
				((DataTable)sender).RowChanged -= statusesTable_RowChanged;
				int num = Convert.ToInt32(e.Row["CODE"]);
				bool check = Convert.ToBoolean(e.Row["CHECK"]);
				UltraGridRow firstRow = null;
				bool atLeastOne = false;

				// The "not used" row cannot be cleared directly: unchecking it simply checks it
				// again.
				if (!check && num == -1)
				{
					e.Row["CHECK"] = true;
					return;
				}

				List<int> nums = new List<int>();

				foreach (UltraGridRow gridRow in ucIncludedStatuses.Rows)
				{
					// Each grid row's DataRow is reached through its ListObject view so that CODE
					// and CHECK can be read from the data.
					DataRow dataRow = (gridRow.ListObject as DataRowView).Row;
					int code = Convert.ToInt32(dataRow["CODE"]);

					// Checking "not used" unchecks every real status and leaves nums empty, so an
					// empty list is stored.
					if (code == -1)
						firstRow = gridRow;

					else if (num == -1)
						gridRow.Cells["CHECK"].Value = false;

					else
					{
						bool chk = Convert.ToBoolean(dataRow["CHECK"]);

						if (chk)
							nums.Add(code);

						atLeastOne |= chk;
					}
				}

				// Otherwise the top row is checked exactly when no real status is. For example,
				// checking status 3 while "not used" is on gives nums [3] and clears the top row.
				firstRow.Cells["CHECK"].Value = !atLeastOne;

				GetSett<AutoSendToDPASett>().IncludedDocStatusGroups = nums;
			}
			finally
			{
				((DataTable)sender).RowChanged += statusesTable_RowChanged;
			}
		}

		/// <summary>
		/// Keeps the "all groups" row (CODE -1) exclusive of the real groups. With no real group
		/// checked, the -1 row is checked and an empty list is stored. If the -1 row is checked and
		/// it is the row that changed, the real groups are cleared and the list stays empty.
		/// Otherwise the -1 row is cleared and the checked codes are stored. For example, checking
		/// group 7 while "all" is on gives [7].
		/// </summary>
		void _PartnGrpTable_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			_PartnGrpTable.RowChanged -= _PartnGrpTable_RowChanged;
			try
			{
				ucmbPartners.BeginUpdate();
				DataRow[] rows = _PartnGrpTable.Select("CODE = -1");
				// CHECKED is compared against the string 'True' in the filter expression.
				DataRow[] rows2 = _PartnGrpTable.Select("CODE > -1 AND CHECKED = 'True'");

				if (rows2.Length == 0)
				{
					rows[0]["CHECKED"] = true;
					GetSett<AutoSendToDPASett>().PartnerGroups = new List<long>();
				}
				else
				{
					List<long> ilist = new List<long>();
					
					if (Convert.ToBoolean(rows[0]["CHECKED"]) && Convert.ToInt64(e.Row["CODE"]) == -1)
					{
						foreach (DataRow rr in rows2)
						{
							rr["CHECKED"] = false;
						}
					}
					else
					{
						rows[0]["CHECKED"] = false;
						foreach (DataRow rr in rows2)
						{
							ilist.Add(Convert.ToInt64(rr["CODE"]));
						}
					}
					
					GetSett<AutoSendToDPASett>().PartnerGroups = ilist;
				}
				// The cell is first set to the opposite of the table value and then to the value
				// itself, so the grid cell goes through a real change rather than a same-value
				// assignment.
				ucmbPartners.EndUpdate();
				bool check = Convert.ToBoolean(rows[0]["CHECKED"]);
				ucmbPartners.Rows[0].Cells["CHECKED"].Value = !check;

				ucmbPartners.Rows[0].Cells["CHECKED"].Value = check;
			}
			finally
			{
				_PartnGrpTable.RowChanged += _PartnGrpTable_RowChanged;
			}
		}


		/// <summary>
		/// Only edits to existing rows are handled, so adds during DataBind are ignored. Checking
		/// the "all users" row unchecks everyone else and makes it the only value. Checking a real
		/// user while "all" is on unchecks "all" and keeps that user alone. After an uncheck, "all"
		/// is checked again when nothing is checked or only "all" itself is.
		/// </summary>
		void table_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			if (e.Action == DataRowAction.Change)
			{
				DataTable dt = (DataTable)uCmbUsers.DataSource;
				try
				{
					dt.RowChanged -= table_RowChanged;

					bool check = Convert.ToBoolean(e.Row["CHECK"]);
					string name = e.Row["NAME"].ToString();

					if (check)
					{
						if (name == ALL_USER_LOGIN && check == true)
						{
							uCmbUsers.BeginUpdate();
							foreach (UltraGridRow row in uCmbUsers.Rows)
							{
								if ((DataRow)((DataRowView)row.ListObject).Row != e.Row)
								{
									row.Cells["CHECK"].Value = false;
								}
							}
							uCmbUsers.Value = new List<object>() { name };

							uCmbUsers.EndUpdate();
						}
						else
						{
							uCmbUsers.BeginUpdate();
							
							DataRow[] allRows = dt.Select(string.Format("NAME='{0}'", ALL_USER_LOGIN));

							if (allRows.Length > 0)
							{
								foreach (UltraGridRow row in uCmbUsers.Rows)
								{
									if ((DataRow)((DataRowView)row.ListObject).Row == allRows[0])
									{
										if ((bool)allRows[0]["CHECK"])
										{
											row.Cells["CHECK"].Value = false;
											uCmbUsers.Value = new List<object>() { name };
										}
										break;
									}
								}
							}

							uCmbUsers.EndUpdate();
						}
						
					}
					else
					{
						DataRow[] allRows = dt.Select(string.Format("NAME='{0}'", ALL_USER_LOGIN));
						DataRow[] checkedRows = dt.Select(("CHECK = True"));
						// Rows[0] is the pseudo-user row that DataBind inserts first.
						uCmbUsers.Rows[0].Cells["CHECK"].Value = (checkedRows.Length == 0 || (checkedRows.Length == 1 && (checkedRows[0] == allRows[0])));
					}
				}
				finally
				{
					dt.RowChanged += table_RowChanged;
				}
			}
		}

		/// <summary>
		/// Joins the checked logins with SEP; for example, ["a","b"] becomes "a,b". A null value
		/// stores an empty string, which DataBind reads back as the current user.
		/// </summary>
		private void uCmbUsers_TextChanged(object sender, EventArgs e)
		{
			if (uCmbUsers.Value != null)
			{
				var separator = SEP.ToString();

				List<object> list = (List<object>)uCmbUsers.Value;
				string value = string.Empty;

				foreach (object item in list)
				{
					if (!string.IsNullOrEmpty(value))
						value += separator;

					value += item.ToString();
				}

				GetSett<AutoSendToDPASett>().NaklRstUsers = value;
			}
			else
				GetSett<AutoSendToDPASett>().NaklRstUsers = string.Empty;
		}

		/// <summary>
		/// Picking an address book entry replaces the stored recipient id and shows the entry's
		/// name and email.
		/// </summary>
		private void utxtAdrBook_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			MailAddrBookDS.ADDRBOOKRow row = EvreTix.Mail.FormSelAddr.ShowSelAddr(MailAddrType.AddrBook, 0, false);

			if (row!=null)
			{
				this.GetSett<AutoSendToDPASett>().GovAddrBookId = row.CODE;
				utxtAdrBook.Text = row.RCVNAME + "  (" + row.RCVEMAIL + ")";
			}
		}

		/// <summary>
		/// Used to join the users and copies lists; it matches the split in DataBind and the
		/// combos' ListSeparator.
		/// </summary>
		public const Char SEP = ',';
		/// <summary>
		/// Serves as both the display text and the NAME key of the pseudo-user row, and
		/// table_RowChanged finds that row by this NAME.
		/// </summary>
		public const String ALL_USER_LOGIN = "Всі користувачі";


		/// <summary>
		/// The setting is written before the prompt. Answering No to the confirmation re-checks the
		/// box and restores the setting to true, with the handler detached so the prompt does not
		/// repeat.
		/// </summary>
		private void uChEdNeedCheckDoc_CheckedChanged(object sender, EventArgs e)
		{
			this.GetSett<AutoSendToDPASett>().NaklRstCheckDoc = uChEdNeedCheckDoc.Checked;

			if ((uChEdNeedCheckDoc.Checked == false) && (
				 ZvitClientInterface.MsgBox.Show(
					"У разі відсутності відмітки у даному полі програма не буде виконувати перевірку документів на наявність помилок. " + "\r\n" +
					"Продовжити?",
					MessageBoxButtons.YesNo) == DialogResult.No))
			{
				try
				{
					uChEdNeedCheckDoc.CheckedChanged -= uChEdNeedCheckDoc_CheckedChanged;
					this.GetSett<AutoSendToDPASett>().NaklRstCheckDoc =
						uChEdNeedCheckDoc.Checked = true;
				}
				finally
				{
					uChEdNeedCheckDoc.CheckedChanged += uChEdNeedCheckDoc_CheckedChanged;
				}
			}
		}

		/// <summary>
		/// The warning tooltip appears only while document checking is off.
		/// </summary>
		private void uChEdNeedCheckDoc_MouseHover(object sender, EventArgs e)
		{
			if (uChEdNeedCheckDoc.Checked == false)
			{
				UltraToolTipInfo tip = new UltraToolTipInfo(
							"У разі відсутності відмітки у даному полі програма не буде виконувати перевірку документів на наявність помилок.",
							ToolTipImage.Warning, "Попередження", Infragistics.Win.DefaultableBoolean.True);

				uToolTipManager.SetUltraToolTip(this.uChEdNeedCheckDoc, tip);
				uToolTipManager.ShowToolTip(this.uChEdNeedCheckDoc);
			}
		}

		private void uChEdNeedCheckDoc_MouseLeave(object sender, EventArgs e)
		{
			uToolTipManager.HideToolTip();
		}

		/// <summary>
		/// The whole panel is enabled or disabled according to the access settings for the
		/// AutoProc_SendToDPA settings type.
		/// </summary>
		private void UCAutoSendToDPASett_AccessSettChanged(object sender, EventArgs e)
		{
			this.Enabled = RTFDocMain.IsAccessible(
					base.AccessSettings, SettingsType.AutoProc_SendToDPA);
		}

		private void uceCheckNDS_CheckedChanged(object sender, EventArgs e)
		{
			this.GetSett<AutoSendToDPASett>().CheckNDSPayerStt = uceCheckNDS.Checked;
		}

		private void uceAutoExport_CheckedChanged(object sender, EventArgs e)
		{
			this.GetSett<AutoSendToDPASett>().AutoExportDocuments = uceAutoExport.Checked;
			ActualizeExportBlockState();
		}

		/// <summary>
		/// Write access is tested only when auto processing is not unified or the context is local.
		/// A failed test shows a message and leaves the stored path unchanged.
		/// </summary>
		private void uteExpPath_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())

			if (folderDialog.ShowDialog() == DialogResult.OK)
			{
				if (!ZvitClientInterface.Client.Globals.Ctx.IsUnifiedAutoProc || ZvitClientInterface.Client.Globals.Ctx.IsLocal)
				{
					if (!CheckWriteAccess(folderDialog.SelectedPath))
					{
						ZvitClientInterface.MsgBox.Show(string.Format("Недостатньо прав для запису в каталог: {0}", (object)folderDialog.SelectedPath));
						return;
					}
				}

				GetSett<AutoSendToDPASett>().AutoExportPath = folderDialog.SelectedPath;
				uteExpPath.Text = folderDialog.SelectedPath;
			}
		}

		private void uosExpType_ValueChanged(object sender, EventArgs e)
		{
			// The option set's DataValues are the shorts 0 and 1, cast to AutoExportFormatType.
			GetSett<AutoSendToDPASett>().AutoExportType = (AutoExportFormatType)Convert.ToInt16(uosExpType.Value);
		}

		private void uceDateBeg_CheckedChanged(object sender, EventArgs e)
		{
			uDTEditorFromDate.Enabled = uceDateBeg.Checked;
			GetSett<AutoSendToDPASett>().UseDateBeg = uceDateBeg.Checked;
			ActualizeExportBlockState();
		}

		private void uceDateEnd_CheckedChanged(object sender, EventArgs e)
		{
			uDTEditorToDate.Enabled = uceDateEnd.Checked;
			GetSett<AutoSendToDPASett>().UseDateEnd = uceDateEnd.Checked;
			ActualizeExportBlockState();
		}

		/// <summary>
		/// A typed path is stored only if CheckPath accepts it silently; a rejected path keeps the
		/// previous setting.
		/// </summary>
		private void uteExpPath_BeforeExitEditMode(object sender, Infragistics.Win.BeforeExitEditModeEventArgs e)
		{
			if (CheckPath(uteExpPath, false))
			{
				GetSett<AutoSendToDPASett>().AutoExportPath = uteExpPath.Text;
			}
		}

		/// <summary>
		/// The licence is checked first. Each path is then validated only while its feature is
		/// checked, and the short-circuit skips CheckPath, and its message, for features that are
		/// off.
		/// </summary>
		public override bool ValidateControls(bool showMessage)
		{
			if (!MELVILIAEnvironment.GetObject<IProtect>().CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, SubSystems.PNdvAutoSend))
			{
				if (showMessage)
					MsgBox.Show("Запуск автоматичної відправки ПН/РК в ДПС не дозволений." + Environment.NewLine + LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			return ((!uceAutoExport.Checked || (this.CheckPath(uteExpPath, showMessage))) &&
				(!uceExportToFolder.Checked || (this.CheckPath(uteSendingDocsExportPath, showMessage))));
		}

		/// <summary>
		/// Runs before the check state changes. When the box is about to be checked and the period
		/// has no usable start (all dates, begin off, or a start in MinValue's year), the warning
		/// is shown and the box stays unchecked.
		/// </summary>
		private void uceAutoExport_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
		{
			AutoSendToDPASett sett = GetSett<AutoSendToDPASett>();

			if (!uceAutoExport.Checked)
			{
				if (sett.RstAllDate || !sett.UseDateBeg || sett.RstStartDate.Year == DateTime.MinValue.Year)
				{
					MsgBox.Show(EvreTix.Properties.Resources.ErrAutoExportWrongPeriod, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					e.NewCheckState = CheckState.Unchecked;
				}
			}
		}

		private void uceExportToFolder_CheckedChanged(object sender, EventArgs e)
		{
			this.GetSett<AutoSendToDPASett>().UseFolders = uceExportToFolder.Checked;

			ugbEmulateSending.Enabled = uceExportToFolder.Checked;
		}

		private void uteSendingDocsExportPath_TextChanged(object sender, EventArgs e)
		{
			GetSett<AutoSendToDPASett>().SendEmulatingExportPath = uteSendingDocsExportPath.Text;
		}

		/// <summary>
		/// Same flow as the auto export path picker, but for the sending-emulation folder.
		/// </summary>
		private void uteSendingDocsExportPath_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
			{
				if (folderDialog.ShowDialog() == DialogResult.OK)
				{
					if (!ZvitClientInterface.Client.Globals.Ctx.IsUnifiedAutoProc || ZvitClientInterface.Client.Globals.Ctx.IsLocal)
					{
						if (!CheckWriteAccess(folderDialog.SelectedPath))
						{
							ZvitClientInterface.MsgBox.Show(string.Format("Недостатньо прав для запису в каталог: {0}", (object)folderDialog.SelectedPath));
							return;
						}
					}

					GetSett<AutoSendToDPASett>().SendEmulatingExportPath = folderDialog.SelectedPath;
					uteSendingDocsExportPath.Text = folderDialog.SelectedPath;
				}
			}
		}

		private void uceCanSendAgain_CheckedChanged(object sender, EventArgs e)
		{
			this.GetSett<AutoSendToDPASett>().CanSendAgain = uceCanSendAgain.Checked;

			ugbSendAgain.Enabled = uceCanSendAgain.Checked;
		}

		private void uneSendAgainInterval_ValueChanged(object sender, EventArgs e)
		{
			// The numeric editor's min and max bound the value; it is cast straight to Int32.
			this.GetSett<AutoSendToDPASett>().SendAgainInterval = (Int32)uneSendAgainInterval.Value;
		}

		private void uceCheckRegNakl_CheckedChanged(object sender, EventArgs e)
		{
			this.GetSett<AutoSendToDPASett>().CheckRegNakl = uceCheckRegNakl.Checked;
		}

		private void uceDBFVersion_ValueChanged(object sender, EventArgs e)
		{
			this.GetSett<AutoSendToDPASett>().UseNewDBFExportFormat = Convert.ToBoolean(uceDBFVersion.Value);
		}

		/// <summary>
		/// Rebuilds DocTypes from the checked codes. The metro checkbox is enabled only while RKN
		/// is selected and is unchecked otherwise. The copies combo is enabled when any of PNR, RM,
		/// PN_DEL or RM_DEL is selected.
		/// </summary>
		private void uCmbDocTypes_TextChanged(object sender, EventArgs e)
		{
			if (uCmbDocTypes.Value != null)
			{
				List<object> values = (List<object>)uCmbDocTypes.Value;
				List<SDoc> list = new List<SDoc>();

				foreach (object item in values)
				{
					list.Add((SDoc)Convert.ToInt32(item));
				}

				GetSett<AutoSendToDPASett>().DocTypes = list;
			}
			else
			{
				GetSett<AutoSendToDPASett>().DocTypes = null;
			}

			if (GetSett<AutoSendToDPASett>().DocTypes != null)
			{
				uceAdd2ByMetroRule.Enabled = (GetSett<AutoSendToDPASett>().DocTypes.Contains(SDoc.RKN));
				if (uceAdd2ByMetroRule.Enabled == false)
				  uceAdd2ByMetroRule.Checked = false;

				uCmbDocCopies.Enabled =
				  (GetSett<AutoSendToDPASett>().DocTypes.Contains(SDoc.PNR) ||
					 GetSett<AutoSendToDPASett>().DocTypes.Contains(SDoc.RM) ||
					 GetSett<AutoSendToDPASett>().DocTypes.Contains(SDoc.PN_DEL) ||
					 GetSett<AutoSendToDPASett>().DocTypes.Contains(SDoc.RM_DEL));
			}
			else
			{
				uCmbDocCopies.Enabled = false;
			}

			// While the copies combo is disabled, both copies are checked.
			if (!uCmbDocCopies.Enabled)
			{
				uCmbDocCopies.Rows[0].Cells["CHECK"].Value = uCmbDocCopies.Rows[1].Cells["CHECK"].Value = true;
			}
		}

		private void uceCheckNotation_CheckedChanged(object sender, EventArgs e)
		{
			uteNotation.Enabled = uceCheckNotation.Checked;
			GetSett<AutoSendToDPASett>().CheckNotation = uceCheckNotation.Checked;
		}

		private void uteNotation_TextChanged(object sender, EventArgs e)
		{
			GetSett<AutoSendToDPASett>().Notation = uteNotation.Text.Trim();
		}

		/// <summary>
		/// Looks up a record and ignores a null or empty result, or one without a non-null NAME;
		/// otherwise that NAME becomes the notation.
		/// </summary>
		private void uteNotation_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			Dictionary<string, object> rec = FormZvitSpr.GetRecord(2037);

			if (rec == null || rec.Count == 0 || !rec.ContainsKey("NAME") || rec["NAME"] == null)
				return;

			GetSett<AutoSendToDPASett>().Notation = rec["NAME"].ToString();
			uteNotation.Text = rec["NAME"].ToString();
		}

        private void uceMaxDelayDate_CheckedChanged(object sender, EventArgs e)
		{
            GetSett<AutoSendToDPASett>().CheckRegDelay = uceCheckRegDelay.Checked;
            uceRegInterval.Enabled = uceCheckRegDelay.Checked;
		}

		private void uceRegInterval_ValueChanged(object sender, EventArgs e)
		{
			// Item DataValues are shorts (0, 15, 30 or 60) and are converted to int.
			int dr = Convert.ToInt32(uceRegInterval.Value);

			GetSett<AutoSendToDPASett>().MaxRegDelay = dr;
		}

		/// <summary>
		/// Tries to create a randomly named file with DeleteOnClose, so the probe file is removed
		/// when disposed. Any exception counts as no write access.
		/// </summary>
		private bool CheckWriteAccess(string path)
		{
			try
			{
				using (File.Create(System.IO.Path.Combine(path, System.IO.Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose))
				{ }
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Non-numeric text becomes 1, a number above 15 becomes 15, and any other number becomes
		/// 1. For example, "40" gives 15 and "0" gives 1.
		/// </summary>
		private void uneSendAgainInterval_ValidationError(object sender, Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs e)
		{
			Int32 intVal;

			if (!Int32.TryParse(e.InvalidText, out intVal))
			{
				uneSendAgainInterval.Value = 1;
				return;
			}

			if (intVal > 15)
			{
				uneSendAgainInterval.Value = 15;
				return;
			}

			uneSendAgainInterval.Value = 1;
		}

		private void uceAddDocProt_CheckedChanged(object sender, EventArgs e)
		{
			GetSett<AutoSendToDPASett>().AutoExportAddDocProt = uceAddDocProt.Checked;
		}

		private void uceAdd2ByMetroRule_CheckedChanged(object sender, EventArgs e)
		{
			// The same checked state sets the setting and enables the metro group.
			GetSett<AutoSendToDPASett>().GetAdd2ByMetroRules = ugbMetro.Enabled = uceAdd2ByMetroRule.Checked;
		}

		private void uteAdd2CorReason_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			// An empty result changes nothing; otherwise the record's NUM goes into both the
			// editor text and the setting.
			Dictionary<String, Object> d = FormZvitSpr.GetRecord("HBCODREASONED");
			if (d.Count > 0)
			{
				GetSett<AutoSendToDPASett>().Add2CorrReason = uteAdd2CorReason.Text = d["NUM"].ToString();
			}
		}
		/// <summary>
		/// Joins the checked copy numbers into DocCopies, for example "1,2". An empty selection is
		/// not left in place: both rows are checked again.
		/// </summary>
		private void uCmbDocCopies_TextChanged(object sender, EventArgs e)
		{
			if (uCmbDocCopies.Value != null)
			{
				var separator = SEP.ToString();

				List<object> list = (List<object>)uCmbDocCopies.Value;
				string value = string.Empty;

				foreach (object item in list)
				{
					if (!string.IsNullOrEmpty(value))
						value += separator;

					value += item.ToString();
				}

				GetSett<AutoSendToDPASett>().DocCopies = value;
				if (list.Count == 0)
				{
					uCmbDocCopies.Rows[0].Cells["CHECK"].Value = uCmbDocCopies.Rows[1].Cells["CHECK"].Value = true;
				}
			}
			else
				GetSett<AutoSendToDPASett>().DocCopies = String.Empty;
		}

		/// <summary>
		/// Disposes the designer container, which owns the tooltip manager.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The date editors' ValueChanged handlers are not wired here; DataBind attaches them after
		/// loading.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FIO");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKED");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SNAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK");
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton();
			this.uChEdNeedCheckDoc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.utxtAdrBook = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.uCmbUsers = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.uDTEditorToDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.uDTEditorFromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.uToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ucmbPartners = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.uceCheckNDS = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.pnlPeriod = new Infragistics.Win.Misc.UltraPanel();
			this.uceDateEnd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceDateBeg = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.upMain = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
			this.uCmbDocCopies = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.uceAdd2ByMetroRule = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ugbMetro = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
			this.uteAdd2CorReason = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uceCheckRegDelay = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.uceRegInterval = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
			this.uceCheckRegNakl = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceCheckNotation = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uteNotation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ucActivationPlacement = new UCActivationPlacement();
			this.upLeft = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
			this.uCmbDocTypes = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.uceCanSendAgain = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ugbSendAgain = new Infragistics.Win.Misc.UltraGroupBox();
			this.uneSendAgainInterval = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.uceExportToFolder = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ucIncludedStatuses = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ugbEmulateSending = new Infragistics.Win.Misc.UltraGroupBox();
			this.uteSendingDocsExportPath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
			this.uceAutoExport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ugbAutoExport = new Infragistics.Win.Misc.UltraGroupBox();
			this.uceAddDocProt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceDBFVersion = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.uosExpType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.uteExpPath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.uChEdNeedCheckDoc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtAdrBook)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uCmbUsers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uDTEditorToDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uDTEditorFromDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucmbPartners)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceCheckNDS)).BeginInit();
			this.pnlPeriod.ClientArea.SuspendLayout();
			this.pnlPeriod.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uceDateEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceDateBeg)).BeginInit();
			this.upMain.ClientArea.SuspendLayout();
			this.upMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uCmbDocCopies)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceAdd2ByMetroRule)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbMetro)).BeginInit();
			this.ugbMetro.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uteAdd2CorReason)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceCheckRegDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uceRegInterval)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceCheckRegNakl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceCheckNotation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uteNotation)).BeginInit();
			this.upLeft.ClientArea.SuspendLayout();
			this.upLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uCmbDocTypes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceCanSendAgain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbSendAgain)).BeginInit();
			this.ugbSendAgain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneSendAgainInterval)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceExportToFolder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucIncludedStatuses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbEmulateSending)).BeginInit();
			this.ugbEmulateSending.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uteSendingDocsExportPath)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceAutoExport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbAutoExport)).BeginInit();
			this.ugbAutoExport.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uceAddDocProt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceDBFVersion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uosExpType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uteExpPath)).BeginInit();
			this.SuspendLayout();
			// 
			// uChEdNeedCheckDoc
			// 
			this.uChEdNeedCheckDoc.AutoSize = true;
			this.uChEdNeedCheckDoc.Location = new System.Drawing.Point(0, 8);
			this.uChEdNeedCheckDoc.Name = "uChEdNeedCheckDoc";
			this.uChEdNeedCheckDoc.Size = new System.Drawing.Size(239, 17);
			this.uChEdNeedCheckDoc.TabIndex = 41;
			this.uChEdNeedCheckDoc.Text = "Перевіряти документи перед відправкою";
			this.uChEdNeedCheckDoc.CheckedChanged += new System.EventHandler(this.uChEdNeedCheckDoc_CheckedChanged);
			this.uChEdNeedCheckDoc.MouseLeave += new System.EventHandler(this.uChEdNeedCheckDoc_MouseLeave);
			this.uChEdNeedCheckDoc.MouseHover += new System.EventHandler(this.uChEdNeedCheckDoc_MouseHover);
			// 
			// utxtAdrBook
			// 
			appearance1.BackColor = System.Drawing.Color.White;
			this.utxtAdrBook.Appearance = appearance1;
			this.utxtAdrBook.BackColor = System.Drawing.Color.White;
			editorButton1.Text = "...";
			this.utxtAdrBook.ButtonsRight.Add(editorButton1);
			this.utxtAdrBook.Location = new System.Drawing.Point(238, 278);
			this.utxtAdrBook.Name = "utxtAdrBook";
			this.utxtAdrBook.ReadOnly = true;
			this.utxtAdrBook.Size = new System.Drawing.Size(306, 21);
			this.utxtAdrBook.TabIndex = 40;
			this.utxtAdrBook.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtAdrBook_EditorButtonClick);
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.AutoSize = true;
			this.ultraLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel5.Location = new System.Drawing.Point(12, 283);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(154, 14);
			this.ultraLabel5.TabIndex = 39;
			this.ultraLabel5.Text = "Адреса податкової інспекції:";
			// 
			// uCmbUsers
			// 
			this.uCmbUsers.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.uCmbUsers.CheckedListSettings.CheckStateMember = "CHECK";
			this.uCmbUsers.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
			this.uCmbUsers.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
			this.uCmbUsers.CheckedListSettings.ListSeparator = ",";
			appearance2.BackColor = System.Drawing.SystemColors.Window;
			appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.uCmbUsers.DisplayLayout.Appearance = appearance2;
			ultraGridBand1.AutoPreviewField = "NAME";
			ultraGridBand1.ColHeadersVisible = false;
			ultraGridColumn1.Header.Caption = "";
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn2.Header.Caption = "Логін";
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn3.Header.Caption = "ФІО";
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
			ultraGridBand1.GroupHeadersVisible = false;
			ultraGridBand1.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			this.uCmbUsers.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.uCmbUsers.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.uCmbUsers.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.BorderColor = System.Drawing.SystemColors.Window;
			this.uCmbUsers.DisplayLayout.GroupByBox.Appearance = appearance3;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.uCmbUsers.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
			this.uCmbUsers.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance5.BackColor2 = System.Drawing.SystemColors.Control;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
			this.uCmbUsers.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
			this.uCmbUsers.DisplayLayout.MaxColScrollRegions = 1;
			this.uCmbUsers.DisplayLayout.MaxRowScrollRegions = 1;
			appearance6.BackColor = System.Drawing.SystemColors.Window;
			appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uCmbUsers.DisplayLayout.Override.ActiveCellAppearance = appearance6;
			appearance7.BackColor = System.Drawing.SystemColors.Highlight;
			appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.uCmbUsers.DisplayLayout.Override.ActiveRowAppearance = appearance7;
			this.uCmbUsers.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
			this.uCmbUsers.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.uCmbUsers.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance8.BackColor = System.Drawing.SystemColors.Window;
			this.uCmbUsers.DisplayLayout.Override.CardAreaAppearance = appearance8;
			appearance9.BorderColor = System.Drawing.Color.Silver;
			appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.uCmbUsers.DisplayLayout.Override.CellAppearance = appearance9;
			this.uCmbUsers.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.uCmbUsers.DisplayLayout.Override.CellPadding = 0;
			this.uCmbUsers.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			appearance10.BackColor = System.Drawing.SystemColors.Control;
			appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance10.BorderColor = System.Drawing.SystemColors.Window;
			this.uCmbUsers.DisplayLayout.Override.GroupByRowAppearance = appearance10;
			appearance11.TextHAlignAsString = "Left";
			this.uCmbUsers.DisplayLayout.Override.HeaderAppearance = appearance11;
			this.uCmbUsers.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.uCmbUsers.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance12.BackColor = System.Drawing.SystemColors.Window;
			appearance12.BorderColor = System.Drawing.Color.Silver;
			this.uCmbUsers.DisplayLayout.Override.RowAppearance = appearance12;
			this.uCmbUsers.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.uCmbUsers.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
			this.uCmbUsers.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
			this.uCmbUsers.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.uCmbUsers.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.uCmbUsers.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.uCmbUsers.DisplayMember = "FIO";
			this.uCmbUsers.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.uCmbUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.uCmbUsers.Location = new System.Drawing.Point(237, 148);
			this.uCmbUsers.Name = "uCmbUsers";
			this.uCmbUsers.Size = new System.Drawing.Size(307, 22);
			this.uCmbUsers.TabIndex = 38;
			this.uCmbUsers.ValueMember = "NAME";
			this.uCmbUsers.TextChanged += new System.EventHandler(this.uCmbUsers_TextChanged);
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel4.Location = new System.Drawing.Point(689, 144);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(151, 14);
			this.ultraLabel4.TabIndex = 36;
			this.ultraLabel4.Text = "Сума ПДВ яких перевищує:";
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel3.Location = new System.Drawing.Point(12, 148);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(98, 14);
			this.ultraLabel3.TabIndex = 33;
			this.ultraLabel3.Text = "Автор документа:";
			// 
			// uDTEditorToDate
			// 
			this.uDTEditorToDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.uDTEditorToDate.FormatString = "dd.MM.yyyy";
			this.uDTEditorToDate.Location = new System.Drawing.Point(326, 2);
			this.uDTEditorToDate.Name = "uDTEditorToDate";
			this.uDTEditorToDate.Size = new System.Drawing.Size(125, 21);
			this.uDTEditorToDate.TabIndex = 32;
			// 
			// uDTEditorFromDate
			// 
			this.uDTEditorFromDate.FormatString = "dd.MM.yyyy";
			this.uDTEditorFromDate.Location = new System.Drawing.Point(25, 3);
			this.uDTEditorFromDate.Name = "uDTEditorFromDate";
			this.uDTEditorFromDate.Size = new System.Drawing.Size(125, 21);
			this.uDTEditorFromDate.TabIndex = 31;
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel2.Location = new System.Drawing.Point(181, 6);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(17, 14);
			this.ultraLabel2.TabIndex = 30;
			this.ultraLabel2.Text = "до";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel1.Location = new System.Drawing.Point(12, 42);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(44, 14);
			this.ultraLabel1.TabIndex = 29;
			this.ultraLabel1.Text = "Період:";
			// 
			// uToolTipManager
			// 
			this.uToolTipManager.ContainingControl = this;
			// 
			// ultraLabel6
			// 
			this.ultraLabel6.Location = new System.Drawing.Point(12, 217);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(214, 15);
			this.ultraLabel6.TabIndex = 47;
			this.ultraLabel6.Text = "Групи контрагентів:";
			// 
			// ucmbPartners
			// 
			this.ucmbPartners.CheckedListSettings.CheckStateMember = "CHECKED";
			this.ucmbPartners.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
			this.ucmbPartners.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
			this.ucmbPartners.CheckedListSettings.ListSeparator = ",";
			ultraGridBand2.ColHeadersVisible = false;
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.Hidden = true;
			ultraGridColumn4.Width = 20;
			ultraGridColumn5.Header.Caption = "Назва групи";
			ultraGridColumn5.Header.VisiblePosition = 2;
			ultraGridColumn5.Width = 200;
			ultraGridColumn6.Header.Caption = "";
			ultraGridColumn6.Header.VisiblePosition = 0;
			ultraGridColumn6.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			ultraGridColumn7.Header.Caption = "Код";
			ultraGridColumn7.Header.VisiblePosition = 1;
			ultraGridColumn7.Width = 30;
			ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
			ultraGridBand2.GroupHeadersVisible = false;
			this.ucmbPartners.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.ucmbPartners.DisplayLayout.MaxColScrollRegions = 1;
			this.ucmbPartners.DisplayLayout.MaxRowScrollRegions = 1;
			this.ucmbPartners.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ucmbPartners.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ucmbPartners.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ucmbPartners.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ucmbPartners.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ucmbPartners.DisplayMember = "NUM";
			this.ucmbPartners.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.ucmbPartners.Location = new System.Drawing.Point(238, 210);
			this.ucmbPartners.Name = "ucmbPartners";
			this.ucmbPartners.Size = new System.Drawing.Size(306, 22);
			this.ucmbPartners.TabIndex = 48;
			this.ucmbPartners.ValueMember = "CODE";
			// 
			// uceCheckNDS
			// 
			this.uceCheckNDS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.uceCheckNDS.AutoSize = true;
			this.uceCheckNDS.Location = new System.Drawing.Point(293, 8);
			this.uceCheckNDS.Name = "uceCheckNDS";
			this.uceCheckNDS.Size = new System.Drawing.Size(199, 17);
			this.uceCheckNDS.TabIndex = 49;
			this.uceCheckNDS.Text = "Перевіряти статус платників ПДВ";
			this.uceCheckNDS.CheckedChanged += new System.EventHandler(this.uceCheckNDS_CheckedChanged);
			// 
			// pnlPeriod
			// 
			this.pnlPeriod.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			// 
			// pnlPeriod.ClientArea
			// 
			this.pnlPeriod.ClientArea.Controls.Add(this.uceDateEnd);
			this.pnlPeriod.ClientArea.Controls.Add(this.uceDateBeg);
			this.pnlPeriod.ClientArea.Controls.Add(this.uDTEditorToDate);
			this.pnlPeriod.ClientArea.Controls.Add(this.uDTEditorFromDate);
			this.pnlPeriod.ClientArea.Controls.Add(this.ultraLabel2);
			this.pnlPeriod.Location = new System.Drawing.Point(90, 36);
			this.pnlPeriod.Name = "pnlPeriod";
			this.pnlPeriod.Size = new System.Drawing.Size(454, 30);
			this.pnlPeriod.TabIndex = 50;
			// 
			// uceDateEnd
			// 
			this.uceDateEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.uceDateEnd.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.uceDateEnd.Location = new System.Drawing.Point(302, 3);
			this.uceDateEnd.Name = "uceDateEnd";
			this.uceDateEnd.Size = new System.Drawing.Size(18, 20);
			this.uceDateEnd.TabIndex = 34;
			this.uceDateEnd.CheckedChanged += new System.EventHandler(this.uceDateEnd_CheckedChanged);
			// 
			// uceDateBeg
			// 
			this.uceDateBeg.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.uceDateBeg.Location = new System.Drawing.Point(3, 3);
			this.uceDateBeg.Name = "uceDateBeg";
			this.uceDateBeg.Size = new System.Drawing.Size(18, 20);
			this.uceDateBeg.TabIndex = 33;
			this.uceDateBeg.CheckedChanged += new System.EventHandler(this.uceDateBeg_CheckedChanged);
			// 
			// upMain
			// 
			this.upMain.AutoScroll = true;
			this.upMain.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			// 
			// upMain.ClientArea
			// 
			this.upMain.ClientArea.Controls.Add(this.ultraLabel16);
			this.upMain.ClientArea.Controls.Add(this.uCmbDocCopies);
			this.upMain.ClientArea.Controls.Add(this.uceAdd2ByMetroRule);
			this.upMain.ClientArea.Controls.Add(this.ugbMetro);
			this.upMain.ClientArea.Controls.Add(this.uceCheckRegDelay);
			this.upMain.ClientArea.Controls.Add(this.ultraGroupBox1);
			this.upMain.ClientArea.Controls.Add(this.uceCheckRegNakl);
			this.upMain.ClientArea.Controls.Add(this.uceCheckNotation);
			this.upMain.ClientArea.Controls.Add(this.uteNotation);
			this.upMain.ClientArea.Controls.Add(this.ucActivationPlacement);
			this.upMain.ClientArea.Controls.Add(this.upLeft);
			this.upMain.ClientArea.Controls.Add(this.ultraLabel13);
			this.upMain.ClientArea.Controls.Add(this.uCmbDocTypes);
			this.upMain.ClientArea.Controls.Add(this.uceCanSendAgain);
			this.upMain.ClientArea.Controls.Add(this.ugbSendAgain);
			this.upMain.ClientArea.Controls.Add(this.uceExportToFolder);
			this.upMain.ClientArea.Controls.Add(this.ucIncludedStatuses);
			this.upMain.ClientArea.Controls.Add(this.ugbEmulateSending);
			this.upMain.ClientArea.Controls.Add(this.ultraLabel11);
			this.upMain.ClientArea.Controls.Add(this.uceAutoExport);
			this.upMain.ClientArea.Controls.Add(this.ugbAutoExport);
			this.upMain.ClientArea.Controls.Add(this.pnlPeriod);
			this.upMain.ClientArea.Controls.Add(this.ultraLabel1);
			this.upMain.ClientArea.Controls.Add(this.ultraLabel3);
			this.upMain.ClientArea.Controls.Add(this.ucmbPartners);
			this.upMain.ClientArea.Controls.Add(this.ultraLabel4);
			this.upMain.ClientArea.Controls.Add(this.ultraLabel6);
			this.upMain.ClientArea.Controls.Add(this.uCmbUsers);
			this.upMain.ClientArea.Controls.Add(this.ultraLabel5);
			this.upMain.ClientArea.Controls.Add(this.utxtAdrBook);
			this.upMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.upMain.Location = new System.Drawing.Point(0, 0);
			this.upMain.Name = "upMain";
			this.upMain.Size = new System.Drawing.Size(1117, 409);
			this.upMain.TabIndex = 51;
			// 
			// ultraLabel16
			// 
			this.ultraLabel16.AutoSize = true;
			this.ultraLabel16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel16.Location = new System.Drawing.Point(12, 112);
			this.ultraLabel16.Name = "ultraLabel16";
			this.ultraLabel16.Size = new System.Drawing.Size(63, 14);
			this.ultraLabel16.TabIndex = 73;
			this.ultraLabel16.Text = "Примірник:";
			// 
			// uCmbDocCopies
			// 
			this.uCmbDocCopies.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.uCmbDocCopies.CheckedListSettings.CheckStateMember = "CHECK";
			this.uCmbDocCopies.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
			this.uCmbDocCopies.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
			this.uCmbDocCopies.CheckedListSettings.ListSeparator = ",";
			appearance14.BackColor = System.Drawing.SystemColors.Window;
			appearance14.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.uCmbDocCopies.DisplayLayout.Appearance = appearance14;
			ultraGridBand3.AutoPreviewField = "NUM";
			ultraGridBand3.ColHeadersVisible = false;
			ultraGridColumn8.Header.Caption = "Код";
			ultraGridColumn8.Header.VisiblePosition = 0;
			ultraGridColumn9.Header.Caption = "Найменування";
			ultraGridColumn9.Header.VisiblePosition = 1;
			ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn8,
            ultraGridColumn9});
			ultraGridBand3.GroupHeadersVisible = false;
			ultraGridBand3.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			this.uCmbDocCopies.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
			this.uCmbDocCopies.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.uCmbDocCopies.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance15.BorderColor = System.Drawing.SystemColors.Window;
			this.uCmbDocCopies.DisplayLayout.GroupByBox.Appearance = appearance15;
			appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
			this.uCmbDocCopies.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
			this.uCmbDocCopies.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance17.BackColor2 = System.Drawing.SystemColors.Control;
			appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
			this.uCmbDocCopies.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
			this.uCmbDocCopies.DisplayLayout.MaxColScrollRegions = 1;
			this.uCmbDocCopies.DisplayLayout.MaxRowScrollRegions = 1;
			appearance18.BackColor = System.Drawing.SystemColors.Window;
			appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uCmbDocCopies.DisplayLayout.Override.ActiveCellAppearance = appearance18;
			appearance19.BackColor = System.Drawing.SystemColors.Highlight;
			appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.uCmbDocCopies.DisplayLayout.Override.ActiveRowAppearance = appearance19;
			this.uCmbDocCopies.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
			this.uCmbDocCopies.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.uCmbDocCopies.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance20.BackColor = System.Drawing.SystemColors.Window;
			this.uCmbDocCopies.DisplayLayout.Override.CardAreaAppearance = appearance20;
			appearance21.BorderColor = System.Drawing.Color.Silver;
			appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.uCmbDocCopies.DisplayLayout.Override.CellAppearance = appearance21;
			this.uCmbDocCopies.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.uCmbDocCopies.DisplayLayout.Override.CellPadding = 0;
			this.uCmbDocCopies.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			appearance22.BackColor = System.Drawing.SystemColors.Control;
			appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance22.BorderColor = System.Drawing.SystemColors.Window;
			this.uCmbDocCopies.DisplayLayout.Override.GroupByRowAppearance = appearance22;
			appearance23.TextHAlignAsString = "Left";
			this.uCmbDocCopies.DisplayLayout.Override.HeaderAppearance = appearance23;
			this.uCmbDocCopies.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.uCmbDocCopies.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance24.BackColor = System.Drawing.SystemColors.Window;
			appearance24.BorderColor = System.Drawing.Color.Silver;
			this.uCmbDocCopies.DisplayLayout.Override.RowAppearance = appearance24;
			this.uCmbDocCopies.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.uCmbDocCopies.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
			this.uCmbDocCopies.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
			this.uCmbDocCopies.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.uCmbDocCopies.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.uCmbDocCopies.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.uCmbDocCopies.DisplayMember = "NUM";
			this.uCmbDocCopies.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.uCmbDocCopies.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.uCmbDocCopies.Location = new System.Drawing.Point(237, 112);
			this.uCmbDocCopies.Name = "uCmbDocCopies";
			this.uCmbDocCopies.Size = new System.Drawing.Size(307, 22);
			this.uCmbDocCopies.TabIndex = 74;
			this.uCmbDocCopies.ValueMember = "NUM";
			this.uCmbDocCopies.TextChanged += new System.EventHandler(this.uCmbDocCopies_TextChanged);
			// 
			// uceAdd2ByMetroRule
			// 
			this.uceAdd2ByMetroRule.AutoSize = true;
			this.uceAdd2ByMetroRule.Location = new System.Drawing.Point(590, 327);
			this.uceAdd2ByMetroRule.Name = "uceAdd2ByMetroRule";
			this.uceAdd2ByMetroRule.Size = new System.Drawing.Size(246, 17);
			this.uceAdd2ByMetroRule.TabIndex = 61;
			this.uceAdd2ByMetroRule.Text = "Обробка Додатків 2 по маршруту (Мережа Альфа):";
			this.uceAdd2ByMetroRule.CheckedChanged += new System.EventHandler(this.uceAdd2ByMetroRule_CheckedChanged);
			// 
			// ugbMetro
			// 
			this.ugbMetro.Controls.Add(this.ultraLabel15);
			this.ugbMetro.Controls.Add(this.uteAdd2CorReason);
			this.ugbMetro.Enabled = false;
			this.ugbMetro.Location = new System.Drawing.Point(580, 337);
			this.ugbMetro.Name = "ugbMetro";
			this.ugbMetro.Size = new System.Drawing.Size(524, 44);
			this.ugbMetro.TabIndex = 72;
			// 
			// ultraLabel15
			// 
			this.ultraLabel15.AutoSize = true;
			this.ultraLabel15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel15.Location = new System.Drawing.Point(10, 16);
			this.ultraLabel15.Name = "ultraLabel15";
			this.ultraLabel15.Size = new System.Drawing.Size(170, 14);
			this.ultraLabel15.TabIndex = 62;
			this.ultraLabel15.Text = "Код типу причини коригування:";
			// 
			// uteAdd2CorReason
			// 
			this.uteAdd2CorReason.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			appearance26.BackColor = System.Drawing.Color.White;
			this.uteAdd2CorReason.Appearance = appearance26;
			this.uteAdd2CorReason.BackColor = System.Drawing.Color.White;
			editorButton2.Text = "...";
			this.uteAdd2CorReason.ButtonsRight.Add(editorButton2);
			this.uteAdd2CorReason.Location = new System.Drawing.Point(421, 11);
			this.uteAdd2CorReason.Name = "uteAdd2CorReason";
			this.uteAdd2CorReason.ReadOnly = true;
			this.uteAdd2CorReason.Size = new System.Drawing.Size(93, 21);
			this.uteAdd2CorReason.TabIndex = 61;
			this.uteAdd2CorReason.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteAdd2CorReason_EditorButtonClick);
			// 
			// uceCheckRegDelay
			// 
			this.uceCheckRegDelay.AutoSize = true;
			this.uceCheckRegDelay.Location = new System.Drawing.Point(590, 183);
			this.uceCheckRegDelay.Name = "uceCheckRegDelay";
			this.uceCheckRegDelay.Size = new System.Drawing.Size(416, 17);
			this.uceCheckRegDelay.TabIndex = 71;
			this.uceCheckRegDelay.Text = "Заборонити реєстрацію \"штрафних\" ПН/РК (порушено терміни реєстрації):";
			this.uceCheckRegDelay.CheckedChanged += new System.EventHandler(this.uceMaxDelayDate_CheckedChanged);
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.uceRegInterval);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel14);
			this.ultraGroupBox1.Location = new System.Drawing.Point(580, 194);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(524, 46);
			this.ultraGroupBox1.TabIndex = 70;
			// 
			// uceRegInterval
			// 
			this.uceRegInterval.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			valueListItem1.DataValue = ((short)(0));
			valueListItem1.DisplayText = "не відправляти";
			valueListItem2.DataValue = ((short)(15));
			valueListItem2.DisplayText = "не більше 15";
			valueListItem3.DataValue = ((short)(30));
			valueListItem3.DisplayText = "не більше 30";
			valueListItem4.DataValue = ((short)(60));
			valueListItem4.DisplayText = "не більше 60";
			this.uceRegInterval.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
			this.uceRegInterval.Location = new System.Drawing.Point(370, 11);
			this.uceRegInterval.Name = "uceRegInterval";
			this.uceRegInterval.Size = new System.Drawing.Size(144, 21);
			this.uceRegInterval.TabIndex = 30;
			this.uceRegInterval.ValueChanged += new System.EventHandler(this.uceRegInterval_ValueChanged);
			// 
			// ultraLabel14
			// 
			this.ultraLabel14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel14.Location = new System.Drawing.Point(9, 7);
			this.ultraLabel14.Name = "ultraLabel14";
			this.ultraLabel14.Size = new System.Drawing.Size(352, 33);
			this.ultraLabel14.TabIndex = 29;
			this.ultraLabel14.Text = "Допустима кількість днів прострочення документів, для авто-обробки:";
			// 
			// uceCheckRegNakl
			// 
			this.uceCheckRegNakl.AutoSize = true;
			this.uceCheckRegNakl.Location = new System.Drawing.Point(590, 246);
			this.uceCheckRegNakl.Name = "uceCheckRegNakl";
			this.uceCheckRegNakl.Size = new System.Drawing.Size(335, 17);
			this.uceCheckRegNakl.TabIndex = 62;
			this.uceCheckRegNakl.Text = "Відправляти Дод. 2 тільки за наявності зареєстрованих ПН";
			this.uceCheckRegNakl.CheckedChanged += new System.EventHandler(this.uceCheckRegNakl_CheckedChanged);
			// 
			// uceCheckNotation
			// 
			this.uceCheckNotation.AutoSize = true;
			this.uceCheckNotation.Location = new System.Drawing.Point(12, 306);
			this.uceCheckNotation.Name = "uceCheckNotation";
			this.uceCheckNotation.Size = new System.Drawing.Size(295, 17);
			this.uceCheckNotation.TabIndex = 69;
			this.uceCheckNotation.Text = "Вибирати документи за значенням поля \"Примітка\"";
			this.uceCheckNotation.Visible = false;
			this.uceCheckNotation.CheckedChanged += new System.EventHandler(this.uceCheckNotation_CheckedChanged);
			// 
			// uteNotation
			// 
			appearance27.BackColor = System.Drawing.Color.White;
			this.uteNotation.Appearance = appearance27;
			this.uteNotation.BackColor = System.Drawing.Color.White;
			editorButton3.Text = "...";
			this.uteNotation.ButtonsRight.Add(editorButton3);
			this.uteNotation.Location = new System.Drawing.Point(12, 329);
			this.uteNotation.Name = "uteNotation";
			this.uteNotation.Size = new System.Drawing.Size(473, 21);
			this.uteNotation.TabIndex = 68;
			this.uteNotation.Visible = false;
			this.uteNotation.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteNotation_EditorButtonClick);
			this.uteNotation.TextChanged += new System.EventHandler(this.uteNotation_TextChanged);
			// 
			// ucActivationPlacement
			// 
			this.ucActivationPlacement.AutoSizeButton = false;
			this.ucActivationPlacement.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucActivationPlacement.Location = new System.Drawing.Point(0, 0);
			this.ucActivationPlacement.Name = "ucActivationPlacement";
			this.ucActivationPlacement.Size = new System.Drawing.Size(1117, 30);
			this.ucActivationPlacement.TabIndex = 66;
			// 
			// upLeft
			// 
			appearance28.BackColor = System.Drawing.Color.Transparent;
			this.upLeft.Appearance = appearance28;
			this.upLeft.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			// 
			// upLeft.ClientArea
			// 
			this.upLeft.ClientArea.Controls.Add(this.uceCheckNDS);
			this.upLeft.ClientArea.Controls.Add(this.uChEdNeedCheckDoc);
			this.upLeft.Location = new System.Drawing.Point(12, 174);
			this.upLeft.Name = "upLeft";
			this.upLeft.Size = new System.Drawing.Size(532, 34);
			this.upLeft.TabIndex = 65;
			// 
			// ultraLabel13
			// 
			this.ultraLabel13.AutoSize = true;
			this.ultraLabel13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel13.Location = new System.Drawing.Point(12, 75);
			this.ultraLabel13.Name = "ultraLabel13";
			this.ultraLabel13.Size = new System.Drawing.Size(95, 14);
			this.ultraLabel13.TabIndex = 63;
			this.ultraLabel13.Text = "Типи документів:";
			// 
			// uCmbDocTypes
			// 
			this.uCmbDocTypes.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.uCmbDocTypes.CheckedListSettings.CheckStateMember = "CHECK";
			this.uCmbDocTypes.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
			this.uCmbDocTypes.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
			this.uCmbDocTypes.CheckedListSettings.ListSeparator = ",";
			appearance29.BackColor = System.Drawing.SystemColors.Window;
			appearance29.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.uCmbDocTypes.DisplayLayout.Appearance = appearance29;
			ultraGridBand4.AutoPreviewField = "NAME";
			ultraGridBand4.ColHeadersVisible = false;
			ultraGridColumn10.Header.Caption = "";
			ultraGridColumn10.Header.VisiblePosition = 0;
			ultraGridColumn11.Header.VisiblePosition = 1;
			ultraGridColumn11.Hidden = true;
			ultraGridColumn12.Header.Caption = "Код";
			ultraGridColumn12.Header.VisiblePosition = 2;
			ultraGridColumn13.Header.Caption = "Найменування";
			ultraGridColumn13.Header.VisiblePosition = 3;
			ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13});
			ultraGridBand4.GroupHeadersVisible = false;
			ultraGridBand4.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			this.uCmbDocTypes.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
			this.uCmbDocTypes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.uCmbDocTypes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance30.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance30.BorderColor = System.Drawing.SystemColors.Window;
			this.uCmbDocTypes.DisplayLayout.GroupByBox.Appearance = appearance30;
			appearance31.ForeColor = System.Drawing.SystemColors.GrayText;
			this.uCmbDocTypes.DisplayLayout.GroupByBox.BandLabelAppearance = appearance31;
			this.uCmbDocTypes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance32.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance32.BackColor2 = System.Drawing.SystemColors.Control;
			appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance32.ForeColor = System.Drawing.SystemColors.GrayText;
			this.uCmbDocTypes.DisplayLayout.GroupByBox.PromptAppearance = appearance32;
			this.uCmbDocTypes.DisplayLayout.MaxColScrollRegions = 1;
			this.uCmbDocTypes.DisplayLayout.MaxRowScrollRegions = 1;
			appearance33.BackColor = System.Drawing.SystemColors.Window;
			appearance33.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uCmbDocTypes.DisplayLayout.Override.ActiveCellAppearance = appearance33;
			appearance34.BackColor = System.Drawing.SystemColors.Highlight;
			appearance34.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.uCmbDocTypes.DisplayLayout.Override.ActiveRowAppearance = appearance34;
			this.uCmbDocTypes.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
			this.uCmbDocTypes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.uCmbDocTypes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance35.BackColor = System.Drawing.SystemColors.Window;
			this.uCmbDocTypes.DisplayLayout.Override.CardAreaAppearance = appearance35;
			appearance36.BorderColor = System.Drawing.Color.Silver;
			appearance36.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.uCmbDocTypes.DisplayLayout.Override.CellAppearance = appearance36;
			this.uCmbDocTypes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.uCmbDocTypes.DisplayLayout.Override.CellPadding = 0;
			this.uCmbDocTypes.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			appearance37.BackColor = System.Drawing.SystemColors.Control;
			appearance37.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance37.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance37.BorderColor = System.Drawing.SystemColors.Window;
			this.uCmbDocTypes.DisplayLayout.Override.GroupByRowAppearance = appearance37;
			appearance38.TextHAlignAsString = "Left";
			this.uCmbDocTypes.DisplayLayout.Override.HeaderAppearance = appearance38;
			this.uCmbDocTypes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.uCmbDocTypes.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance39.BackColor = System.Drawing.SystemColors.Window;
			appearance39.BorderColor = System.Drawing.Color.Silver;
			this.uCmbDocTypes.DisplayLayout.Override.RowAppearance = appearance39;
			this.uCmbDocTypes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.uCmbDocTypes.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			appearance40.BackColor = System.Drawing.SystemColors.ControlLight;
			this.uCmbDocTypes.DisplayLayout.Override.TemplateAddRowAppearance = appearance40;
			this.uCmbDocTypes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.uCmbDocTypes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.uCmbDocTypes.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.uCmbDocTypes.DisplayMember = "NUM";
			this.uCmbDocTypes.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.uCmbDocTypes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.uCmbDocTypes.Location = new System.Drawing.Point(237, 75);
			this.uCmbDocTypes.Name = "uCmbDocTypes";
			this.uCmbDocTypes.Size = new System.Drawing.Size(307, 22);
			this.uCmbDocTypes.TabIndex = 64;
			this.uCmbDocTypes.ValueMember = "CODE";
			this.uCmbDocTypes.TextChanged += new System.EventHandler(this.uCmbDocTypes_TextChanged);
			// 
			// uceCanSendAgain
			// 
			this.uceCanSendAgain.AutoSize = true;
			this.uceCanSendAgain.Location = new System.Drawing.Point(590, 32);
			this.uceCanSendAgain.Name = "uceCanSendAgain";
			this.uceCanSendAgain.Size = new System.Drawing.Size(380, 17);
			this.uceCanSendAgain.TabIndex = 61;
			this.uceCanSendAgain.Text = "Відправляти документи, які не мають фінальної квитанції, повторно";
			this.uceCanSendAgain.CheckedChanged += new System.EventHandler(this.uceCanSendAgain_CheckedChanged);
			// 
			// ugbSendAgain
			// 
			this.ugbSendAgain.Controls.Add(this.uneSendAgainInterval);
			this.ugbSendAgain.Controls.Add(this.ultraLabel9);
			this.ugbSendAgain.Location = new System.Drawing.Point(581, 41);
			this.ugbSendAgain.Name = "ugbSendAgain";
			this.ugbSendAgain.Size = new System.Drawing.Size(524, 44);
			this.ugbSendAgain.TabIndex = 52;
			// 
			// uneSendAgainInterval
			// 
			this.uneSendAgainInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uneSendAgainInterval.Location = new System.Drawing.Point(357, 10);
			this.uneSendAgainInterval.MaskInput = "nn";
			this.uneSendAgainInterval.MaxValue = 360;
			this.uneSendAgainInterval.MinValue = 1;
			this.uneSendAgainInterval.Name = "uneSendAgainInterval";
			this.uneSendAgainInterval.PromptChar = ' ';
			this.uneSendAgainInterval.Size = new System.Drawing.Size(156, 21);
			this.uneSendAgainInterval.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
			this.uneSendAgainInterval.TabIndex = 62;
			this.uneSendAgainInterval.ValueChanged += new System.EventHandler(this.uneSendAgainInterval_ValueChanged);
			this.uneSendAgainInterval.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.uneSendAgainInterval_ValidationError);
			// 
			// ultraLabel9
			// 
			this.ultraLabel9.AutoSize = true;
			this.ultraLabel9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel9.Location = new System.Drawing.Point(6, 14);
			this.ultraLabel9.Name = "ultraLabel9";
			this.ultraLabel9.Size = new System.Drawing.Size(199, 14);
			this.ultraLabel9.TabIndex = 60;
			this.ultraLabel9.Text = "Інтервал повторної відправки, годин:";
			// 
			// uceExportToFolder
			// 
			this.uceExportToFolder.AutoSize = true;
			this.uceExportToFolder.Location = new System.Drawing.Point(590, 271);
			this.uceExportToFolder.Name = "uceExportToFolder";
			this.uceExportToFolder.Size = new System.Drawing.Size(302, 17);
			this.uceExportToFolder.TabIndex = 55;
			this.uceExportToFolder.Text = "Замінити відправку вигрузкою в зазначений каталог:";
			this.uceExportToFolder.CheckedChanged += new System.EventHandler(this.uceExportToFolder_CheckedChanged);
			// 
			// ucIncludedStatuses
			// 
			this.ucIncludedStatuses.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.ucIncludedStatuses.CheckedListSettings.CheckStateMember = "CHECK";
			this.ucIncludedStatuses.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
			this.ucIncludedStatuses.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
			this.ucIncludedStatuses.CheckedListSettings.ListSeparator = ",";
			appearance41.BackColor = System.Drawing.SystemColors.Window;
			appearance41.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ucIncludedStatuses.DisplayLayout.Appearance = appearance41;
			ultraGridBand5.AutoPreviewField = "NAME";
			ultraGridBand5.ColHeadersVisible = false;
			ultraGridColumn14.Header.VisiblePosition = 0;
			ultraGridColumn14.Hidden = true;
			ultraGridColumn14.MaxWidth = 50;
			ultraGridColumn15.Header.Caption = "Найменування";
			ultraGridColumn15.Header.VisiblePosition = 3;
			ultraGridColumn15.MaxWidth = 500;
			ultraGridColumn15.MinWidth = 250;
			ultraGridColumn15.RowLayoutColumnInfo.OriginX = 3;
			ultraGridColumn15.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn15.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(141, 0);
			ultraGridColumn15.RowLayoutColumnInfo.SpanX = 3;
			ultraGridColumn15.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn16.Header.Caption = "";
			ultraGridColumn16.Header.VisiblePosition = 2;
			ultraGridColumn16.MaxWidth = 500;
			ultraGridColumn16.MinWidth = 150;
			ultraGridColumn16.RowLayoutColumnInfo.OriginX = 1;
			ultraGridColumn16.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn16.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn16.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn17.Header.Caption = "Відм.";
			ultraGridColumn17.Header.VisiblePosition = 1;
			ultraGridColumn17.RowLayoutColumnInfo.OriginX = 0;
			ultraGridColumn17.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn17.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(30, 0);
			ultraGridColumn17.RowLayoutColumnInfo.SpanX = 1;
			ultraGridColumn17.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn17.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17});
			ultraGridBand5.GroupHeadersVisible = false;
			ultraGridBand5.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			ultraGridBand5.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
			this.ucIncludedStatuses.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
			this.ucIncludedStatuses.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ucIncludedStatuses.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance42.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance42.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance42.BorderColor = System.Drawing.SystemColors.Window;
			this.ucIncludedStatuses.DisplayLayout.GroupByBox.Appearance = appearance42;
			appearance43.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ucIncludedStatuses.DisplayLayout.GroupByBox.BandLabelAppearance = appearance43;
			this.ucIncludedStatuses.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance44.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance44.BackColor2 = System.Drawing.SystemColors.Control;
			appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance44.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ucIncludedStatuses.DisplayLayout.GroupByBox.PromptAppearance = appearance44;
			this.ucIncludedStatuses.DisplayLayout.MaxColScrollRegions = 1;
			this.ucIncludedStatuses.DisplayLayout.MaxRowScrollRegions = 1;
			appearance45.BackColor = System.Drawing.SystemColors.Window;
			appearance45.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ucIncludedStatuses.DisplayLayout.Override.ActiveCellAppearance = appearance45;
			appearance46.BackColor = System.Drawing.SystemColors.Highlight;
			appearance46.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ucIncludedStatuses.DisplayLayout.Override.ActiveRowAppearance = appearance46;
			this.ucIncludedStatuses.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
			this.ucIncludedStatuses.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ucIncludedStatuses.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance47.BackColor = System.Drawing.SystemColors.Window;
			this.ucIncludedStatuses.DisplayLayout.Override.CardAreaAppearance = appearance47;
			appearance48.BorderColor = System.Drawing.Color.Silver;
			appearance48.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ucIncludedStatuses.DisplayLayout.Override.CellAppearance = appearance48;
			this.ucIncludedStatuses.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ucIncludedStatuses.DisplayLayout.Override.CellPadding = 0;
			this.ucIncludedStatuses.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			appearance49.BackColor = System.Drawing.SystemColors.Control;
			appearance49.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance49.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance49.BorderColor = System.Drawing.SystemColors.Window;
			this.ucIncludedStatuses.DisplayLayout.Override.GroupByRowAppearance = appearance49;
			appearance50.TextHAlignAsString = "Left";
			this.ucIncludedStatuses.DisplayLayout.Override.HeaderAppearance = appearance50;
			this.ucIncludedStatuses.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ucIncludedStatuses.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance51.BackColor = System.Drawing.SystemColors.Window;
			appearance51.BorderColor = System.Drawing.Color.Silver;
			this.ucIncludedStatuses.DisplayLayout.Override.RowAppearance = appearance51;
			this.ucIncludedStatuses.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ucIncludedStatuses.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			appearance52.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ucIncludedStatuses.DisplayLayout.Override.TemplateAddRowAppearance = appearance52;
			this.ucIncludedStatuses.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ucIncludedStatuses.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ucIncludedStatuses.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ucIncludedStatuses.DisplayMember = "SNAME";
			this.ucIncludedStatuses.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.ucIncludedStatuses.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucIncludedStatuses.Location = new System.Drawing.Point(370, 246);
			this.ucIncludedStatuses.Name = "ucIncludedStatuses";
			this.ucIncludedStatuses.Size = new System.Drawing.Size(174, 22);
			this.ucIncludedStatuses.TabIndex = 59;
			this.ucIncludedStatuses.ValueMember = "CODE";
			// 
			// ugbEmulateSending
			// 
			this.ugbEmulateSending.Controls.Add(this.uteSendingDocsExportPath);
			this.ugbEmulateSending.Controls.Add(this.ultraLabel10);
			this.ugbEmulateSending.Location = new System.Drawing.Point(580, 281);
			this.ugbEmulateSending.Name = "ugbEmulateSending";
			this.ugbEmulateSending.Size = new System.Drawing.Size(524, 41);
			this.ugbEmulateSending.TabIndex = 54;
			// 
			// uteSendingDocsExportPath
			// 
			this.uteSendingDocsExportPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			editorButton4.Text = "...";
			this.uteSendingDocsExportPath.ButtonsRight.Add(editorButton4);
			this.uteSendingDocsExportPath.Location = new System.Drawing.Point(71, 10);
			this.uteSendingDocsExportPath.Name = "uteSendingDocsExportPath";
			this.uteSendingDocsExportPath.Size = new System.Drawing.Size(446, 21);
			this.uteSendingDocsExportPath.TabIndex = 30;
			this.uteSendingDocsExportPath.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteSendingDocsExportPath_EditorButtonClick);
			this.uteSendingDocsExportPath.TextChanged += new System.EventHandler(this.uteSendingDocsExportPath_TextChanged);
			// 
			// ultraLabel10
			// 
			this.ultraLabel10.AutoSize = true;
			this.ultraLabel10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel10.Location = new System.Drawing.Point(8, 15);
			this.ultraLabel10.Name = "ultraLabel10";
			this.ultraLabel10.Size = new System.Drawing.Size(35, 14);
			this.ultraLabel10.TabIndex = 29;
			this.ultraLabel10.Text = "Шлях:";
			// 
			// ultraLabel11
			// 
			this.ultraLabel11.AutoSize = true;
			this.ultraLabel11.Location = new System.Drawing.Point(12, 246);
			this.ultraLabel11.Name = "ultraLabel11";
			this.ultraLabel11.Size = new System.Drawing.Size(237, 14);
			this.ultraLabel11.TabIndex = 58;
			this.ultraLabel11.Text = "Відправляти документ, якщо він має статус:";
			// 
			// uceAutoExport
			// 
			this.uceAutoExport.AutoSize = true;
			this.uceAutoExport.Location = new System.Drawing.Point(590, 89);
			this.uceAutoExport.Name = "uceAutoExport";
			this.uceAutoExport.Size = new System.Drawing.Size(429, 17);
			this.uceAutoExport.TabIndex = 52;
			this.uceAutoExport.Text = "Автоматичний експорт документів після отримання квитанції про реєстрацію";
			this.uceAutoExport.ValidateCheckState += new Infragistics.Win.ToggleEditorBase.ValidateCheckStateHandler(this.uceAutoExport_ValidateCheckState);
			this.uceAutoExport.CheckedChanged += new System.EventHandler(this.uceAutoExport_CheckedChanged);
			// 
			// ugbAutoExport
			// 
			this.ugbAutoExport.Controls.Add(this.uceAddDocProt);
			this.ugbAutoExport.Controls.Add(this.uceDBFVersion);
			this.ugbAutoExport.Controls.Add(this.ultraLabel12);
			this.ugbAutoExport.Controls.Add(this.ultraLabel8);
			this.ugbAutoExport.Controls.Add(this.uosExpType);
			this.ugbAutoExport.Controls.Add(this.uteExpPath);
			this.ugbAutoExport.Controls.Add(this.ultraLabel7);
			this.ugbAutoExport.Location = new System.Drawing.Point(580, 99);
			this.ugbAutoExport.Name = "ugbAutoExport";
			this.ugbAutoExport.Size = new System.Drawing.Size(526, 82);
			this.ugbAutoExport.TabIndex = 51;
			// 
			// uceAddDocProt
			// 
			this.uceAddDocProt.Location = new System.Drawing.Point(10, 33);
			this.uceAddDocProt.Name = "uceAddDocProt";
			this.uceAddDocProt.Size = new System.Drawing.Size(376, 20);
			this.uceAddDocProt.TabIndex = 67;
			this.uceAddDocProt.Text = "Додати протокол по документу";
			this.uceAddDocProt.CheckedChanged += new System.EventHandler(this.uceAddDocProt_CheckedChanged);
			// 
			// uceDBFVersion
			// 
			this.uceDBFVersion.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			valueListItem5.DataValue = false;
			valueListItem5.DisplayText = "DBF III ";
			valueListItem6.DataValue = true;
			valueListItem6.DisplayText = "DBF VII";
			this.uceDBFVersion.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
			this.uceDBFVersion.Location = new System.Drawing.Point(188, 55);
			this.uceDBFVersion.Name = "uceDBFVersion";
			this.uceDBFVersion.Size = new System.Drawing.Size(124, 21);
			this.uceDBFVersion.TabIndex = 65;
			this.uceDBFVersion.ValueChanged += new System.EventHandler(this.uceDBFVersion_ValueChanged);
			// 
			// ultraLabel12
			// 
			this.ultraLabel12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ultraLabel12.AutoSize = true;
			this.ultraLabel12.Location = new System.Drawing.Point(9, 59);
			this.ultraLabel12.Name = "ultraLabel12";
			this.ultraLabel12.Size = new System.Drawing.Size(133, 14);
			this.ultraLabel12.TabIndex = 64;
			this.ultraLabel12.Text = "Сумісніть формату DBF:";
			// 
			// ultraLabel8
			// 
			this.ultraLabel8.AutoSize = true;
			this.ultraLabel8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel8.Location = new System.Drawing.Point(374, 13);
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.Size = new System.Drawing.Size(27, 14);
			this.ultraLabel8.TabIndex = 32;
			this.ultraLabel8.Text = "Тип:";
			// 
			// uosExpType
			// 
			this.uosExpType.BackColor = System.Drawing.Color.Transparent;
			this.uosExpType.BackColorInternal = System.Drawing.Color.Transparent;
			this.uosExpType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			valueListItem7.DataValue = ((short)(0));
			valueListItem7.DisplayText = "DBF";
			valueListItem8.DataValue = ((short)(1));
			valueListItem8.DisplayText = "XML";
			this.uosExpType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8});
			this.uosExpType.ItemSpacingVertical = 20;
			this.uosExpType.Location = new System.Drawing.Point(412, 3);
			this.uosExpType.Name = "uosExpType";
			this.uosExpType.Size = new System.Drawing.Size(102, 32);
			this.uosExpType.TabIndex = 31;
			this.uosExpType.ValueChanged += new System.EventHandler(this.uosExpType_ValueChanged);
			// 
			// uteExpPath
			// 
			this.uteExpPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			editorButton5.Text = "...";
			this.uteExpPath.ButtonsRight.Add(editorButton5);
			this.uteExpPath.Location = new System.Drawing.Point(72, 8);
			this.uteExpPath.Name = "uteExpPath";
			this.uteExpPath.Size = new System.Drawing.Size(248, 21);
			this.uteExpPath.TabIndex = 30;
			this.uteExpPath.BeforeExitEditMode += new Infragistics.Win.BeforeExitEditModeEventHandler(this.uteExpPath_BeforeExitEditMode);
			this.uteExpPath.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteExpPath_EditorButtonClick);
			// 
			// ultraLabel7
			// 
			this.ultraLabel7.AutoSize = true;
			this.ultraLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel7.Location = new System.Drawing.Point(9, 13);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(35, 14);
			this.ultraLabel7.TabIndex = 29;
			this.ultraLabel7.Text = "Шлях:";
			// 
			// UCAutoSendToDPASett
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.upMain);
			this.Name = "UCAutoSendToDPASett";
			this.Size = new System.Drawing.Size(1117, 409);
			this.AccessSettChanged += new System.EventHandler(this.UCAutoSendToDPASett_AccessSettChanged);
			((System.ComponentModel.ISupportInitialize)(this.uChEdNeedCheckDoc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtAdrBook)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uCmbUsers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uDTEditorToDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uDTEditorFromDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucmbPartners)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceCheckNDS)).EndInit();
			this.pnlPeriod.ClientArea.ResumeLayout(false);
			this.pnlPeriod.ClientArea.PerformLayout();
			this.pnlPeriod.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uceDateEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceDateBeg)).EndInit();
			this.upMain.ClientArea.ResumeLayout(false);
			this.upMain.ClientArea.PerformLayout();
			this.upMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uCmbDocCopies)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceAdd2ByMetroRule)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbMetro)).EndInit();
			this.ugbMetro.ResumeLayout(false);
			this.ugbMetro.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uteAdd2CorReason)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceCheckRegDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uceRegInterval)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceCheckRegNakl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceCheckNotation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uteNotation)).EndInit();
			this.upLeft.ClientArea.ResumeLayout(false);
			this.upLeft.ClientArea.PerformLayout();
			this.upLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uCmbDocTypes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceCanSendAgain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbSendAgain)).EndInit();
			this.ugbSendAgain.ResumeLayout(false);
			this.ugbSendAgain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneSendAgainInterval)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceExportToFolder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucIncludedStatuses)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbEmulateSending)).EndInit();
			this.ugbEmulateSending.ResumeLayout(false);
			this.ugbEmulateSending.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uteSendingDocsExportPath)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceAutoExport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbAutoExport)).EndInit();
			this.ugbAutoExport.ResumeLayout(false);
			this.ugbAutoExport.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uceAddDocProt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceDBFVersion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uosExpType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uteExpPath)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Container passed to the tooltip manager and disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDTEditorToDate;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDTEditorFromDate;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.UltraWinGrid.UltraCombo uCmbUsers;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtAdrBook;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEdNeedCheckDoc;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager uToolTipManager;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.UltraWinGrid.UltraCombo ucmbPartners;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceCheckNDS;
		private Infragistics.Win.Misc.UltraPanel pnlPeriod;
		private Infragistics.Win.Misc.UltraPanel upMain;
		private Infragistics.Win.Misc.UltraGroupBox ugbAutoExport;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAutoExport;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet uosExpType;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteExpPath;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDateEnd;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDateBeg;
		private Infragistics.Win.UltraWinGrid.UltraCombo ucIncludedStatuses;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceExportToFolder;
		private Infragistics.Win.Misc.UltraGroupBox ugbEmulateSending;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceCanSendAgain;
		private Infragistics.Win.Misc.UltraGroupBox ugbSendAgain;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneSendAgainInterval;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceCheckRegNakl;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor uceDBFVersion;
		private Infragistics.Win.Misc.UltraLabel ultraLabel12;
		private Infragistics.Win.Misc.UltraLabel ultraLabel13;
		private Infragistics.Win.UltraWinGrid.UltraCombo uCmbDocTypes;
		private Infragistics.Win.Misc.UltraPanel upLeft;
		private UCActivationPlacement ucActivationPlacement;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceCheckNotation;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteNotation;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceCheckRegDelay;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel14;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteSendingDocsExportPath;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor uceRegInterval;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAddDocProt;
		private Infragistics.Win.Misc.UltraGroupBox ugbMetro;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteAdd2CorReason;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAdd2ByMetroRule;
		private Infragistics.Win.Misc.UltraLabel ultraLabel15;
		private Infragistics.Win.Misc.UltraLabel ultraLabel16;
		private Infragistics.Win.UltraWinGrid.UltraCombo uCmbDocCopies;
	}
}

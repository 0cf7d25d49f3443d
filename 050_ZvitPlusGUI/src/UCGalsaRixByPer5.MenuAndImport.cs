/*
 * Drives the menu state, saved settings, closing and import or check actions of a tab that lists
 * documents over five periods in a grid. UpdateMenu and RefreshView read the active row's CODE,
 * READONLYBLNK and ISARCHIVE cells into flags and then enable or hide main-window tools looked up
 * by name, skipping any tool that is not found. Closing saves the view, empties the pack drop-down
 * and writes collapsed card keys, collapsed group keys and the export path to a per-type user
 * config, which LoadConfig reads back from semicolon-joined strings. Import and creation actions
 * check edit access, run the operation and refresh through InternalRefreshData, which hands off to
 * an owning main view when there is one. Close and caption requests go to the owner when it
 * implements the matching interface.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using EvreTix;
using EvreTix.Blnk;
using EvreTix.Doc;
using EvreTix.UniImport;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitPlusGUI.Properties;
using ZvitClientInterface.Client;

namespace ZvitPlusGUI
{
	public partial class UCGalsaRixByPer5 : EvreTix.galsarix.GalsaRixPlus5, EvreTix.ITabUserControl2, EvreTix.ITabUserControl, EvreTix.ITabUserControl5, EvreTix.ITabUserClose, ZvitInterface.ISubSysFilter, EvreTix.ITabUserControl4
	{
		/// <summary>
		/// Recomputes tool states from the sub-system, the trash filter and the active row each
		/// time it is called; tools that GetMenuItemByName does not find are skipped.
		/// </summary>
		void EvreTix.ITabUserControl2.UpdateMenu()
		{
			ToolBase item;
			// Nothing later in this method enables "add" again; RefreshView sets it from the same
			// Rozklad test.
			if (_CurSubSys == ZFormPartSubSys.Rozklad)
			{
				item = Globals.MainWindow.GetMenuItemByName("add");
				if (item != null) item.SharedProps.Enabled = false;
			}

			bool isInTrash = (CurSttFltr == RstFilter.Trash);

			// exist gates actions on the whole list, such as exportAll and send_reestr, while
			// docRecordSelected gates actions on the active row.
			bool exist = RowsExist;
			bool docRecordSelected = false;
			bool blnkRecord = false;
			bool isArchive = false;
			bool isFDMSelected = false;
			// Group-by rows and other non-data rows leave every flag false, so all row-level tools
			// end up disabled.
			if (ultraGrid1.ActiveRow != null && ultraGrid1.ActiveRow.IsDataRow)
			{
				// A null cell gives null through ?. and is skipped; a char code starting with
				// J14905 or F14905 sets isFDMSelected, which later disables send_reestr,
				// save_crypt_doc and sign_reestr.
				string chrcd = ultraGrid1.ActiveRow.Cells["CHARCODE"].Value?.ToString();
				if (!String.IsNullOrEmpty(chrcd))
				{
					if (chrcd.StartsWith("J14905") || chrcd.StartsWith("F14905"))
					{
						isFDMSelected = true;
					}
				}

				// A row counts as a saved document only when CODE is present and positive; for
				// example CODE 0 or DBNull leaves del, print, send and exportPDF disabled.
				docRecordSelected = ultraGrid1.ActiveRow.Cells["CODE"].Value != null &&
													  ultraGrid1.ActiveRow.Cells["CODE"].Value != DBNull.Value &&
													  Convert.ToInt64(ultraGrid1.ActiveRow.Cells["CODE"].Value) > 0;
				// READONLYBLNK and ISARCHIVE are optional columns; Columns.Exists short-circuits
				// before the cell indexer, so a band without them reads as false.
				blnkRecord = ultraGrid1.ActiveRow.Band.Columns.Exists("READONLYBLNK") &&
				ultraGrid1.ActiveRow.Cells["READONLYBLNK"].Value != null &&
												ultraGrid1.ActiveRow.Cells["READONLYBLNK"].Value != DBNull.Value &&
												Convert.ToInt64(ultraGrid1.ActiveRow.Cells["READONLYBLNK"].Value) > 0;

				isArchive = ultraGrid1.ActiveRow.Band.Columns.Exists("ISARCHIVE") &&
				ultraGrid1.ActiveRow.Cells["ISARCHIVE"].Value != null &&
												ultraGrid1.ActiveRow.Cells["ISARCHIVE"].Value != DBNull.Value &&
												Convert.ToInt64(ultraGrid1.ActiveRow.Cells["ISARCHIVE"].Value) > 0;
			}

			item = Globals.MainWindow.GetMenuItemByName("del");
			// Deletion needs a saved document that is neither read-only nor archived.
			if (item != null) item.SharedProps.Enabled = docRecordSelected && !blnkRecord && !isArchive;
			item = Globals.MainWindow.GetMenuItemByName("print");
			// Under TELDANEXArm print is hidden, but its Enabled state is still set below.
			if (Globals.TELDANEXArm && item != null)
			{
				item.SharedProps.Visible = false;
			}

			if (item != null)
			{
				item.SharedProps.Enabled = docRecordSelected && !blnkRecord;
			}
			item = Globals.MainWindow.GetMenuItemByName("exportPDF");
			if (item != null) item.SharedProps.Enabled = docRecordSelected && !blnkRecord;
			item = Globals.MainWindow.GetMenuItemByName("select");
			if (item != null) item.SharedProps.Visible = false;

			// Only in Trash Mode:
			item = Globals.MainWindow.GetMenuItemByName("restore_from_trash");
			if (item != null)
			{
				// Visibility depends on user-manage access to DocumentTrans while Enabled depends
				// only on the trash filter, so a permitted user sees the tool greyed out outside
				// Trash.
				item.SharedProps.Visible = SubSystemAccess.IsAccess(SubSystems.DocumentTrans, SettingsType.UserManage, false);
				item.SharedProps.Enabled = isInTrash;
			}

			item = Globals.MainWindow.GetMenuItemByName("send");
			// Sending is available only outside Trash, for a saved row that is not read-only.
			if (item != null) item.SharedProps.Enabled = !isInTrash & docRecordSelected && !blnkRecord;


			item = Globals.MainWindow.GetMenuItemByName("send_reestr");
			if (item != null)
			{
				// Needs rows in the list rather than a selected document, plus a licensed document
				// sub-system, and is off for forms that isGnauKvtDoc reports for CurFormCode.
				item.SharedProps.Enabled = !isInTrash & exist && !blnkRecord && DocSubSysLicensed && !NaklFunction.isGnauKvtDoc(CurFormCode) && !isFDMSelected;
			}
			// print is set again here with the same condition as above; its visibility was already
			// decided by the TELDANEXArm check.
			item = Globals.MainWindow.GetMenuItemByName("print");
			if (item != null) item.SharedProps.Enabled = docRecordSelected && !blnkRecord;


			// At the document-list level the record tools are always disabled.
			item = Globals.MainWindow.GetMenuItemByName("add_rec"); // Only for records
			if (item != null) item.SharedProps.Enabled = false;
			item = Globals.MainWindow.GetMenuItemByName("edit_rec"); // Only for records
			if (item != null) item.SharedProps.Enabled = false;
			item = Globals.MainWindow.GetMenuItemByName("del_rec"); // Only for records
			if (item != null) item.SharedProps.Enabled = false;

			item = Globals.MainWindow.GetMenuItemByName("exportAll");
			// The chained assignment gives Visible and Enabled the same value.
			if (item != null) item.SharedProps.Visible = item.SharedProps.Enabled = exist && !blnkRecord;

			item = Globals.MainWindow.GetMenuItemByName("save_crypt_doc");
			if (item != null)
			{
				// Also excluded are forms whose part is Statistl and cards that IsCardHistory
				// reports as history; its out value is discarded.
				item.SharedProps.Enabled = docRecordSelected & exist && !blnkRecord && !NaklFunction.isGnauKvtDoc(CurFormCode)
					&& !isFDMSelected && ObjHelper.GetReps.GetFormPart(CurFormCode) != (int)ZPartOfForms.Statistl
					&& !ObjHelper.GetRDHistory.IsCardHistory(CurCardCode, out _);
			}

			item = Globals.MainWindow.GetMenuItemByName("consolidate_mnthPers");
			if (item != null)
			{
				item.SharedProps.Enabled = exist;
			}

			item = Globals.MainWindow.GetMenuItemByName("sign_reestr");
			if (item != null)
			{
				item.SharedProps.Enabled = docRecordSelected & exist && !blnkRecord && !NaklFunction.isGnauKvtDoc(CurFormCode) && !isFDMSelected;
			}

			var edrpou = Globals.CurrentFirmEDRPOU;

			item = Globals.MainWindow.GetMenuItemByName("importSenseBank");
			if (item != null)
			{
				// The tool is shown and enabled only for these three firm codes; for any other
				// firm it is hidden and its Enabled state is left unchanged.
				if (edrpou == "33445599" || edrpou == "23494714" || edrpou == "21684818")
				{
					item.SharedProps.Visible = item.SharedProps.Enabled = true;
				}
				else
				{
					item.SharedProps.Visible = false;
				}
			}
		}

		/// <summary>
		/// Joins collapseCards with ';' for storage under SET_COLLAPSE; for example {"12","40"}
		/// gives "12;40", and an empty set gives an empty string that LoadConfig ignores.
		/// </summary>
		private string CollapseRows
		{
			get
			{
				StringBuilder result = new StringBuilder();
				foreach (string s in collapseCards)
					result.Append((result.Length > 0 ? ";" : String.Empty) + s);
				return result.ToString();
			}
		}

		/// <summary>
		/// Same joining as CollapseRows, applied to _GroupRowsCollapsed for SET_COLLAPSEGROUPS.
		/// </summary>
		private string CollapseGroupsRows
		{
			get
			{
				StringBuilder result = new StringBuilder();
				foreach (string s in _GroupRowsCollapsed)
					result.Append((result.Length > 0 ? ";" : String.Empty) + s);
				return result.ToString();
			}
		}

		/// <summary>
		/// The view is saved before the owner is asked, so it is saved even when the owner refuses
		/// to close.
		/// </summary>
		public override bool CloseQuery()
		{
			SaveView();
			ITabUserControl owner = _Owner as ITabUserControl;
			if (owner != null) if (!owner.CloseQuery()) return false;
			return true;
		}

		/// <summary>
		/// Returns the owner's caption when the owner is an ITabUserControl; the setter discards
		/// any value.
		/// </summary>
		public override string Caption
		{
			get
			{
				ITabUserControl owner = _Owner as ITabUserControl;
				if (owner != null) return owner.Caption;
				else return "Документи за п'ятьма періодами";
			}
			set
			{
			}
		}

		/// <summary>
		/// Releasing before binding keeps handlers from being attached twice; the method then
		/// resets tool states much as UpdateMenu does and also handles copy, move, the site tools
		/// and the filter.
		/// </summary>
		public override void RefreshView()
		{
			ReleaseEvents();
			BindEvents();

			bool docRecordSelected = false;
			bool blnkRecord = false;
			bool isArchive = false;
			if (ultraGrid1.ActiveRow != null && ultraGrid1.ActiveRow.IsDataRow)
			{
				docRecordSelected = ultraGrid1.ActiveRow.Cells["CODE"].Value != null && ultraGrid1.ActiveRow.Cells["CODE"].Value != DBNull.Value && Convert.ToInt64(ultraGrid1.ActiveRow.Cells["CODE"].Value) > 0;
				blnkRecord = ultraGrid1.ActiveRow.Band.Columns.Exists("READONLYBLNK") && ultraGrid1.ActiveRow.Cells["READONLYBLNK"].Value != null && ultraGrid1.ActiveRow.Cells["READONLYBLNK"].Value != DBNull.Value && Convert.ToInt64(ultraGrid1.ActiveRow.Cells["READONLYBLNK"].Value) > 0;
				isArchive = ultraGrid1.ActiveRow.Band.Columns.Exists("ISARCHIVE") && ultraGrid1.ActiveRow.Cells["ISARCHIVE"].Value != null && ultraGrid1.ActiveRow.Cells["ISARCHIVE"].Value != DBNull.Value && Convert.ToInt64(ultraGrid1.ActiveRow.Cells["ISARCHIVE"].Value) > 0;
			}
			else
			{
				// With no data row active, the pack drop-down button is hidden.
				packDropDwnBtn.Hide();
			}

			ToolBase item = Globals.MainWindow.GetMenuItemByName("add_rec"); // Only for records
			if (item != null) item.SharedProps.Enabled = false;
			item = Globals.MainWindow.GetMenuItemByName("add");
			if (item != null) item.SharedProps.Enabled = !(_CurSubSys == ZFormPartSubSys.Rozklad);

			item = Globals.MainWindow.GetMenuItemByName("edit_rec"); // Only for records
			if (item != null) item.SharedProps.Enabled = false;
			item = Globals.MainWindow.GetMenuItemByName("del_rec"); // Only for records
			if (item != null) item.SharedProps.Enabled = false;

			item = Globals.MainWindow.GetMenuItemByName("del");
			if (item != null) item.SharedProps.Enabled = docRecordSelected && !blnkRecord && !isArchive;

			item = Globals.MainWindow.GetMenuItemByName("ChangeCLSDoc");
			if (item != null) item.SharedProps.Visible = false;

			item = Globals.MainWindow.GetMenuItemByName("copy");
			if (item != null)
			{
				// copy reads bsRepDS.Current rather than the grid's active row; it is disabled for
				// a row with IDCLASSIF, an RNN form, a CODE missing or below 1, a read-only row,
				// or no current row, and otherwise follows the Rozklad test.
				if (bsRepDS.Current != null && ((bsRepDS.Current as DataRowView)["IDCLASSIF"] != DBNull.Value))
				{
					item.SharedProps.Enabled = false;
				}
				else
				{
					item.SharedProps.Enabled = !(_CurSubSys == ZFormPartSubSys.Rozklad);
				}
				if (bsRepDS.Current != null)
				{
					if (ZvitInterface.ZTemplateImplData.IsRNNForm((bsRepDS.Current as DataRowView)["CHARCODE"].ToString()))
					{
						item.SharedProps.Enabled = false;
					}
					if ((bsRepDS.Current as DataRowView)["CODE"] == DBNull.Value)
					{
						item.SharedProps.Enabled = false;
					}
					else
					{
						if (Convert.ToInt64((bsRepDS.Current as DataRowView)["CODE"]) < 1)
							item.SharedProps.Enabled = false;
					}
				}
				else
				{
					item.SharedProps.Enabled = false;
				}
				if (item.SharedProps.Enabled && blnkRecord)
				{
					item.SharedProps.Enabled = !blnkRecord;
				}
			}
			item = Globals.MainWindow.GetMenuItemByName("move"); // Доручення
			// move needs a child row under a data parent row, a positive CurCardCode, CurSendStt
			// equal to 0 and a row that is not read-only.
			if (item != null) item.SharedProps.Enabled = ultraGrid1.ActiveRow != null && ultraGrid1.ActiveRow.ParentRow != null && ultraGrid1.ActiveRow.ParentRow.IsDataRow && CurCardCode > 0 && CurSendStt == 0 && !blnkRecord;
			item = Globals.MainWindow.GetMenuItemByName("print");
			if (Globals.TELDANEXArm && item != null)
			{
				item.SharedProps.Visible = false;
			}

			if (item != null)
				item.SharedProps.Enabled = docRecordSelected && !blnkRecord;

			item = Globals.MainWindow.GetMenuItemByName("sent_document_to_site");
			// Both site tools appear only when CurrentFirmDept is empty; sending is also hidden in
			// Trash.
			if (item != null) item.SharedProps.Visible = (Globals.CurrentFirmDept.Length == 0) && !(CurSttFltr == RstFilter.Trash);

			item = Globals.MainWindow.GetMenuItemByName("get_document_from_site");
			if (item != null) item.SharedProps.Visible = Globals.CurrentFirmDept.Length == 0;

			// Here exportPDF is fetched with GetButtonToolByName and enabled from
			// docRecordSelected alone.
			item = Globals.MainWindow.GetButtonToolByName("exportPDF");
			if (item != null) item.SharedProps.Enabled = docRecordSelected;

			RefreshLblPeriod();

			item =
				Globals.MainWindow.GetMenuItemByName("addrowsFromDBFMonthPers");
			if (item != null)
			{
				// Shown only when the current row's FORM equals 1940, the same form that
				// addrowsFromDBFMonthPers_Execute checks.
				item.SharedProps.Visible = bsRepDS.Current != null &&
					(bsRepDS.Current as DataRowView)["FORM"] != DBNull.Value &&
								Convert.ToInt64((bsRepDS.Current as DataRowView)["FORM"]) == 1940;
			}

			SetupVATReturnColumns();

			EvreTix.FilterParamsProvider fpp = _Owner as EvreTix.FilterParamsProvider;
			if (fpp != null)
			{
				// Locally held _FilterBytes take precedence over the owner's FilterConfig.
				byte[] fc = _FilterBytes ?? fpp.FilterConfig;

				// && binds tighter than ||, so the test is ((owner enabled and local not False) or
				// local True) and config non-empty, or else (!refreshFilter and owner enabled);
				// for example local True, empty config and refreshFilter true turns the filter
				// off.
				if (((fpp.FilterEnabled && (_FilterEnabled != DefaultableBoolean.False)) ||
					(_FilterEnabled == DefaultableBoolean.True))
					&& fc.Length > 0 || (!refreshFilter && fpp.FilterEnabled))
				{
					filter_on_Execute(null);
					// The filter is switched on first, then the stored bytes are decoded as UTF-8
					// and applied.
					_GridController.SetFilterAccordingToConfig(Encoding.UTF8.GetString(fc), false);
				}
				else
					filter_off_Execute(null);

			}

			UpdateAccessButtonTool();
		}

		/// <summary>
		/// The view and config are written before the owner decides, so they persist even if
		/// closing is cancelled.
		/// </summary>
		public CloseControlResult TryCloseControl(ref object userData)
		{
			SaveView();

			packDropDwnBtn.RemoveAll();

			SaveConfig();

			ITabUserClose owner = _Owner as ITabUserClose;
			if (owner != null) return owner.TryCloseControl(ref userData);
			else return CloseControlResult.Close;
		}

		private void SaveConfig()
		{
			// Settings are keyed by the runtime type name, so a derived control keeps its own
			// entry; each key is added or overwritten.
			Dictionary<string, string> config = UserConfig.GetConfig(this.GetType().Name);
			if (!config.ContainsKey(SET_COLLAPSE)) config.Add(SET_COLLAPSE, CollapseRows);
			else config[SET_COLLAPSE] = CollapseRows;

			if (!config.ContainsKey(SET_COLLAPSEGROUPS)) config.Add(SET_COLLAPSEGROUPS, CollapseGroupsRows);
			else config[SET_COLLAPSEGROUPS] = CollapseGroupsRows;

			if (!config.ContainsKey(SET_EXPORTPATH)) config.Add(SET_EXPORTPATH, exportPath);
			else config[SET_EXPORTPATH] = exportPath;

			UserConfig.SaveConfig(this.GetType().Name, config);
		}

		private void LoadConfig()
		{
			Dictionary<string, string> config = UserConfig.GetConfig(this.GetType().Name);
			string s;
			// A stored empty string leaves the in-memory set as it is; a non-empty one replaces
			// its contents.
			if (config.ContainsKey(SET_COLLAPSE))
			{
				s = config[SET_COLLAPSE];
				if (!String.IsNullOrEmpty(s))
				{
					collapseCards.Clear();
					String[] arr = s.Split(';');
					for (int i = 0; i < arr.Length; i++) collapseCards.Add(arr[i]);
				}
			}

			if (config.ContainsKey(SET_COLLAPSEGROUPS))
			{
				s = config[SET_COLLAPSEGROUPS];
				if (!String.IsNullOrEmpty(s))
				{
					_GroupRowsCollapsed.Clear();
					String[] arr = s.Split(';');
					for (int i = 0; i < arr.Length; i++) _GroupRowsCollapsed.Add(arr[i]);
				}
			}

			if (config.ContainsKey(SET_EXPORTPATH)) exportPath = config[SET_EXPORTPATH];

		}

		/// <summary>
		/// userData is not used; the decision rests only on the owner's CloseQuery.
		/// </summary>
		public bool CloseControlQueryUser(object userData)
		{
			ITabUserControl owner = _Owner as ITabUserControl;
			if (owner != null) if (!owner.CloseQuery()) return false;
			return true;
		}

		protected virtual void InternalRefreshData()
		{
			// The filter state is saved first so that the rebuilt view can restore it.
			SaveFilterState();

			if (_Owner is EvreTix.UCGalsaRixMain5)
				(_Owner as EvreTix.UCGalsaRixMain5).RefreshView();
			else
				UpdateGrid(); // the view of its own tab reads its list again
		}

		private void ultraGrid1_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter on a data row opens the document for the current card and form.
			if (Grid.ActiveRow != null && Grid.ActiveRow.IsDataRow && e.KeyChar == '\r')
				OpenDoc(CurCardCode, CurFormCode);
		}

		public void create_from_PDFs_Execute(ToolBase tool)
		{
			if (!IsAccEditDocumentShowMsg)
			{
				return;
			}

			DateTime perDate = _PerCombos.PerDate;
			EPeriodType perType = _PerCombos.PerType;
			long formCode = 0;
			object wait = null;
			try
			{
				Application.DoEvents();
				// The wait screen stays up while the form list loads and the dialog is open; the
				// finally block hides it even when the dialog is cancelled and the method returns
				// early.
				wait = Client.Globals.MainWindow.ShowWaitScreen();

				using (FormSelectReportEx f = new FormSelectReportEx(true))
				{
					f.PerDate = perDate; f.PerType = perType;

					// Only forms returned by GetMakePackFromPdfForms for the firm type and period
					// are offered.
					foreach (DataRow row in ObjHelper.GetReps.GetMakePackFromPdfForms(Client.Globals.IsCurrFirmJur, perDate).Rows)
					{
						f.AddTableRow(Convert.ToInt64(row["CODE"]), row["CHARCODE"].ToString(), row["NAME"].ToString());
					}

					if (f.ShowDialog(Globals.MainWindow.Win32Window) != DialogResult.OK) return;
					formCode = f.FormCode;
					perDate = f.PerDate;
					perType = f.PerType;
				}

			}
			finally
			{
				if (wait != null)
				{
					Globals.MainWindow.HideWait(wait);
				}
			}

			// A form code below 1 means none was chosen, so nothing is created.
			if (formCode < 1) return;

			// After creation, the data and then the view are refreshed.
			FormCreateFromPDFs.Run(this, formCode, perType, perDate);
			InternalRefreshData();
			RefreshView();
		}

		public void importXMLPCKZVBZDI_Execute(ToolBase tool)
		{
			if (!IsAccEditDocumentShowMsg)
			{
				return;
			}

			Import(ImportKind.PCKZVBZDIXmlKind);
		}

		public void importUni_Execute(ToolBase tb)
		{
			UniversalImportDoc.Run_M();
			// Refresh
			Client.Globals.MainWindow.RefreshView(true);
		}

		public void importNBU2GNAU_Execute(ToolBase tool)
		{
			if (!IsAccEditDocumentShowMsg)
			{
				return;
			}

			Import(ImportKind.XPKKODZGNAUKind);
		}

		public void importFDMU_Execute(ToolBase tool)
		{
			if (!IsAccEditDocumentShowMsg)
			{
				return;
			}

			Import(ImportKind.FININFOKind);
		}

		// Дії's Імпорт пакетів (PCK, ZVB)
		public void importPCKZVB_Execute(ToolBase tool)
		{
			// Access is checked inside Import.
			Import(ImportKind.PckZvb);
		}

		private void Import(ImportKind kind)
		{
			if (!IsAccEditDocumentShowMsg)
			{
				return;
			}

			// Runs the list import, then refreshes this control's data and the main window.
			DocManager.ImportDocumentList(kind);
			InternalRefreshData();
			Client.Globals.MainWindow.RefreshView(true);
		}

		public void addrowsFromDBFMonthPers_Execute(ToolBase tool)
		{
			if (!IsAccEditDocumentShowMsg)
			{
				return;
			}

			if (ultraGrid1.ActiveRow != null)
			{
				UltraGridRow row = ultraGrid1.ActiveRow;
				// Rows are added only to a saved document of form 1940, using its own PERDATE and
				// PERTYPE cells.
				if (row.Cells["FORM"].Value != DBNull.Value && Convert.ToInt64(row.Cells["FORM"].Value) == 1940)
				{
					object o = row.Cells["CODE"].Value;
					if (o != null && o != DBNull.Value)
					{
						long DocCode = Convert.ToInt64(o);   // id документа, к которому добавляем строки
						DateTime PerDate = Convert.ToDateTime(row.Cells["PERDATE"].Value);
						int PerType = Convert.ToInt32(row.Cells["PERTYPE"].Value);
						DocManager.AddRows1DFDocument(DocCode, PerType, PerDate);
					}
				}
			}
		}

		public void import1DF_Execute(ToolBase tool)
		{
			if (!IsAccEditDocumentShowMsg)
			{
				return;
			}
			// Only the main window is refreshed here; InternalRefreshData is not called.
			DocManager.Import1DFDocumentList();
			Client.Globals.MainWindow.RefreshView(true);
		}

		public void check_doc_Execute(ToolBase tool)
		{
			if (!IsAccEditDocumentShowMsg)
			{
				return;
			}

			// Builds a list of distinct card codes from the selected rows and their child cards,
			// checks them in one call, stores each card's errors and then shows a report.
			List<long> cardCodes = new List<long>();
			List<UltraGridRow> rows = GetSelectedRows(ultraGrid1);
			if (rows.Count == 0) return;
			foreach (UltraGridRow row in rows)
			{
				object o = row.Cells["CODE"].Value;
				if (o != null && o != DBNull.Value)
				{
					long code = Convert.ToInt64(o);
					ZvitData.RepDS.DOCSIGNDataTable tbl = ZvitInterface.ObjHelper.GetReps.GetDocumentSigningData(code, null);
					// Only documents without signing data are checked.
					if (tbl == null || tbl.Rows.Count <= 0)
					{
						o = row.Cells["CARDFLAGS"].Value;
						if (o != null && o != DBNull.Value)
						{
							int flags = Convert.ToInt32(o);
							// Rows whose CARDFLAGS is positive with bit 0x1 set are skipped.
							if (flags > 0 && ((flags & 0x1) == 0x1)) continue;
						}

						if (!cardCodes.Contains(code)) cardCodes.Add(code);
						// Child cards found by parent code are added too; Contains keeps each code
						// once.
						foreach (var rw in ZvitInterface.ObjHelper.GetReps.GetCardCodesByIdParent(code).Rows)
						{
							long crd = Convert.ToInt64(((DataRow)rw)["CODE"]);
							if (!cardCodes.Contains(crd)) cardCodes.Add(crd);
						}
					}
				}
			}
			var tables = new List<ZvitInterface.DocErrorInfo>();
			if (cardCodes.Count > 0)
			{
				object wait = null;
				try
				{
					wait = Globals.MainWindow.ShowWait(Resources.WaitCheckDoc); Cursor = Cursors.WaitCursor;
					(wait as UserControl).Refresh();
					tables = ZvitInterface.ObjHelper.GetReps.CheckDocumentList(cardCodes, false);
					foreach (long cardCode in cardCodes)
					{
						ZvitInterface.DocErrorInfoList errors = new ZvitInterface.DocErrorInfoList();
						foreach (ZvitInterface.DocErrorInfo info in tables)
						{
							if (info.cardCode == cardCode)
								errors.Add(new ZvitInterface.ErorrInfoImpl(ZvitInterface.ErrorInfoKind.ErrorLine, info.docFieldName, info.errorMessage, info.line));
						}
						// A card with no errors is saved with null instead of an empty list.
						if (errors.Count == 0) errors = null;
						ZvitInterface.ObjHelper.GetReps.SaveDocErrorInfo(cardCode, errors);
					}
				}
				finally
				{
					Cursor = Cursors.Default; Globals.MainWindow.HideWait(wait);
				}
				if (tables.Count > 0)
				{
					// Consecutive entries sharing a cardCode go under one document heading; t
					// starts at 0, so the first entry gets a heading unless its cardCode is 0.
					long t = 0;
					StringBuilder sb = new StringBuilder();
					foreach (ZvitInterface.DocErrorInfo info in tables)
					{
						if (t != info.cardCode)
						{
							sb.Append(Environment.NewLine + Environment.NewLine);
							sb.Append(info.docName + Environment.NewLine);
						}
						sb.Append(String.Format("\t- {0} : {1}", info.line > 0 ? "рядок " + info.line.ToString() + " " : String.Empty, info.errorMessage + Environment.NewLine));
						t = info.cardCode;
					}
					// The year passed to the report comes from int.Parse on tsComboYear.Text.
					FormTextPrm.CallFormTextPrm(int.Parse(tsComboYear.Text), sb.ToString(), Resources.CheckResult);
				}
				else
				{
					MsgBox.Show(Resources.NoErrors, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
				// The main window is refreshed whether errors were found or not.
				Globals.MainWindow.RefreshView(true);
			}
		}
	}
}

/*
 * Keeps the document-flow register view's per-user settings, loads its rows and totals from the
 * IDFDocsV2 service on worker threads, and adjusts grid columns once data is shown. LoadSettings
 * reads a config keyed by class, firm and user, falling back to a class-wide one, while
 * SaveSettings always writes the per-firm-user key. LoadDocThread and LoadSummaryThread each call
 * GetGalsaRix, first for rows only and then for totals, and both write the returned parameters
 * back into the shared LoadThParams. The current bsDocs row feeds GetCurDocRecInfo and
 * GetCurDocInfo, which drive opening documents, while _CurPropsDoc backs the properties panel and
 * DocStateText.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using MELVILIA.Config;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using ZvitClientInterface;
using ZvitDocFlowInterface.Rst.V2;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;

namespace ZvitDocFlowGUI.Rst.V2
{
	public partial class UCDFDocsRstNew : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlSubSystem, ISubSysFilter, ITabUserControlPopupOnly
	{
		/// <summary>
		/// _LockRefresh is raised for the whole body and lowered at the end; because the catch
		/// below is empty, the decrement also runs when a step throws.
		/// </summary>
		protected override void LoadSettings()
		{
			_LockRefresh++;
			try
			{
				_GridController.LoadView();
				HideColGroups();
				string className = GetType().Name;
				string cfgName;
				// The per-user name is class name + current firm + "@" + _InitUser, e.g.
				// "UCDFDocsRstNew" + "5" + "@" + "u1" gives "UCDFDocsRstNew5@u1". If that config
				// does not exist, the bare class name is used, so a user with no saved settings
				// gets the class-wide ones.
				if (!UserConfig.IsConfigExists(cfgName = className + Client.Globals.CurrentFirm + "@" + _InitUser))
				{
					cfgName = className;
				}
				Dictionary<string, string> dicConf = UserConfig.GetConfig(cfgName);
				UserConfig.GetParam(dicConf, "partner-oper-filter-cond-saved", out var partnerSaved);
				// The text is compared after lowering, so "True" and "true" both set the flag;
				// nothing in this method ever clears it.
				if (partnerSaved != null && partnerSaved.ToLower() == "true")
				{
					_PartnerOperFilterSaved = true;
				}
				_FilterString = Utils.GetFilterConfigString(dicConf);
				// _UpdateStatusesInFilterString is true only around the filter_on_Execute call,
				// and the grid filter is marked enabled before ProcFilterChanged is told about the
				// change.
				if (Utils.CheckFilterEnabled(dicConf))
				{
					_UpdateStatusesInFilterString = true;
					filter_on_Execute(null);
					_UpdateStatusesInFilterString = false;
					_GridFilterEnabled = true;
					ProcFilterChanged(null, true);
				}
				UserConfig.GetParam(dicConf, "type-hidden", out var str);
				// TYPENAME is hidden only when the key is missing or empty; SaveSettings writes a
				// non-empty marker, so after any save this line leaves the column as the loaded
				// view has it.
				if (string.IsNullOrEmpty(str))
				{
					ugDocs.DisplayLayout.Bands[0].Columns["TYPENAME"].Hidden = true;
				}
				UserConfig.GetParam(dicConf, "hide-empty-columns", out str);
				// A missing value defaults to true for this and the next two flags; text that
				// Convert.ToBoolean cannot parse throws, and the catch then skips every remaining
				// step of the load.
				if (string.IsNullOrEmpty(str))
				{
					_HideEmptyColumns = true;
				}
				else
				{
					_HideEmptyColumns = Convert.ToBoolean(str);
				}
				UserConfig.GetParam(dicConf, "linked-show-always", out str);
				if (string.IsNullOrEmpty(str))
				{
					_ShowLinkedDocsAlways = true;
				}
				else
				{
					_ShowLinkedDocsAlways = Convert.ToBoolean(str);
				}
				UserConfig.GetParam(dicConf, "rvs-show-always", out str);
				if (string.IsNullOrEmpty(str))
				{
					_ShowRVSDocsAlways = true;
				}
				else
				{
					_ShowRVSDocsAlways = Convert.ToBoolean(str);
				}
				UserConfig.GetParam(dicConf, "rvs-show-selsums", out str);
				_ShowRVSDocsSelSums = false;
				_GridController.CreateDTController();
				UserConfig.GetParam(dicConf, "info-msg-in-proto", out str);
				Infragistics.Win.UltraWinToolbars.StateButtonTool MenuItemInfoMsg = Client.Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");
				if (MenuItemInfoMsg != null)
				{
					// Checked only for the exact text "true", which matches the lower-cased
					// Checked value SaveSettings writes.
					MenuItemInfoMsg.Checked = (str == "true");
				}
			}
			catch (Exception)
			{
			}
			_LockRefresh--;
		}

		protected override void SaveSettings(bool isSaveView = true)
		{
			try
			{
				// Always the per-firm-user key, never the class-wide fallback that LoadSettings
				// may have read.
				string key = GetType().Name + Client.Globals.CurrentFirm + "@" + _InitUser;
				Dictionary<string, string> dicConf = UserConfig.GetConfig(key);
				Utils.SetFilterEnabled(dicConf, _GridFilterEnabled);
				Utils.SetFilterConfigString(dicConf, _FilterString);
				try
				{
					// The flag is written only when set; when it is false, the dictionary keeps
					// whatever value it already held.
					if (_PartnerOperFilterSaved)
					{
						UserConfig.SetParam(dicConf, "partner-oper-filter-cond-saved", "true");
					}
				}
				catch (Exception)
				{
				}
				// Any non-empty value stops LoadSettings from hiding the TYPENAME column.
				UserConfig.SetParam(dicConf, "type-hidden", "?");
				UserConfig.SetParam(dicConf, "hide-empty-columns", HideEmptyColumns);
				UserConfig.SetParam(dicConf, "linked-show-always", _ShowLinkedDocsAlways);
				UserConfig.SetParam(dicConf, "rvs-show-always", _ShowRVSDocsAlways);
				UserConfig.SetParam(dicConf, "rvs-show-selsums", _ShowRVSDocsSelSums);
				Infragistics.Win.UltraWinToolbars.StateButtonTool MenuItemInfoMsg = Client.Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");
				if (MenuItemInfoMsg != null)
				{
					UserConfig.SetParam(dicConf, "info-msg-in-proto", MenuItemInfoMsg.Checked.ToString().ToLower());
				}
				UserConfig.SaveConfig(key, dicConf);
				// OuterHiddenSettings maps each band column key to its hidden state (the inverse
				// of the DT controller's visibility) just for SaveView, and is reset to null
				// afterwards even when isSaveView is false.
				_GridController.OuterHiddenSettings = new Dictionary<string, bool>();
				foreach (UltraGridColumn column in ugDocs.DisplayLayout.Bands[0].Columns)
				{
					_GridController.OuterHiddenSettings.Add(column.Key, !_GridController.CheckDTControllerVisState(column.Key));
				}
				if (isSaveView)
				{
					_GridController.SaveView();
				}
				_GridController.OuterHiddenSettings = null;
			}
			catch (Exception)
			{
			}
		}

		protected override bool IsUserAccessible(SettingsType st)
		{
			return SubSystemAccess.IsAccess(SubSystems.DocFlow, st);
		}

		public string CustomCaption
		{
			get
			{
				return Caption;
			}
			set
			{
			}
		}

		protected override void PerformActionsAfterShowDocs()
		{
			// CRTDATE and LASTOPER are auto-sized to the visible rows, but only when the band has
			// them.
			UltraGridBand band = ugDocs.DisplayLayout.Bands[0];
			if (band.Columns.IndexOf("CRTDATE") >= 0)
			{
				band.Columns["CRTDATE"].PerformAutoResize(PerformAutoSizeType.VisibleRows);
			}
			if (band.Columns.IndexOf("LASTOPER") >= 0)
			{
				band.Columns["LASTOPER"].PerformAutoResize(PerformAutoSizeType.VisibleRows);
			}
			List<string> visColKeys = new List<string>();
			try
			{
				// BeginUpdate is paired with EndUpdate in finally, so grid painting resumes even
				// if a step throws.
				ugDocs.BeginUpdate();
				foreach (UltraGridColumn column in band.Columns)
				{
					bool btVis = _GridController.CheckDTControllerVisState(column.Key);
					// INTRASHDATE qualifies only when trash is selected and the DT controller
					// shows it; every other column needs just the controller's visibility.
					if (!(column.Key == "INTRASHDATE") || (ParamsControl.IsIntrashSelected && btVis))
					{
						if (btVis)
						{
							visColKeys.Add(column.Key);
						}
					}
				}
				// Columns are only unhidden here; a column the controller reports hidden keeps its
				// current Hidden value.
				foreach (string key in visColKeys)
				{
					band.Columns[key].Hidden = false;
				}
			}
			finally
			{
				ugDocs.EndUpdate();
			}
			// Only the columns collected in visColKeys are considered, so empty ones among them
			// get hidden again.
			DoHideEmptyColumns(band, visColKeys);
			// For 1C these four columns are hidden last, overriding the unhiding done above.
			if (Is1C)
			{
				if (band.Columns.IndexOf("HASLINKED_DISP") >= 0)
				{
					band.Columns["HASLINKED_DISP"].Hidden = true;
				}
				if (band.Columns.IndexOf("CHECKCONTR") >= 0)
				{
					band.Columns["CHECKCONTR"].Hidden = true;
				}
				if (band.Columns.IndexOf("CHECKCONTRDISP") >= 0)
				{
					band.Columns["CHECKCONTRDISP"].Hidden = true;
				}
				if (band.Columns.IndexOf("CHECKRVS") >= 0)
				{
					band.Columns["CHECKRVS"].Hidden = true;
				}
			}
		}

		protected override DFDocSeekRstParams InitRstQryParams()
		{
			// Register queries target the register type for the current resolved firm and user.
			return new DFDocSeekRstParams
			{
				RstType = GalsaRixTypes.Reestr,
				IdOrg = Client.Globals.CurrentFirmResolved,
				IdUser = Client.Globals.UserID
			};
		}

		protected override void LoadDocThread(object p)
		{
			UCRstBase.LoadThParams pars = p as UCRstBase.LoadThParams;
			try
			{
				IDFDocsV2 v = MELVILIAEnvironment.GetObject<IDFDocsV2>();
				// Loads the rows without totals. Totals come from a separate GetGalsaRix call in
				// LoadSummaryThread.
				pars.SeekRstParams.RetSummaries = false;
				Stopwatch sw = Stopwatch.StartNew();
				// The service returns updated parameters, and they replace the ones sent, so later
				// steps read PrimaryGalsaRixDS and StatusNav from the reply.
				var answer = v.GetGalsaRix(pars.SeekRstParams);
				pars.SeekRstParams = answer.Item2;
				sw.Stop();
				Logger.LogTrace("----- --- . РЕД Main ", $"{sw.ElapsedMilliseconds} ms.");
				// The server gives this register's rows (not primary documents') in its answer's data set, not in PrimaryGalsaRixDS.
				pars.DFGalsaRixDS = pars.SeekRstParams.PrimaryGalsaRixDS?.DS;
				// The merge uses preserveChanges false and MissingSchemaAction.Ignore, so tables
				// and columns absent from the typed DFDocsDS schema are dropped rather than added.
				if (pars.DFGalsaRixDS == null)
					(pars.DFGalsaRixDS = new ZvitData.V2.DFDocsDS()).Merge(answer.Item1.DS, false, System.Data.MissingSchemaAction.Ignore);
				if (_SummaryCalc != null && _SummaryCalc.Summaries != null)
				{
					// Totals from the previous load no longer match the new rows;
					// LoadSummaryThread fills them again.
					_SummaryCalc.Summaries.Clear();
				}
				if (pars.SeekRstParams.StatusNav != null)
				{
					// Runs only when the reply carries status navigation, and is passed the
					// GALSARIX table of whichever data set was chosen above.
					RDStatusGroup.FillTable(pars.SeekRstParams.StatusNav, pars.DFGalsaRixDS.Tables["GALSARIX"],GalsaRixTypes.Reestr);
				}
			}
			catch (Exception ex2)
			{
				// Any failure, including the service call, ends the thread with a message box
				// instead of an unhandled exception.
				MsgBox.Show(ex2.Message);
			}
		}

		protected override void LoadSummaryThread(object p)
		{
			UCRstBase.LoadThParams pars = p as UCRstBase.LoadThParams;
			try
			{
				IDFDocsV2 v = MELVILIAEnvironment.GetObject<IDFDocsV2>();
				// Same parameters as the row load, now asking for totals; the reply replaces
				// pars.SeekRstParams again.
				pars.SeekRstParams.RetSummaries = true;
				Stopwatch sw = Stopwatch.StartNew();
				pars.SeekRstParams = v.GetGalsaRix(pars.SeekRstParams).Item2;
				sw.Stop();
				Logger.LogTrace("----- --- . РЕД Summary ", $"{sw.ElapsedMilliseconds} ms.");
				// When waitThread is still running or in WaitSleepJoin, the totals just fetched
				// are dropped and the grid is left untouched.
				if (waitThread != null && (waitThread.ThreadState == System.Threading.ThreadState.WaitSleepJoin || waitThread.ThreadState == System.Threading.ThreadState.Running))
				{
					return;
				}
				_SummaryCalc.Summaries = pars.SeekRstParams.Summaries;
				// IsSummaryThread is true only while SetSummaries runs from this worker thread.
				IsSummaryThread = true;
				SetSummaries();
				IsSummaryThread = false;
				// The summary refresh is posted to the grid's UI thread with BeginInvoke, and is
				// skipped once the register is closed.
				if (!_RstClosed)
				{
					ugDocs.BeginInvoke(new MethodInvoker(delegate
					{
						foreach (SummarySettings summary in ugDocs.DisplayLayout.Bands[0].Summaries)
						{
							summary.Refresh();
						}
					}));
				}
			}
			catch (Exception ex2)
			{
				MsgBox.Show(ex2.Message);
			}
		}

		protected override void SetupGridView(DFDocSeekRstParams sp)
		{
			UltraGridBand band = ugDocs.DisplayLayout.Bands[0];
			UltraGridColumn colRoute = (band.Columns.IndexOf("ROUTE") >= 0) ? band.Columns["ROUTE"] : null;
			UltraGridColumn colCrtDate = (band.Columns.IndexOf("CRTDATE") >= 0) ? band.Columns["CRTDATE"] : null;
			UltraGridColumn colSndName = (band.Columns.IndexOf("SNDNAME") >= 0) ? band.Columns["SNDNAME"] : null;
			if (band.Columns.IndexOf("INTRASHDATE") >= 0)
			{
				// INTRASHDATE is shown only when trash is selected and the DT controller allows
				// it, matching the rule in PerformActionsAfterShowDocs.
				band.Columns["INTRASHDATE"].Hidden = (!ParamsControl.IsIntrashSelected || !_GridController.CheckDTControllerVisState("INTRASHDATE"));
			}
			if (band.Columns.IndexOf("DOCNUM") >= 0)
			{
				// Document numbers sort through NumFieldComparer instead of the default string
				// order.
				band.Columns["DOCNUM"].SortComparer = new NumFieldComparer();
			}
			RTFDocRoute route = FilterRouteSelected();
			if (colRoute != null)
			{
				// ROUTE is hidden when the selected route is not the zero value, when the
				// controller hides ROUTENAME (a different key from this column's), or when the
				// header still shows the raw key as its caption.
				colRoute.Hidden = (route != 0 || !_GridController.CheckDTControllerVisState("ROUTENAME") || colRoute.Header.Caption == colRoute.Key);
			}
			// Unknown gets combined created/received and sender/recipient captions, Receive gets
			// receive-side captions, and every other route, Send included, gets send-side
			// captions.
			if (route == RTFDocRoute.Unknown)
			{
				if (colCrtDate != null)
				{
					colCrtDate.Header.Caption = "Створено/Отримано";
				}
				if (colSndName != null)
				{
					colSndName.Header.Caption = "Відправник/Отримувач";
				}
			}
			else if (route == RTFDocRoute.Receive)
			{
				if (colCrtDate != null)
				{
					colCrtDate.Header.Caption = "Отримано";
				}
				if (colSndName != null)
				{
					colSndName.Header.Caption = "Отримувач";
				}
			}
			else
			{
				if (colCrtDate != null)
				{
					colCrtDate.Header.Caption = "Створено";
				}
				if (colSndName != null)
				{
					colSndName.Header.Caption = "Відправник";
				}
			}
			if (band.Columns.IndexOf("HASLINKED_DISP") >= 0)
			{
				band.Columns["HASLINKED_DISP"].SortComparer = new LinkedDocsSortComparer();
				band.Columns["HASLINKED_DISP"].GroupByEvaluator = new LinkedDocGroupEvaluator();
			}
			if (band.Columns.IndexOf("ISARCHIVE") >= 0)
			{
				band.Columns["ISARCHIVE"].SortComparer = new GrdImgSortComparer();
			}
			if (band.Columns.IndexOf("CHECKRVS") >= 0)
			{
				band.Columns["CHECKRVS"].SortComparer = new GrdImgSortComparer();
			}
			// BeforeRefreshRst runs last, so the number format is applied after captions and
			// comparers are set.
			HideColGroups();
			UpdateMenu();
			BeforeRefreshRst();
		}

		protected override void BeforeRefreshRst()
		{
			UltraGridBand band = ugDocs.DisplayLayout.Bands[0];
			foreach (string key in UCRstBase.SUMS_PDV_COLS)
			{
				// Keys from SUMS_PDV_COLS that the band lacks give -1 and are skipped, so the list
				// may name columns that are not in this grid.
				int index = band.Columns.Exists(key) ? band.Columns.IndexOf(key) : (-1);
				if (index != -1)
				{
					band.Columns[index].Format = UCRstBase.FMT;
				}
			}
		}

		protected override void DoHideEmptyColumns(UltraGridBand band, List<string> visColKeys)
		{
			// When hiding empty columns is off, column visibility stays exactly as
			// PerformActionsAfterShowDocs left it.
			if (!HideEmptyColumns)
			{
				return;
			}
			UltraGridColumn[] columns = null;
			string[] keys = null;
			bool[] hasData = null;
			UltraGridColumn gpColumn = (band.Columns.IndexOf("GRPID") >= 0) ? band.Columns["GRPID"] : null;
			UltraGridColumn lnColumn = (band.Columns.IndexOf("HASLINKED_DISP") >= 0) ? band.Columns["HASLINKED_DISP"] : null;
			UltraGridColumn aColumn = (band.Columns.IndexOf("ISARCHIVE") >= 0) ? band.Columns["ISARCHIVE"] : null;
			UltraGridColumn cColumn = (band.Columns.IndexOf("CHECKRVS") >= 0) ? band.Columns["CHECKRVS"] : null;
			foreach (UltraGridRow row in ugDocs.Rows)
			{
				if (!row.IsDataRow)
				{
					continue;
				}
				// The column arrays are built on the first data row only; with no data rows,
				// columns stays null and the method returns without hiding anything.
				if (columns == null)
				{
					List<UltraGridColumn> cols = new List<UltraGridColumn>();
					List<string> bandKeys = new List<string>();
					foreach (string item in visColKeys)
					{
						cols.Add(band.Columns[item]);
						bandKeys.Add(item);
					}
					columns = cols.ToArray();
					keys = bandKeys.ToArray();
					hasData = new bool[columns.Length];
					// While the filter row is visible, a column with filter conditions counts as
					// having data, so it stays visible even if the filter leaves it empty.
					if (ugDocs.Rows.FilterRow != null && !ugDocs.Rows.FilterRow.Hidden)
					{
						foreach (ColumnFilter fltr in band.ColumnFilters)
						{
							if (fltr.FilterConditions.Count > 0 && Array.IndexOf(columns, fltr.Column) >= 0)
							{
								hasData[Array.IndexOf(columns, fltr.Column)] = true;
							}
						}
					}
				}
				for (int i = 0; i < columns.Length; i++)
				{
					// Once a column is marked as having data it is skipped for the remaining rows,
					// so one non-empty cell keeps it visible.
					if (hasData[i])
					{
						continue;
					}
					UltraGridColumn col = columns[i];
					object cellVal = row.Cells[col].Value;
					// Empty strings count as no value.
					if (cellVal is string && (string)cellVal == string.Empty)
					{
						cellVal = null;
					}
					// An ISARCHIVE value of 0, or a HASLINKED_DISP cell whose row has a null
					// GRPID, counts as empty; since && binds tighter than ||, these are two
					// separate cases.
					if (col == aColumn && cellVal != DBNull.Value && Convert.ToInt32(row.Cells[aColumn].Value) == 0 || (col == lnColumn && row.Cells[gpColumn].Value == DBNull.Value))
					{
						cellVal = null;
					}
					else if (col == cColumn && cellVal != DBNull.Value && Convert.ToInt32(row.Cells[cColumn].Value) < 1)
					{
						cellVal = null;
					}
					if (Is1C && col == lnColumn)
					{
						cellVal = null;
					}
					// A short 0 in HAS_COUNTERPART_REF counts as no data, although any other
					// value, DBNull excepted, counts as data.
					if (col.Key == "HAS_COUNTERPART_REF" && cellVal is short && (short)cellVal == 0)
					{
						hasData[i] = false;
					}
					else
					{
						hasData[i] = (cellVal != DBNull.Value && cellVal != null);
					}
				}
			}
			if (columns == null)
			{
				return;
			}
			for (int j = 0; j < keys.Length; j++)
			{
				// Columns found to hold data are set visible, and the rest are hidden.
				columns[j].Hidden = !hasData[j];
			}
		}

		protected override void SetCurPropsDoc(long cardCode)
		{
			// The single-argument form always opens the non-archive copy.
			SetCurPropsDoc(cardCode, isArchive: false);
		}

		protected override void SetCurPropsDoc(long cardCode, bool isArchive)
		{
			IReps reps = MELVILIAEnvironment.GetObject<IReps>();
			if (_CurPropsDoc != null)
			{
				// The template is disposed only when the document owns it, and the old document is
				// dropped before anything new is opened.
				if (_CurPropsDoc.FTmpl != null && _CurPropsDoc.TemplateOwner)
				{
					_CurPropsDoc.FTmpl.Dispose();
				}
				_CurPropsDoc = null;
			}
			// A non-positive card code leaves _CurPropsDoc null.
			if (cardCode <= 0)
			{
				return;
			}
			try
			{
				if (isArchive)
				{
					_CurPropsDoc = reps.OpenDocumentForPropFromArchive(cardCode);
					return;
				}
				try
				{
					_CurPropsDoc = reps.OpenDocumentForProp(cardCode);
				}
				catch (Exception e5)
				{
					// The user is asked to refresh the register and the error is logged; the
					// rethrow is caught by the outer handler, so _CurPropsDoc stays null.
					MsgBox.Show("Будь ласка, оновіть реєстр для можливості перегляду документа", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					Logger.LogException(e5);
					throw;
				}
			}
			catch (Exception)
			{
			}
		}

		protected override void CheckShowRVS(long cardCode)
		{
			// The "rvsdocs" tab and its UCLinkedDocs control are created on first use, or when the
			// tab has no controls, and reused afterwards through the tab page's first control.
			UltraTab rvsTab = _PropsTabViewer.FindCustomTab("rvsdocs");
			UCLinkedDocs uclRVS;
			if (rvsTab == null)
			{
				rvsTab = _PropsTabViewer.CreateCustomTab("rvsdocs", "Підпорядковані документи");
				uclRVS = new UCLinkedDocs
				{
					Dock = DockStyle.Fill
				};
				rvsTab.TabPage.Controls.Add(uclRVS);
			}
			else if (rvsTab.TabPage.Controls.Count == 0)
			{
				uclRVS = new UCLinkedDocs
				{
					Dock = DockStyle.Fill
				};
				rvsTab.TabPage.Controls.Add(uclRVS);
			}
			else
			{
				uclRVS = (rvsTab.TabPage.Controls[0] as UCLinkedDocs);
			}
			ZvitData.RTFDocDS.RDLINKSRSTDataTable rvsRst = ObjHelper.GetNakl.GetRvsDocsRst(cardCode, Client.Globals.CurrentFirmResolved);
			// The tab is visible only when there are subordinate documents, and it is brought
			// forward only when _ShowRVSDocsAlways is set.
			if (rvsRst != null && rvsRst.Count > 0)
			{
				uclRVS.SetLinkedGalsaRix(rvsRst);
				rvsTab.Visible = true;
				if (_ShowRVSDocsAlways)
				{
					_PropsTabViewer.ShowCustomTab("rvsdocs");
				}
			}
			else
			{
				rvsTab.Visible = false;
			}
		}

		protected override bool GetCurDocRecInfo(out bool isCard, out long cardCode, out string charCode, out RTFDocRoute route, out bool isArchive, out MailAddrType sender, out long idOrg)
		{
			// With no current DataRowView every output gets its default and the method returns
			// false.
			if (bsDocs.Current is DataRowView currentRowView)
			{
				ZvitData.V2.DFDocsDS.GALSARIXRow rw = currentRowView.Row as ZvitData.V2.DFDocsDS.GALSARIXRow;
				isCard = (rw.ISCARD != 0);
				cardCode = rw.CODE;
				charCode = rw["CHARCODE"].ToString();
				route = (RTFDocRoute)rw.ROUTE;
				// isArchive is true only when ISARCHIVE is neither null nor DBNull and converts to
				// true.
				isArchive = (rw["ISARCHIVE"] != null && rw["ISARCHIVE"] != DBNull.Value && Convert.ToBoolean(rw["ISARCHIVE"]));
				// A sender is reported only for received documents whose SENDER is not null.
				sender = ((route == RTFDocRoute.Receive && !rw.IsSENDERNull()) ? ((MailAddrType)rw.SENDER) : MailAddrType.Unknown);
				idOrg = rw.IDORG;
				return true;
			}
			isCard = false;
			cardCode = 0L;
			charCode = null;
			route = RTFDocRoute.Unknown;
			isArchive = false;
			sender = MailAddrType.Unknown;
			idOrg = 0L;
			return false;
		}

		protected override IUCDocEdit OpenDocView(long CardCode, bool isNakl, bool isNew, string charCode, RTFDocRoute route, long idOrg)
		{
			// Received documents need import access and sent ones need export access; any other
			// route opens without an access check.
			if (route == RTFDocRoute.Receive && !IsUserAccessible(SettingsType.PDImportAccess) || (route == RTFDocRoute.Send && !IsUserAccessible(SettingsType.PDExportAccess)))
			{
				MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return null;
			}
			// The card code is recorded only after the access check has passed.
			_PrevOpenedCardCode = CardCode;
			return PDRstUtils.OpenDocView(CardCode, isNakl, isNew, charCode, idOrg, false, true, SubSystems.DocFlow);
		}

        private void OpenDocViewFromArchive(long CardCode, bool isNakl, string charCode, RTFDocRoute route, bool activateControl)
        {
            if ((route == RTFDocRoute.Receive && !IsUserAccessible(SettingsType.PDImportAccess)) || (route == RTFDocRoute.Send && !IsUserAccessible(SettingsType.PDExportAccess)))
            {
                MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            _PrevOpenedCardCode = CardCode;
            int status = -1;
            string arcname = string.Empty;
            // status starts at -1 and arcname empty, so a lookup that sets neither leaves the "no
            // archive file" case below.
            ObjHelper.GetRDHistory.GetArchiveStatusAndPathByCode(CardCode, ref arcname, ref status);
            // Status 2 warns that the document lives in the named external archive and stops
            // without opening it.
            if (status == 2)
            {
                MsgBox.Show($"Звіт збережено у зовнішній архів {arcname}.{Environment.NewLine}Файл архіву відключено. Для перегляду звіту підключіть файл архіву.", "Попередження",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (status == -1)
            {
                MsgBox.Show("Увага! Відсутній підключений файл архіву з первинними документами. Додайте файл архіву за вказаний період в меню \"Адміністрування - Архівування документів\"",
                    "Попередження", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only the PDF part of the archived document is opened.
            PDRstUtils.OpenDocViewFromArchive(CardCode, RTFDocPart.PDF, isNakl, charCode, activateControl);
        }

        protected override PDRstUtils.DocInfo GetCurDocInfo()
		{
			// No current row gives null rather than a DocInfo for an arbitrary row.
			if (bsDocs.Current == null)
			{
				return null;
			}
			return GetDocInfo((bsDocs.Current as DataRowView).Row as ZvitData.V2.DFDocsDS.GALSARIXRow);
		}

		private PDRstUtils.DocInfo GetDocInfo(ZvitData.V2.DFDocsDS.GALSARIXRow rw)
		{
			return PDRstUtils.GetDocInfo(rw);
		}

		public override string DocStateText
		{
			get
			{
				// Archived documents have no state text; otherwise the signer queue is read for
				// the sender side, or for the receiver side when the document is incoming.
				if (_CurPropsDoc.IsArchivedDoc) return string.Empty;
				RTFDocumentSignersSide side = ((_CurPropsDoc.MoveType != DocMoveType.Incoming) ? RTFDocumentSignersSide.SenderSigners : RTFDocumentSignersSide.ReceiverSigners);
				SignInfo[] arr =  ObjHelper.GetRTFs.GetSignQueueList(_CurPropsDoc.FCardCode, _CurPropsDoc.InitIdOrg, side, out bool allSigned);
				return PDRstUtils.GetDocStateText(_CurPropsDoc, arr);
			}
			set
			{
			}
		}
	}
}

/*
 * Shows SevOvv documents in an Infragistics grid as a registry tab, searched through the
 * parameters panel and narrowed by the grid's filter row, and runs menu actions on the selected
 * rows. Filter row edits become server conditions in _FilterConditions. LoadDocThread then fetches
 * the rows and summary totals through IDFDocsV2, and SetupGridView adjusts captions, summaries and
 * menu states. UpdateMenu sets each action's state from access rights and the route, STATUS and
 * SENDSTT of the selected rows. Actions collect card codes, call the document services, then
 * reload with ShowDocs or RefreshView. The counters _LockRefresh and _RefreshTryingLock stop
 * reloads while an action runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.DocFlow;
using ZvitInterface.RTFDoc;
using ZvitShared.Client;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.Nakl;
using EvreTix.RTFDoc;
using EvreTix.RTFDoc.RTFView;
using ZvitClientInterface;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

using ZvitDocFlowGUI.V2.HelperForms;

using ZvitDocFlowInterface.Rst.V2;


namespace ZvitDocFlowGUI.Rst.V2
{
	/// <summary>
	/// Документи обміну реестр
	/// </summary>
	public class UCSevOvvRst : ZvitDocFlowGUI.Rst.V2.UCRstBase, EvreTix.ITabUserControl, EvreTix.ITabUserControl2, EvreTix.ITabUserControl4, EvreTix.ITabUserControl5, 
		EvreTix.IConditionalFullyUpdatingTab, EvreTix.ITabUserControlPopupOnly, EvreTix.ITabUserPopUp, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter
	{
		/// <summary>
		/// Firm whose settings are cached in _AccessSettings. The AccessSettings getter compares it
		/// with Client.Globals.CurrentFirm and reloads on a mismatch. Because the field is static,
		/// all instances of this control share it.
		/// </summary>
		private static long _IdOrg = 0;

		#region Константы

		/// <summary>
		/// Config key read by LoadSettings. An absent or empty value hides the TYPENAME column.
		/// SaveSettings always writes a non-empty value to it.
		/// </summary>
		private const string SETK_TYPE_HIDDEN = "type-hidden";
		/// <summary>
		/// Config key for the hide-empty-columns flag. On load, an empty value means true; any
		/// other value is parsed as a boolean.
		/// </summary>
		private const string SETK_HIDE_EMPTY_COLUMNS = "hide-empty-columns";
        /// <summary>
        /// Config key that SaveSettings writes as "true" only while _PartnerOperFilterSaved is set.
        /// LoadSettings sets the flag only when it reads exactly that text, ignoring case.
        /// </summary>
        private const string SETK_FILTER_OPER_PTN_SAVED = "partner-oper-filter-cond-saved";
		/// <summary>
		/// Config key that stores the checked state of the info_in_check_proto menu button as
		/// lowercase "true" or "false".
		/// </summary>
		private const string SETK_INFO_MSG_IN_PROTO = "info-msg-in-proto";

        //изменяя эту константу, необходимо также вносить изменения в файл ms_GalsaRixSearch2_V2.sql
        private const int SUMMARIES_CALC_THRESHOLD = 14900;

        private static readonly string DEPT_GRP_CAPTION = "Філія";

        #endregion

        #region Глобалы

        /// <summary>
        /// Set only by LoadSettings, from the config key above. SaveSettings writes it back only
        /// when it is true.
        /// </summary>
        private bool _PartnerOperFilterSaved = false;

		/// <summary>
		/// Custom summary calculator that this control owns. SetSummaries creates it on first use,
		/// LoadDocThread replaces its Summaries with the server totals, and exportExcel_Execute
		/// passes Summaries.Count to the export as the record count.
		/// </summary>
		private ExciseRstSummaryCalcResult _SummaryCalc = null;

		/// <summary>
		/// One-shot flag set by BeforeDropDownPopup. The next AfterRowActivate sees it, clears it
		/// and skips restarting the delay timer.
		/// </summary>
		private bool _MenuUpdatedImmediately;

		/// <summary>
		/// Document types keyed by id. FilterHiddenChanged uses it to show type numbers for the
		/// SDOCTYPE_E condition, and ExportExcelTh passes it to the server export.
		/// </summary>
		private Dictionary<long, SDocItem> _DocTypeNames = new Dictionary<long, SDocItem>();
		private Dictionary<PerInfo, string> _PerNames = new Dictionary<PerInfo, string>();

        #endregion

        #region Windows Forms
        /// <summary>
        /// Label shown over the grid when a search finds no documents. ugDocs_Resize keeps it
        /// centred, and the base class reaches it through LabelNoDocuments.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ulLb_infGrid;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Splitter splProps;
        private System.Windows.Forms.Panel pnlProps;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDocs;
        private System.Windows.Forms.BindingSource bsDocs;
        private UCSetParamValues ParamsControl;
        private Infragistics.Win.Misc.UltraLabel lblFilterCond;
		private Panel panelFilterConditions;
		private Panel panelTop;
        /// <summary>
        /// Information panel that starts hidden. ubCloseNaklInfo hides it again.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel upNaklSwitchInfo;
        private Infragistics.Win.Misc.UltraLabel lblSwitchRoute;
        private Infragistics.Win.Misc.UltraButton ubCloseNaklInfo;

		private System.ComponentModel.IContainer components;
		#endregion


        /// <summary>
        /// Конструктор
        /// </summary>
        public UCSevOvvRst()
		{
			// The designer call must come first, because it creates ugDocs before the handlers
			// below are attached to it.
			InitializeComponent();

            //подключаем события грида
            ugDocs.InitializeRowsCollection += new Infragistics.Win.UltraWinGrid.InitializeRowsCollectionEventHandler(UgDocs_InitializeRowsCollection);
            ugDocs.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(UgDocs_AfterRowInsert);
		}


        #region События грида
        /// <summary>
        /// Вставка строки
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void UgDocs_AfterRowInsert(object sender, RowEventArgs e)
		{

        }


        /// <summary>
        /// Инициализация строк в гриде
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void UgDocs_InitializeRowsCollection(object sender, InitializeRowsCollectionEventArgs e)
		{
		}
        #endregion


        /// <summary>
        /// Gives the base class its settings control and offers only two period types, WithoutDate
        /// and DateRange.
        /// </summary>
        protected override Control GetSettingsControl()
        {
			return new UCAllControlsSevOvv(new List<RstPerType>() { RstPerType.WithoutDate, RstPerType.DateRange });
		}


        #region Обработчики Грида
        /// <summary>
        /// Перед тем как показать список значений в выпадающем списке записей таблицы
        /// </summary>
        private void ugDocs_BeforeRowFilterDropDownPopulate(object sender, BeforeRowFilterDropDownPopulateEventArgs e)
		{
			// Filling the filter drop-down's value list is left to _GridSetup.
			_GridSetup.FillDropDownList(e);
		}


        /// <summary>
        /// Перед тем как поменять значение ячейки фильтра
        /// </summary>
        private void ugDocs_BeforeRowFilterChanged(object sender, BeforeRowFilterChangedEventArgs e)
		{
			// Rebuilds the server-side filter from all band-0 column filters. While
			// _LockUpdateFilter is set, the handler returns at once and _FilterConditions keeps
			// its last contents.
			if (_LockUpdateFilter) return;

			if (e != null)
			{
				// Only when an event is supplied are its filter conditions replaced through
				// CustomFilterCondition. With a null e, the current column filters are used as
				// they are.
				CustomFilterCondition.ReplaceFilterConditions(e);
			}

			// The collection is cleared first and then rebuilt in full, so a condition removed in
			// the grid does not stay in the server query.
			_FilterConditions.Clear();

			foreach (ColumnFilter filter in ugDocs.DisplayLayout.Bands[0].ColumnFilters)
			{
				ColumnFilter f = filter;
				// The grid has not yet applied the filter being changed, so its pending
				// NewColumnFilter is used in place of the stored one. Columns are matched by key.
				if (e != null && filter.Column.Key == e.NewColumnFilter.Column.Key)
				{
					f = e.NewColumnFilter;
				}

				foreach (FilterCondition cond in f.FilterConditions)
				{
					// Conditions with a null compare value are skipped.
					if (cond.CompareValue != null)
					{
						// A column counts as a drop-down when its config field has a value list.
						// Drop-down conditions are always kept. Other conditions are kept only
						// when GridController reports that the grid operator has a database
						// counterpart.
						bool isDropDown = (_Cfg.Fields[cond.Column.Key] != null && _Cfg.Fields[cond.Column.Key].ValList != null);
						if (isDropDown || GridController.IsOperationEnabledInDb(cond))
						{
							Type T = cond.CompareValue.GetType();
							RstCommon.ConditionType senconType;

							// The compare value's type selects the condition. The Blanks marker
							// gives ValueIsNull, and the NonBlanks marker, found by its type name,
							// gives ValueIsNotNull. A drop-down gives ValueEquals. Any other
							// operator is mapped through FilterUtils, and the condition is skipped
							// when no mapping exists.
							if (T == typeof(BlanksClass))
							{
								senconType = RstCommon.ConditionType.ValueIsNull;
							}
							else if (T.ToString() == "Infragistics.Win.UltraWinGrid.NonBlanksClass")
							{
								// refers to unpublished type
								senconType = RstCommon.ConditionType.ValueIsNotNull;
							}
							else if (isDropDown)
							{
								senconType = RstCommon.ConditionType.ValueEquals;
							}
							else
							{
								RstCommon.ConditionType? filterConOperation = ZvitClientInterface.FilterUtils.GetFilterConditionOperation(cond.ComparisionOperator);
								if (!filterConOperation.HasValue) continue;
								senconType = filterConOperation.Value;
							}
							string key = f.Column.Key;
							object cmpValue = cond.CompareValue;

							if (isDropDown)
							{
								#region Выездающий список значений в таблице
								ValueList vl = (cond.Column.ValueList as ValueList);
								if (vl == null) continue;
								// The filter holds the displayed text, so it is mapped back to the
								// data value of the value-list item with the same text. When no
								// item matches, the text itself is sent. A drop-down column with
								// no ValueList is skipped.
								string s = cmpValue.ToString();
								foreach (ValueListItem vli in vl.ValueListItems)
								{
									if (vli.DisplayText != null && vli.DisplayText == s)
									{
										cmpValue = vli.DataValue;
										break;
									}
								}
								#endregion
							}
							else if (senconType == RstCommon.ConditionType.ValueIsNull || senconType == RstCommon.ConditionType.ValueIsNotNull)
							{
								// For string columns, null and not-null tests send an empty string
								// in place of the grid's marker object.
								if (cond.Column.DataType == typeof(string))
									cmpValue = string.Empty;
							}

							// Date-time range conditions are merged by
							// ReplaseConditionsDateTimeRange, which updates _FilterConditions
							// itself. When it returns true, the generic add below is skipped.
							if (RstGridUtils.ReplaseConditionsDateTimeRange(f, senconType, ref _FilterConditions)) continue;
							// Adds the condition with the column's data type, its key and the
							// column filter's logical operator, converted by RstGridUtils.
							_FilterConditions.AddCond(f.Column.DataType, senconType, key, cmpValue, RstGridUtils.GetLogicalOperation(f.LogicalOperator));
						}
					}

				}
			}
		}
        #endregion


        /// <summary>
        /// Вызывается после закрытия вкладки на закладке реквизитов
        /// </summary>
        private void _PropsTabViewer_RstDataUpdated(object sender, EventArgs e)
		{
			// After the props tab reports a data change, the current record is reloaded with false
			// passed to RefreshCurRecord.
			RefreshCurRecord(false);
		}


		/// <summary>
		/// These overrides give the base class this control's grid, binding source, parameters
		/// panel, splitter and props panel.
		/// </summary>
		protected override Infragistics.Win.UltraWinGrid.UltraGrid UGDocs
		{
			get { return ugDocs; }
		}

		protected override System.Windows.Forms.BindingSource BSDocs
		{
			get { return bsDocs; }
		}

		protected override UCSetParamValues PrmsControl
		{
			get { return ParamsControl; }
		}

		protected override System.Windows.Forms.Splitter Splitter
		{
			get { return splProps; }
		}

		protected override System.Windows.Forms.Panel PanelProps
		{
			get { return pnlProps; }
		}


		/// <summary>
		/// Коллекция критериев
		/// </summary>
		public override RstCommon.ConditionsCollection Conditions
		{
			// Search conditions belong to the parameters panel, so the base class reads them from
			// ParamsControl.
			get { return ParamsControl.Conditions; }
		}

		protected override RstCommon.RstCommonConfig GetCommonCfg()
		{
			// Common registry configuration for the SevOvv registry type.
			return RstCommon.RstCommonConfig.GetForType(RstCommon.GalsaRixTypes.SevOvv);
		}


		protected override Infragistics.Win.Misc.UltraLabel LabelNoDocuments
		{
			get { return ulLb_infGrid; }
		}

		protected override Infragistics.Win.Misc.UltraLabel LabelFilterInfo
		{
			get { return lblFilterCond; }
		}

		/// <summary>
		/// Проверяет наличие колоноки по которой можно выполнить группировку
		/// </summary>
		private void CheckEnableGroupBox()
		{
			//Отображение групировочной панели
			foreach (UltraGridColumn c in ugDocs.DisplayLayout.Bands[0].Columns)
			{
				// Sets _GroupBoxEnabled as soon as any band-0 column is a group-by column. The
				// method never clears the flag, so a box that is already enabled stays visible.
				if (c.IsGroupByColumn)
				{
					_GroupBoxEnabled = true;
					break;
				}
			}
			ugDocs.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;
		}
		#region Фильтр

		/// <summary>
		/// After the grid applies a filter, saves the filter layout, widens each filtered column so
		/// its filter cell fits, then reloads.
		/// </summary>
		private void ugDocs_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
		{
			if (_LockUpdateFilter) return;

			// SaveSettings persists this XML, and LoadSettings restores it.
			_FilterString = _GridController.GetXMLFilterConfig();

			if (ugDocs.Rows.FilterRow != null)
			{
				UltraGridFilterRow fRow = ugDocs.Rows.FilterRow;

				using (Graphics gr = this.ugDocs.CreateGraphics())
				{
					foreach (ColumnFilter fltr in this.ugDocs.DisplayLayout.Bands[0].ColumnFilters)
					{
						if (fltr.FilterConditions.Count > 0)
						{
							UltraGridFilterCell cellFilter = fRow.Cells[fltr.Column.Key] as UltraGridFilterCell;
							
							if (cellFilter != null)
							{
								UIElement el = cellFilter.GetUIElement();
								
								if (el != null)
								{
									// The minimum width is the sum of the filter cell's child
									// elements. A combo editor element counts as 1.3 times the
									// measured width of the cell text. Example: text measuring 50
									// px plus an 18 px operator element gives (int)(50 × 1.3) + 18
									// = 83.
									int colMinWidth = 0;
									
									foreach (UIElement e1 in el.ChildElements)
									{
										if (e1 is EditorWithComboUIElement)
										{
											SizeF size = gr.MeasureString(cellFilter.Text, this.ugDocs.Font);
											colMinWidth += (int)(size.Width * 1.3f);
										}
										else
										{
											colMinWidth += e1.Rect.Width;
										}
									}
									
									UltraGridColumn col = this.ugDocs.DisplayLayout.Bands[0].Columns[fltr.Column.Key];
									// Columns are only widened here, never narrowed.
									if (col.Width < colMinWidth)
									{
										col.Width = colMinWidth;
									}
								}
							}
						}
					}
				}
			}

			ShowDocs();
		}

		#endregion

        #region Setup Columns

        private void DegroupDocs(object sender, EventArgs e)
		{
			ShowDocs();
		}

		/// <summary>
		/// Rebuilds the record-count summary on DOCDATE. At 15000 rows or more with none filtered
		/// out, the custom calculator reports the server total. Otherwise the grid counts its own
		/// rows. Example: 20000 rows with no filter use the custom summary; the same rows with a
		/// filter hiding five use SummaryType.Count.
		/// </summary>
		protected override void SetSummaries()
		{
			SummarySettings[] summaries = new SummarySettings[4];
			UltraGridBand band = ugDocs.DisplayLayout.Bands[0];
			UltraGridColumn col = band.Columns[DOCDATE];

			band.Summaries.Clear();

			// The calculator and its Summaries are created on first use, so EndCustomSummary
			// always has an object to read.
			if (_SummaryCalc == null)
				_SummaryCalc = new ExciseRstSummaryCalcResult();

			if (_SummaryCalc.Summaries == null)
				_SummaryCalc.Summaries = new DFRstSummaries();
			
			if (ugDocs.Rows.Count >= 15000 && ugDocs.Rows.FilteredInRowCount == ugDocs.Rows.Count)
			{
				//если записей в реестре не меньше 15000,
				//то формируем суммарную строку с абстрактным итоговым значением,
				//которое будет расчитано при выполнении запроса существующим
				//функционалом ExciseRstSummaryCalcResult.
				//В том числе количество записей рассчитывается после выполнения
				//запроса функционалом UltraGridSummarySettings
				summaries[0] = band.Summaries.Add(
					SummaryType.Custom,
					_SummaryCalc,
					col,
					SummaryPosition.UseSummaryPositionColumn,
					col);
			}
			else
			{
				//иначе считаем суммарные значения существующим механизмом
				//суммирование производится как и раньше, по полю [DOCDATE]
				summaries[0] = band.Summaries.Add(
					col.Key,
					SummaryType.Count,
					null,
					col,
					SummaryPosition.UseSummaryPositionColumn,
					col);
			}

			summaries[0].DisplayFormat = "Записів = {0}";
		}

		/// <summary>
		/// Builds the short conditions text for lblFilterCond from route, the panel's field info
		/// string, document types and partner. Each fragment is enclosed between ^ characters.
		/// </summary>
		protected override void FilterHiddenChanged()
		{
			// When FilterHidden is false, the summary panel is hidden and the label text is left
			// unchanged.
			if (!ParamsControl.FilterHidden)
			{
				panelFilterConditions.Visible = false;
				return;
			}

			panelFilterConditions.Visible = true;

			// Fetches the current parameter values for these keys in one call. A key with no value
			// is absent from the dictionary.
			Dictionary<string, object> prmValues = ParamsControl.GetConditionValues(new string[] { "ROUTE", DOCDATE, "SDOCTYPE_E", "PEDRPOU", "PNAME" });

			object val, nameVal;

			StringBuilder sb = new StringBuilder();
			StringBuilder sb2 = new StringBuilder();

			//Маршрут
			if (prmValues.TryGetValue("ROUTE", out val))
			{
				sb.Append("^");
				sb.Append(DFRstRes.CptRoute + " ");
				// A null ROUTE means all routes, 1 is incoming and 2 is outgoing. Any other value
				// shows the archive caption in archive mode and the trash caption otherwise.
				if (val == null)
				{
					sb.Append(DFRstRes.CptAll);
				}
				else if (Convert.ToInt16(val) == 1)
				{
					sb.Append(DFRstRes.CptIncomin);
				}
				else if (Convert.ToInt16(val) == 2)
				{
					sb.Append(DFRstRes.CptOutgiong);
				}
				else
				{
					if (ParamsControl.IsArchiveMode)
						sb.Append(DFRstRes.CptArchive);
					else
						sb.Append(DFRstRes.CtpTrash);
				}
				sb.Append("^");
			}
			else
			{
				// A missing ROUTE key is shown the same way as a null value, as all routes.
				sb.Append("^");
				sb.Append(DFRstRes.CptRoute + " ");
				sb.Append(DFRstRes.CptAll);
				sb.Append("^");
			}

			string str = ParamsControl.GetFieldInfoString();
			if (str.Length > 0)
			{
				sb.Append("^");
				sb.Append(str);
				sb.Append("^");
			}

            //Вид документа
			prmValues.TryGetValue("SDOCTYPE_E", out val);
			if (val != null)
			{	
				// Types are listed only when the value is a List<int>. Ids missing from
				// _DocTypeNames are skipped, and commas appear only between shown entries.
				// Example: ids 3 and 5 with only 5 known give «Num of 5».
				if (val is List<int>)
				{
					SDocItem dt;
					List<int> vals = val as List<int>;
					int i = 0;
					foreach (int id in vals)
					{
						if (this._DocTypeNames.TryGetValue(id, out dt))
						{
							if (i > 0)
								sb2.Append(",");
							sb2.AppendFormat("«{0}»", dt.Num);
							i++;
						}
					}

					sb2.Append(" ");
				}

				if (sb2.Length > 0)
				{
					sb.Append("^");
					sb.Append(DFRstRes.CptDoc + " ");
					sb.Append(sb2);
					sb.Append("^");
					// The builder is reset here so that the partner fragment below starts empty.
					sb2.Length = 0;
				}
			}//if					

			//PartnerInfo
			prmValues.TryGetValue("PEDRPOU", out val);
			prmValues.TryGetValue("PNAME", out nameVal);
			// The partner fragment joins the code and the quoted name. A null or empty part is
			// left out, and when both are empty no partner fragment is added.
			if (val != null || nameVal != null)
			{
				if (val != null && val.ToString().Length > 0)
					sb2.AppendFormat(" {0}", val);

				if (nameVal != null && nameVal.ToString().Length > 0)
					sb2.AppendFormat(" \"{0}\"", nameVal);

				if (sb2.Length > 0)
				{
					sb.Append("^");
					sb.Append(DFRstRes.CptPartner + " ");
					sb.Append(sb2);
					sb.Append("^");
				}
			}//if

			lblFilterCond.Text = sb.ToString();
		}


		/// <summary>
		/// печать выбранных документов
		/// </summary>
		public void print_Execute(ToolBase t)
		{
			// _LockRefresh is raised during printing, so handlers that check it, such as the month
			// and year selectors, do not reload in the meantime. The finally block restores it
			// even if printing throws.
			PDRstUtils.DocInfoList docList = GetDocInfoList();

			_LockRefresh++;
			try
			{
				PDRstUtils.Print(RTFDocPart.Excise, docList, AccessSettings, GetSubSystem());
			}
			finally
			{
				_LockRefresh--;
			}
		}

		/// <summary>
		/// Экпортирование документов в PDF
		/// </summary>
		/// <param name="t"></param>
		public void exportPDF_Execute(ToolBase t)
		{
			// Uses the same _LockRefresh guard as printing, this time around the PDF export.
			PDRstUtils.DocInfoList docList = GetDocInfoList();

			_LockRefresh++;
			try
			{
				PDRstUtils.ExportToPdf(docList, GetSubSystem());
			}
			finally
			{
				_LockRefresh--;
			}
		}
		/// <summary>
		/// Печать реестра
		/// </summary>
		public void print_doc_Execute(ToolBase tool)
		{
			// Prints the registry grid itself rather than the selected documents.
			PDRstUtils.print_doc_Execute(ugDocs);
		}

		/// <summary>
		/// Группировка реестра
		/// </summary>
		public void groupby_action_Execute(ToolBase tool)
		{
			// Follows the toolbar toggle: shows or hides the group-by box and unchecks
			// showpdlinked. Turning grouping off clears every sort indicator. While grouping is
			// on, showpdlinked is disabled.
			StateButtonTool sbt = tool as StateButtonTool;
			
			_GroupBoxEnabled = sbt.Checked;
			ugDocs.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;
			
			StateButtonTool item = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("showpdlinked") as StateButtonTool;
			
			if (item != null) item.Checked = false;
			
			if (!_GroupBoxEnabled)
			{
				UltraGridBand band = ugDocs.DisplayLayout.Bands[0];
				// The loop depends on clearing a column's indicator removing that column from
				// SortedColumns; otherwise index 0 would never change and the loop would not end.
				while (band.SortedColumns.Count > 0)
				{
					band.SortedColumns[0].SortIndicator = SortIndicator.None;
				}
			}
			
			if (_GroupBoxEnabled)
			{
				if (item != null)
				{
					item.SharedProps.Enabled = false;
				}
			}
			else
			{
				if (item != null)
				{
					item.SharedProps.Enabled = true;
				}
			}
		}



		/// <summary>
		/// Експорт
		/// </summary>
		public void export_Execute(ToolBase tool)
		{
            // Returns without a message when the user lacks the ExportTable right. Otherwise it
            // exports the selected documents and reloads the registry.
            if (!IsUserAccessible(SettingsType.ExcpExcise_ExportTable)) return;

            PDRstUtils.Export(GetSubSystem(), GetDocInfoList());

			ShowDocs();
			Cursor = Cursors.Default;
		}
		#endregion

		#region Методы вызываемые из меню

		/// <summary>
		/// Проверка документа на блокировку
		/// </summary>
		/// <param name="docInfo"></param>
		/// <param name="actionName"></param>
		/// <param name="blockedList"></param>
		/// <param name="showMsg"></param>
		/// <returns></returns>
		public virtual bool CheckForBlocking(PDRstUtils.DocInfo docInfo, string actionName, ref List<BlockedDocInfo> blockedList, bool showMsg)
		{
			return PDRstUtils.CheckForBlocking(docInfo.CardCode, docInfo.DocNum, docInfo.DocName, actionName, ref blockedList, showMsg);
		}


		private void check_doc_Execute(ToolBase tool)
		{
			// Requires the DocFlow_CheckErrCon right. The info_in_check_proto toggle is passed to
			// the check together with the year from the parameters panel; the toggle counts as off
			// when the button does not exist.
			if (!IsUserAccessible(ZvitInterface.Adm.SettingsType.DocFlow_CheckErrCon))
			return;

            StateButtonTool infoInCheckProtoButton = Client.Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");
                
            PDRstUtils.check_doc_Execute(GetDocInfoList(), ParamsControl.GetYear(), infoInCheckProtoButton != null ? infoInCheckProtoButton.Checked : false);
			ShowDocs();
		}

		private void refresh_sysfld_Execute(ToolBase tool)
		{
			PDRstUtils.refresh_sysfld_Execute(GetDocInfoList());
		}

		/// <summary>
		/// Обновить
		/// </summary>
		public void refresh_Execute(ToolBase tool)
		{
			// Full reload, with false passed as RefreshRst's loadDataOnly argument.
			RefreshRst(false);
		}
		#endregion
		/// <summary>
		/// Colours a data row red when STATUS is Rejected and resets red rows to black otherwise.
		/// Rows are re-initialised after Rows.Refresh with FireInitializeRow, so a row that leaves
		/// the Rejected status loses its red colour. Non-data rows such as group-by rows are
		/// skipped.
		/// </summary>
		private void ugDocs_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			//Окрашивание неоправданных распоряжений
			if (!e.Row.IsDataRow)
				return;

			DataRow row = (e.Row.ListObject as DataRowView).Row;

			if (!row.IsNull(STATUS) && Convert.ToInt16(row[STATUS]) == (int)DocStatus.Rejected)
			{
				e.Row.Appearance.ForeColor = Color.Red;
			}
			else
			{
				if (e.Row.Appearance.ForeColor == Color.Red)
					e.Row.Appearance.ForeColor = Color.Black;
			}
		}

		/// <summary>
		/// Disabling and then enabling _DelayTimer restarts its interval, so a burst of selection
		/// changes produces one tick. Only cell selections count, and only while no props document
		/// is loaded.
		/// </summary>
		private void ugDocs_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			if (e.Type == typeof(UltraGridCell) && _CurPropsDoc == null)
			{
				_DelayTimer.Enabled = false;
				_DelayTimer.Enabled = true;
			}
		}

		private void ugDocs_AfterRowActivate(object sender, EventArgs e)
		{
			// Skips one restart after BeforeDropDownPopup sets the flag and clears the flag, so
			// the next activation restarts the timer as usual.
			if (_MenuUpdatedImmediately)
			{
				_MenuUpdatedImmediately = false;
				return;
			}
			_DelayTimer.Enabled = false;
			_DelayTimer.Enabled = true;
		}


		#region Параметры поиска
		private IDFDocParams DFDocParams
		{
			get { return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IDFDocParams)) as IDFDocParams; }
		}

		private void ParamsControl_ParamsAccepted()
		{
			// The accepted parameters are used for the reload first and then saved.
			ShowDocs();
			ParamsControl.SaveSettings();
		}
		#endregion

		#region Реализация интерфейса ITabUserControl
		/// <summary>
		/// Открытие реестра
		/// </summary>
        public static void Run()
        {
            // Reuses an open tab of this type when one exists; otherwise it creates a new one and
            // links it to the main window. It then activates the tab, applies the DocFlow colour
            // and loads the data behind a wait indicator.
            UCSevOvvRst uRst = null;

            foreach (UserControl ctrl in Client.Globals.MainWindow.TabUserControls)
            {
                uRst = ctrl as UCSevOvvRst;

                if (uRst != null) break;
            }

            object wToken = Client.Globals.MainWindow.ShowWait("Зачекайте...");

            try
            {
                if (uRst == null)
                {
                    uRst = new UCSevOvvRst();

                    Client.Globals.MainWindow.LinkControl(uRst);
                }

                Client.Globals.MainWindow.ActivateControl(uRst);

                Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.DocFlow, uRst);

                // DoEvents handles pending window messages, so the tab activation is processed
                // before the data load starts.
                Application.DoEvents();

                // RefreshRst runs through Control.Invoke on the control's thread with loadDataOnly
                // false. HideWait in finally closes the wait indicator even when loading throws.
                uRst.Invoke(new InvokeDelegate(uRst.RefreshRst), false);
            }
            finally
            {
                Client.Globals.MainWindow.HideWait(wToken);
            }
        }

        /// <summary>
        /// Releases the props document, saves the parameter and grid settings, and marks the
        /// registry closed. UpdateMenu and ReloadDocsIfNeeded both check _RstClosed. The method
        /// always allows the tab to close.
        /// </summary>
        public override bool CloseQuery()
		{
			SetCurPropsDoc(0);
			ParamsControl.SaveSettings();
			SaveSettings();

			this._RstClosed = true;
			
			return true;
		}

		/// <summary>
		/// Заголовок вкладки
		/// </summary>
		/// <returns></returns>
        public override string Caption
		{
			get
			{
				return "Реєстр документів СЕВ ОВВ";
			}
			// Any value assigned is ignored, so the caption stays fixed.
			set { }
		}
        /// <summary>
        /// Обновить вид реестра
        /// </summary>
        public override void RefreshView()
        {
            // Only on the first display, the grid is selected so that it receives input.
            if (this._FirstShow)
            {
                this._FirstShow = false;

                ugDocs.Select();
            }
            RefreshCurRecord(true);

            // In Integration_AorM mode with Interop1C available, the flag set here makes the
            // ReloadDocsIfNeeded call below run a full ShowDocs.
            if (Client.Globals.InteropMode == PrgInteropMode.Integration_AorM &&
                Client.Globals.MainWindow.Interop1C.Available)
                _DelayUpdating = true;

            ReloadDocsIfNeeded();
            
            if (ugDocs.ActiveRow != null)
            {
                ugDocs.ActiveRowScrollRegion.ScrollRowIntoView(ugDocs.ActiveRow);
            }

            this.ugDocs.Focus();
        }
        /// <summary>
        /// Обновить состояние меню
        /// </summary>
        public override void UpdateMenu()
        {

            // Sets menu states from access rights and the selected rows. Flags such as canAccept,
            // canReject, canAnswer, canCopy and canRestoreFromTrash are only ever set true in the
            // loop, so each holds when any selected row allows it.
            bool curDocInfoOk = GetCurDocInfo() != null;

            //There shouldn't be any select operations!

            bool canAdd = IsUserAccessible(SettingsType.ExcpExcise_DraftDocAdd);
            IsUserAccessible(SettingsType.ExcpExcise_CheckValidDoc);
            IsUserAccessible(SettingsType.ExcpExcise_CheckCorrectDoc);

            bool canPrint = IsUserAccessible(SettingsType.ExcpExcise_Print);
            IsUserAccessible(SettingsType.ExcpExcise_ExportTable);

            bool canSnd = IsUserAccessible(SettingsType.ExcpExcise_SendExceptionsDoc);

            bool canMovToTrash = IsUserAccessible(SettingsType.ExcpExcise_MoveDocsToBasket);
            bool canDelFromTrash = IsUserAccessible(SettingsType.ExcpExcise_DelDocsFromBasket);

            ToolBase refreshToolBtn = Client.Globals.MainWindow.GetMenuItemByName("refresh");

            refreshToolBtn.SharedProps.Visible = true;

            //Список обновлений() для кнопок панели Упр. сеткой

            UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetButtonToolByName("show_grid_controller"));
            UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetMenuItemByName("select_all"));
            UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetMenuItemByName("find"));
            UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetMenuItemByName("deselect"));
            UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetMenuItemByName("exportRst"));

            ToolBase groupToolBtn = Client.Globals.MainWindow.GetMenuItemByName("groupby_action");

            if (groupToolBtn != null)
            {
                UpdateMenuItemsState(true, true, groupToolBtn);
                (groupToolBtn as StateButtonTool).Checked = this._GroupBoxEnabled;
            }

            // Both SevOvv add items follow the DraftDocAdd right.
            UpdateMenuItemsState(canAdd, canAdd, "addsevovv", "addsevovv_doc");

            //Действия со всеми документами реестра
            UpdateMenuItemsState(false, null,
                                 "add",
                                 "add_rec",
                                 "del_rec",
                                 "edit_rec",
                                 "move",
                                 "sendAgain",
                                 "exportAll",
                                 "export",
                                 "archiveDocs",
                                 "archiveAllDocs");


            List<System.Data.DataRow> rows = null;
            if (curDocInfoOk)
            {
                bool canAccept = false;
                bool canReject = false;
                bool canAnswer = false;
                bool docsSelected = false;
                bool canRefreshSysFld = false;
                bool docUpdate = false;
                bool canRestoreFromTrash = false;
                bool docCanSend = false;
                bool canCopy = false;

                rows = GetDocInfoListRst();

                // With nothing selected in the grid, the binding source's current row is used as
                // the only row.
                if (rows.Count == 0 && BSDocs.Current != null)
                {
                    rows.Add((BSDocs.Current as DataRowView).Row);
                }

                var protection = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();

                bool isDemo = Client.Globals.DemoMode ||
                              (Client.Globals.InteropMode != PrgInteropMode.Integration_AorM && !protection.CanRunModule(Client.Globals.CurrentFirm, SubSystems.DocFlow));

                bool isCurrFirmResolvered = Client.Globals.CurrentFirmResolved > 0;

                foreach (DataRow row in rows)
                {
                    RTFDocRoute route = (RTFDocRoute)Convert.ToInt16(row["ROUTE"]);
                    DocStatus docStatus = (DocStatus)Convert.ToInt32(row[STATUS]);
                    DocSendStt sendStt = (DocSendStt)Convert.ToInt32(row["SENDSTT"]);

                    switch (route)
                    {
                        case RTFDocRoute.Incomin:
                            // Incoming drafts that are neither Accepted nor Discussed can be
                            // accepted or rejected. Answering also needs a PURPTYPE below 7, and
                            // that rule also lets accepted or discussed drafts be answered.
                            if (docStatus == DocStatus.Draft)
                            {
                                if (sendStt != DocSendStt.Accepted && sendStt != DocSendStt.Discussed)
                                {
                                    if (row.IsNull("PURPTYPE") == false && Convert.ToInt32(row["PURPTYPE"]) < 7)
                                        canAnswer = true;

                                    canAccept = true;
                                    canReject = true;
                                    docUpdate = false;
                                }
                                else
                                {
                                    docUpdate = false;
                                    if (row.IsNull("PURPTYPE") == false && Convert.ToInt32(row["PURPTYPE"]) < 7)
                                        canAnswer = true;
                                }
                            }
                            break;
                        case RTFDocRoute.Outgoing:
                            // An outgoing row can be sent, checked and refreshed when it is Signed
                            // with a send state up to Sent by the enum's numeric order or
                            // Partner_DPA_awaited. The same holds when it is DraftEnded with send
                            // state None.
                            if ((docStatus == DocStatus.Signed
                                && (sendStt <= DocSendStt.Sent || sendStt == DocSendStt.Partner_DPA_awaited))
                                || ((docStatus == DocStatus.DraftEnded) && (sendStt == DocSendStt.None) && (sendStt != DocSendStt.SentOk)))
                            {
                                docUpdate = false;
                                docCanSend = true;
                                docsSelected = true;
                                canRefreshSysFld = true;
                            }
                            else if (docStatus == DocStatus.Signed
                                && (sendStt > DocSendStt.Sent && sendStt != DocSendStt.Partner_DPA_awaited))
                            {
                                docUpdate = false;
                                docCanSend = false;
                            }
                            break;
                    }

                    // Copying needs a PURPTYPE below 7 on any selected row, whatever its route.
                    if (row.IsNull("PURPTYPE") == false && Convert.ToInt32(row["PURPTYPE"]) < 7)
                        canCopy = true;

                    // An INTRASH value of 1 on any selected row enables restoring from trash,
                    // which also needs the move-to-trash right.
                    if (row.IsNull("INTRASH") == false && Convert.ToInt16(row["INTRASH"]) == 1)
                        canRestoreFromTrash = true;


                }


                UpdateMenuItemsState(canSnd && docCanSend, canSnd && docCanSend, Client.Globals.MainWindow.GetButtonToolByName("send"));
                UpdateMenuItemsState(docUpdate, true, Client.Globals.MainWindow.GetButtonToolByName("save"));
                UpdateMenuItemsState(docsSelected && canSnd, docsSelected && canSnd, "check_doc");
                UpdateMenuItemsState(docsSelected && canRefreshSysFld, docsSelected && canRefreshSysFld, "refresh_sysfld", "recalc_doc");

                UpdateMenuItemsState(canRestoreFromTrash && canMovToTrash, canRestoreFromTrash && canMovToTrash, Client.Globals.MainWindow.GetMenuItemByName("restore_from_trash"));
                UpdateMenuItemsState(canPrint, canPrint, Client.Globals.MainWindow.GetButtonToolByName("print"));
                UpdateMenuItemsState(canAdd && canCopy, canAdd, Client.Globals.MainWindow.GetMenuItemByName("copy"));

                UpdateMenuItemsState(canPrint, canPrint, Client.Globals.MainWindow.GetMenuItemByName("exportPDF"));
                UpdateMenuItemsState(canAccept && canSnd, canAccept && canSnd, Client.Globals.MainWindow.GetMenuItemByName("accept_sevovv"));
                UpdateMenuItemsState(canReject && canSnd, canReject && canSnd, Client.Globals.MainWindow.GetMenuItemByName("reject_sevovv"));
                UpdateMenuItemsState(canSnd && canAnswer, canSnd && canAnswer, Client.Globals.MainWindow.GetMenuItemByName("createAnswer"));

                // Delete needs the move-to-trash right. When any selected row is already in the
                // trash, it also needs the delete-from-trash right. Example: move right granted,
                // one trashed row and no delete right gives false.
                bool canDel = canMovToTrash && (!canRestoreFromTrash || (canRestoreFromTrash && canDelFromTrash));
                UpdateMenuItemsState(canDel, canDel, Client.Globals.MainWindow.GetMenuItemByName("del"));


            }
            else
            {
                // With no current document, the listed document actions are set to false in the
                // first state argument. add_docs_to_rnn gets false in the second argument instead.
                UpdateMenuItemsState(false, null, "check_NDS", "check_Nakl", "exportERANKvt", "refresh_sysfld", "save_crypt_doc",
                                    "send", "check_doc", "copy", "del", "edit",
                                    "print_doc", "print", "export", "sendAgain",
                                    "select_all", "deselect", "select",
                                    "exportAll", "exportPDF", "print", "query_paper",
                                    "restore_from_trash", "archiveDocs", "archiveAllDocs",
                                    "accept_sevovv", "reject_sevovv", "createAnswer");

                UpdateMenuItemsState(null, false, Client.Globals.MainWindow.GetMenuItemByName("add_docs_to_rnn"));
            }

            // The filter operations follow _GridFilterEnabled: the first flag is its negation and
            // the second is its value.
            GridController.SetActiveFilterOperation(!this._GridFilterEnabled, this._GridFilterEnabled);

            // After CloseQuery has run, these items and both filter operations are switched off,
            // whatever the checks above decided.
            if (this._RstClosed == true)
            {
                UpdateMenuItemsState(false, false,
                                     "copy",
                                     "print",
                                     "addprimarydoc",
                                     "send",
                                     "sendPrimary",
                                     "show_grid_controller",
                                     "groupby_action",
                                     "sendAgain",
                                     "sendkvtgrp_reject",
                                     "info_in_check_proto");

                GridController.SetActiveFilterOperation(false, false);
            }
        }

        

		/// <summary>
		/// Настройка параметров отчета
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void sbt_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			EvreTix.FormCompanyParams.RunWithCommonsTabOpen(Client.Globals.MainWindow);
		}


        /// <summary>
		/// Отправка документа
		/// </summary>
		/// <param name="t"></param>
		public void send_Execute(ToolBase t)
		{
			// Checks the send right, then sends each selected card through an RtfRstManager that
			// runs the props tab's "Send" action. The view and menu are refreshed afterwards.
			if (!IsUserAccessible(SettingsType.ExcpExcise_SendExceptionsDoc)) return;

			// Stops quietly when the list is null or empty.
			PDRstUtils.DocInfoList docInfo = GetDocInfoList(null, false);

			if (docInfo == null || docInfo.Count == 0) return;
			
			List<long> charCodes = new List<long>();

			//для каждого документа создаем процедуру отправки
			foreach (PDRstUtils.DocInfo info in docInfo)
			{
				// Each card is checked and sent once, and a card listed twice is skipped. The
				// first document missing a required field stops the whole batch, and later
				// documents are not sent.
				if (info.CardCode > 0 && !charCodes.Contains(info.CardCode))
				{
					charCodes.Add(info.CardCode);
	                // The document is opened only to validate its SevOvv required fields, and it
	                // is disposed before the send starts.
	                using (ZDocumentImplData doc = ZvitInterface.ObjHelper.GetReps.OpenDocument(info.CardCode, false))
	                {
	                    if (!PDRstUtils.CheckSevOvvReqFields(doc)) return;
	                }

					using (RtfRstManager rstMan = new RtfRstManager(info.CardCode, _PropsTabViewer, RTFDocPart.Excise, false, SubSystems.SevOvv))
					{
						rstMan._PropsTabViewer_Action(this, new DocPropsActionEventArgs("Send"));
					}
				}
			}

			// This refresh happens only when the loop finishes; a failed field check returns
			// before it.
			RefreshView();
			UpdateMenu();
		}

		/// <summary>
		/// Отправка ДПА в СЕВ
		/// </summary>
		/// <param name="t"></param>
		public void sendDPA_Execute(ToolBase t)
		{
			// The document list is built before the SendDPA right is checked. The delegates passed
			// on raise _LockRefresh, lower it, and reload through ShowDocs.
			PDRstUtils.DocInfoList docInfo = GetDocInfoList();

			if (docInfo == null || docInfo.Count == 0) return;

			if (!IsUserAccessible(SettingsType.ExcpExcise_SendDPA)) return;

			PDRstUtils.SendDPA(docInfo, AccessSettings,
				new MethodInvoker(delegate() { _LockRefresh++; }),
				new MethodInvoker(delegate() { _LockRefresh--; }),
				new MethodInvoker(delegate() { ShowDocs(); }),
				false, true, false, null);
		}

		/// <summary>
		/// Экспорт реестра в Excel
		/// </summary>
		private void exportExcel_Execute(ToolBase tool)
		{
			// Asks for a target file, then builds query parameters that match the current search,
			// grid filters, sort order and visible grouped columns. The server export runs on a
			// worker thread while the window keeps handling messages.
			string fileName;

			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = "Excel files (*.xls)|*.xls|Excel files (*.xlsx)|*.xlsx";
				// Cancelling the dialog ends the export before any query is built.
				if (dlg.ShowDialog() != DialogResult.OK) return;
				fileName = dlg.FileName;
			}

			IDFDocsV2 docsV2 = MELVILIAEnvironment.GetObject<IDFDocsV2>();
			DFDocSeekRstParams seekParams = InitRstQryParams();
			seekParams.Conditions = new RstCommon.ConditionsCollection(ParamsControl.Conditions);
			seekParams.VisibleFields = new List<string>();

			// Every configured field not marked Excluded is requested as a visible field.
			foreach (RstCommon.FieldDescription fd in _Cfg.Fields)
			{
				if (!fd.Excluded)
					seekParams.VisibleFields.Add(fd.Name);
			}

			// The grid filter conditions built in ugDocs_BeforeRowFilterChanged are merged in, so
			// the exported rows match the filtered view.
			_GridSetup.MergeFilterConditions(_FilterConditions, seekParams.Conditions);

			//Сортировка
			Dictionary<string, SrvSortOrder> sorting = new Dictionary<string, SrvSortOrder>();
			// Sort keys follow the order of SortedColumns. Hidden columns and columns without an
			// ascending or descending indicator are left out.
			foreach (UltraGridColumn col in ugDocs.DisplayLayout.Bands[0].SortedColumns)
			{
				SrvSortOrder order;
				if (col.SortIndicator == SortIndicator.Ascending)
					order = SrvSortOrder.Asc;
				else if (col.SortIndicator == SortIndicator.Descending)
					order = SrvSortOrder.Desc;
				else
					continue;

				if (!col.Hidden)
					sorting.Add(col.Key, order);
			}

			if (sorting.Count > 0)
				seekParams.ColumnsSorting = sorting;

			//Заголовки колонок
			List<RstColumnHeader> headers = new List<RstColumnHeader>();
			// Headers are built per grid group. A group becomes a header whose nested columns are
			// those with a non-blank caption that the grid controller shows. Groups left without
			// columns are dropped; for example, a group whose two columns are both hidden is
			// omitted.
			for (int i = 0; i < ugDocs.DisplayLayout.Bands[0].Groups.Count; i++)
			{
				UltraGridGroup grp = ugDocs.DisplayLayout.Bands[0].Groups[i];
				RstColumnHeader grpHeader = new RstColumnHeader();
				grpHeader.Caption = grp.Header.Caption;
				grpHeader.NestedColums = new List<RstColumnHeader>();

				foreach (UltraGridColumn col in grp.Columns)
				{
					if (col.Header.Caption.Trim().Length > 0 && _GridController.CheckDTControllerVisState(col.Key))
					{
						grpHeader.NestedColums.Add(new RstColumnHeader() { Caption = col.Header.Caption, FieldName = col.Key, ValueType = col.DataType });
					}
				}

				if (grpHeader.NestedColums.Count > 0)
					headers.Add(grpHeader);
			}

			// With no exportable headers, the method returns before the wait indicator appears and
			// shows no message.
			if (headers.Count == 0) return;

			object wToken = Client.Globals.MainWindow.ShowWait(EvreTix.Properties.Resources.WaitExport);
			try
			{
				// The export runs on its own thread. Join(300) returns every 300 ms so DoEvents
				// can keep the window responsive until the thread ends.
				Thread th = new Thread(new ParameterizedThreadStart(ExportExcelTh));
				ExportExcelPrms prms = new ExportExcelPrms()
				{
					DocFlowIface = docsV2,
					SeekParams = seekParams,
					ColHeaders = headers,
					FileName = fileName,
					RecCount = _SummaryCalc.Summaries.Count
				};
				th.Start(prms);

				while (!th.Join(300))
				{
					Application.DoEvents();
				}

				// The worker reports failure through prms.Ex. An IOException is shown as a locked
				// file. An InvalidOperationException with the message "Excel.Application" is shown
				// as a missing application, worded according to IsNetRealization. Anything else is
				// shown with its full text.
				if (prms.Ex != null)
				{
					if (prms.Ex is IOException)
					{
						MsgBox.Show("Файл заблоковано іншим процесом.", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					if (prms.Ex is InvalidOperationException && prms.Ex.Message == "Excel.Application")
					{
						if (ResourceLifeTimeManager.IsNetRealization)
						{
							MsgBox.Show("Не встановлено Microsoft Excel на сервері Miveno.", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}

						MsgBox.Show("Не встановлено Microsoft Excel.", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					MsgBox.Show("Виникла помилка" + Environment.NewLine + prms.Ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			finally
			{
				if (wToken != null)
					Client.Globals.MainWindow.HideWait(wToken);
			}

			// Reached only when the worker recorded no exception. The wait indicator has already
			// been closed in finally.
			MsgBox.Show("Експорт в Excel завершено успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Поток экспорта реестра в Excel
		/// </summary>
		private void ExportExcelTh(object param)
		{
			// Runs on the worker thread. The server writes the export to a temporary file
			// identified by a Guid, whose bytes are read in full and written to the chosen path.
			// The temporary file is deleted in finally even if writing fails.
			ExportExcelPrms prms = param as ExportExcelPrms;

			try
			{
				Guid fileId = prms.DocFlowIface.GetRstExportedXLS(prms.SeekParams, prms.ColHeaders, _DocTypeNames, prms.RecCount, prms.FileName);
				ZvitInterface.IProgress progress = MELVILIAEnvironment.GetObject<ZvitInterface.IProgress>();

				try
				{
					// FileMode.Create overwrites an existing file. A file held open by another
					// process raises the IOException that the caller reports as locked.
					using (FileStream fs = new FileStream(prms.FileName, FileMode.Create, FileAccess.Write))
					{
						byte[] data = progress.ReadTempFileStream(fileId);
						fs.Write(data, 0, data.Length);
					}
				}
				finally
				{
					progress.DeleteTempFile(fileId);
				}
			}
			catch (Exception ex)
			{
				// Exceptions are not rethrown on this thread. They are handed back through
				// prms.Ex, which the UI thread checks after Join.
				prms.Ex = ex;
			}
		}

		#endregion

		#region Общие массивы данных для работы с реестрами
		/// <summary>
		/// Текущая запись реестра
		/// </summary>
		public DataRow CurRow
		{
			get
			{
				// The row behind the binding source's current item, or null when there is no
				// current DataRowView.
				DataRowView current = BSDocs.Current as DataRowView;
				if (current != null)
					return current.Row;

				return null;
			}
		}
		/// <summary>
		/// Параметры
		/// </summary>
		public override SubSystemSettingsCollection AccessSettings
		{
			get
			{
                // Loads the DocFlow subsystem settings for the current user and firm on first use.
                // It loads them again whenever the current firm differs from the one recorded in
                // _IdOrg.
                if (this._AccessSettings == null || _IdOrg != Client.Globals.CurrentFirm)
				{
                    IManageRolesData manageRolesData = MELVILIAEnvironment.GetObject<IManageRolesData>();

					this._AccessSettings = ObjHelper.GetManageRolesData.GetSubSystemSettings(
                        new Dictionary<SubSystemSettingsProperty, object>{
                            { SubSystemSettingsProperty.User, Client.Globals.UserID },
                            { SubSystemSettingsProperty.Company, Client.Globals.CurrentFirm },
                            { SubSystemSettingsProperty.SubSystem, (long)(SubSystems.DocFlow) } });

                    _ = ObjHelper.GetRTFs;

					NaklOpt prms = 0;

					if (Client.Globals.IsCurrFirmJur)
						prms |= NaklOpt.RegByJurId;
					else
						prms |= NaklOpt.RegByPerId;

                    // Recording the firm makes later reads return the cached settings until the
                    // current firm changes.
                    _IdOrg = Client.Globals.CurrentFirm;
				}

                return this._AccessSettings;
            }
			set
			{
				// An assigned value replaces the cache until the next firm change triggers a
				// reload.
				this._AccessSettings = value;
			}
		}

		#endregion

		/// <summary>
		/// Перезагрузка реестра 
		/// </summary>
		private void ReloadDocsIfNeeded()
		{
			// Does nothing while an action holds _RefreshTryingLock or after CloseQuery. A pending
			// _DelayUpdating request is consumed by one ShowDocs. Otherwise only the grid receives
			// focus.
			if (this._RefreshTryingLock > 0) return;

			if (_RstClosed) return;

			if (_DelayUpdating)
			{
				_DelayUpdating = false;
				ShowDocs();
				this.ugDocs.Focus();
				return;
			}

			this.ugDocs.Focus();
		}

		
		/// <summary>
		/// Проверка свойств поля
		/// </summary>
		/// <param name="name"></param>
		/// <param name="disabledByDefault"></param>
		/// <param name="disabledPermanently"></param>
		protected override void CheckFieldProps(string name, out bool disabledByDefault, out bool disabledPermanently)
		{
			// Fields are enabled by default. Only CHECKCONTR in Integration_AorM mode is disabled
			// permanently.
			disabledByDefault = false;
			disabledPermanently = false;

			if ( name == "CHECKCONTR" && Client.Globals.InteropMode == PrgInteropMode.Integration_AorM)
			{
				//Проверка документа в АС Н при iop-режиме
				disabledPermanently = true;
			}
		}
		

        #region Работа с настройками реестра

        /// <summary>
        /// Загрузка настроек
        /// </summary>
        protected override void LoadSettings()
        {
			// _LockRefresh is raised while settings are applied, so the month and year handlers do
			// not reload meanwhile. An exception in any step skips the remaining steps, and the
			// catch absorbs it.
			_LockRefresh ++;
			
			try
			{
				//Загрузка настроек отображения сетки
                this._GridController.LoadView(false, false);

				//Скрытие группировочных групп с нулевой шириной
				HideColGroups();

				//Сдвигаем группу Принадлежность на первую позицию

				string tGrpPartnerName = "GRP_PARTNER";
				// Only when the saved config has no GRP_PARTNER entry, the partner group moves to
				// position 0 and the other groups take positions 1, 2 and so on in their current
				// order. Example: A, GRP_PARTNER, B becomes GRP_PARTNER 0, A 1, B 2.
				if (!_GridController.isParamExistInCfg(tGrpPartnerName))
				{
					UltraGridBand band = this._GridController.Grid.DisplayLayout.Bands[0];
					int i = 1;
					for (int j = 0; j < band.Groups.Count; j++)
					{
						if (band.Groups[j].Header.Group.Key == tGrpPartnerName)
						{
							band.Groups[j].Header.VisiblePosition = 0;
						}
						else
						{
							band.Groups[j].Header.VisiblePosition = i;
							i++;
						}
					}
				}
				//Загрузка параметров из файла
				string cn = this.GetType().Name;
                // Uses the config named class name + firm + "@" + initial user when it exists and
                // falls back to the class name alone. Example: UCSevOvvRst12@5 if present,
                // otherwise UCSevOvvRst.
                if (!ZvitClientInterface.UserConfig.IsConfigExists(cn = cn + ZvitClientInterface.Client.Globals.CurrentFirm.ToString() + "@" + this._InitUser.ToString()))
				{
					cn = this.GetType().Name;
				}

				Dictionary<string, string> config = ZvitClientInterface.UserConfig.GetConfig(cn);
				string val;

                    ZvitClientInterface.UserConfig.GetParam(config,
                        SETK_FILTER_OPER_PTN_SAVED, out val);
                    if (val != null && val.ToLower() == "true")
                    {
                        _PartnerOperFilterSaved = true;
                    }

                this._FilterString = ZvitClientInterface.Utils.GetFilterConfigString(config);
				// A saved enabled filter is switched back on through filter_on_Execute before
				// _GridFilterEnabled is set.
				if (ZvitClientInterface.Utils.CheckFilterEnabled(config))
				{
					filter_on_Execute(null);
					_GridFilterEnabled = true;
				}

				//Отображение колонки с типом
				ZvitClientInterface.UserConfig.GetParam(config, SETK_TYPE_HIDDEN, out val);
                // The TYPENAME column is hidden only when the entry is absent or empty and the
                // column exists.
                if (string.IsNullOrEmpty(val) && this.ugDocs.DisplayLayout.Bands[0].Columns.IndexOf("TYPENAME") >= 0)
				{
					this.ugDocs.DisplayLayout.Bands[0].Columns["TYPENAME"].Hidden = true;
				}

				//Скрытие пустых колонок
				ZvitClientInterface.UserConfig.GetParam(config, SETK_HIDE_EMPTY_COLUMNS, out val);
				// An empty value defaults to true. Any other text must parse as a boolean;
				// otherwise Convert.ToBoolean throws and the catch ends loading.
				if (string.IsNullOrEmpty(val))
				{
                    _HideEmptyColumns = true;
				}
				else
				{
                    _HideEmptyColumns = Convert.ToBoolean(val);
				}


				_GridController.CreateDTController(false);

				//InfoMessageInCheckProtocol 
				ZvitClientInterface.UserConfig.GetParam(config, SETK_INFO_MSG_IN_PROTO, out val);
				StateButtonTool sbt = ZvitClientInterface.Client.Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");
				// Only the exact text "true" checks the button; any other value unchecks it.
				if (sbt != null) sbt.Checked = (val == "true");
			}
			catch
			{
			}

			// The counter is lowered after the catch, so it is restored even when a step throws.
			_LockRefresh --;
        }
		
		/// <summary>
		/// Сохранение настроек реестра
		/// </summary>
		private void SaveSettings()
		{
			try
			{
				// Saves under the firm- and user-specific name, never under the class-name
				// fallback that LoadSettings may have read.
				string cn =  this.GetType().Name;
                string fn = cn + ZvitClientInterface.Client.Globals.CurrentFirm.ToString() + "@" + this._InitUser.ToString();
				var config = ZvitClientInterface.UserConfig.GetConfig(fn);

                ZvitClientInterface.Utils.SetFilterEnabled(config, this._GridFilterEnabled);
                ZvitClientInterface.Utils.SetFilterConfigString(config, this._FilterString);

				try
				{
					//Запоминаем расположение столбца Филия
					foreach (UltraGridGroup g in ugDocs.DisplayLayout.Bands[0].Groups)
					{
						if (g.Header.Caption == DEPT_GRP_CAPTION)
						{
							int pos = g.Header.VisiblePosition;
							break;
						}
					}

                    // Only a true flag is written. A false flag leaves any earlier entry in the
                    // config unchanged.
                    if (_PartnerOperFilterSaved) 
                        ZvitClientInterface.UserConfig.SetParam(config,
                            SETK_FILTER_OPER_PTN_SAVED, "true");
				}
				catch
				{
				}

				// This key always gets a non-empty value, so on later loads the TYPENAME column is
				// no longer hidden automatically.
				ZvitClientInterface.UserConfig.SetParam(config, SETK_TYPE_HIDDEN, "?");

                ZvitClientInterface.UserConfig.SetParam(config, SETK_HIDE_EMPTY_COLUMNS, HideEmptyColumns);

				StateButtonTool sbt = ZvitClientInterface.Client.Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");
				if (sbt != null)
					ZvitClientInterface.UserConfig.SetParam(config, SETK_INFO_MSG_IN_PROTO, sbt.Checked.ToString().ToLower());

				ZvitClientInterface.UserConfig.SaveConfig(fn, config);

				//Хитро провернули!!! - Чтобы можно было настраивать ГридКонтроллер до созд. таблицы, которую надо обновить к примеру только по Ключу
				_GridController.OuterHiddenSettings = new Dictionary<string, bool>();
				// OuterHiddenSettings holds each column's hidden state, as reported by the grid
				// controller, while SaveView runs. It is reset to null after SaveView returns.
				foreach (UltraGridColumn col in ugDocs.DisplayLayout.Bands[0].Columns)
				{
					_GridController.OuterHiddenSettings.Add(col.Key, !_GridController.CheckDTControllerVisState(col.Key));
				}

				//Сохранение настроек отображения сетки
				_GridController.SaveView();

				_GridController.OuterHiddenSettings = null;
			}
			catch
			{
			}

		}
	    #endregion

        protected override bool IsUserAccessible(SettingsType st)
        {
            // In Integration_AorM mode every right is granted. Otherwise the DocFlow subsystem
            // access rules decide.
            if (Client.Globals.InteropMode == PrgInteropMode.Integration_AorM) return true;

            return SubSystemAccess.IsAccess(SubSystems.DocFlow, st, false);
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

        /// <summary>
        /// Инициализация запроса
        /// </summary>
        /// <returns></returns>
        protected override DFDocSeekRstParams InitRstQryParams()
        {
            // Every query targets the SevOvv registry for the resolved current firm and the
            // current user. Callers fill in the conditions and the other options.
            return new DFDocSeekRstParams
            {
                RstType = RstCommon.GalsaRixTypes.SevOvv,
                IdOrg = Client.Globals.CurrentFirmResolved,
                IdUser = Client.Globals.UserID
            };
        }

        protected override void LoadDocThread(object p)
        {
            // Runs the registry query with summaries requested and stores the server-adjusted
            // parameters and the data set back into prms for the caller. It also replaces the
            // shared summaries with the server totals. Errors are shown in a message box and not
            // rethrown.
            LoadThParams prms = p as LoadThParams;

            try
            {
                IDFDocsV2 docV2 = MELVILIAEnvironment.GetObject<IDFDocsV2>();

                prms.SeekRstParams.RetSummaries = true;

                //! На клинте будут установлены настройки фильтра полученные от сервера
                (ZvitInterface.LightweightSerializableDS<DataSet> DS, DFDocSeekRstParams Params) = docV2.GetGalsaRix(prms.SeekRstParams);

                prms.SeekRstParams = Params;
                prms.GalsaRixCommon = DS.DS;

                //Обновляем данные по суммам
                _SummaryCalc.Summaries.Clear();
                // The custom summary in SetSummaries reports this server count rather than
                // counting the loaded rows.
                _SummaryCalc.Summaries = prms.SeekRstParams.Summaries;

                if (prms.SeekRstParams.StatusNav != null)
                {
                    // When the server returns status navigation data, it is applied to the
                    // GALSARIX table together with the query conditions.
                    RDStatusGroup.FillTableSevOvvRst(prms.SeekRstParams.StatusNav, prms.GalsaRixCommon.Tables["GALSARIX"], prms.SeekRstParams.Conditions);
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show(ex.Message);
            }
        }

        protected override void SetupGridView(DFDocSeekRstParams sp)
        {
            // Columns are looked up by key, so any that are missing are simply skipped below.
            UltraGridBand band = ugDocs.DisplayLayout.Bands[0];
            UltraGridColumn colRoute = band.Columns.IndexOf("ROUTE") >= 0 ? band.Columns["ROUTE"] : null;
            UltraGridColumn colCrtd = band.Columns.IndexOf("CRTDATE") >= 0 ? band.Columns["CRTDATE"] : null;
            UltraGridColumn colSender = band.Columns.IndexOf("SNDNAME") >= 0 ? band.Columns["SNDNAME"] : null;

            if (band.Columns.IndexOf("DOCNUM") >= 0)
                band.Columns["DOCNUM"].SortComparer = new NumFieldComparer();

            //Скрываем колонку с маршрутом, если указан один маршрут
            RTFDocRoute allowedRoute = FilterRouteSelected();

            if (colRoute != null)
                colRoute.Hidden = (allowedRoute != 0 || !_GridController.CheckDTControllerVisState("ROUTENAME")) ? true : false;

            // Route 0 means no single route is selected, so the creation and sender columns get
            // combined captions. Incoming gets the received captions, and any other route gets the
            // created captions.
            if (allowedRoute == 0)
            {
                if (colCrtd != null)
                    colCrtd.Header.Caption = "Створено/Отримано";
                if (colSender != null)
                    colSender.Header.Caption = "Відправник/Отримувач";
            }
            else if (allowedRoute == RTFDocRoute.Incomin)
            {
                if (colCrtd != null)
                    colCrtd.Header.Caption = "Отримано";
                if (colSender != null)
                    colSender.Header.Caption = "Отримувач";
            }
            else
            {
                if (colCrtd != null)
                    colCrtd.Header.Caption = "Створено";
                if (colSender != null)
                    colSender.Header.Caption = "Відправник";
            }

            // After the captions are set, the summaries, column groups and menu are refreshed in
            // this order.
            SetSummaries();
            HideColGroups();
            UpdateMenu();
        }

        /// <summary>
        /// Выставление настроек колонок в гриде - скрыть пустые.
        /// </summary>
        /// <param name="band"></param>
        /// <param name="visColKeys"></param>
        protected override void DoHideEmptyColumns(UltraGridBand band, List<string> visColKeys)
        {
            // Hides each listed column that has no value in any data row, but first marks columns
            // with an active filter as having data. Once visColsData[i] is true for a column,
            // later rows are not checked for it.
            if (!HideEmptyColumns) return;

            UltraGridColumn[] cols = null;
            string[] colKeys = null;
            bool[] visColsData = null;

            UltraGridColumn colArchive = band.Columns.IndexOf("ARCHIVE") >= 0 ? band.Columns["ARCHIVE"] : null;
            UltraGridColumn colSendDpa = band.Columns.IndexOf("SENDDPA") >= 0 ? band.Columns["SENDDPA"] : null;

            foreach (UltraGridRow row in this.ugDocs.Rows)
            {
                if (!row.IsDataRow)
                    continue;

                DataRow dRow = (row.ListObject as DataRowView).Row;

                // The column arrays are built at the first data row. With no data rows they stay
                // null and no column is changed.
                if (cols == null)
                {
                    List<UltraGridColumn> _cols = new List<UltraGridColumn>();
                    List<string> _colKeys = new List<string>();

                    foreach (string colKey in visColKeys)
                    {
                        _cols.Add(band.Columns[colKey]);
                        _colKeys.Add(colKey);
                    }

                    cols = _cols.ToArray();
                    colKeys = _colKeys.ToArray();
                    visColsData = new bool[cols.Length];

                    //Оставялем активные колонки фильтра
                    if (this.ugDocs.Rows.FilterRow != null && !this.ugDocs.Rows.FilterRow.Hidden)
                    {
                        foreach (ColumnFilter f in band.ColumnFilters)
                        {
                            if (f.FilterConditions.Count > 0 && Array.IndexOf(cols, f.Column) >= 0)
                            {
                                visColsData[Array.IndexOf(cols, f.Column)] = true;
                            }
                        }
                    }
                }

                for (int i = 0; i < cols.Length; i++)
                {
                    if (!visColsData[i])
                    {
                        UltraGridColumn col = cols[i];
                        object val = row.Cells[col].Value;

                        // An empty string counts as no value.
                        if (val is string && (string)val == string.Empty)
                            val = null;

                        // An ARCHIVE value of 0 counts as empty. SENDDPA counts only for
                        // Partner_DPA_awaited or Partner_DPA_rejected. Example: if every row holds
                        // some other SENDDPA state, the column is hidden.
                        if (col == colArchive && Convert.ToInt32(val) == 0)
                        {
                            val = null;
                        }
                        else if (col == colSendDpa && val != System.DBNull.Value)
                        {
                            if (Convert.ToInt32(val) != (int)DocSendStt.Partner_DPA_awaited &&
                                Convert.ToInt32(val) != (int)DocSendStt.Partner_DPA_rejected)
                            {
                                val = null;
                            }
                        }

                        visColsData[i] = val != System.DBNull.Value && val != null;
                    }
                }
            }

            if (cols != null)
            {
                for (int i = 0; i < colKeys.Length; i++)
                {
                    // Hidden states are applied only after all rows have been scanned.
                    cols[i].Hidden = !visColsData[i];
                }
            }
        }

        #region Добавление документов

        private void addsevovv_doc_Execute(ToolBase t)
        {
            // Creates a new document from the SEVOVV template for the current firm and opens it in
            // the SevOvv subsystem. An id below 1 means creation failed; the user is told and
            // nothing opens.
            RTFDocCrtParam p = new RTFDocCrtParam()
            {
                CharCode = "SEVOVV",
                GlobalEdrpou = "311131113",
                CrtUserId = Client.Globals.UserID,
                GenGUID = true,
                OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU,
                IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm
            };

            long idDoc = ObjHelper.GetRtfDoc.CreateRTFDocument(p, true);

            if (idDoc < 1)
            {
                MsgBox.Show("Неможливо завантажити шаблон, перевірте з’єднання з платформою ПТАХ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            PDRstUtils.OpenDocView(idDoc, false, true, p.CharCode, Client.Globals.CurrentFirmResolved, false, true, SubSystems.SevOvv);
        }
        #endregion

        #region IdentityDD
        protected override void SetCurPropsDoc(long cardCode)
        {
            SetCurPropsDoc(cardCode, false);
        }

        protected override void SetCurPropsDoc(long cardCode, bool isArchived)
        {
            ZvitInterface.IReps repSrv = MELVILIAEnvironment.GetObject<ZvitInterface.IReps>();

            // The previous template is disposed only when the props document owns it. The field is
            // then cleared, so a card code of zero or less leaves no props document.
            if (_CurPropsDoc != null)
            {
                if (_CurPropsDoc.FTmpl != null && _CurPropsDoc.TemplateOwner)
                {
                    _CurPropsDoc.FTmpl.Dispose();
                }

                _CurPropsDoc = null;
            }

            if (cardCode <= 0) return;
            // When opening fails, _CurPropsDoc stays null.
            try
            {
                _CurPropsDoc = repSrv.OpenDocumentForProp(cardCode);
            }
            catch {

            }
        }
        #endregion

        #region ITabPropsDocEditAdapter Members
        protected override PDRstUtils.DocInfo GetCurDocInfo()
        {
            // Requires a current binding item. It then prefers the grid's active data row over
            // that item and returns null when no row is found or CODE is null.
            if (BSDocs.Current == null) return null;

            DataRowView rowV = null;

            if (this.UGDocs.ActiveRow != null && this.UGDocs.ActiveRow.IsDataRow)
            {
                rowV = this.UGDocs.ActiveRow.ListObject as DataRowView;
            }
            else
            {
                rowV = BSDocs.Current as DataRowView;
            }

            if (rowV == null) return null;

            DataRow row = rowV.Row;

            if (row["CODE"] == System.DBNull.Value) return null;

            return GetDocInfo(row);
        }

        

		protected override PDRstUtils.DocInfo GetDocInfo(DataRow rw)
		{
			// ROUTE, SENDSTT, CODE, CHARCODE and INTRASH are read from the row without checks.
			// PEDRPOU, STATUS and IDORG fall back when their column or value is missing. SDocType
			// is set to 10201 for every row.
			PDRstUtils.DocInfo info = new PDRstUtils.DocInfo(
				rw["SENDSTT"],
				null,
				null,
				(DFXchgCode?)null,
				Convert.ToInt16(rw["ROUTE"])
			);

			info.CardCode = Convert.ToInt64(rw["CODE"]);

			info.CharCode = rw["CHARCODE"].ToString();
			info.SDocType = 10201;

			if (rw.Table.Columns.Contains("ROUTE")
				&& rw["ROUTE"] != null && rw["ROUTE"] != System.DBNull.Value)
			{
				int route = Convert.ToInt16(rw["ROUTE"]);

				info.Route = route;

				string partEdrpou = string.Empty;
				if (rw.Table.Columns.Contains("PEDRPOU")
					&& rw["PEDRPOU"] != null && rw["PEDRPOU"] != System.DBNull.Value)
				{
					partEdrpou = rw["PEDRPOU"].ToString();
				}
				info.PartnerEDRPOU = partEdrpou;
			}
			if (rw.Table.Columns.Contains(STATUS))
			{
				object val = rw[STATUS];
				info.Status = (val == null || val == System.DBNull.Value) ? 0 : Convert.ToInt32(val);
			}

			// IDORG falls back to CurrentFirmResolved when the column is absent or holds null.
			info.IdOrg = rw.Table.Columns.Contains("IDORG") ? (rw.IsNull("IDORG") ? Client.Globals.CurrentFirmResolved : Convert.ToInt64(rw["IDORG"])) : Client.Globals.CurrentFirmResolved;

			info.InTrash = Convert.ToInt16(rw["INTRASH"]) != 0;

			return info;
		}

		protected override bool GetCurDocRecInfo(out bool isCard, out long cardCode, out string charCode, out RTFDocRoute route, out bool isArchive, out MailAddrType sender, out long idOrg)
		{
			// Reads only the binding source's current row, not the grid selection. isCard and
			// isArchive are always false and sender is always Our. With no current row it returns
			// false and zeroed outputs.
			DataRowView rowV = BSDocs.Current as DataRowView;

			if (rowV != null)
			{
				DataRow row = rowV.Row;

				isCard = false;
				cardCode = Convert.ToInt64(row["CODE"]);
				charCode = row["CHARCODE"].ToString();
				route = (RTFDocRoute)Convert.ToInt16(row["ROUTE"]);
				isArchive = false;
				sender = MailAddrType.Our;
				idOrg = Convert.ToInt64(row["IDORG"]);
				return true;
			}

			isCard = false;
			cardCode = 0;
			charCode = null;
			route = 0;
			isArchive = false;
			sender = MailAddrType.Our;
			idOrg = 0;
			return false;
		}

		protected override IUCDocEdit OpenDocView(long CardCode, bool isNakl, bool isNew, string charCode, RTFDocRoute route, long idOrg)
        {
            // Opening needs CheckValidDoc for incoming and CheckCorrectDoc for outgoing documents.
            // Any other route is not checked.
            if ((route == RTFDocRoute.Incomin && !IsUserAccessible(SettingsType.ExcpExcise_CheckValidDoc))
                || (route == RTFDocRoute.Outgoing && !IsUserAccessible(SettingsType.ExcpExcise_CheckCorrectDoc)))
            {
                MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            //При первом открытии входящего документа отправляем уведомление
            if (route == RTFDocRoute.Incomin
                && ((DataTable)ObjHelper.GetReps.GetMinCardJournal(CardCode)).Select(string.Format("OPERTYPE = {0}", 15), "CODE DESC").Length == 0)
            {
                // The Receipt message is sent only when the card journal has no entry with
                // OPERTYPE 15. Without enabled SevOvv organization parameters, the document is not
                // opened at all.
                OrgSEVOVVPrm prm = ObjHelper.GetOrg.GetOrgSEVOVVPrm(Client.Globals.CurrentFirm);
                if (prm == null || prm.EnablePrm != 1)
                {
                    MsgBox.Show("Для авторизації у системі електронної взаємодії виконайте налаштування розділу \"Параметри системи - Налаштування СЕВ ОВВ\" та повторіть спробу", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return null;
                }

                ObjHelper.SevOvv.SendMsg(new List<long>() { CardCode }, SevOvvMsgType.Receipt, Client.Globals.UserID, Client.Globals.CurrentFirm, prm, Client.Globals.CurrentFirmEDRPOU);
            }

            _PrevOpenedCardCode = CardCode;
            return PDRstUtils.OpenDocView(CardCode, isNakl, isNew, charCode, idOrg, false, true, GetSubSystem());
        }


		protected override void PropsTabViewer_EndContentBuild(object sender, BuildContentEventArgs e)
		{
			// The counter makes nested calls return at once while this call reloads the record and
			// refreshes the rows.
			if (_LockRebuildProps > 0) return;
            
			try
			{
				_LockRebuildProps += 1;
				// Once all props items have been read, the previous row is reloaded from the
				// server and the flag is cleared. InitializeRow then fires for every row, so row
				// colours follow the new statuses.
				if (_PropsTabViewer.AllItemsHaveRead)
				{
					if (_PrevRow != null)
					{
						RefreshRecord(_PrevRow);
					}
					_PropsTabViewer.AllItemsHaveRead = false;
                    this.ugDocs.Rows.Refresh(RefreshRow.FireInitializeRow);

				}
			}
			finally
			{
				_LockRebuildProps -= 1;
			}
		}

        protected override void RefreshRecord(DataRow row)
        {
            try
            {
                // Fetches the document again with the panel's current conditions and updates the
                // grid row in place. Any exception is absorbed and leaves the row as it was.
                IDFDocsV2 docV = MELVILIAEnvironment.GetObject<IDFDocsV2>();
                System.Data.DataTable tGalsaRixSrc = docV.GetGalsaRixSingleDoc(Convert.ToInt64(row["CODE"]), Convert.ToInt64(row["IDORG"]), Client.Globals.UserID, RstCommon.GalsaRixTypes.SevOvv, new RstCommon.ConditionsCollection(ParamsControl.Conditions)).DS.Tables["GALSARIX"];

                // If the single-document query returns no row, the document no longer matches the
                // conditions and is removed from the view. The row passed in is deleted.
                if (tGalsaRixSrc.Rows.Count == 0)
                {
                    row.Delete();
                }
                else
                {
                    DataRow rwSrc = tGalsaRixSrc.Rows[0];

                    // Columns are paired by position: target column j receives source column j.
                    // Both tables must therefore share the same column order. Read-only target
                    // columns are skipped.
                    for (int j = 0; j < row.Table.Columns.Count; j++)
                    {
                        if (!row.Table.Columns[j].ReadOnly)
					    {
						    row[row.Table.Columns[j]] = rwSrc[rwSrc.Table.Columns[j].ColumnName];
					    }
				    }
                }

            }
            catch
            {
            }
        }

		/// <summary>
		/// Действия на вкладке Svojstva
		/// </summary>
		protected override void PropsTabViewer_Action(object sender, DocPropsActionEventArgs e)
		{
			// Handles a props panel action for the loaded props document and does nothing when
			// none is loaded.
			ZDocumentImplData curDoc = _CurPropsDoc;

			if (curDoc == null) return;

			long cardCode = curDoc.FCardCode;
			List<BlockedDocInfo> blockedList = new List<BlockedDocInfo>();
			// A nonzero READONLYTMPL is passed to each access check as isRoTmpl. Without the
			// column it counts as false.
			bool isRoTmpl = (CurRow.Table.Columns.Contains("READONLYTMPL") ? Convert.ToInt16(CurRow["READONLYTMPL"]) != 0 : false);
			// While this counter is raised, ReloadDocsIfNeeded returns at once. The finally block
			// lowers it again.
			_RefreshTryingLock ++;
			try
			{

	            RTFDocRoute route = (RTFDocRoute)Convert.ToInt16(CurRow["ROUTE"]);

	            // sendKvtAgain is handled before the form check. _LockUpdateProps is held during
	            // the send, and the props panel is refreshed afterwards.
	            if (e.Name == "sendKvtAgain")
	            {
					try
					{
						_LockUpdateProps++;
	                    PDRstUtils.SendKvtAgain(new List<long>() { cardCode });
					}
					finally
					{
						_LockUpdateProps--;
					}
	                UpdatePropsPanel();
	                return;
	            }
							
				bool? userAccess = null;

				// For Nakl forms, most cases only look up the access right and leave the action to
				// NaklManager below. Open, the send cases and SendDPA act here and set e.Perfomed,
				// which skips the generic step.
				if (NaklFunction.IsNaklForm((long)curDoc.FormCode))
				{
	                switch (e.Name)
	                {
	                    case "Open":
	                        userAccess = PDRstUtils.IsUserAccessible(SettingsType.RTF_OpenNakl, AccessSettings, true, isRoTmpl);

	                        if (userAccess == false) break;

	                        e.Perfomed = true;
							OpenDocView(curDoc.FCardCode, true, false, CurRow["CHARCODE"].ToString(), route, Convert.ToInt64(curDoc.FCardData.IDORG));
	                        break;
	                    case "Edit":
	                    case "CreateNewVerNakl":
							userAccess = PDRstUtils.IsUserAccessible(SettingsType.RTF_EditRtf, AccessSettings, true, isRoTmpl);
	                        break;
	                    case "Send":
	                    case "SendAgain":
	                    case "SendPtn":
							userAccess = PDRstUtils.IsUserAccessible(SettingsType.ExcpExcise_SendExceptionsDoc, AccessSettings, true, isRoTmpl);
							PDRstUtils.DocInfoList tmpList = GetDocInfoList();
							if (tmpList.Count > 0)
							{
								PDRstUtils.SendPartner(tmpList, AccessSettings,
									new Action(delegate() { _LockRefresh++; }),
									new Action(delegate() { _LockRefresh--; }),
									new Action(delegate() { RefreshView(); UpdateMenu(); })
								);
								e.Perfomed = true;
							}
							break;
	                    case "SendDPA":
	                        PDRstUtils.DocInfoList docInfoDpa = GetDocInfoList();
	                        // In demo mode, SendDPA shows the licence warning and is marked
	                        // performed without sending.
	                        if (Client.Globals.DemoMode)
	                        {
	                            MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
	                            e.Perfomed = true;
	                            break;
	                        }

							userAccess = PDRstUtils.IsUserAccessible(SettingsType.ExcpExcise_SendDPA, AccessSettings, true, isRoTmpl);
							if (docInfoDpa.Count > 0)
							{
								PDRstUtils.SendDPA(docInfoDpa, AccessSettings,
									new MethodInvoker(delegate() { _LockRefresh++; }),
									new MethodInvoker(delegate() { _LockRefresh--; }),
									new MethodInvoker(delegate() { RefreshView(); }), false, true, false, null);
								e.Perfomed = true;
							}
							break;
	                    case "UnarchiveSendDpa":
							userAccess = PDRstUtils.IsUserAccessible(SettingsType.ExcpExcise_SendDPA, AccessSettings, true, isRoTmpl);
	                        break;
	                    case "Copy":
							userAccess = PDRstUtils.IsUserAccessible(SettingsType.RTF_CopyNakl, AccessSettings, true, isRoTmpl);
	                        break;
	                    case "Print":
							userAccess = PDRstUtils.IsUserAccessible(SettingsType.ExcpExcise_Print, AccessSettings, true, isRoTmpl);
	                        break;
	                    case "MoveToTrash":
							userAccess = PDRstUtils.IsUserAccessible(SettingsType.ExcpExcise_MoveDocsToBasket, AccessSettings, true, isRoTmpl);
	                        break;
					}
					// A denied right ends the action. When no right was looked up, userAccess is
					// null and the action continues.
					if (userAccess.HasValue && !userAccess.Value) return;
						
	                if (!e.Perfomed)
	                {
	                    try
	                    {
	                        // The document is marked blocked under the action's name while it
	                        // runs, and finally unblocks it even if the action throws.
	                        PDRstUtils.SetDocBlocked(cardCode, e.Name, true);
	                        NaklManager.OnActionNaklDoc(new List<long> { cardCode }, e, SubSystems.Nakl);

	                        if (e.Name == "SetNaklEditForReSend")
	                        {
	                            OpenDocView(curDoc.FCardCode, true, false, CurRow["CHARCODE"].ToString(), route, ZvitClientInterface.Client.Globals.CurrentFirmResolved);
	                        }
	                    }
	                    finally
	                    {
	                        PDRstUtils.SetDocBlocked(cardCode, e.Name, false);
	                    }
	                }
				}
				else
				{
					// Accept, Discuss and CreateAnswerSev go straight to the SevOvv handlers,
					// which check rights and work on the current selection themselves.
					switch (e.Name)
					{
						case "Open":
						case "Edit":
	                        userAccess = PDRstUtils.IsUserAccessible(SettingsType.DF_Open, AccessSettings, true, false); 
	                        break;
	                    case "Send":
	                    case "SendAgain":
							userAccess = PDRstUtils.IsUserAccessible(SettingsType.ExcpExcise_SendExceptionsDoc, AccessSettings, true, isRoTmpl);
	                        break;
	                    case "Copy":
							userAccess = PDRstUtils.IsUserAccessible(SettingsType.RTF_CopyNakl, AccessSettings, true, isRoTmpl);
	                        break;
	                    case "Print":
							userAccess = PDRstUtils.IsUserAccessible(SettingsType.ExcpExcise_Print, AccessSettings, true, isRoTmpl);
	                        break;
	                    case "MoveToTrash":
							userAccess = PDRstUtils.IsUserAccessible(SettingsType.ExcpExcise_MoveDocsToBasket, AccessSettings, true, isRoTmpl);
	                        break;
						case "Accept":
							accept_sevovv_Execute(null);
							return;
						case "Discuss":
							reject_sevovv_Execute(null);
							return;
						case "CreateAnswerSev":
							createAnswer_Execute(null);
							return;
					}
					if(userAccess.HasValue && !userAccess.Value) return;

					// The remaining actions for non-Nakl forms do not run when VALRERELDocHelper
					// reports Windows 2000.
					if (EvreTix.VALRERELDoc.VALRERELDocHelper.IsWindows2000()) return;

	                using (RtfRstManager rstMan = new RtfRstManager(cardCode, _PropsTabViewer, RTFDocPart.Excise, false, SubSystems.SevOvv))
					{
						rstMan._PropsTabViewer_Action(sender, e);
					}
		        }

				// Check can be reached from either branch. The route selects CheckValidDoc for
				// incoming and CheckCorrectDoc for other documents, and the method returns after
				// the check whether or not the right was granted.
				if (e.Name == "Check")
			    {
					
					if (route == RTFDocRoute.Incomin)
						userAccess = PDRstUtils.IsUserAccessible(SettingsType.ExcpExcise_CheckValidDoc, AccessSettings, true, isRoTmpl);
					else userAccess = PDRstUtils.IsUserAccessible(SettingsType.ExcpExcise_CheckCorrectDoc, AccessSettings, true, isRoTmpl);

					if (userAccess.Value)
					{
						StateButtonTool infoInCheckProtoButton = Client.Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");
						PDRstUtils.check_doc_Execute(GetDocInfoList(), ParamsControl.GetYear(),
							infoInCheckProtoButton != null ? infoInCheckProtoButton.Checked : false);
						e.Perfomed = true;
					}
					
					return;
				}

				// Send and SendPrimary cause a full ShowDocs reload. Other actions refresh the
				// view and menu.
				if (e.Name == DocActions.Send.ToString() || e.Name == DocActions.SendPrimary.ToString())
				{
					ShowDocs();
				}
				else
				{
					RefreshView();
					UpdateMenu();
				}
				RTFDocMenus.UpdateMenuStatusVisible(false, new string[] { "import1DF" });
			}
			finally
			{
				this._RefreshTryingLock --;
			}
		}

		#endregion

		#region Run_CommandNames

		private List<DataRow> GetDocInfoListRst()
		{
			return GetDocInfoListRst(null);
		}

		/// <summary>
		/// Получение списка документов для печати, отправки и т.д.
		/// </summary>
		/// <param name="selectedRows">Список записей в реестре</param>
		/// <returns></returns>
		private List<DataRow> GetDocInfoListRst(object[] selectedRows)
		{
			// Flattens a selection into data rows. Group-by rows are expanded recursively into
			// their first child band's rows, data rows add their DataRow, and other rows are
			// ignored. A null argument means the grid's current selection.
			List<DataRow> docInfoList = new List<DataRow>();
			if (selectedRows == null)
			{
				selectedRows = GridController.GetSelectedRows(this.ugDocs, false);
			}

			if (selectedRows != null)
			{
				foreach (UltraGridRow row in selectedRows)
				{
					if (!row.IsDataRow)
					{
						if (row.IsGroupByRow && row.ChildBands.Count > 0 && row.ChildBands[0].Rows.Count > 0)
						{
							object[] rows = new object[row.ChildBands[0].Rows.Count];
							//копирование селектед столбиков из одного в другой, если они были получены путем сворачивания столбиков
							for (int i = 0; i < rows.Length; i++)
							{
								rows[i] = row.ChildBands[0].Rows[i];
							}

							docInfoList.AddRange(GetDocInfoListRst(rows));
						}
					}
					else
					{
						DataRow rw = ((DataRowView)row.ListObject).Row;
						if (rw != null)
						{
							docInfoList.Add(rw);
						}
					}
				}
			}

			return docInfoList;
		}

		public void edit_Execute(ToolBase t)
		{
			List<DataRow> _rows = GetDocInfoListRst();

			if (_rows == null || _rows.Count == 0) return;

			int ind = 1;//Чтобы отображались формы только 1 раз
			foreach (DataRow row in _rows)
			{
				if (row.Table.Columns.Contains("ARCHIVE") && row["ARCHIVE"] != null && row["ARCHIVE"] != System.DBNull.Value)
				{
					bool isArchive = Convert.ToBoolean(row["ARCHIVE"]);
				}
                // SDOCTYPE is used when the column exists; otherwise SDOCTYPE_E is used.
                object charCode = row.Table.Columns.Contains("SDOCTYPE") ? row["SDOCTYPE"] : row["SDOCTYPE_E"];
                // The last argument is true only for the final row. Example: three rows give
                // false, false, true.
                PDRstUtils.edit_Execute(Convert.ToInt64(row["CODE"]), charCode, RTFDocPart.Excise, AccessSettings, row["CHARCODE"].ToString(), ind == _rows.Count ? true : false);
                ind++;
			}
		}

		public void del_Execute(ToolBase t)
		{
			bool res = false;
			// res is read right after RunInThread returns. A false result leaves the view
			// untouched; otherwise the registry reloads and InitializeRow fires again.
			ZvitClientInterface.Utils.RunInThread(new ThreadStart(delegate { res = PDRstUtils.del_Execute(GetDocInfoList(), AccessSettings); }));
			if (res == false) return;

			ShowDocs();
			this.ugDocs.Rows.Refresh(RefreshRow.FireInitializeRow, true);
		}

		/// <summary>
		/// Восстановление документов из корзины
		/// </summary>
		/// <param name="tool"></param>
		public void restore_from_trash_Execute(ToolBase tool)
		{
			OnTrashActionExecute(false);
		}

		/// <summary>
		/// Если inTrash == false выполняется восстановление документов, иначе - перемещение документов в корзину.
		/// </summary>
		/// <param name="inTrash"></param>
		private void OnTrashActionExecute(bool inTrash)
		{
			PDRstUtils.DocInfoList docsInfo = GetDocInfoList();
			bool res = false;
			// Follows the same pattern as deletion. On success the registry reloads; on failure
			// only the view is refreshed.
			ZvitClientInterface.Utils.RunInThread(new ThreadStart(delegate { res = PDRstUtils.OnTrashActionExecute(docsInfo, inTrash, true, true); }));
			if (res)
			{
				ShowDocs();
				this.ugDocs.Rows.Refresh(RefreshRow.FireInitializeRow, true);
			}
			else
			{
				RefreshView();
			}
		}


		public void copy_Execute(ToolBase t)
		{
			PDRstUtils.DocInfoList docsInfo = GetDocInfoList();

			//Входящие документы не копируются
			bool finded = false;
			// Removes incoming documents that may not be copied. In Integration_AorM mode all of
			// them are removed; otherwise only Discussed ones with SDocType 10100 or 10101. The
			// warning appears once, and i-- keeps the index on the element that moved into the
			// freed slot.
			for (int i = 0; i < docsInfo.Count; i++)
			{
				if (docsInfo[i].Route == (int)RTFDocRoute.Incomin)
				{
					if (Client.Globals.InteropMode == PrgInteropMode.Integration_AorM
						|| (docsInfo[i].SendStt == (int)DocSendStt.Discussed && (docsInfo[i].SDocType == 10100 || docsInfo[i].SDocType == 10101)))
					{
						if (!finded)
						{
							finded = true;
							MsgBox.Show(DFResource.WarnCopyIncoming, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						docsInfo.RemoveAt(i);
						i--;
					}
				}
			}
			// Nothing is copied when no documents remain.
			if (docsInfo.Count == 0) return;

			long rtfCardCode = -1;
			List<ZvitInterface.ZDocumentImplData> docList = null;
			ZvitClientInterface.Utils.RunInThread(new ThreadStart(delegate { docList = PDRstUtils.copy_Execute(RTFDocPart.Excise, docsInfo, AccessSettings, true, out rtfCardCode); }));

			// When the copy returns a card code and the system is not Windows 2000, that card
			// opens in UCDoc and the copied documents are closed. Otherwise each copy opens in
			// UCDocMain under Integration_AorM and in UCDocMain2 in other modes.
			if (rtfCardCode > 0 && !EvreTix.VALRERELDoc.VALRERELDocHelper.IsWindows2000())
			{
				UCDoc.Run(new UCDocRunParams() { CardCode = rtfCardCode, RtfPartMode = RTFDocPart.Excise });
				// _DelayUpdating makes the next RefreshView run a full ShowDocs.
				this._DelayUpdating = true;

				if (docList != null)
				{
					foreach (ZvitInterface.ZDocumentImplData doc in docList)
					{
						ObjHelper.GetReps.CloseDocument(doc.FCardCode);
					}
				}
			}
			else
			{
				if (docList != null)
				{
					foreach (ZvitInterface.ZDocumentImplData doc in docList)
					{
						if (Client.Globals.InteropMode == PrgInteropMode.Integration_AorM)
							EvreTix.UCDocMain.OpenDocView(doc, new OutNaklEditParams(), SubSystems.DocFlow);
						else
							EvreTix.UCDocMain2.OpenDocView(doc, new OutNaklEditParams(), SubSystems.DocFlow);
					}
					this._DelayUpdating = true;
				}
			}
		}




		#endregion
		#region Обработчики системных событий
		/// <summary>
		/// Выполнение запроса
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bntShowDocs_Click(object sender, EventArgs e)
		{
			ShowDocs();
		}

		private void ugDocs_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
		{
			// Double-clicks on the filter row are ignored. Otherwise the current binding row's
			// document opens.
			if (e.Cell.IsFilterRowCell == true) return;
			bool isCard;
			long cardCode;
			string charCode;
			RTFDocRoute route;
			MailAddrType sender1;
			bool isArchive;
			long idOrg;

			if (GetCurDocRecInfo(out isCard, out cardCode, out charCode, out route, out isArchive, out sender1, out idOrg))
				OpenDocView(cardCode, true, false, charCode, route, Client.Globals.CurrentFirm);
		}

		/// <summary>
		/// Вызывается перед всплытием выпадающего скисока
		/// </summary>
		public void BeforeDropDownPopup()
		{
			// Reloads the row details and sets the flag, so the next AfterRowActivate does not
			// restart the delay timer.
			ReloadRowDetails();

			_MenuUpdatedImmediately = true;

		}

		/// <summary>
		/// Вызывается после закрытия выпадающего скисока
		/// </summary>
		public void AfterCloseUpPopup()
		{

		}

        #endregion


        #region UI Event handlers

        private void cbMonth_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ignored while _LockRefresh is raised, for example during LoadSettings or printing.
			if (_LockRefresh > 0) return;

			RefreshRst(false);
		}

		private void cbYear_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_LockRefresh > 0) return;

			RefreshRst(false);
		}
        
        private void ugDocs_KeyDown(object sender, KeyEventArgs e)
		{
			// Keys are left to the grid while the filter row is visible. Enter opens the current
			// document. Ctrl+A restarts the delay timer, as a selection change does.
			if (this.ugDocs.Rows.FilterRow != null && !this.ugDocs.Rows.FilterRow.Hidden) return;

			if (e.KeyCode == Keys.Return)
			{
				e.Handled = true;

				bool isCard;
				long cardCode;
				string charCode;
				RTFDocRoute route;
				MailAddrType sender1;
				bool isArchive;
				long idOrg;

				if (GetCurDocRecInfo(out isCard, out cardCode, out charCode, out route, out isArchive, out sender1, out idOrg))
					OpenDocView(cardCode, true, false, charCode, route, Client.Globals.CurrentFirm);
			}
			else if ((e.KeyCode == Keys.A) && e.Control)
			{
				_DelayTimer.Enabled = false;
				_DelayTimer.Enabled = true;
			}
		}
		
		public override SubSystems GetSubSystem()
		{
			return SubSystems.DocFlow;
		}


		#endregion
		private void panel2_SizeChanged(object sender, EventArgs e)
		{
			// When the props panel is visible but pushed above the top, it is resized to the space
			// below the grid less 80 px. Example: panel height 626 and grid bottom 400 give 146. A
			// result of 0 or less leaves the size unchanged.
			if (this._PropsTabViewer != null && this._PropsTabViewer.PropsVisible && this.pnlProps.Top < 0)
			{
				int h = this.panel2.Height - this.ugDocs.Bottom - 80;
				if (h > 0)
				{
					this.pnlProps.Height = h;
				}
			}
		}

        private void ubCloseNaklInfo_Click(object sender, EventArgs e)
        {
            upNaklSwitchInfo.Visible = false;
        }

        private void ugDocs_Resize(object sender, EventArgs e)
        {
            // Centres the no-documents label in the grid's client area. Example: width 535 with a
            // 441 px label gives x = 47.
            int x = (this.ugDocs.ClientSize.Width - this.ulLb_infGrid.Width) / 2;
            int y = (this.ugDocs.ClientSize.Height - this.ulLb_infGrid.Height) / 2;

            this.ulLb_infGrid.Location = new Point(x, y);
        }

        #region Действия СЕВ ОВВ

        /// <summary>
        /// Создание ответа на входящий документ
        /// </summary>
        public void createAnswer_Execute(ToolBase tool)
        {
            // For each distinct selected card, creates a SEVOVV document and copies the source's
            // references into it. The source's sender becomes the recipient of the answer. The
            // registry is then reloaded and the first answer is opened.
            if (!IsUserAccessible(SettingsType.ExcpExcise_SendExceptionsDoc)) return;

            PDRstUtils.DocInfoList docInfo = GetDocInfoList(null, false);

            if (docInfo == null || docInfo.Count == 0) return;

            List<long> cardCodes = new List<long>();

            foreach (PDRstUtils.DocInfo info in docInfo)
            {
                if (info.CardCode > 0 && !cardCodes.Contains(info.CardCode))
                {
                    cardCodes.Add(info.CardCode);
                }
            }

            long firstCardCode = 0;
            foreach (long srcCardCode in cardCodes)
            {
                RTFDocCrtParam p = new RTFDocCrtParam()
                {
                    CharCode = "SEVOVV",
                    GlobalEdrpou = "311131113",
                    CrtUserId = Client.Globals.UserID,
                    GenGUID = true,
                    OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                    IDOrg = Client.Globals.CurrentFirm
                };

                long idDoc = ObjHelper.GetRtfDoc.CreateRTFDocument(p, true);

                if (idDoc < 1)
                {
                    MsgBox.Show("Неможливо завантажити шаблон, перевірте з’єднання з платформою ПТАХ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // A failed creation stops the loop. Answers already created are kept, but the
                    // registry is not reloaded and nothing opens.
                    return;
                }

                SevOvvItem srcData = ObjHelper.SevOvv.GetSevOvvData(srcCardCode);

                using (ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(idDoc, false))
                {
                    VisualDocument vDoc = doc.GetDocumentInstance();

                    // PURPTYPE receives the code of the HBPURPDOC record found by the source's
                    // purpose type, not the type value itself.
                    Dictionary<string, object> purpRec = ObjHelper.GetRefBook.GetRecordDirect("HBPURPDOC", "REFPURPTYPECODE", srcData.PurposeType.ToString());
                    vDoc.SetValue("PURPTYPE", purpRec["CODE"]);
                    vDoc.SetValue("REPREGNUMSND", srcData.SenderRN);
                    vDoc.SetValue("REPCRTDATE", srcData.SenderRegDate);
                    // A new message id is generated, while the source's MsgID goes into
                    // REFIDNUMBER.
                    vDoc.SetValue("MSGID", Guid.NewGuid().ToString());
                    vDoc.SetValue("REFIDNUMBER", srcData.MsgID);

                    // IDNUMBER is filled only when the source has a non-empty RefIDNumber.
                    if (!string.IsNullOrEmpty(srcData.RefIDNumber))
                    {
                        vDoc.SetValue("IDNUMBER", srcData.RefIDNumber);
                    }

                    //Получатель ответа - отправитель исходного документа
                    IDocumentTable tab = vDoc.GetTable("TAB1");
                    IDocumentRow tabRow;

                    // The recipient goes into the first TAB1 row, which is added when the table is
                    // empty. RECNO is then set to the row count, so it is 1 for a single row.
                    if (tab.GetRowCount() > 0)
                        tabRow = tab.GetRow(0);
                    else
                        tabRow = (IDocumentRow)((IBindingList)tab).AddNew();

                    tabRow.SetValue("RECNO", tab.GetRowCount());
                    tabRow.SetValue("EDRPOU", srcData.SenderEdrpou);
                    tabRow.SetValue("NAME", srcData.SenderName);

                    doc.SaveDocument(ObjHelper.GetReps);
                }

                if (firstCardCode == 0)
                    firstCardCode = idDoc;
            }

            ShowDocs();

            // Only the first created answer is opened.
            if (cardCodes.Count > 0)
            {
                PDRstUtils.OpenDocView(firstCardCode, false, true, "SEVOVV", Client.Globals.CurrentFirmResolved, false, true, SubSystems.SevOvv);
            }
        }

        /// <summary>
        /// Прийняття вхідного документа
        /// </summary>
        public void accept_sevovv_Execute(ToolBase tool)
        {
            // Collects the distinct selected card codes, asks for a registration number and date,
            // stores them, then sends Accept messages for all of them.
            if (!IsUserAccessible(SettingsType.ExcpExcise_SendExceptionsDoc)) return;

            PDRstUtils.DocInfoList docInfo = GetDocInfoList(null, false);

            if (docInfo == null || docInfo.Count == 0) return;

            List<long> cardCodes = new List<long>();

            foreach (PDRstUtils.DocInfo info in docInfo)
            {
                if (info.CardCode > 0 && !cardCodes.Contains(info.CardCode))
                {
                    cardCodes.Add(info.CardCode);
                }
            }

            string regNum = string.Empty;
            DateTime regDate = DateTime.Today;

            using (FormSevovvAccept frm = FormSevovvAccept.Run())
            {
                // Cancelling the dialog ends the action before anything is saved.
                if (frm.DialogResult != DialogResult.OK) return;

                regNum = frm.GetRegNum;
                regDate = frm.GetRegDate;
            }

            // The registration info is saved before the organization parameters are checked, so it
            // is kept even when sending is refused.
            ObjHelper.SevOvv.SaveRegInfo(cardCodes, regNum, regDate);

            OrgSEVOVVPrm prm = ObjHelper.GetOrg.GetOrgSEVOVVPrm(Client.Globals.CurrentFirm);
            if (prm == null || prm.EnablePrm != 1)
            {
                MsgBox.Show("Для авторизації у системі електронної взаємодії виконайте налаштування розділу \"Параметри системи - Налаштування СЕВ ОВВ\" та повторіть спробу", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }

            ObjHelper.SevOvv.SendMsg(cardCodes, SevOvvMsgType.Accept, Client.Globals.UserID, Client.Globals.CurrentFirm, prm, Client.Globals.CurrentFirmEDRPOU);

            ShowDocs();
        }

        /// <summary>
        /// Відхилення вхідного документа
        /// </summary>
        public void reject_sevovv_Execute(ToolBase tool)
        {
            // Follows the same flow as accepting, but asks for a rejection reason and sends Reject
            // messages.
            if (!IsUserAccessible(SettingsType.ExcpExcise_SendExceptionsDoc)) return;

            PDRstUtils.DocInfoList docInfo = GetDocInfoList(null, false);

            if (docInfo == null || docInfo.Count == 0) return;

            List<long> cardCodes = new List<long>();

            foreach (PDRstUtils.DocInfo info in docInfo)
            {
                if (info.CardCode > 0 && !cardCodes.Contains(info.CardCode))
                {
                    cardCodes.Add(info.CardCode);
                }
            }

            string reason = string.Empty;

            using (FormInput frm = FormInput.Run("Документ СЕВ ОВВ", "Відхилення вхідного документа", null))
            {
                if (frm.DialogResult != DialogResult.OK) return;

                // An empty text leaves the reason as an empty string, and that is what gets saved.
                if (frm != null && frm.GetText.Length > 0)
                    reason = frm.GetText;
            }

            // The reason is saved before the organization parameters are checked, so it is kept
            // even when sending is refused.
            ObjHelper.SevOvv.SaveDenyReason(cardCodes, reason);

            OrgSEVOVVPrm prm = ObjHelper.GetOrg.GetOrgSEVOVVPrm(Client.Globals.CurrentFirm);
            if (prm == null || prm.EnablePrm != 1)
            {
                MsgBox.Show("Для авторизації у системі електронної взаємодії виконайте налаштування розділу \"Параметри системи - Налаштування СЕВ ОВВ\" та повторіть спробу", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }

            ObjHelper.SevOvv.SendMsg(cardCodes, SevOvvMsgType.Reject, Client.Globals.UserID, Client.Globals.CurrentFirm, prm, Client.Globals.CurrentFirmEDRPOU);

            ShowDocs();
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Designer components and the props tab viewer are disposed only on explicit disposal
            // and only when components exist. The base class disposes afterwards.
            if (disposing && components != null)
            {
                components.Dispose();

                if (_PropsTabViewer != null)
                {
                    ((IDisposable)_PropsTabViewer).Dispose();
                    _PropsTabViewer = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the parameters panel docks left and panel2 fills the rest. Inside
        /// panel2, the filter summary, information and top panels dock at the top, the props panel
        /// and splitter dock at the bottom, and the grid fills the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDFDocsRst));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ulLb_infGrid = new Infragistics.Win.Misc.UltraLabel();
            this.ugDocs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsDocs = new System.Windows.Forms.BindingSource(this.components);
            this.upNaklSwitchInfo = new Infragistics.Win.Misc.UltraPanel();
            this.lblSwitchRoute = new Infragistics.Win.Misc.UltraLabel();
            this.ubCloseNaklInfo = new Infragistics.Win.Misc.UltraButton();
            this.panelFilterConditions = new System.Windows.Forms.Panel();
            this.lblFilterCond = new Infragistics.Win.Misc.UltraLabel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.splProps = new System.Windows.Forms.Splitter();
            this.pnlProps = new System.Windows.Forms.Panel();
            this.ParamsControl = new ZvitDocFlowGUI.V2.HelperForms.UCSetParamValues();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocs)).BeginInit();
            this.upNaklSwitchInfo.ClientArea.SuspendLayout();
            this.upNaklSwitchInfo.SuspendLayout();
            this.panelFilterConditions.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ulLb_infGrid);
            this.panel2.Controls.Add(this.ugDocs);
            this.panel2.Controls.Add(this.upNaklSwitchInfo);
            this.panel2.Controls.Add(this.panelFilterConditions);
            this.panel2.Controls.Add(this.panelTop);
            this.panel2.Controls.Add(this.splProps);
            this.panel2.Controls.Add(this.pnlProps);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(330, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel2.Size = new System.Drawing.Size(541, 626);
            this.panel2.TabIndex = 1;
            this.panel2.SizeChanged += new System.EventHandler(this.panel2_SizeChanged);
            // 
            // ulLb_infGrid
            // 
            appearance1.TextHAlignAsString = "Center";
            this.ulLb_infGrid.Appearance = appearance1;
            this.ulLb_infGrid.Enabled = false;
            this.ulLb_infGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulLb_infGrid.Location = new System.Drawing.Point(82, 308);
            this.ulLb_infGrid.Name = "ulLb_infGrid";
            this.ulLb_infGrid.Size = new System.Drawing.Size(441, 37);
            this.ulLb_infGrid.TabIndex = 26;
            this.ulLb_infGrid.Text = "За вказаними параметрами пошуку жодного документа не знайдено. Змініть параметри Фільтра та спробуйте знов.";
            this.ulLb_infGrid.Visible = false;
            // 
            // ugDocs
            // 
            this.ugDocs.DataSource = this.bsDocs;
            this.ugDocs.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugDocs.Location = new System.Drawing.Point(6, 98);
            this.ugDocs.Name = "ugDocs";
            this.ugDocs.Size = new System.Drawing.Size(535, 504);
            this.ugDocs.TabIndex = 7;
            this.ugDocs.Text = "ultraGrid1";
            this.ugDocs.AfterRowActivate += new System.EventHandler(this.ugDocs_AfterRowActivate);
            this.ugDocs.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugDocs_DoubleClickCell);
            this.ugDocs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugDocs_KeyDown);
            this.ugDocs.Resize += new System.EventHandler(this.ugDocs_Resize);
            // 
            // bsDocs
            // 
            this.bsDocs.AllowNew = false;
            // 
            // upNaklSwitchInfo
            // 
            this.upNaklSwitchInfo.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // upNaklSwitchInfo.ClientArea
            // 
            this.upNaklSwitchInfo.ClientArea.Controls.Add(this.lblSwitchRoute);
            this.upNaklSwitchInfo.ClientArea.Controls.Add(this.ubCloseNaklInfo);
            this.upNaklSwitchInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.upNaklSwitchInfo.Location = new System.Drawing.Point(6, 35);
            this.upNaklSwitchInfo.Name = "upNaklSwitchInfo";
            this.upNaklSwitchInfo.Size = new System.Drawing.Size(535, 63);
            this.upNaklSwitchInfo.TabIndex = 28;
            this.upNaklSwitchInfo.Visible = false;
            // 
            // lblSwitchRoute
            // 
            appearance2.ForeColor = System.Drawing.Color.Red;
            appearance2.TextVAlignAsString = "Middle";
            this.lblSwitchRoute.Appearance = appearance2;
            this.lblSwitchRoute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSwitchRoute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSwitchRoute.Location = new System.Drawing.Point(22, 0);
            this.lblSwitchRoute.Name = "lblSwitchRoute";
            this.lblSwitchRoute.Padding = new System.Drawing.Size(5, 5);
            this.lblSwitchRoute.Size = new System.Drawing.Size(513, 63);
            this.lblSwitchRoute.TabIndex = 0;
            this.lblSwitchRoute.Text = resources.GetString("lblSwitchRoute.Text");
            // 
            // ubCloseNaklInfo
            // 
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ubCloseNaklInfo.Appearance = appearance3;
            this.ubCloseNaklInfo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.ubCloseNaklInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.ubCloseNaklInfo.Location = new System.Drawing.Point(0, 0);
            this.ubCloseNaklInfo.Name = "ubCloseNaklInfo";
            this.ubCloseNaklInfo.Size = new System.Drawing.Size(22, 63);
            this.ubCloseNaklInfo.TabIndex = 1;
            this.ubCloseNaklInfo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ubCloseNaklInfo.Click += new System.EventHandler(this.ubCloseNaklInfo_Click);
            // 
            // panelFilterConditions
            // 
            this.panelFilterConditions.Controls.Add(this.lblFilterCond);
            this.panelFilterConditions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFilterConditions.Location = new System.Drawing.Point(6, 6);
            this.panelFilterConditions.Name = "panelFilterConditions";
            this.panelFilterConditions.Size = new System.Drawing.Size(535, 29);
            this.panelFilterConditions.TabIndex = 27;
            this.panelFilterConditions.Visible = false;
            // 
            // lblFilterCond
            // 
            appearance4.FontData.SizeInPoints = 10F;
            appearance4.TextVAlignAsString = "Middle";
            this.lblFilterCond.Appearance = appearance4;
            this.lblFilterCond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFilterCond.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFilterCond.Location = new System.Drawing.Point(0, 0);
            this.lblFilterCond.Name = "lblFilterCond";
            this.lblFilterCond.Size = new System.Drawing.Size(535, 29);
            this.lblFilterCond.TabIndex = 0;
            this.lblFilterCond.Text = "filter_conditions";
            // 
            // panelTop
            // 
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(6, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(535, 6);
            this.panelTop.TabIndex = 1;
            // 
            // splProps
            // 
            this.splProps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splProps.Location = new System.Drawing.Point(6, 602);
            this.splProps.Name = "splProps";
            this.splProps.Size = new System.Drawing.Size(535, 3);
            this.splProps.TabIndex = 5;
            this.splProps.TabStop = false;
            // 
            // pnlProps
            // 
            this.pnlProps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlProps.Location = new System.Drawing.Point(6, 605);
            this.pnlProps.Name = "pnlProps";
            this.pnlProps.Size = new System.Drawing.Size(535, 21);
            this.pnlProps.TabIndex = 6;
            // 
            // ParamsControl
            // 
            this.ParamsControl.AllowedRoute = 0;
            this.ParamsControl.BackColor = System.Drawing.Color.Transparent;
            this.ParamsControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.ParamsControl.FilterHidden = false;
            this.ParamsControl.Location = new System.Drawing.Point(0, 0);
            this.ParamsControl.Name = "ParamsControl";
            this.ParamsControl.Size = new System.Drawing.Size(330, 626);
            this.ParamsControl.SubSystem = SubSystems.SevOvv;
            this.ParamsControl.TabIndex = 32;
            // 
            // UCSevOvvRst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ParamsControl);
            this.Name = "UCExciseRst";
            this.Size = new System.Drawing.Size(871, 626);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocs)).EndInit();
            this.upNaklSwitchInfo.ClientArea.ResumeLayout(false);
            this.upNaklSwitchInfo.ResumeLayout(false);
            this.panelFilterConditions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Расчет итоговой строки по данным, полученным с сервера
        /// </summary>
        public class ExciseRstSummaryCalcResult : ICustomSummaryCalculator
        {
            /// <summary>
            /// Server totals assigned by LoadDocThread. EndCustomSummary reads their Count.
            /// </summary>
            public DFRstSummaries Summaries;

            /// <summary>
            /// Nothing is accumulated per row, because the value comes from Summaries.
            /// </summary>
            public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
            {
            }

            public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
            }

            public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                // Only a DOCDATE source column gets the server count; any other column gets null.
                if (summarySettings.SourceColumn.Key == "DOCDATE")
                {
                    return Summaries.Count;
                }

                return null;
            }
        }

        /// <summary>
        /// Signature that Run uses to call RefreshRst through Control.Invoke.
        /// </summary>
        private delegate void InvokeDelegate(bool loadDataOnly);
	}
}

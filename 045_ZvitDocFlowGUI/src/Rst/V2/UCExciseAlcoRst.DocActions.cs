/*
 * Handles the toolbar and menu commands of the excise alcohol document register grid (ugDocs):
 * refreshing, creating follow-up documents, sending to the partner or to ДПА, import, Excel
 * export, filtering and column visibility. Most commands read the selected rows through
 * GetDocInfoList, pass them to PDRstUtils or DocManager, and then either reload the grid with
 * ShowDocs or set _DelayUpdating and _PrevOpenedCardCode to postpone it. The send commands wrap
 * their work with _LockRefresh increments and decrements. Import and export run on a worker
 * thread. The UI thread polls it with Join(300) and DoEvents, and any worker exception is handled
 * back on the UI thread.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitDocFlowInterface.Rst.V2;
using EvreTix;
using ZvitInterface;
using Infragistics.Win.UltraWinEditors;
using System.Collections.Generic;
using System.Threading;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using ZvitShared.Helpers;
using DevExpress.XtraEditors;
using EvreTix.Doc;
using ZvitInterface.RTFDoc;
using ZvitDocFlowGUI.V2.HelperForms;
using Newtonsoft.Json.Linq;
using ZvitInterface.RstCommon;
using ZvitInterface.Adm;
using ZvitInterface.DocFlow;
using MELVILIA.Config;

namespace ZvitDocFlowGUI.Rst.V2
{
	public partial class UCExciseAlcoRst : UserControl, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabUserControl5, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlPopupOnly, ITabUserPopUp
	{
		#region Налаштування форми

		#region Поля і властивості

		/// <summary>
		/// The data row behind the binding source's current item. It is null when there is no
		/// current item or the item is not a DataRowView.
		/// </summary>
		public DataRow CurRow => (bsDocs.Current as DataRowView)?.Row;

		#endregion

		#region Повідомлення

		public bool NeedUpdate(RefreshEventKind eventKind)
		{
			// Only listed document updates and deletions, creation, sending out and reference cost
			// updates make the tab reload. Every other refresh kind leaves the grid unchanged.
			return eventKind == RefreshEventKind.DocUpdatedListed ||
				   eventKind == RefreshEventKind.DocDeletedListed ||
				   eventKind == RefreshEventKind.DocCreated ||
				   eventKind == RefreshEventKind.SentOut ||
				   eventKind == RefreshEventKind.ReferenceUpdatedCost;
		}
		#endregion

		/// <summary>
		/// Оновлює дані
		/// </summary>
		public void RefreshRst(bool delayUpdating = false)
		{
			// The flag is stored before the early return, so it stays set after a deferred call.
			// With false, the grid is reloaded immediately.
			_DelayUpdating = delayUpdating;

			if (_DelayUpdating)
				return;

			ShowDocs();
		}

		#endregion

		#region Події

		#region Меню

		#region Кнопка рядка іконок

		private void addSecondCopy_Execute(ToolBase tool)
		{
			var selRows = GridController.GetSelectedRows(ugDocs, false);
			List<object> dpaAN = new List<object>();
			// розглядаються уже заповнені податкові накладні
			foreach (UltraGridRow selRow in selRows)
			{
				var drDoc = ((DataRowView)selRow.ListObject).Row;
				int tkbNo = drDoc.IsNull("COP") ? 0 : Convert.ToInt16(drDoc["COP"]);
				int fillNo = drDoc.IsNull("CCOP") ? 0 : Convert.ToInt16(drDoc["CCOP"]);
				// якщо податкова накладна створювалась в ДПА без додатку 6, тому 
				// дії 2-го примірника податкової накладної не передбачені згідно вимог законодавства					
				if (tkbNo == 1 && fillNo == 2)
					dpaAN.Add(selRow);
			} 

			// Each selected document is converted to a DocInfo, and the code changes below are
			// made on these objects before they are passed on.
			var docInfos = GetDocInfoList();
			// якщо дата прийняття змін - ставимо нові коди
			if (DateTime.Now > new DateTime(2021, 04, 01)) 
			{
				// Once the current time passes the fixed switch-over moment, the old codes are
				// replaced. This applies only to excise forms that are neither excise invoices nor
				// excise updates; every other document keeps its codes.
				foreach (var docInfo in docInfos) 
				{
					if(!(NaklFunction.IsExciseForm(docInfo.FormCode) && !NaklFunction.IsExciseInvoice(docInfo.FormCode) && !NaklFunction.IsExciseUpdate(docInfo.FormCode))) 
						continue;
					
					docInfo.FormCode= NaklFunction.GetNewExciseFormCodes((int)docInfo.FormCode);
					docInfo.CharCode = NaklFunction.GetNewExciseCharCodes(docInfo.CharCode);
				}
			}
			
			// A positive result is kept as the card code to reopen, and the grid refresh is
			// deferred. A zero or negative result leaves both fields untouched.
			var result = PDRstUtils.AddSecondCopy(docInfos, GetSubSystem());
			if (result  > 0)
			{
				_PrevOpenedCardCode = result;
				_DelayUpdating = true;
			}
		}

		private void addExciseMIorDI_HZU_Execute(ToolBase tool)
		{
			// A positive return value is the code of the created document. It is used both as the
			// card to remember and as the document to open.
			var docInfos = PDRstUtils.CreateExciseMIorDI_HZU(GetDocInfoList());
			if (docInfos > 0)
			{
				_PrevOpenedCardCode = docInfos;
				_DelayUpdating = true;
				// Спочатку оновимо вигляд гріда. А в самому кінці сфокусуємося на в'юсі (бо відкриваємо, наприклад, карточку МД у самих Налівках)
				ShowDocs();
				DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(docInfos, false), GetSubSystem());
			}
		}

		public void addproutANoninAN_Execute(ToolBase tool)
		{
			PDRstUtils.DocInfoList docsInfo = GetDocInfoList();
			//убираем неподходящие документы
			for (int i = docsInfo.Count - 1; i > -1; i--)
			{
				// The loop walks backwards so that RemoveAt never shifts an index not yet visited.
				// For example, with three items, removing index 2 and then index 1 leaves index 0
				// unaffected.
				if (docsInfo[i].Route != (int)RTFDocRoute.Incoming || docsInfo[i].SDocType != (int)SDocItem.AN_MD ||
					docsInfo[i].IsArchivedDoc)
					docsInfo.RemoveAt(i);
			}

			// The command continues only when exactly one incoming, non-archived AN_MD document
			// remains. Zero or several matches end it silently.
			if (docsInfo.Count != 1) return;
			long retVal = 0;
			Utils.RunInThread(
				() => { PDRstUtils.addproutANoninAN_Execute(docsInfo, out retVal); });
			// retVal is read after RunInThread returns. A nonzero value is the created document,
			// opened on the Outcoming route with the source's CharCode for the current firm.
			if (retVal != 0)
				OpenDocView(retVal, true, true, docsInfo[0].CharCode, RTFDocRoute.Outcoming,
					Client.Globals.CurrentFirmResolved);
		}

		private void find_Execute(ToolBase tool)
			{
				_GridController.Search();
			}

		/// <summary>
		/// Визначає, чи можна відправити документ партнеру та в ДПА.
		/// </summary>
		private void CanSendDoc(DFXchgCode? xchgCode, DocSendStt sendStt, RTFDocRoute route,
			NaklStatus sendDpaStatus, NaklStatus sendPersonStatus, NaklProcSpeciality procSpec, MailAddrType? sender,
			out bool canSendPartner, out bool canSendDpa)
		{
			// Both outputs start false, so any branch that does not set a flag means "cannot send
			// there".
			canSendPartner = canSendDpa = false;
			var isInBuffer = NaklFunction.IsPreceedingSendStatus(sendStt);
			// The branches are tested in order. First, both statuses are Sent. Second, only ДПА is
			// Sent: ДПА is allowed unless an outgoing document uses PartnerAfterDpa. Third, ДПА is
			// Answered, or the partner status is WaitingConfirm outside the DpaSigning exchange.
			// Fourth, the partner is Sent, ДПА is WaitingConfirm and PartnerAfterDpa applies,
			// which allows the partner. Inside the first branch, && binds tighter than ||, so the
			// NoProc exclusion applies only to SECRETARY_CHANGED.
			if (sendDpaStatus == NaklStatus.Sent &&
				sendPersonStatus == NaklStatus.Sent)
			{
				//документ не было отправлено
				if (NaklFunction.IsPreceedingSendStatus(sendStt) ||
					(sendStt == DocSendStt.SECRETARY_CHANGED) && procSpec != NaklProcSpeciality.NoProc)
				{
					//ДПА за партнером
					if (procSpec == NaklProcSpeciality.PartnerAfterDpa)
					{
						// Under PartnerAfterDpa the two targets exclude each other. An incoming
						// document may go only to ДПА, and an outgoing one only to the partner.
						if (route == RTFDocRoute.Incoming)
							canSendDpa = true;
						else
							canSendPartner = true;
					}
						//документ ДПА - тому відправляємо тільки в ДПА
					else if (procSpec == NaklProcSpeciality.Dpa &&
							 route == RTFDocRoute.Incoming //документ, який прийшов від партнера по документообігу
							 || procSpec == NaklProcSpeciality.Signing //документ з процедурою Підписання
							 || procSpec == NaklProcSpeciality.RequestAfterDpa //След. папір після звернення до ДПА
							)
						canSendDpa = true;
					else
					{
						// Any other procedure, for example NoProc with a status that precedes
						// sending, allows both targets.
						canSendDpa = true;
						canSendPartner = true;
					}
				}

				// A TPN sender clears the partner permission, whichever branch above set it.
				if (canSendPartner)
					//репликация по ТПН
					canSendPartner = sender != MailAddrType.TPN;
			}
				//документ был отправлен в ДПА и ожидаем квитанций
			else if (sendDpaStatus == NaklStatus.Sent)
			{
				//если процедура "ДПА за партнером", то в партнера не можем отправлять, пока есть квитки из ДПА
				if (procSpec != NaklProcSpeciality.PartnerAfterDpa ||
					route == RTFDocRoute.Incoming
					//документ, який прийшов від партнера по документообігу
				)
					canSendDpa = true;
			}
				//документ  не получил одно из квитанций
			else if (sendDpaStatus == NaklStatus.Answered ||
					 sendPersonStatus == NaklStatus.WaitingConfirm &&
					 xchgCode != DFXchgCode.DpaSigning //документ з процедурою Підписання
			)
				//документ с процедурой "Подписание + ДПА" всегда можно отправлять в партнера
				if ((procSpec != NaklProcSpeciality
						 .Signing) //документ з процедурою Підписання
					&& (sendPersonStatus == NaklStatus.Sent || isInBuffer)
					&& ((procSpec == NaklProcSpeciality.Dpa || //документ ДПА
						 procSpec == NaklProcSpeciality.PartnerAfterDpa) &&
						route == RTFDocRoute.Incoming //документ, который пришел от партнера по документообороту
						|| route == RTFDocRoute.Outcoming && //созданный для отправки документ
						procSpec != NaklProcSpeciality.PartnerAfterDpa)) //цей документ не з процедурою "ДПА за партнером"
					canSendPartner = true;
				else
				{
				}
			else if (sendPersonStatus == NaklStatus.Sent && sendDpaStatus == NaklStatus.WaitingConfirm &&
					 procSpec == NaklProcSpeciality.PartnerAfterDpa)
				//документ ДПА
				canSendPartner = true;
		}

		/// <summary>
		/// Розміщення і зміна активності кнопок в окремих меню
		/// </summary>
		/// <param name="items"></param>
		private void UpdateMenuItemsState(bool? isEnabled, bool? isVisible, params string[] items)
		{
			// Each name is looked up first among the ordinary menu items, then among the toolbar
			// buttons, then among the popup menus. The first match is used, and a name found
			// nowhere is skipped.
			foreach (string itemName in items)
			{
				// шукаємо серед звичайних кнопок
				ToolBase item = Client.Globals.MainWindow.GetMenuItemByName(itemName);
				if (item == null)
					// шукаємо серед кнопок піктограматора
					item = Client.Globals.MainWindow.GetButtonToolByName(itemName);

				if (item == null)
					// шукаємо серед кнопок меню "Головніше"
					item = Client.Globals.MainWindow.GetPopupMenuToolByName(itemName);

				if (item != null)
				{
					// A null argument leaves that property as it is. A value is written only when
					// it differs from the current one.
					if (isEnabled != null && item.SharedProps.Enabled != isEnabled)
						item.SharedProps.Enabled = isEnabled.Value;

					if (isVisible != null && item.SharedProps.Visible != isVisible)
						item.SharedProps.Visible = isVisible.Value;
				}
			}
		}

		/// <summary>
		/// Розміщення і зміна активності кнопок в окремих меню
		/// </summary>
		/// <param name="tools"></param>
		private void UpdateMenuItemsState(bool? isEnabled, bool? isVisible, params ToolBase[] tools)
		{
			// Same rules as the overload that takes names, but on tools that are already resolved.
			// Null entries are skipped.
			foreach (ToolBase tool in tools)
			{
				if (tool != null)
				{
					if (isEnabled != null && tool.SharedProps.Enabled != isEnabled)
						tool.SharedProps.Enabled = isEnabled.Value;

					if (isVisible != null && tool.SharedProps.Visible != isVisible)
						tool.SharedProps.Visible = isVisible.Value;
				}
			}
		}

		#endregion
		 
		private static void sbt_ToolClick(object sender, ToolClickEventArgs e)
		{
			FormCompanyParams.RunWithCommonsTabOpen(Client.Globals.MainWindow);
		}

		/// <summary>
		/// Активування фільтрації дерева.
		/// </summary>
		private void filter_on_Execute(ToolBase tool)
		{
			// The order matters. The filter row is switched on, column triggers and bounds are
			// reset, any saved filter string is reapplied, the summaries are recalculated, and
			// only then are the column widths stored.
			_GridController.FilterOn(true, false);
			_GridFilterEnabled = true;

			// Оригінальну фільтрацію треба відновити
			foreach (var col in ugDocs.DisplayLayout.Bands[0].Columns)
				col.FilterEvaluationTrigger = FilterEvaluationTrigger.OnLeaveCell;

			GrdColInfo.DeblockColumnBounds(ugDocs);

			// A null or empty saved filter string leaves the filter row blank.
			if (!string.IsNullOrEmpty(_FilterString))
				_GridController.SetFilterAccordingToConfig(_FilterString, true);

			// Досумовуємо підсумки
			SetSummaries();

			_GridController.StoreColumnsWithChangedWidth();
		}

		private bool IsFilterEnabled()
		{
			// Reads the grid itself rather than _GridFilterEnabled. The result is true only when a
			// filter row exists and is visible.
			return ugDocs.Rows.FilterRow != null && !ugDocs.Rows.FilterRow.Hidden;
		}

		/// <summary>
		/// Скасування фільтрації.
		/// </summary>
		private void filter_off_Execute(ToolBase tool)
		{
			// Запам'ятовуємо ширини колонок підсумків
			_GridController.SkipRowsWithChangedWidth();

			// Відновлюємо ширини колонок підсумків, зафіксовані до включення фільтра
			GrdColInfo.ApplyColParams(ugDocs, _InitColBounds);

			// Скасовуємо встановлені фільтри
			foreach (var band in ugDocs.DisplayLayout.Bands)
				band.ColumnFilters.ClearAllFilters();

			// Скасовуємо фільтрацію
			_GridController.FilterOff();

			// The filter string, flag and conditions are all cleared before ShowDocs reloads the
			// grid, so the reload starts from an unfiltered state.
			_FilterString = null;
			_GridFilterEnabled = false;

			// Очищаємо список фільтрації
			_FilterConditions.Clear();

			ShowDocs();
		}

		/// <summary>
		/// Виділяє строки в гріді.
		/// </summary>
		private void select_all_Execute(ToolBase tool)
		{
			// If the grid has focus, all of its rows are selected. Otherwise, if the properties
			// viewer's rich text has focus, its text is selected. In any other case nothing is
			// selected, but the timer below is still restarted.
			if (ugDocs.Focused)
				ugDocs.Selected.Rows.AddRange(ugDocs.Rows.All);
			else if (((UCPropsTabProto)_PropsTabViewer).RichText?.Focused == true)
				((UCPropsTabProto)_PropsTabViewer).RichText.SelectAll();

			// Затримаємо запуск показу, щоб уникнути конфуза з повідомленням Windows "Бракує пам'яті..."
			_DelayTimer.Enabled = false;
			// Switching Enabled off and on restarts the timer interval, so repeated commands keep
			// pushing the tick back.
			_DelayTimer.Enabled = true;
		}

		/// <summary>
		/// Скасувати виділення документів.
		/// </summary>
		private void deselect_Execute(ToolBase tool)
		{
			// Both cell and row selections are cleared, so no mixed selection is left behind.
			ugDocs.Selected.Cells.Clear();
			ugDocs.Selected.Rows.Clear();
		}

		private void importXMLPCKZVBZDI_Execute(ToolBase tool)
		{
			// An exception raised in the worker is captured here and rethrown on the UI thread
			// after the progress cleanup.
			Exception exThread = null;
			ProgressParamClient progressClient = new ProgressParamClient();
			// The progress parameter is registered with IProgress. Its Id is released in the
			// finally block whatever the outcome.
			IProgress iprogress = MELVILIAEnvironment.GetObject<IProgress>();
			progressClient.ProgressParam = iprogress.GetProgressParam();
			object waitForm = null;
			// The -1 starting values differ from any reported progress, so the first values
			// observed always cause a redraw.
			int progressClientCurPrev = -1;
			int progressClientMaxPrev = -1;
			int paramCurPrev = -1;
			int paramMaxPrev = -1;

			// true means a combined window, where client progress drives the main bar and
			// ProgressParam drives the sub-bar. It becomes false when the worker reports a maximum
			// of 1; then a single bar shows ProgressParam.
			bool useSimpleProgress = true;

			try
			{
				Thread thread = new Thread(new ThreadStart(delegate ()
				{
					try
					{
						// The worker takes the application culture so that the import parses and
						// formats values the same way as the UI thread.
						Thread.CurrentThread.CurrentCulture = MELVILIAEnvironment.AppCulture;
						Thread.CurrentThread.CurrentUICulture = MELVILIAEnvironment.AppCulture;

						DocManager.ImportDocumentList(true, false, ImportKind.ImportKind_XML_PCK_ZV_BZ_DI, DocMoveType.TMC,
						  null, false, progressClient);
					}
					catch (Exception ex)
					{
						exThread = ex;
					}
				}));
				thread.Start();
				// The loop polls every 300 ms and pumps messages in between, so the window stays
				// responsive while the import runs.
				while (!thread.Join(300))
				{
					System.Windows.Forms.Application.DoEvents();
					if (progressClient.ClientProgressMax > 0)
					{
						if (waitForm == null)
						{
							// The window is created once, on the first poll with a positive
							// maximum. For example, a maximum of 1 gives a single-bar window. A
							// maximum of 5 gives a combined window with 5 outer steps.
							if (progressClient.ClientProgressMax == 1)
							{
								waitForm = Client.Globals.MainWindow.ShowProgress("Зачекайте, триває імпорт...", "P2", 1);
								useSimpleProgress = false;
							}
							else
								waitForm = Client.Globals.MainWindow.ShowProgressCombined("Зачекайте, триває імпорт...", "P2", progressClient.ClientProgressMax);
						}

                        if(useSimpleProgress)
                        {
							// The window is redrawn only when the client counters change, not on
							// every poll.
							if(progressClientCurPrev != progressClient.ClientProgressCur || 
								progressClientMaxPrev != progressClient.ClientProgressMax)
                            {
								progressClientCurPrev = progressClient.ClientProgressCur;
								progressClientMaxPrev = progressClient.ClientProgressMax;

								Client.Globals.MainWindow.UpdateProgress(waitForm, progressClient.ClientProgressMax, progressClient.ClientProgressCur);
							}
						}

						// The ProgressParam counters go to the sub-bar in combined mode, and to
						// the single bar otherwise.
						if (paramCurPrev != progressClient.ProgressParam.ProgressCur ||
							paramMaxPrev != progressClient.ProgressParam.ProgressMax)
						{
							paramCurPrev = progressClient.ProgressParam.ProgressCur;
							paramMaxPrev = progressClient.ProgressParam.ProgressMax;
							if (useSimpleProgress)
								Client.Globals.MainWindow.UpdateProgressSub(waitForm, paramMaxPrev, paramCurPrev);
							else
								Client.Globals.MainWindow.UpdateProgress(waitForm, progressClient.ProgressParam.ProgressMax, progressClient.ProgressParam.ProgressCur);
						}
					}
				}
			}
			finally
			{
				// The window is hidden and the parameter deleted even if the polling loop throws.
				if(waitForm != null)
					Client.Globals.MainWindow.HideProgress(waitForm);
				iprogress.DelProgressParam(progressClient.ProgressParam.Id);
			}

			// When the worker failed, the exception propagates and the grid is not reloaded.
			if (exThread != null)
				throw exThread;

			ShowDocs();
		}

		public void sendPrimary_Execute(ToolBase tool)
		{
			send_Execute(tool);
		}

		public void sendPartner_Execute(ToolBase tool)
		{
			send_Execute(null);
		}

		public void send_Execute(ToolBase t)
		{
			// The access check comes before the selection is read. sendDPA_Execute uses the
			// opposite order.
			if (!IsUserAccessible(SettingsType.SendingDoc))
				return;

			var dtOrig = GetDocInfoList(null, false);
			if (dtOrig == null || dtOrig.Count == 0)
				return;

			// The first delegate increments _LockRefresh and the second decrements it, which
			// brackets the send. The third reloads the grid.
			PDRstUtils.SendPartner(dtOrig, AccessSettings, delegate { _LockRefresh++; }, delegate { _LockRefresh--; },
				delegate { ShowDocs(); });
		}

		private void sendAgain_Execute(ToolBase tool)
		{
			if (!IsUserAccessible(SettingsType.SendingDoc))
				return;

			// This list is used only to stop on an empty selection before the confirmation prompt.
			var dtOrig = GetDocInfoList();
			if (dtOrig == null || dtOrig.Count == 0)
				return;

			var dr = MsgBox.Show("Обрані документи будуть відправлені повторно. Продовжити?", MessageBoxButtons.OKCancel,
				MessageBoxIcon.Question);

			if (dr == DialogResult.OK)
				PDRstUtils.SendAgain(GetDocInfoList(), delegate { _LockRefresh++; }, delegate { _LockRefresh--; },
					delegate { ShowDocs(); });
		}

		public void sendDPA_Execute(ToolBase t)
		{
			// An empty selection returns before the ДПА access check is made.
			var dtOrig = GetDocInfoList();
			if (dtOrig == null || dtOrig.Count == 0)
				return;

			if (!IsUserAccessible(SettingsType.SendingDpa))
				return;

			PDRstUtils.SendDPA(dtOrig, AccessSettings, delegate { _LockRefresh++; }, delegate { _LockRefresh--; },
				delegate { ShowDocs(); }, false, true, false, null);
		}
		  
		private void exportExcel_Execute(ToolBase tool)
		{
			// The record count passed to the export is the number of summary entries.
			var recCount = _SummaryCalc.Summaries.Count;

			// Вибираємо папку та ім'я файлу для збереження

			string fileName;
			using (var dlg = new SaveFileDialog())
			{
				dlg.Filter = "Excel files (*.xls)|*.xls|Excel files (*.xlsx)|*.xlsx";
				if (dlg.ShowDialog() != DialogResult.OK)
					return;

				fileName = dlg.FileName;
			}

			var client = MELVILIAEnvironment.GetObject<IDFDocsV2>();
			// The export query is the register's current query, extended with the parameter
			// panel's conditions, the non-excluded config fields and the grid's own filter
			// conditions.
			var prms = InitRstQryParams();

			// додаємо інфу друзкування та фільтрування
			prms.Conditions = new ConditionsCollection(ParamsControl.Conditions);
			prms.VisibleFields = new List<string>();
			foreach (var field in _Cfg.Fields)
				if (!field.Excluded)
					prms.VisibleFields.Add(field.Name);

			_GridSetup.MergeFilterConditions(_FilterConditions, prms.Conditions);

			Dictionary<string, SrvSortOrder> sorting = new Dictionary<string, SrvSortOrder>();
			// Only columns that are visible and sorted ascending or descending are passed to the
			// server. Hidden columns, and columns with any other indicator, are dropped.
			foreach (UltraGridColumn col in ugDocs.DisplayLayout.Bands[0].SortedColumns)
			{
				var key = col.Key;
				SrvSortOrder val;
				if (col.SortIndicator == SortIndicator.Ascending)
					val = SrvSortOrder.Ascending;
				else if (col.SortIndicator == SortIndicator.Descending)
					val = SrvSortOrder.Descending;
				else
					continue;

				if (!col.Hidden)
					sorting.Add(key, val);
			}

			// When no such column exists, ColumnsSorting is not assigned at all.
			if (sorting.Count > 0)
				prms.ColumnsSorting = sorting;

			// Підясняємо шапку колонок
			List<RstColumnHeader> colHeaders = new List<RstColumnHeader>();
			// One header is built per column group. It holds that group's visible columns with
			// non-blank captions, and groups left with none are omitted.
			for (int iGroup = 0; iGroup < ugDocs.DisplayLayout.Bands[0].Groups.Count; iGroup++)
			{
				var group = ugDocs.DisplayLayout.Bands[0].Groups[iGroup];
				var colHeader = new RstColumnHeader();
				{
					colHeader.Caption = group.Header.Caption;
					colHeader.NestedColums = new List<RstColumnHeader>();
					foreach (var groupCol in group.Columns)
					{
						if (groupCol.Header.Caption.Trim().Length > 0 &&
							_GridController.CheckDTControllerVisState(groupCol.Key))
							colHeader.NestedColums.Add(new RstColumnHeader()
							{
								Caption = groupCol.Header.Caption,
								FieldName = groupCol.Key,
								ValueType = groupCol.DataType
							});
					}

					if (colHeader.NestedColums.Count > 0)
						colHeaders.Add(colHeader);
				}
			}

			// Якщо немає видимих стовпців - не запускаємо
			if (colHeaders.Count == 0)
				return;

			var waitForm = Client.Globals.MainWindow.ShowWait(EvreTix.Properties.Resources.WaitExport);
			try
			{
				// Fire!
				var thread = new Thread(ExportExcelTh);
				// The same object carries the inputs to the worker and carries any exception back
				// in Ex.
				var prmsTh = new ExportExcelPrms()
				{
					DocFlowIface = client,
					SeekParams = prms,
					ColHeaders = colHeaders,
					FileName = fileName,
					RecCount = recCount
				};
				thread.Start(prmsTh);

				while (!thread.Join(300))
				{
					Application.DoEvents();
				}

				// Відобразимо помилку, якщо є
				if (prmsTh.Ex != null)
				{
					// Each error case shows its message and returns before the success message.
					// The finally block still hides the wait window.
					if (prmsTh.Ex is IOException)
					{
						MsgBox.Show("Файл заблоковано іншим процесом.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return;
					}

					// A missing Excel is recognised by the exception type together with that exact
					// message. The text shown depends on IsNetRealization.
					if (prmsTh.Ex is InvalidOperationException && prmsTh.Ex.Message == "Excel.Application")
					{
						if (ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization)
							MsgBox.Show("Не встановлено Microsoft Excel на сервері Miveno.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						else
							MsgBox.Show("Не встановлено Microsoft Excel.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return;
					}

					MsgBox.Show("Виникла помилка" + Environment.NewLine + prmsTh.Ex, MessageBoxButtons.OK,
						MessageBoxIcon.Stop);
					return;
				}
			}
			finally
			{
				if (waitForm != null)
				{
					Client.Globals.MainWindow.HideWait(waitForm);
				}
			}

			MsgBox.Show("Експорт в Excel завершено успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Runs on the worker thread. The server builds the workbook into a temporary file, its
		/// bytes are written to the chosen path, and the temporary file is deleted in the finally
		/// block even if the write fails.
		/// </summary>
		void ExportExcelTh(object param)
		{
			ExportExcelPrms prms = param as ExportExcelPrms;
			try
			{
				var tempId = prms.DocFlowIface.GetRstExportedXLS(prms.SeekParams, prms.ColHeaders, _DocTypeNames,
					prms.RecCount, prms.FileName);

				var progress = MELVILIAEnvironment.GetObject<IProgress>();

				try
				{
					// Записуємо на клієнта
					using (FileStream fs = new FileStream(prms.FileName, FileMode.Create, FileAccess.Write))
					{
						var buf = progress.ReadTempFileStream(tempId);
						fs.Write(buf, 0, buf.Length);
					}
				}
				finally
				{
					progress.DeleteTempFile(tempId);
				}
			}
			catch (Exception err)
			{
				// Any failure, including the server call, is stored rather than thrown, because
				// the UI thread inspects Ex after Join.
				prms.Ex = err;
			}
		}

		public void exportSAP_Execute(ToolBase tool)
		{
			// Exports the selected documents, then reloads the grid whatever happened during the
			// export.
			PDRstUtils.exportSAP_Execute(GetDocInfoList());
			ShowDocs();
		}

		/// <summary>
		/// Обробник події натиснення на кнопку "Показати (приховати) колонки".
		/// </summary>
		private void show_grid_controller_Execute(ToolBase tool)
		{
			// The view is saved and reloaded before the dialog opens, so the controller starts
			// from the current layout.
			_GridController.SaveView();
			_GridController.LoadView();

			// Передаємо контролеру налаштування приховування порожніх колонок
			_GridController.HideEmptyColumns = _HideEmptyColumns;
			_GridController.AllowHideEmptyColumns = true;

			// Виклик контроллер. Щоб приховати колонки, де всі рядки nul або пусті.
			_GridController.Show();

			// The grid is reloaded with the chosen columns before the view is loaded again and
			// empty columns are evaluated.
			ShowDocs(false);

			_GridController.LoadView();
			// Перебір приховування порожніх колонок
			List<string> showedColumns = new List<string>();
			var band = ugDocs.DisplayLayout.Bands[0];
			foreach (UltraGridColumn col in band.Columns)
			{
				// Only columns the controller marks as visible are candidates for hiding when
				// empty. The groups are then hidden and the settings persisted.
				if (_GridController.CheckDTControllerVisState(col.Key))
					showedColumns.Add(col.Key);
			}

			DoHideEmptyColumns(band, showedColumns);
			HideColGroups();
			SaveSettings();
		}
		#endregion
		#endregion
		    
		private void comparisonERPN_Execute(ToolBase tool)
		{
			// Opens the comparison form for alcohol documents. Nothing on this tab's grid or state
			// is touched.
			Comparison.UCComparisonERANAlco.Run();
		}
	}
}

/*
 * Carries out the excise register's document commands: creating derived documents from the grid
 * selection, sending documents to the counterparty or to the DPA, filtering and selecting grid
 * rows, importing documents, and exporting to Excel. Most creation handlers build the selection
 * with GetDocInfoList and hand it to PDRstUtils. When the returned card code is positive, they
 * store it in _PrevOpenedCardCode and set _DelayUpdating. The send handlers pass three callbacks:
 * one increments _LockRefresh, one decrements it, and one calls ShowDocs. Import and export run on
 * a worker thread while the UI thread polls Join every 300 ms and pumps messages with
 * Application.DoEvents.
 */
namespace ZvitDocFlowGUI.Rst.V2
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.IO;
	using System.Threading;
	using System.Windows.Forms;
	using MELVILIA.Document;
	using Infragistics.Shared;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinToolbars;
	using ZvitClientInterface;
	using EvreTix;
	using EvreTix.Doc;
	using EvreTix.Doc.DocProps;
	using EvreTix.RTFDoc;
	using EvreTix.Spr.HBSIURSpr;
	using ZvitInterface;
	using ZvitInterface.Adm;
	using ZvitInterface.DocFlow;
	using ZvitInterface.RTFDoc;
	using ZvitShared.Client;
	using ZvitDocFlowGUI.V2.HelperForms;
	using static System.Diagnostics.Debug;

	public partial class UCExciseRst : UserControl, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabUserControl5, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlPopupOnly, ITabUserPopUp
	{
		#region Контекстные меню

		/// <summary> Создать уточнение к акцизной накладной </summary>
		private void addExciseEUonEI_Execute(ToolBase tool)
		{
			// A card code of zero or less means nothing was created, so the control state below is
			// left unchanged.
			long cardCode = PDRstUtils.CreateExciseUpdateOnInvoice(GetDocInfoList());

			if (cardCode > 0)
			{
				_PrevOpenedCardCode = cardCode;
				_DelayUpdating = true;
			}
		}

		/// <summary> Создать заказ на пополнение по выделенным документам </summary>
		private void addRefillOrd_Execute(ToolBase tool)
		{
			long cardCode = PDRstUtils.CreateRefillOrder(GetDocInfoList());

			if (cardCode > 0)
			{
				_PrevOpenedCardCode = cardCode;
				_DelayUpdating = true;
			}
		}

		/// <summary> Создать акцизный документ по выделенным документам </summary>
		private void addExciseNaklP_Execute(ToolBase tool)
		{
			long cardCode = PDRstUtils.CreateExciseNaklP(GetDocInfoList());

			if (cardCode > 0)
			{
				_PrevOpenedCardCode = cardCode;
				_DelayUpdating = true;
			}
		}

		/// <summary> Создать акцизный документ по выделенным документам и открыть его </summary>
		private void addExciseMIorDI_HZU_Execute(ToolBase tool)
		{
			// Unlike the sibling handlers, this one also refreshes the grid and opens the new
			// document straight away.
			long cardCode = PDRstUtils.CreateExciseMIorDI_HZU(GetDocInfoList());

			if (cardCode > 0)
			{
				_PrevOpenedCardCode = cardCode;
				_DelayUpdating = true;

				// ShowDocs runs before the view opens, so the list already contains the new card
				// when its view appears.
				ShowDocs();

				DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(cardCode, false), GetSubSystem());
			}
		}

		/// <summary> 
		/// Добавить новый вид документа АН "Зведена вiдомiсть розгляду доповненої накладної" при условии, что выделен один входящий
		/// неархивный документ вида 10120, в связи с которым создается документ.
		/// </summary>
		public void addproutANoninAN_Execute(ToolBase tool)
		{
			PDRstUtils.DocInfoList docsInfo = GetDocInfoList();

			// оставляем только входящие неархивные документы вида 10120
			for (int i = docsInfo.Count - 1; i > -1; i--)
			{
				// The loop walks backwards so that RemoveAt does not shift the indexes still to be
				// visited. A row survives only if it is incoming, of type 10120 and not archived.
				if (!(docsInfo[i].Route == (int) RTFDocRoute.In && docsInfo[i].SDocType == 10120 && !docsInfo[i].IsArchivedDoc))
				{
					docsInfo.RemoveAt(i);
				}
			}
			
			// Exactly one document must remain. For example, two qualifying rows give Count 2, and
			// the method returns without any message.
			if (docsInfo.Count != 1)
			{
				return;
			} 
			
			long cardCode = 0;
			// cardCode is captured by the lambda and filled through the out parameter. The check
			// below treats 0 as nothing created.
			Utils.RunInThread(()=> { PDRstUtils.addproutANoninAN_Execute(docsInfo, out cardCode); });
			if (cardCode != 0)
			{
				// The new document opens as an outgoing one, reusing the source row's CharCode and
				// the resolved current firm.
				OpenDocView(cardCode, true, true, docsInfo[0].CharCode, RTFDocRoute.Out, Client.Globals.CurrentFirmResolved);
			}
		}

		/// <summary> Добавить новую версию в документе Зведена вiдомiсть розгляду доповненої накладної </summary>
		private void addNewVerAN_Execute(ToolBase tool)
		{
			long cardCode = PDRstUtils.UpgradeANDocForm(GetDocInfoList());

			if (cardCode > 0)
			{
				_PrevOpenedCardCode = cardCode;
				_DelayUpdating = true;
			}
		}

		/// <summary> Добавить эл. документ как второй экземпляр в регистр налоговых накладных </summary>
		private void addSecondCopy_Execute(ToolBase tool)
		{
			// Only selected rows whose COP is 1 and CCOP is 2 are passed on as documents for the
			// second copy.
			var list = GridController.GetSelectedRows(ugDocs, false);
			var selected = new List<object>();
			foreach (UltraGridRow row in list)
			{
				var rowView = (DataRowView) row.ListObject;
				var dataRow = rowView.Row;
				// A null COP or CCOP counts as 0, so rows without these values are filtered out
				// rather than failing the conversion.
				var COP = dataRow.IsNull("COP") ? 0 : Convert.ToInt16(dataRow["COP"]);
				var CCOP = dataRow.IsNull("CCOP") ? 0 : Convert.ToInt16(dataRow["CCOP"]);
				if (COP == 1 && CCOP == 2)
					selected.Add(row);
			}
			var docsInfo = GetDocInfoList(selected.ToArray(), true);


			// Past the hard-coded cutoff, excise forms that are neither excise invoices nor excise
			// updates have their form and char codes remapped before the copy is added.
			if (DateTime.Now > new DateTime(2021, 4, 1))
			{
				foreach (var item in docsInfo)
				{
					if (NaklFunction.IsExciseForm(item.FormCode) && !NaklFunction.IsExciseInvoice(item.FormCode) && !NaklFunction.IsExciseUpdate(item.FormCode))
					{
						// The FormCode is cast to int for the lookup, and CharCode is remapped by
						// the matching NaklFunction call so that the pair stays consistent.
						item.FormCode = NaklFunction.GetNewExciseFormCodes((int) item.FormCode);
						item.CharCode = NaklFunction.GetNewExciseCharCodes(item.CharCode);
					}
				}
			}


			long cardCode = PDRstUtils.AddSecondCopy(docsInfo, GetSubSystem());

			if (cardCode > 0)
			{
				_PrevOpenedCardCode = cardCode;
				_DelayUpdating = true;
			}
		}
		#endregion

		#region Вспомогательные функции

		/// <summary> Добавить декларацию об акцизном налоге - акцизное топливо. </summary>
		private void AddExciseDI(long formCode)
		{
			// ids gathers every card code created here, and its first entry becomes
			// _PrevOpenedCardCode. The defaults below take effect in EFD mode, where no warehouse
			// dialog is shown and the forecast path is taken.
			var ids = new List<long>();
			bool isPronoz = true;
			DateTime day1MonthPer = DateTime.Now;
			EPeriodType pt = (EPeriodType) (-1);

			if (Client.Globals.InteropMode != PrgInteropMode.EFD)
			{
				List<string> gcwids;
				// Cancelling the warehouse dialog aborts the whole command before anything is
				// created.
				if(!FormSIURChooseWarehouse.Run(out gcwids, out day1MonthPer, out isPronoz, out pt))
					return;
				// When isPronoz is false, summary forms are created for the chosen warehouses and
				// date instead of the single form below.
				if (!isPronoz)
					ids = SIURHelper.CreateAndFillExciseFuelSummaryForm(ParamsControl.PerDate, gcwids, day1MonthPer, pt);
			}
			if (isPronoz)
			{
				// The created card is added to ids before it is filled, so it is still recorded
				// even in EFD mode, where the fill step is skipped.
				long cardCode = PDRstUtils.AddExciseWithGrpCode(formCode, ParamsControl.PerDate, GetSubSystem());
				
				ids.Add(cardCode);
				if (Client.Globals.InteropMode != PrgInteropMode.EFD)
				{
					using (var doc = ObjHelper.GetReps.OpenDocument(cardCode, false))
					{
						VisualDocument d = doc.GetDocumentInstance();
						// N1 and N2 receive the chosen start day at 00:00:00; N3 and N4 receive
						// the end day at 23:59:59.
						d.SetValue("N1", day1MonthPer.ToString("dd.MM.yyy"));
						d.SetValue("N2", "00:00:00");
						// A Decade period ends on the start day itself; any other period ends on
						// the last day of that month. For example, a start in February of a leap
						// year gives DaysInMonth 29, so N3 is the 29th.
						d.SetValue("N3", pt == EPeriodType.Decade ? day1MonthPer.ToString("dd.MM.yyy") : 
							new DateTime(day1MonthPer.Year, day1MonthPer.Month, DateTime.DaysInMonth(day1MonthPer.Year, day1MonthPer.Month)).ToString("dd.MM.yyy"));
						d.SetValue("N4", "23:59:59");
						// The document is saved before the view opens, so the view shows the
						// filled period fields.
						doc.SaveDocument(ObjHelper.GetReps);
					}
				}
				const bool REFRESH_VIEW_ANYWAY = true;
				// The named constant only labels the positional argument that forces the view to
				// refresh.
				PDRstUtils.OpenDocView(cardCode, true, REFRESH_VIEW_ANYWAY, Client.Globals.CurrentFirm, false, true,
					GetSubSystem());
			}

			if (ids.Count > 0)
			{
				_PrevOpenedCardCode = ids[0];
				_DelayUpdating = true;
			}
		}

		/// <summary> Поиск  </summary>
		private void find_Execute(ToolBase tool)
		{
			// поиск
			_GridController.Search();
		}

		/// <summary> Установить актуальное состояние кнопок Отправка в ДПА и Отправка контрагенту контекстного меню и панели документов </summary>
		private void CanSendDoc(DFXchgCode? xchgCode, DocSendStt sendStt, RTFDocRoute route, NaklStatus sendDpaStatus, NaklStatus sendPersonStatus, NaklProcSpeciality procSpec, MailAddrType? sender, out bool canSendPartner, out bool canSendDpa, long cardCode)
		{
			// Both outputs start false, so any path that assigns neither leaves both send commands
			// disabled.
			canSendPartner = canSendDpa = false;
			var sendBeginned = NaklFunction.IsPreceedingSendStatus(sendStt);

			// обе стороны согласованы
			if (sendDpaStatus == NaklStatus.IsAccepted && sendPersonStatus == NaklStatus.IsAccepted)
			{
				// Sending is only allowed once sending has started, or when the status is
				// SelectAndRouting with a specific procSpec. Otherwise both flags remain false.
				if (NaklFunction.IsPreceedingSendStatus(sendStt) || (sendStt == DocSendStt.SelectAndRouting && procSpec != NaklProcSpeciality.NULL))
				{
					// ExcSalers splits by direction: incoming documents go only to the DPA,
					// outgoing ones only to the partner.
					if (procSpec == NaklProcSpeciality.ExcSalers)
					{
						if (route == RTFDocRoute.In)
						{
							canSendDpa = true;
						}
						else
						{
							canSendPartner = true;
						}
					}
					else if (procSpec == NaklProcSpeciality.ExcBuyers && route == RTFDocRoute.In ||
						procSpec == NaklProcSpeciality.ExcTransfered || procSpec == NaklProcSpeciality.ExcReturned)
					{
						canSendDpa = true;
					}
					else
					{
						// Documents with no excise speciality may be sent both ways.
						canSendDpa = true;
						canSendPartner = true;
					}
				}

				// A partner send is blocked when the sender is MailAddrType.Miveno, even after the
				// rules above allowed it.
				if (canSendPartner)
				{
					canSendPartner = !(sender == MailAddrType.Miveno);
				}

				// входящая акцизная накладная, которую можно отправить в ДПА
				if (route == RTFDocRoute.In && ObjHelper.GetNakl.CanSendDPAIncomingExciseInvoice(cardCode))
				{
					// This check can enable DPA sending even where the procSpec rules above did
					// not, and it leaves canSendPartner unchanged.
					canSendDpa = true;
					return;
				}

			}

			// согласовано только ДПА
			else if (sendDpaStatus == NaklStatus.IsAccepted)
			{
				// With only the DPA side accepted, the DPA send is enabled unless the document is
				// an outgoing ExcSalers one, which gets neither.
				if (procSpec != NaklProcSpeciality.ExcSalers || route == RTFDocRoute.In)
				{
					canSendDpa = true;
					return;
				}
			}

			else if (sendDpaStatus == NaklStatus.WaitSend || (sendPersonStatus == NaklStatus.WaitRecv && xchgCode != DFXchgCode.Telegrams))
			{
				// Example: WaitSend, sendPersonStatus IsAccepted, ExcBuyers and an incoming route
				// satisfy every condition, so only the partner send is enabled. ExcTransfered
				// never qualifies in this branch.
				if (procSpec != NaklProcSpeciality.ExcTransfered && (sendPersonStatus == NaklStatus.IsAccepted || sendBeginned) &&
						((procSpec == NaklProcSpeciality.ExcBuyers || procSpec == NaklProcSpeciality.ExcSalers) && route == RTFDocRoute.In ||
							route == RTFDocRoute.Out && procSpec != NaklProcSpeciality.ExcSalers))
				{
					canSendPartner = true;
					return;
				}
			}

			else if (sendPersonStatus == NaklStatus.IsAccepted && sendDpaStatus == NaklStatus.WaitRecv && procSpec == NaklProcSpeciality.ExcSalers)
			{
				// An accepted partner side with the DPA still awaiting receipt lets ExcSalers
				// documents go to the partner.
				canSendPartner = true;
				return;
			}
		}

		/// <summary> Устанавливает переданные видимость и доступность пунктов меню и кнопок панели главного окна </summary>
		/// <param name="isEnabled"> Доступность пунктов</param>
		/// <param name="isVisible"> Видимость пунктов</param>
		/// <param name="items"> Пункты меню и кнопки панели главного окна </param>
		private void UpdateMenuItemsState(bool? isEnabled, bool? isVisible, params string[] items)
		{
			ToolBase t;
			foreach (var item in items)
			{
				// Each name is looked up first as a menu item, then as a button, then as a popup
				// menu. Names that match none of these are skipped.
				t = Client.Globals.MainWindow.GetMenuItemByName(item);
				if (t == null)
					t = Client.Globals.MainWindow.GetButtonToolByName(item);
				if (t == null)
					t = Client.Globals.MainWindow.GetPopupMenuToolByName(item);
				
				if (t != null)
				{
					// A null argument leaves that property unchanged, and the comparison avoids
					// reassigning a value that is already set.
					if (isEnabled != null && t.SharedProps.Enabled != isEnabled)
						t.SharedProps.Enabled = isEnabled.Value;
					if (isVisible != null && t.SharedProps.Visible != isVisible)
						t.SharedProps.Visible = isVisible.Value;
				}
			}
		}

		/// <summary> Устанавливает переданные видимость и доступность пунктов меню и кнопок панели главного окна </summary>
		/// <param name="isEnabled"> Доступность пунктов</param>
		/// <param name="isVisible"> Видимость пунктов</param>
		/// <param name="tools"> Пункты меню и кнопки панели главного окна </param>
		private void UpdateMenuItemsState(bool? isEnabled, bool? isVisible, params ToolBase[] tools)
		{
			foreach (var t in tools)
			{
				// Null tools are skipped, so callers may pass tools that were never created.
				if (t != null)
				{
					if (isEnabled != null && t.SharedProps.Enabled != isEnabled)
						t.SharedProps.Enabled = isEnabled.Value;
					if (isVisible != null && t.SharedProps.Visible != isVisible)
						t.SharedProps.Visible = isVisible.Value;
				}
			}
		}

		#endregion

		#region События тулбара
		/// <summary> Открыть параметры организации </summary>
		private static void sbt_ToolClick(object sender, ToolClickEventArgs e)
		{
			// This handler is static because it only opens the company parameters dialog with the
			// common tab selected, using the main window as owner.
			FormCompanyParams.RunWithCommonsTabOpen(Client.Globals.MainWindow);
		}

		/// <summary> Фильтр документов </summary>
		private void filter_on_Execute(ToolBase tool)
		{
			// With OnLeaveCell, a filter value typed in the filter row takes effect when the cell
			// loses focus rather than on every keystroke.
			_GridController.FilterOn(true, false);
			_GridFilterEnabled = true;
			foreach (var column in ugDocs.DisplayLayout.Bands[0].Columns)
			{
				column.FilterEvaluationTrigger = FilterEvaluationTrigger.OnLeaveCell;
			}

			
			// Column bounds are unlocked so the filter row can resize columns. Any previously
			// saved filter string is reapplied before the summaries are recalculated.
			GrdColInfo.DeblockColumnBounds(ugDocs);
			if (!String.IsNullOrEmpty(_FilterString))
				_GridController.SetFilterAccordingToConfig(_FilterString, true);

			SetSummaries();

			_GridController.StoreColumnsWithChangedWidth();
		}

		private bool IsFilterEnabled()
		{
			// Filtering counts as on only while a filter row exists and is visible.
			return (ugDocs.Rows.FilterRow != null && !ugDocs.Rows.FilterRow.Hidden);
		}

		/// <summary> Отмена фильтра документов </summary>
		private void filter_off_Execute(ToolBase tool)
		{
			// Stored changed widths are discarded before the initial bounds are restored, so the
			// widths from filter mode are not kept.
			_GridController.SkipRowsWithChangedWidth();

			GrdColInfo.ApplyColParams(ugDocs, _InitColBounds);
			foreach (var item in ugDocs.DisplayLayout.Bands)
			{
				item.ColumnFilters.ClearAllFilters();
			}
			// Every band's filters, the saved filter string, the enabled flag and
			// _FilterConditions are all cleared, and only then does ShowDocs reload the grid.
			_GridController.FilterOff();
			_FilterString = null;
			_GridFilterEnabled = false;
			_FilterConditions.Clear();

			ShowDocs();
		}

		/// <summary> Выделить все документы или весь текст на закладке Документ </summary>
		private void select_all_Execute(ToolBase tool)
		{
			// With the grid focused, all rows are selected; otherwise the rich text on the props
			// tab is selected, but only if it has focus.
			if (ugDocs.Focused)
			{
				ugDocs.Selected.Rows.AddRange((UltraGridRow[])ugDocs.Rows.All);
			}
			else
			{
				var rtBox = ((UCPropsTabProto)_PropsTabViewer).RichText;
				if (rtBox != null && rtBox.Focused)
					rtBox.SelectAll();
			}

			// Turning the timer off and on restarts its interval, so the delayed action fires once
			// after the last selection change.
			_DelayTimer.Enabled = false;
			_DelayTimer.Enabled = true;
		}

		/// <summary> Снять выделение с документа(ов) </summary>
		private void deselect_Execute(ToolBase tool)
		{
			ugDocs.Selected.Cells.Clear();
			ugDocs.Selected.Rows.Clear();
		}

		/// <summary> Импорт документов ПЦ Казначейство ЗВ Б З ДИ </summary>
		private void importXMLPCKZVBZDI_Execute(ToolBase tool)
		{
			// An exception on the worker thread is stored in exThread and rethrown on the UI
			// thread after the progress UI has been cleaned up.
			Exception exThread = null;
			ProgressParamClient progressClient = new ProgressParamClient();
			// The progress parameter comes from the shared progress service and is deleted by Id
			// in the finally block, even when the import fails.
			IProgress progressWeb = MELVILIA.Config.MELVILIAEnvironment.GetObject<IProgress>();
			progressClient.ProgressParam = progressWeb.GetProgressParam();

			object waitCtx = null;
			// The -1 starting values differ from any real progress, so the first poll that sees
			// progress always updates the bar.
			int progressMax = -1;
			int progressClientMax = -1;
			int progressCur = -1;
			int progressClientCur = -1;
			bool clientIsOnCommutation = true;

			try
			{
				Thread thread = new Thread(()=> 
				{
					try
					{
						// The worker thread gets the application culture explicitly, because a new
						// thread does not take it from the UI thread's settings.
						Thread.CurrentThread.CurrentCulture = MELVILIA.Config.MELVILIAEnvironment.AppCulture;
						Thread.CurrentThread.CurrentUICulture = MELVILIA.Config.MELVILIAEnvironment.AppCulture;
						DocManager.ImportDocumentList(true, false, ImportKind.KaznPCZB, DocMoveType.NULL, null, false, progressClient);
					}
					catch (Exception ex)
					{
						exThread = ex;
					}
				});

				thread.Start();
		
				// Join(300) wakes the UI thread every 300 ms to pump messages and mirror progress
				// until the import finishes.
				while (!thread.Join(300))
				{
					Application.DoEvents();

					if (progressClient.ClientProgressMax > 0)
					{
						//пока не покажем для клиента процесс – не создаваем прогресбар
						if (waitCtx == null)
						{
							// A client maximum of 1 shows a single bar driven by ProgressParam.
							// Larger maximums show a combined bar, with client progress as the
							// main bar and ProgressParam as the sub-bar.
							if (progressClient.ClientProgressMax == 1)
							{
								waitCtx = Client.Globals.MainWindow.ShowProgress("Зачекайте, триває імпорт...", "P2", 1);
								clientIsOnCommutation = false;
							}
							else
								waitCtx = Client.Globals.MainWindow.ShowProgressCombined("Зачекайте, триває імпорт...", "P2", progressClient.ClientProgressMax);
						}

						if (clientIsOnCommutation)
						{
							// The bar is updated only when the client's current or maximum value
							// has changed since the last poll.
							if (progressClientCur != progressClient.ClientProgressCur || progressClientMax != progressClient.ClientProgressMax)
							{
								progressClientCur = progressClient.ClientProgressCur;
								progressClientMax = progressClient.ClientProgressMax;
								Client.Globals.MainWindow.UpdateProgress(waitCtx, progressClient.ClientProgressMax, progressClient.ClientProgressCur);
							}
						}

						if (progressCur != progressClient.ProgressParam.ProgressCur || progressMax != progressClient.ProgressParam.ProgressMax)
						{
							progressCur = progressClient.ProgressParam.ProgressCur;
							progressMax = progressClient.ProgressParam.ProgressMax;
							if (clientIsOnCommutation)
							{
								Client.Globals.MainWindow.UpdateProgressSub(waitCtx, progressMax, progressCur);
							}
							else
							{
								Client.Globals.MainWindow.UpdateProgress(waitCtx, progressMax, progressCur);
							}
						}
					}
				}
			}
			finally
			{
				// The progress window exists only if some client progress was reported, so it is
				// hidden only when it was shown.
				if (waitCtx != null)
					Client.Globals.MainWindow.HideProgress(waitCtx);

				progressWeb.DelProgressParam(progressClient.ProgressParam.Id);
			}

			// дождались завершения потока, проверим наличие исключений
			if (exThread != null)
				throw exThread;

			// The list is reloaded only after a successful import, because an exception has
			// already left the method.
			this.ShowDocs();
		}
		#endregion

		#region Операции с документами


		/// <summary>
		/// Отправка электронного документа, выделенного в гриде, в адрес Контрагента
		/// </summary>
		public void sendPrimary_Execute(ToolBase tool)
		{
			// send_Execute does not use its parameter, so this entry point and sendPartner_Execute
			// behave the same way.
			send_Execute(tool);
		}

		/// <summary>
		/// Отправка электронного документа, выделенного в гриде, в адрес Контрагента
		/// </summary>
		public void sendPartner_Execute(ToolBase tool)
		{
			send_Execute(null);
		}

		/// <summary>
		/// Отправка электронного документа, выделенного в гриде
		/// </summary>
		public void send_Execute(ToolBase t)
		{
			// The rstTaskD right is checked before the selection is read. A missing right or an
			// empty selection ends the call silently.
			if (!IsUserAccessible(SettingsType.rstTaskD))
				return;

			var docsInfo = GetDocInfoList(null, false);
			if (docsInfo == null || docsInfo.Count == 0)
				return;

			// The first two callbacks raise and lower _LockRefresh around the send, and the third
			// reloads the grid afterwards.
			PDRstUtils.SendPartner(docsInfo, AccessSettings,
				delegate { _LockRefresh++; },
				delegate { _LockRefresh--; },
				delegate { ShowDocs(); }
			);
		}

		/// <summary> Повторная отправка выделенных документов </summary>
		private void sendAgain_Execute(ToolBase tool)
		{
			if (!IsUserAccessible(SettingsType.rstTaskD))
				return;

			var docsInfo = GetDocInfoList();
			if (docsInfo == null || docsInfo.Count == 0)
				return;

			// Resending needs explicit confirmation; Cancel leaves the documents untouched.
			if (MsgBox.Show("Обрані документи будуть відправлені повторно. Продовжити?",
				MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				PDRstUtils.SendAgain(GetDocInfoList(),
					delegate { _LockRefresh++; },
					delegate { _LockRefresh--; },
					delegate { ShowDocs(); }
				);
			}
		}

		/// <summary>
		/// Отправка электронного документа, выделенного в гриде, в ДПА
		/// </summary>
		public void sendDPA_Execute(ToolBase t)
		{
			var docsInfo = GetDocInfoList();
			if (docsInfo == null || docsInfo.Count == 0)
				return;

			// Unlike the partner send, the selection is checked first and the rstTaskC right
			// second. Both failures return silently.
			if (!IsUserAccessible(SettingsType.rstTaskC))
				return;

			PDRstUtils.SendDPA(docsInfo, AccessSettings,
				delegate { _LockRefresh++; },
				delegate { _LockRefresh--; },
				delegate { ShowDocs(); },
				false, true, false, null
			);
		}

		/// <summary>
		/// Экспорт выбранных записей в Excel Файл
		/// </summary>
		private void exportExcel_Execute(ToolBase tool)
		{
			int c = _SummaryCalc.Summaries.Count;

			string fileName;
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				
				// The filter index only chooses the extension shown in the dialog; the chosen path
				// is passed on as it is.
				dlg.Filter = "Excel files (*.xls)|*.xls|Excel files (*.xlsx)|*.xlsx";
				if (dlg.ShowDialog() != DialogResult.OK)
					return;
				fileName = dlg.FileName;
			}
			var docFlowIface = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitDocFlowInterface.Rst.V2.IDFDocsV2>();
			ZvitDocFlowInterface.Rst.V2.DFDocSeekRstParams seekParams = InitRstQryParams();
			// The server query copies the parameter conditions, lists only fields that are not
			// excluded, and then merges in the grid's filter conditions.
			seekParams.Conditions = new ZvitInterface.RstCommon.ConditionsCollection(ParamsControl.Conditions);
			seekParams.VisibleFields = new List<string>();
			foreach (ZvitInterface.RstCommon.FieldDescription item in _Cfg.Fields)
			{
				if (!item.Excluded)
				{
					seekParams.VisibleFields.Add(item.Name);
				}
			}
			_GridSetup.MergeFilterConditions(_FilterConditions, seekParams.Conditions);

			Dictionary<string, SrvSortOrder> colsSort = new Dictionary<string, SrvSortOrder>();
			foreach (UltraGridColumn col in ugDocs.DisplayLayout.Bands[0].SortedColumns)
			{
				string colKey = col.Key;
				SrvSortOrder dir;
				// Only visible columns sorted ascending or descending are sent. If there are none,
				// ColumnsSorting stays unset.
				if (col.SortIndicator == SortIndicator.Ascending)
				{
					dir = SrvSortOrder.Ascending;
				}
				else if (col.SortIndicator == SortIndicator.Descending)
				{
					dir = SrvSortOrder.Descending;
				}
				else
					continue;
				if (col.Hidden)
					continue;
				colsSort.Add(colKey, dir);
			}

			if (colsSort.Count > 0)
				seekParams.ColumnsSorting = colsSort;

			List<ZvitInterface.RTFDoc.RstColumnHeader> colHeaders = new List<ZvitInterface.RTFDoc.RstColumnHeader>();
			// Each grid group becomes a header containing its visible columns that have a
			// non-blank caption. Groups left with no columns are dropped.
			for (int i = 0; i < ugDocs.DisplayLayout.Bands[0].Groups.Count; i++)
			{
				UltraGridGroup group = ugDocs.DisplayLayout.Bands[0].Groups[i];
				ZvitInterface.RTFDoc.RstColumnHeader colHeader = new ZvitInterface.RTFDoc.RstColumnHeader();
				colHeader.Caption = group.Header.Caption;

				colHeader.NestedColums = new List<ZvitInterface.RTFDoc.RstColumnHeader>();
				foreach (UltraGridColumn item in group.Columns)
				{
					if (item.Header.Caption.Trim().Length > 0 && _GridController.CheckDTControllerVisState(item.Key))
					{
						colHeader.NestedColums.Add(new ZvitInterface.RTFDoc.RstColumnHeader()
						{
							Caption = item.Header.Caption,
							FieldName = item.Key,
							ValueType = item.DataType
						});
					}
				}
				if (colHeader.NestedColums.Count > 0)
					colHeaders.Add(colHeader);
			}

			// If no column would be exported, the method returns before the wait window appears
			// and without any message.
			if (colHeaders.Count == 0)
			{
				return;
			}

			var waitCtx = Client.Globals.MainWindow.ShowWait(EvreTix.Properties.Resources.WaitExport);
			try
			{
				Thread thread = new Thread(new ParameterizedThreadStart(ExportExcelTh));
				var exParams = new ExportExcelPrms() { DocFlowIface = docFlowIface, SeekParams = seekParams, ColHeaders = colHeaders, FileName = fileName, RecCount = _SummaryCalc.Summaries.Count };
				thread.Start(exParams);
				// The export thread reports failure through exParams.Ex, which is checked only
				// after Join confirms the thread has finished.
				while (!thread.Join(300))
				{
					Application.DoEvents();
				}
				if (exParams.Ex != null)
				{
					// A locked output file and a missing Excel installation get dedicated
					// messages. Any other exception is shown in full with its ToString text.
					if (exParams.Ex is IOException)
					{
						MsgBox.Show("Файл заблоковано іншим процесом.",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					else if (exParams.Ex is InvalidOperationException && exParams.Ex.Message == "Excel.Application")
					{
						// The missing-Excel message differs depending on whether
						// ResourceLifeTimeManager reports the .NET realization.
						if (ResourceLifeTimeManager.IsNetRealization)
						{
							MsgBox.Show("Не встановлено Microsoft Excel на сервері Miveno.",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
						else
						{
							MsgBox.Show("Не встановлено Microsoft Excel.",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
					MsgBox.Show("Виникла помилка" + Environment.NewLine + exParams.Ex.ToString(),
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			finally
			{
				// Because the wait window is hidden in finally, it also closes on the early
				// returns after an error message.
				if (waitCtx != null)
					Client.Globals.MainWindow.HideWait(waitCtx);
			}

			// The success message is reached only when the thread reported no exception.
			MsgBox.Show("Експорт в Excel завершено успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		#endregion
	}
}

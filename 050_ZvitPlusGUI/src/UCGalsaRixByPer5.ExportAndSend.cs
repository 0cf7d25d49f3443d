/*
 * Runs the toolbar commands of the report register grid: PDF export, signing, sending, budget
 * export forms, and add, edit, delete, restore and copy. Most handlers first check a subsystem
 * access setting and then read the selected grid rows. Rows with a non-null CODE are copied into a
 * temporary REPRST2 table, run through GalsaRixEng's block and permission checks, and the codes
 * that pass go to DocManager or the reps service. send_reestr_Execute picks SendToMain, SendToGov
 * or SendToDept from the global send settings and the user's choice. Most handlers end with
 * InternalRefreshData followed by RefreshView so the grid shows the new state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using MELVILIA.Config;
using MELVILIA.Document;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using EvreTix;
using EvreTix.Doc;
using EvreTix.galsarix;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Mail;
using ZvitPlusGUI.Properties;
using ZvitShared;
using ZvitShared.Client;
using ZvitShared.Mechanics;

namespace ZvitPlusGUI
{
	public partial class UCGalsaRixByPer5 : EvreTix.galsarix.GalsaRixPlus5, ITabUserControl2
	{
		/// <summary>
		/// Works in three stages: decide which forms to include, map each code to its parent in
		/// parentCodes, then open every document, print through DocPrint, and close and dispose
		/// them in the finally block. A row with children triggers the form-selection dialog first.
		/// exportPath is kept between calls, so the folder used last is offered again next time.
		/// </summary>
		private void exportPDF_Execute(ToolBase tool)
		{
			if (!SubSystemAccess.IsAccess(SubSystems.Rep, SettingsType.DocPrint, true)) return;

			List<UltraGridRow> selectedRows = GetSelectedRows(ultraGrid1);
			if (selectedRows.Count == 0) return;

			// By default every selected top-level and child row qualifies. showDialog stays null
			// when no selected row has children, and that null later decides whether the plain PDF
			// export runs.
			Helpers.PrintDocAddInfo printOption = Helpers.PrintDocAddInfo.None;
			bool onlyMainForms = true;
			bool onlyDetailForms = true;
			bool? showDialog = null;
			foreach (UltraGridRow r in selectedRows)
			{
				// Only the first data row with children opens the dialog. onlyDetailForms is
				// cleared before the call, so the dialog receives it as false through the ref
				// parameter.
				if (r.IsDataRow && r.HasChild())
				{
					onlyDetailForms = false;
					showDialog = FormPrintOtherDocInfo.CallFormPrintPacketDocs(true, ref onlyMainForms, ref onlyDetailForms, ref printOption, "Вибір документів");
					break;
				}
			}

			// A false result from the dialog stops the export. Null (no dialog) or true continues.
			if (showDialog != null && showDialog == false) return;

			DocPacksInfo parentCodes = new DocPacksInfo();
			List<long> codes = new List<long>();

			object dataVal = null;
			foreach (UltraGridRow r in selectedRows)
			{
				DataRowView v = r.ListObject as DataRowView;
				if (v != null)
				{
					// Top-level rows qualify under onlyMainForms and child rows under
					// onlyDetailForms. For example, with onlyMainForms true and onlyDetailForms
					// false, selecting a packet and one of its children exports only the packet.
					if ((onlyMainForms && !r.HasParent()) || (onlyDetailForms && r.HasParent()))
					{
						dataVal = v["CODE"];
						if (dataVal != null && dataVal != DBNull.Value)
						{
							long code = Convert.ToInt64(dataVal);
							// A child is grouped under its parent's CODE. A top-level row is
							// registered as its own parent, so every exported top-level document
							// gets a group in parentCodes.
							if (r.HasParent())
							{
								DataRowView pv = r.ParentRow.ListObject as DataRowView;
								if (pv != null)
								{
									parentCodes.AddToParent(Convert.ToInt64(pv["CODE"]), code);
								}
							}
							else
							{
								parentCodes.AddToParent(code, code);
							}
							codes.Add(code);
						}
					}

					// When details are wanted, every child of a selected parent is added,
					// including children that were not selected themselves.
					if (onlyDetailForms && r.HasChild())
					{
						long parentCode = Convert.ToInt64(v["CODE"]);
						foreach (UltraGridRow child in r.ChildBands[0].Rows)
						{
							v = child.ListObject as DataRowView;
							if (v != null)
							{
								dataVal = v["CODE"];
								if (dataVal != null && dataVal != DBNull.Value)
								{
									long code = Convert.ToInt64(dataVal);
									parentCodes.AddToParent(parentCode, code);
									codes.Add(code);
								}
							}
						}
					}
					// With AddKvtTwo, the row's own CODE is appended even when the main/detail
					// filter above left it out.
					if(printOption == Helpers.PrintDocAddInfo.AddKvtTwo)
					{ 
						long code = Convert.ToInt64(((DataRowView)r.ListObject)["CODE"]);
						codes.Add(code);
					}
					
				}
			}

			if (codes.Count > 0)
			{
				IReps reps = ObjHelper.GetReps;
				List<ZDocumentImplData> docs = new List<ZDocumentImplData>();
				// needMsg controls the success message. The early returns in the print branches
				// below skip both the message and the GC calls, but the finally block still closes
				// the documents.
				bool needMsg = true;
				try
				{
					bool isHistory = false;
					foreach (long code in codes)
					{
						// Cards that IsCardHistory reports are opened from the archive; all others
						// are opened with OpenDocument(code, true).
						if (ObjHelper.GetRDHistory.IsCardHistory(code, out isHistory))
						{
							docs.Add(reps.OpenDocumentFromArchive(code));
						}
						else
						{
							docs.Add(reps.OpenDocument(code, true));
						}
					}

					using (DocPrint printDoc = new DocPrint())
					{
						SubSystems ss = SubSystems.Rep;
						// The subsystem for the whole batch is chosen from the first document
						// only; a Data_DPA2 form part switches it to DPA2. docs[0] exists because
						// codes is non-empty and each code adds one document.
						if (ObjHelper.GetReps.GetFormPart((long)docs[0].FormCode) == (int)ZFormPart.Data_DPA2)
						{
							ss = SubSystems.DPA2;
						}
						printDoc.ExportPath = exportPath;
						// Each print option maps to one DocPrint call: All prints with kvt type
						// None, AddKvtTwo uses the kvt export, and OnlyStampKvts uses Timestamp. A
						// false result returns with no message.
						if (printOption == Helpers.PrintDocAddInfo.All)
						{
							if (!printDoc.PrintDocumentsToPdf(docs, ss, parentCodes, null, Helpers.PdfKvtPrintType.None, false))
								return;
						}
						else if (printOption == Helpers.PrintDocAddInfo.AddKvtTwo)
						{
							if (!printDoc.PrintDocumentsKvtToPdf(docs, ss, parentCodes, null))
								return;
						}
						else if (printOption == Helpers.PrintDocAddInfo.OnlyStampKvts)
						{
							if (!printDoc.PrintDocumentsToPdf(docs, ss, parentCodes, null, Helpers.PdfKvtPrintType.Timestamp, false))
								return;
						}
						else
						{
							// For any other option, the plain export runs only when no dialog was
							// shown. If the dialog was shown and none of the three options was
							// chosen, nothing is printed and no message appears.
							if (!showDialog.HasValue)
								needMsg = printDoc.PrintDocumentsToPdf(docs, ss, parentCodes, null);
							else
								needMsg = false;
						}
						exportPath = printDoc.ExportPath;
					}
				}
				finally
				{
					// Every opened document is closed in reps by its card code and disposed, even
					// when printing returns false or throws.
					foreach (ZDocumentImplData data in docs)
					{
						reps.CloseDocument(data.FCardCode);
						data.Dispose();
					}
				}

				if (needMsg)
					MsgBox.Show("Експорт документів в PDF завершено успішно", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

				// Two full collections around WaitForPendingFinalizers also reclaim the objects
				// that become unreachable only after their finalizers run.
				GC.Collect();
				GC.WaitForPendingFinalizers();
				GC.Collect();
			}
		}

		#region Виведення документів

		/// <summary>
		/// Signs the selected documents in a single SignDocumentList call. The selection first
		/// passes through GetPacketRows, and demo mode accepts only one row.
		/// </summary>
		public void sign_reestr_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			if (!SubSystemAccess.IsAccess(SubSystems.Rep, SettingsType.SignDocument, true))
				return;
			List<UltraGridRow> selectedRows = GetSelectedRows(ultraGrid1);
			selectedRows = GetPacketRows(selectedRows);

			if (selectedRows.Count == 0)
				return;

			if (Client.Globals.DemoMode && selectedRows.Count > 1)
			{
				MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			List<long> codesToSign = new List<long>();
			List<LockDocListItem> lockedDocs = new List<LockDocListItem>();
			// ImportRow copies each row, so whatever RemoveBlockedDocs does to this table does not
			// act on the grid's own rows.
			RepDS.REPRST2DataTable tempRstDataTable = new RepDS.REPRST2DataTable();
			foreach (UltraGridRow r in selectedRows)
			{
				if (!((DataRowView)r.ListObject).Row.IsNull("CODE"))
				{
					tempRstDataTable.ImportRow(((DataRowView)r.ListObject).Row);
				}
			}
			GalsaRixEng.RemoveBlockedDocs(tempRstDataTable, EAccessTypeMess.Sign, false, out lockedDocs);

			foreach (RepDS.REPRST2Row rRow in tempRstDataTable)
			{
				if (GalsaRixEng.CheckUserPermForDoc(rRow, EAccessTypeMess.Sign))
				{
					codesToSign.Add(Convert.ToInt64(rRow.CODE));
				}
			}
			// The block list message is shown after the allowed codes are collected and before
			// signing starts.
			GalsaRixEng.ShowBlockingListMsg(EAccessTypeMess.Sign, lockedDocs);

			// LockWait(true) sits inside the try block, so the finally always unlocks and hides
			// the wait window. If signing throws, the exception propagates and the refresh below
			// is skipped.
			object wait = Client.Globals.MainWindow.ShowWait(Resources.Waiting);
			try
			{
				Client.Globals.MainWindow.LockWait(true);
				DocManager.SignDocumentList(codesToSign, true, SubSystems.Rep);
			}
			finally
			{
				Client.Globals.MainWindow.LockWait(false);
				if (wait != null)
					Client.Globals.MainWindow.HideWait(wait);
			}

			InternalRefreshData();
			RefreshView();
		}

		/// <summary>
		/// Opens the budget export form for the period in _PerCombos and the current firm, gated by
		/// the SignDocument setting.
		/// </summary>
		private void exportDKU_Execute(ToolBase tool)
		{
			if (!SubSystemAccess.IsAccess(SubSystems.Rep, SettingsType.SignDocument, true))
				return;

			ZvitClientInterface.KzForm.ExpBudget expBudget = new ZvitClientInterface.KzForm.ExpBudget();
			expBudget.ShowExpFrm(_PerCombos.PerDate, _PerCombos.PerType, ZvitClientInterface.Client.Globals.CurrentFirm);

		}

		private void exportDKUQuart_Execute(ToolBase tool)
		{
			ExportDKUQuartAndYearForm(false);
		}

		/// <summary>
		/// Shared by the quarterly and yearly commands; isyear selects which form set ExpBudget
		/// shows.
		/// </summary>
		private void ExportDKUQuartAndYearForm(bool isyear)
		{
			if (!SubSystemAccess.IsAccess(SubSystems.Rep, SettingsType.SignDocument, true))
				return;

			ZvitClientInterface.KzForm.ExpBudget expBudget = new ZvitClientInterface.KzForm.ExpBudget();
			expBudget.ShowExpFrm_QuartedYearForms(_PerCombos.PerDate, _PerCombos.PerType, ZvitClientInterface.Client.Globals.CurrentFirm, isyear);

		}

		private void exportDKUYear_Execute(ToolBase tool)
		{
			ExportDKUQuartAndYearForm(true);
		}

		/// <summary>
		/// Collects the codes that pass the block and permission checks plus the two form-specific
		/// rules below, then hands them to SendDocumentList under MenuSubSystem. That call is made
		/// even when the list ends up empty.
		/// </summary>
		private void SendToGov(List<UltraGridRow> selectedRows)
		{
			List<long> SrcDocsToSend = new List<long>();

			List<LockDocListItem> lockedDocs;

			RepDS.REPRST2DataTable tempRstDataTable = new RepDS.REPRST2DataTable();
			foreach (UltraGridRow r in selectedRows)
			{
				if (r != null && r.ListObject != null)
				{
					DataRowView row_ = r.ListObject as DataRowView;
					if (row_ != null && !row_.Row.IsNull("CODE"))
					{
						tempRstDataTable.ImportRow(row_.Row);
					}
				}
			}
			GalsaRixEng.RemoveBlockedDocs(tempRstDataTable, EAccessTypeMess.Send, false, out lockedDocs);

			foreach (RepDS.REPRST2Row rRow in tempRstDataTable)
			{
				if (GalsaRixEng.CheckUserPermForDoc(rRow, EAccessTypeMess.Send))
				{
					// A form accepted by IsNaklDogForm is skipped with a warning whenever the
					// table holds more than one row. For example, selecting that form together
					// with one report sends only the report.
					if (tempRstDataTable.Count > 1 && !rRow.IsFORMNull() && DogFunction.IsNaklDogForm(rRow.FORM))
					{
						MsgBox.Show("\"Договір про визнання електронних документів\"\nможе бути відправлений лише з відкритого документа.", MessageBoxIcon.Warning);
						continue;
					}
					// A form flagged by IsNoSendTeldanexForm needs a Yes per document; any other
					// answer skips it.
					if (!rRow.IsFORMNull() && ContibutionFunc.IsNoSendTeldanexForm(rRow.FORM))
					{
						if (MsgBox.Show(string.Format(GalsaRix.NoSendTELDANEXYear2011, rRow.IsCHARCODENull() ? string.Empty : rRow.CHARCODE), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
							continue;
					}
					SrcDocsToSend.Add(Convert.ToInt64(rRow.CODE));
				}
			}
			GalsaRixEng.ShowBlockingListMsg(EAccessTypeMess.Send, lockedDocs);

			DocManager.SendDocumentList(SrcDocsToSend, MenuSubSystem);
		}

		/// <summary>
		/// Sends all allowed documents to one parent address in a single SendDocumentsToPdr call.
		/// The address comes from MainOrgMailAddr when sending to main is configured and that
		/// address is set; otherwise it comes from SelectReceiver. Failing either step returns
		/// before any document is opened.
		/// </summary>
		private void SendToMain(List<UltraGridRow> selectedRows)
		{
			ZvitInterface.MailAddrType srcAddrType = MailAddrType.Department;
			string sPar = null;
			long srcAddrCode = 0;

			List<ZDocumentImplData> docs = new List<ZDocumentImplData>();
			ZvitInterface.IReps repsDM = MELVILIAEnvironment.GetObject<ZvitInterface.IReps>();

			List<LockDocListItem> lockedDocs = new List<LockDocListItem>();
			if (Client.Globals.SendRepsToMain && ZvitClientInterface.Client.Globals.MainOrgMailAddr != 0)
			{
				if (!DocManager.CheckMainOrgMailAddr())
					return;
				srcAddrCode = ZvitClientInterface.Client.Globals.MainOrgMailAddr;
			}
			else
			{
				if (!DocManager.SelectReceiver(-1, 0, true, out srcAddrType, out sPar, out srcAddrCode))
					return;
			}

			ZvitInterface.ExeCryptor.KeyChkResult res = ZvitInterface.ExeCryptor.KeyChkResult.Ok;
			ZvitInterface.ExeCryptor.IProtect progProtect = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
			RepDS.REPRST2DataTable tempRstDataTable = new RepDS.REPRST2DataTable();
			foreach (UltraGridRow r in selectedRows)
			{
				if (!((DataRowView)r.ListObject).Row.IsNull("CODE"))
				{
					tempRstDataTable.ImportRow(((DataRowView)r.ListObject).Row);
				}
			}
			GalsaRixEng.RemoveBlockedDocs(tempRstDataTable, EAccessTypeMess.Send, false, out lockedDocs);

			try
			{
				foreach (RepDS.REPRST2Row rRow in tempRstDataTable)
				{
					if (GalsaRixEng.CheckUserPermForDoc(rRow, EAccessTypeMess.Send))
					{
						ZDocumentImplData doc = null;
						try
						{
							// The inner catch rethrows the base exception, so a
							// DocOperationException wrapped by the reps call reaches the outer
							// handler, is shown, and the row is skipped. Other exception types
							// propagate.
							try
							{
								doc = repsDM.OpenDocument(Convert.ToInt64(rRow.CODE), true);
							}
							catch (Exception e)
							{
								throw e.GetBaseException();
							}
						}
						catch (DocOperationException e)
						{
							MsgBox.Show(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						if (doc != null)
						{
							docs.Add(doc);
							// The document is added before the license check, so a document that
							// fails the check is still closed by the outer finally. The first
							// non-Ok result stops the loop and blocks the send.
							res = progProtect.CanProcessDocDate(Client.Globals.CurrentFirm, doc.FTmpl.FTmplData.CHARCODE, doc.FCardData.PERDATE, doc.FCardData.PERTYPE, ResourceLifeTimeManager.IsNetRealization, MenuSubSystem,
								ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.Additional);
							if (res != ExeCryptor.KeyChkResult.Ok)
								break;
						}
					}
				}

				// The block list is shown only when the license check passed; otherwise the
				// license warning below is shown instead.
				if (res == ExeCryptor.KeyChkResult.Ok && lockedDocs.Count > 0)
					GalsaRixEng.ShowBlockingListMsg(EAccessTypeMess.Send, lockedDocs);

				if (res == ExeCryptor.KeyChkResult.Ok && docs.Count > 0)
				{
					DocSigner.BeginCryptoTrans(false);
					try
					{
						//только одно шифрование есик на все, так как по одному типу они идут
						DocManager.SendDocumentsToPdr(srcAddrCode, docs, MailHeader.KvtDocType.ElRep, true, SubSystems.Rep);
					}
					finally
					{
						// EndCryptoTrans is in the finally block, so the transaction opened for
						// the batch is ended even if sending throws.
						DocSigner.EndCryptoTrans();
					}

				}
			}
			finally
			{
				foreach (ZDocumentImplData doc in docs)
				{
					repsDM.CloseDocument(doc.FCardCode);
				}
			}
			if (res != ExeCryptor.KeyChkResult.Ok)
			{
				MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
		}

		/// <summary>
		/// Sends each document separately to its own department address. The address is looked up
		/// from the document's SrcAdrrType and SrcAdrrRcvPar, and the first address-book match is
		/// used. Any failure or empty result falls back to the department selection dialog, and
		/// cancelling that dialog closes the document and moves on. Unlike the other senders,
		/// RemoveBlockedDocs is called with true here.
		/// </summary>
		private void SendToDept(List<UltraGridRow> selectedRows)
		{
			long srcAddrCode = 0;

			List<ZDocumentImplData> docs = new List<ZDocumentImplData>();
			ZvitInterface.IReps repsDM = MELVILIAEnvironment.GetObject<ZvitInterface.IReps>();

			List<LockDocListItem> lockedDocs = new List<LockDocListItem>();
			ZvitInterface.ExeCryptor.KeyChkResult res = ZvitInterface.ExeCryptor.KeyChkResult.Ok;
			ZvitInterface.ExeCryptor.IProtect progProtect = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();

			RepDS.REPRST2DataTable tempRstDataTable = new RepDS.REPRST2DataTable();
			foreach (UltraGridRow r in selectedRows)
			{
				if (!((DataRowView)r.ListObject).Row.IsNull("CODE"))
				{
					tempRstDataTable.ImportRow(((DataRowView)r.ListObject).Row);
				}
			}
			GalsaRixEng.RemoveBlockedDocs(tempRstDataTable, EAccessTypeMess.Send, true, out lockedDocs);

			foreach (RepDS.REPRST2Row rRow in tempRstDataTable)
			{
				if (GalsaRixEng.CheckUserPermForDoc(rRow, EAccessTypeMess.Send))
				{
					ZDocumentImplData doc = null;
					try
					{
						try
						{
							doc = repsDM.OpenDocument(Convert.ToInt64(rRow.CODE), true);
						}
						catch (Exception e)
						{
							throw e.GetBaseException();
						}
					}
					catch (DocOperationException e)
					{
						MsgBox.Show(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					if (doc != null)
					{
						res = progProtect.CanProcessDocDate(Client.Globals.CurrentFirm, doc.FTmpl.FTmplData.CHARCODE, doc.FCardData.PERDATE, doc.FCardData.PERTYPE, ResourceLifeTimeManager.IsNetRealization, MenuSubSystem,
							ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.Additional);
						// A non-Ok license result ends the whole loop; the license warning is
						// shown after it.
						if (res != ExeCryptor.KeyChkResult.Ok)
							break;
						if (res == ExeCryptor.KeyChkResult.Ok)
						{
							srcAddrCode = 0;
							if (doc.SrcAdrrType != 0 && !string.IsNullOrEmpty(doc.SrcAdrrRcvPar))
							{
								IZMail zMail = MELVILIAEnvironment.GetObject<IZMail>();
								try
								{
									MailAddrBookDS.ADDRBOOKDataTable dt;
									// SrcAdrrType is converted to MailAddrType through its string
									// form. A value that does not parse throws, the catch sets
									// srcAddrCode to 0, and that leads to the manual dialog.
									ZvitInterface.MailAddrType e = (ZvitInterface.MailAddrType)Enum.Parse(typeof(ZvitInterface.MailAddrType), doc.SrcAdrrType.ToString());
									dt = zMail.GetAddrListByType(e, Client.Globals.CurrentFirm, doc.SrcAdrrRcvPar);

									if (dt != null && dt.Count > 0)
									{
										srcAddrCode = (long)dt[0].CODE;
									}
								}
								catch
								{
									srcAddrCode = 0;
								}
							}
							if (srcAddrCode == 0)
							{
								MailAddrBookDS.ADDRBOOKRow addrRow = EvreTix.Mail.FormSelAddr.ShowSelAddr(ZvitInterface.MailAddrType.Department);
								if (addrRow == null)
								{
									repsDM.CloseDocument(doc.FCardCode);
									continue;
								}
								srcAddrCode = (long)addrRow.CODE;
							}
							DocSigner.BeginCryptoTrans(false);
							try
							{
								// docs is reused as a one-item list, so each send carries one
								// document with its own address and its own crypto transaction.
								docs.Clear();
								docs.Add(doc);
								DocManager.SendDocumentsToPdr(srcAddrCode, docs, MailHeader.KvtDocType.ElRep, true, SubSystems.Rep);
							}
							finally
							{
								DocSigner.EndCryptoTrans();
							}
							repsDM.CloseDocument(doc.FCardCode);
						}
					}
				}
			}

			if (res != ExeCryptor.KeyChkResult.Ok)
			{
				MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
		}

		/// <summary>
		/// Entry point for sending. It applies the weekend warning and calls IsOverdueDocs, then
		/// routes the rows. With SendRepsToMain the user chooses between main and government; with
		/// RcvRepsFromChild the choice is between department and government; otherwise rows go to
		/// government. Exceptions are shown by their base message, and the grid is refreshed on
		/// every path.
		/// </summary>
		public void send_reestr_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			if (!SubSystemAccess.IsAccess(SubSystems.Rep, ZvitInterface.Adm.SettingsType.SignDocument, true))
				return;

			List<UltraGridRow> selectedRows = GetSelectedRows(ultraGrid1);
			selectedRows = GetPacketRows(selectedRows);

			if (selectedRows == null || selectedRows.Count == 0)
				return;

			DayOfWeek dayOfWeek = DateTime.Today.DayOfWeek;
			// Only on Saturday or Sunday, and only when at least one selected row has PART equal
			// to Data_DPA2, does the user have to confirm. Answering No cancels before anything is
			// sent.
			if (dayOfWeek == DayOfWeek.Saturday || dayOfWeek == DayOfWeek.Sunday)
			{
				bool check = false;
				foreach (UltraGridRow r in selectedRows)
				{
					DataRowView drv = r.ListObject as DataRowView;
					if (drv != null && Convert.ToInt32(drv.Row["PART"]) == Convert.ToInt32(ZFormPart.Data_DPA2))
					{
						check = true;
					}
				}

				if (check && MsgBox.Show("Увага! Звіт, відправлений у вихідний день, може бути не прийнято. Подання звітів необхідно здійснювати у робочі дні. Бажаєте відправити звіт?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
				{
					return;
				}
			}

			IsOverdueDocs(selectedRows);

			object wait = null;
			try
			{
				wait = Client.Globals.MainWindow.ShowWait(Resources.Waiting);
				(wait as UserControl).Refresh();
				if (Client.Globals.SendRepsToMain)
				{
					bool isToMain;
					if (!EvreTix.Mail.FormSelectRcvType.ShowDlg(this, out isToMain))
					{
						InternalRefreshData();
						RefreshView();
						return;
					}
					else if (isToMain)
					{
						SendToMain(selectedRows);
					}
					else
					{
						SendToGov(selectedRows);
					}
				}
				else if (Client.Globals.RcvRepsFromChild)
				{
					bool isToMain;
					if (!ZvitPlusGUI.galsarix.FormSelectRcvTypeMain.ShowDlg(this, out isToMain))
					{
						InternalRefreshData();
						RefreshView();
						return;
					}
					else if (isToMain)
					{
						SendToDept(selectedRows);
					}
					else
					{
						SendToGov(selectedRows);
					}
				}
				else
				{
					SendToGov(selectedRows);
				}
			}
			catch (Exception ex)
			{
				MsgBox.Show(ex.GetBaseException().Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				if (wait != null)
					Client.Globals.MainWindow.HideWait(wait);
			}

			InternalRefreshData();
			RefreshView();
		}

		/// <summary>
		/// Gated by IsAccEditDocumentShowMsg, then delegates to tsAddNew_Click.
		/// </summary>
		public void add_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			if (!IsAccEditDocumentShowMsg)
				return;
			tsAddNew_Click(null, null);
		}

		public void edit_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			if (!SubSystemAccess.IsAccess(SubSystems.Rep, ZvitInterface.Adm.SettingsType.RepEdit, true))
				return;
			tsBtnOpen_Click(null, null);
		}

		public void del_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			// In the trash view, the handler returns only when both RepDebet and RepDelete are
			// denied, so either right is enough. Outside the trash, no check is made here.
			if (CurSttFltr == RstFilter.InTrash)
			{
				if (!SubSystemAccess.IsAccess(SubSystems.Rep, ZvitInterface.Adm.SettingsType.RepDebet, true) && !SubSystemAccess.IsAccess(SubSystems.Rep, SettingsType.RepDelete, true))
					return;
			}
			// Deletion runs through Utils.RunInThread, and any exception from tsTblDel_Click is
			// swallowed.
			Utils.RunInThread
			(
				new ThreadStart
				(
					delegate()
					{
					try { tsTblDel_Click(null, null); }
						catch { }
							
						return;
					}
				)
			);

			InternalRefreshData();
			RefreshView();
			panelCLS.Visible = false;
			splitter1.Visible = false;
			// Turning Enabled off and then on restarts the delay timer's interval from zero.
			_DelayTimer.Enabled = false;
			_DelayTimer.Enabled = true;

		}

		/// <summary>
		/// Needs RepBack. Runs restore_from_trash through RunInThread with exceptions swallowed,
		/// then refreshes the grid and updates the menu.
		/// </summary>
		public void restore_from_trash_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			if (!SubSystemAccess.IsAccess(SubSystems.Rep, ZvitInterface.Adm.SettingsType.RepBack, true))
				return;
			Utils.RunInThread
			(
				new ThreadStart
				(
					delegate()
					{
						try { restore_from_trash(); }
						catch {}
							
						return;
					}
				)
			);


			InternalRefreshData();
			RefreshView();
			UpdateMenu();
		}

		/// <summary>
		/// For each selected row with a CODE, the closing SaveInTrashStatus call restores it. A
		/// Data packet form in Draft state with a known period is first attached to a packet the
		/// user picks in FormPacketsList. If that packet has no main document (masterCode 0), a new
		/// one is created from the packet's MainForm.
		/// </summary>
		private void restore_from_trash()
		{
			List<UltraGridRow> selectedRows = GetSelectedRows(ultraGrid1);
			if (selectedRows == null)
			{
				return;
			}
			if (selectedRows.Count > 0)
			{
				long masterCode = 0;
				long packetCode = 0;
				foreach (UltraGridRow r in selectedRows)
				{
					DataRow row = (r.ListObject as DataRowView).Row;
					object dataVal = row["CODE"];
					if (dataVal != DBNull.Value)
					{
						long code = Convert.ToInt64(dataVal);

						long formCode = 0;
						dataVal = row["FORM"];
						if (dataVal != null && dataVal != DBNull.Value)
						{
							formCode = Convert.ToInt64(dataVal);
						}

						if (RepManagerObject.CheckIsDPAPacketForm(formCode, PacketFormType.Data))
						{
							DateTime perDate = new DateTime();
							dataVal = row["PERDATE"];
							if (dataVal != null && dataVal != DBNull.Value)
							{
								perDate = Convert.ToDateTime(dataVal);
							}

							// (EPeriodType)(-1) marks a missing period type. Together with the
							// default perDate, the check below requires both values to have been
							// read.
							EPeriodType perType = (EPeriodType)(-1);
							dataVal = row["PERTYPE"];
							if (dataVal != null && dataVal != DBNull.Value)
							{
								perType = (EPeriodType)Enum.Parse(typeof(EPeriodType), dataVal.ToString());
							}

							if (RepManagerObject.GetDocSendStt(code) == (int)StateTypes.Draft && formCode > 0)
							{
								if (perDate > new DateTime() && perType != (EPeriodType)(-1))
								{
									// Cancelling the packet dialog skips this row completely, so
									// it also stays in the trash.
									if (!FormPacketsList.CallFormPacketsList(formCode, code, Client.Globals.CurrentFirm, perDate, perType, out masterCode, out packetCode, DocMoveType.Restore, DocPacketOperType.RestorePacket, null, false))
										continue;

									if (masterCode > 0)
									{
										RepManagerObject.SaveDocParent(code, masterCode);
										RepManagerObject.RenumberChilds(masterCode);
									}
									else
									{
										DpaPacketInfo pckInfo = RepManagerObject.GetPacketDPAFormList(packetCode,perDate,0,false,false);
										if (pckInfo != null)
										{
											DocCrtParam docCrtParam = new DocCrtParam();
											docCrtParam.FormCode = pckInfo.MainForm;
											docCrtParam.PerDate = perDate;
											docCrtParam.PerType = perType;
											docCrtParam.IDOrg = Client.Globals.CurrentFirm;
											docCrtParam.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
											docCrtParam.CrtUserId = Client.Globals.UserID;
											// The new main document uses the current firm, EDRPOU
											// and user. It is opened, saved once and closed, and
											// then the restored row is made its child. For
											// example, with masterCode 0 and packet P, the main
											// form of P is created as crtCode and
											// SaveDocParent(code, crtCode) follows.
											long crtCode = RepManagerObject.CreateDocument(docCrtParam);
											using (ZDocumentImplData data = RepManagerObject.OpenDocument(crtCode, false))
											{
												data.SaveDocument(RepManagerObject);
												RepManagerObject.CloseDocument(crtCode);
											}
											if (crtCode > 0)
											{
												RepManagerObject.SaveDocParent(code, crtCode);
												RepManagerObject.RenumberChilds(crtCode);
											}
										}
									}
								}
							}
						}

						RepManagerObject.SaveInTrashStatus(Client.Globals.UserID, code, true, false);
					}
				}
			}
		}

		/// <summary>
		/// Gated by IsAccEditDocumentShowMsg like add, then delegates to tsBtnCopy_Click.
		/// </summary>
		public void copy_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			if (!IsAccEditDocumentShowMsg)
				return;
			tsBtnCopy_Click(null, null);
		}
		#endregion
	}
}

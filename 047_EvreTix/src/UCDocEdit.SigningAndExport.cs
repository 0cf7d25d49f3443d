/*
 * Handles the document editor's toolbar commands: showing cell details and reloading data through
 * Interop1C, clearing and recalculating the document, queuing a packet of documents for signing,
 * and exporting to files. Commands start from Doc or FDocData. They end by rebuilding either the
 * eForm view or viewVisualDocument, chosen by IsEFormMode. SetDocToSignReestr goes through every
 * card code in a packet, checking or saving each document. It calls PrepareForSignData only when
 * at least one document qualified, and that method caches the sign row in FDocData.FDocSignData.
 * ExportDocument runs access and licence checks before it shows the export dialog and saves the
 * output through DocManager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Designer.Control;
using MELVILIA.Report.Control;
using DevExpress.XtraPrinting;
using MELVILIA.Config;
using System.IO;
using static ZvitData.RepDS;
using static EvreTix.RTFDoc.PDRstUtils;
using MELVILIA.Document.Data;
using DevExpress.LookAndFeel;
using ZvitDocFlowInterface;
using ZvitShared.Client;
using ZvitClientInterface;
using ZvitClientInterface.Interop1C;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitInterface.ExeCryptor;
using EvreTix.Doc;
using Infragistics.Win.UltraWinToolbars;

namespace EvreTix
{
	public partial class UCDocEdit : UserControl, IDocumentOperation, ITabUserControl4, IUCDocEdit
	{
        #region Кнопка Детали Модуля 1C

        /// <summary>
        /// Asks Interop1C for the details of the focused cell, keyed by the document card code, the
        /// cell's field name and its line, and passes them to show1CDetails. It does nothing when
        /// no document is open or no cell is focused.
        /// </summary>
        private void doc_1cdetails_Execute(ToolBase tool)
        {
            if (Doc == null)
            {
                return;
            }

            CellInfo cell = viewVisualDocument.CurrentCellInfo();
			if (cell == null)
			{
				return;
			}

            IZvit1CRepDetails details = Client.Globals.MainWindow.Interop1C.ShowRepCellDetails(Doc.FCardCode, cell.FieldName, cell.Line);

            show1CDetails(details);
        }

        /// <summary>
        /// Builds one HTML page from the DocEdit resource templates (the header, one fragment per
        /// detail chosen by its Kind, then the footer) and loads it into webView2Help. The panel
        /// toggle relies on panelHelp.Tag holding a PanelHelpState. With no details it calls
        /// toolStripButton1_Click only when the state is hide. With details it first sets the state
        /// to hide and makes the panel visible, then calls the same toggle.
        /// </summary>
        private void show1CDetails(IZvit1CRepDetails details)
        {
            
            // Проверка установлен ли WebView2 компонент
            if (!InstallHelper.CheckIsWebView2RuntimeInstalled())
            {
                // The method stops here when the runtime is missing, before any HTML is built or
                // any navigation is attempted; the message names the install folder under the
                // application base directory.
                MsgBox.Show(
                    "Для коректного відображення розшифровки необхідно встановити компонент WebView2 Runtime.\r\n" +
                    " Для встановлення:\r\n" +
                    " - запустіть офіційний web-інсталятор з каталогу " + AppDomain.CurrentDomain.BaseDirectory + "install\\WebView2, або\r\n" +
                    " - самостійно завантажте інсталятор з офіційного сайту Microsoft.",
                    "Увага!",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }

            var sb = new StringBuilder();
            sb.Append(DocEdit.Det1CHeader);
            foreach (var detail in details.Details)
            {
                switch (detail.Kind)
                {
                    case Detail1CKind.Header:
                        sb.AppendFormat(DocEdit.Det1CRowHeader, (detail as IDetail1CHeader).Caption);
                        break;

                    case Detail1CKind.Row:
                        // The row template receives Id twice, at format positions 0 and 2, with
                        // Caption at 1 and Value at 3.
                        sb.AppendFormat(DocEdit.Det1CRow, (detail as IDetail1CRow).Id, (detail as IDetail1CRow).Caption, (detail as IDetail1CRow).Id, (detail as IDetail1CRow).Value);
                        break;

                    case Detail1CKind.Footer:
                        sb.AppendFormat(DocEdit.Det1CRowFooter, (detail as IDetail1CFooter).Caption, (detail as IDetail1CFooter).Value);
                        break;
                    // Kinds other than the three handled add nothing to the page.
                    default:
                        break;
                }
            }
            sb.Append(DocEdit.Det1CFooter);

            webView2Help.CoreWebView2.NavigateToString(sb.ToString());
            if (details.Details.Count == 0)
            {
                if (panelHelp.Tag != null && (PanelHelpState)panelHelp.Tag == PanelHelpState.hide)
                {
                    toolStripButton1_Click(null, null);
                }
            }
            else
            {
                if (panelHelp.Tag != null && (PanelHelpState)panelHelp.Tag != PanelHelpState.hide)
                {
                    panelHelp.Tag = PanelHelpState.hide;
                    panelHelp.Visible = true;
                    toolStripButton1_Click(null, null);
                }
            }
        }

        #endregion

        /// <summary>
        /// Reloads the document through Interop1C. When auto-calculation is on, the user first
        /// confirms or changes it, and a changed choice is stored per user and form charcode under
        /// a key such as user-cardcode-auto-calc_&lt;user&gt;_&lt;charcode&gt; with value 1 or 0.
        /// The current data set is captured through VisualDocDSConverter before clearing, so
        /// cancelling the period dialog or a failed ReloadDocument puts it back.
        /// </summary>
        private void load_from_1c_Execute(ToolBase tool)
		{
			if (Doc == null)
			{
				return;
			}

			if (AutoCalcDocument)
			{
				using (var frm = new FormSelectAutoCalc())
				{
					if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
					{
						return;
					}

					// resetAutoCalc becomes true when the user turned auto-calculation off in the
					// dialog, whether or not the stored setting changes.
					resetAutoCalc = !frm.AutoCalcEnabled;

					if (AutoCalcDocument != frm.AutoCalcEnabled)
					{
						AutoCalcDocument = frm.AutoCalcEnabled;
						SetConfigValue("user-cardcode-auto-calc_" + Client.Globals.UserID + "_" + FDocData.FTmpl.FTmplData.CHARCODE, AutoCalcDocument ? "1" : "0");
						UpdateMenu();
					}
				}
			}

			// This also runs when the user has just turned auto-calculation off above, because
			// AutoCalcDocument was already updated.
			if (!AutoCalcDocument)
			{
				using (var frm1 = new WarningFrm1C())
				{
					frm1.ShowDialog();
				}
			}

			var c = new VisualDocDSConverter(visualDoc);
			var previousDataSet = c.GetDS();
			// ClearDocument(false) empties the data without rebuilding the view; the single
			// rebuild happens at the end of this method.
			ClearDocument(false);
			// The focused cell is read here so focus can be restored on the same field and line
			// after the rebuild.
			CellInfo ci = viewVisualDocument.CurrentCellInfo();

			//Показуємо вибір періоду тільки для форми C0302803
			if (FDocData.FTmpl.FTmplData.CHARCODE == "C0302803")
			{
				using (var frm = new FormSelectPeriod())
				{
					if (frm.ShowDialog() != DialogResult.OK)
					{
						c.SetDS(previousDataSet);
						return;
					}

					// The chosen date is written into the 1C_DATE field as two-digit day,
					// two-digit month and four-digit year, before ReloadDocument runs.
					VisualDoc.SetField("1C_DATE", frm.CalendarValue.ToString("dd.MM.yyyy"));
				}
			}

			bool d = Client.Globals.MainWindow.Interop1C.ReloadDocument(Doc);
			if (!d)
			{
				c.SetDS(previousDataSet);
			}
			// The script's OpenDocument runs whether or not the reload succeeded, so after a
			// failure it works on the restored data.
			visualDoc.Script.OpenDocument();

			if (Is1DFCharcode)
			{
				// For these forms the visual status is synced from the status combo, and table 0
				// then has its changes accepted, so the reload and the status update leave no
				// pending row changes.
				DocFlags docFlags = StatusComboToFlags();
				UpdateVisualStatus(docFlags);
				Doc.GetDocumentDS().Tables[0].AcceptChanges();
			}

			if (!IsEFormCharcode)
			{
				// ReadOnly is set to true around the rebuild for non-EForm charcodes and set to
				// false afterwards, so it ends false even if it was true before.
				ReadOnly = true;
			}
			if (IsEFormMode)
			{
				RefreshDocument();
			}
			else
			{
				viewVisualDocument.RebuildReport();
				viewVisualDocument.SetCurrentControlFocus(ci.FieldName, ci.Line);
			}
			if (!IsEFormCharcode)
			{
				ReadOnly = false;
			}
		}

		private void clear_doc_Execute(ToolBase tool)
		{
			if (Doc == null)
			{
				return;
			}

			ClearDocument(true);
		}

		/// <summary>
		/// Decides whether the packet of documents in lstPacketDocs may go to the signing registry
		/// and, if so, prepares sign data for the current document. A card code equal to the
		/// current one uses FDocData; any other is opened from the repository, then closed and
		/// disposed in the finally block. Three flags build up over the loop: notEmptyAll once any
		/// document qualifies, descrDocHasErrors once any has error status, and allowSendAll, which
		/// is cleared when any template forbids sending with errors.
		/// </summary>
		public virtual bool SetDocToSignReestr(List<long> lstPacketDocs)
		{
			// For _IsNaklForm documents a permission check runs first, passing PNDOC or RNNDOC
			// according to the form code; a refusal returns false before anything is saved.
			if (_IsNaklForm)
			{
				bool res = CanSetDocumentForSign(FDocData.FCardCode, ZvitInterface.NaklFunction.IsPNForm(FDocData.FormCode) ? SDoc.PNDOC : SDoc.RNNDOC, true);
				if (!res)
				{
					return false;
				}
			}

			// Unprocessed documents are saved before the loop reads their state.
			if (FDocData.FDocSendStt == DocSendStt.UnProc)
			{
				SaveDocument(false);
			}


			bool prepareOK = false;
			bool notEmptyAll = false;
			bool descrDocHasErrors = false;
			bool allowSendAll = true;

			foreach (long cardcode in lstPacketDocs)
			{
				ZDocumentImplData doc = null;

				try
				{
					if (cardcode == FDocData.FCardCode)
					{
						doc = FDocData;
					}
					else
					{
						doc = ObjHelper.GetReps.OpenDocument(cardcode, false);
					}

					// For an unchecked document the user is asked whether to check it, unless the
					// route, NaklProcSpec, IsNBU2GNAUDoc or IsDMSUDoc skips the prompt. On OK the
					// current document goes through CheckDocument. Any other document goes through
					// CheckDocumentList, its errors are saved and its status is written back.
					// continue then skips the status tests below.
					if (doc.FDocState == DocState.UnCheck)
					{
						if (cardcode == FDocData.FCardCode)
						{
							SaveDocument(false);
						}

						if ((_DocInfo == null || _DocInfo.Route != 1))
						{
							if (_DocInfo == null || (_DocInfo.NaklProcSpec != NaklProcSpeciality.NewTransit && _DocInfo.NaklProcSpec != NaklProcSpeciality.NewRealizProtreb))
							{
								if (!ObjHelper.GetReps.IsNBU2GNAUDoc(doc.FormCode) &&
                                    !ObjHelper.GetReps.IsDMSUDoc(doc.FormCode) &&
                                    MsgBox.Show(string.Format(DocEdit.NewOperStr3WithDocName, doc.FDocumentName), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
								{
									if (cardcode == FDocData.FCardCode)
									{
										CheckDocument(false);
										if (doc.FStatus == DocStatus.Error)
										{
											descrDocHasErrors = true;
										}
									}
									else
									{
										List<DocErrorInfo> lstErrors = this.RepManagerObject.CheckDocumentList(new List<long>() { doc.FCardCode }, false);
										if (lstErrors.Count > 0)
										{
											doc.FStatus = DocStatus.Error;
											DocErrorInfoList obj = lstErrors.Count > 0 ? new DocErrorInfoList() : null;
											foreach (DocErrorInfo di in lstErrors)
											{
												obj.Add(new ErorrInfoImpl(ErrorInfoKind.Check, di.docFieldName, di.errorMessage, di.line));
											}
											RepManagerObject.SaveDocErrorInfo(doc.FCardCode, obj);
											descrDocHasErrors = true;
										}
										else
										{
											doc.FStatus = DocStatus.OK;
										}

										ObjHelper.GetReps.SaveDocStatus(doc.FCardCode, (int)doc.FStatus);

									}
									if (!doc.FTmpl.AllowSendWithError)
									{
										allowSendAll = false;
									}
									notEmptyAll = true;
									continue;
								}
							}
						}
						// Reached when the user declined the check or the prompt was skipped; the
						// document's existing status sets the flags.
						if (doc.FStatus == DocStatus.Error)
						{
							descrDocHasErrors = true;
						}
						if (!doc.FTmpl.AllowSendWithError)
						{
							allowSendAll = false;
						}

						notEmptyAll = true;
					}
					else if (doc.FDocState == DocState.Check)
					{
						// DocumentChanged is read before SaveDocument, so the value reflects edits
						// made before this save.
						bool docChanged = false;
						if (cardcode == FDocData.FCardCode)
						{
							docChanged = DocumentChanged;
							SaveDocument(false);
						}

						// When WarnSendStatObl returns false the document is skipped without
						// setting notEmptyAll, so a packet made only of such documents returns
						// false.
						if (DocManager.WarnSendStatObl(doc))
						{
							if (cardcode == FDocData.FCardCode)
							{
								// The current document is rechecked if it is a Nakl form, or if
								// its template forbids sending with errors, it was changed and its
								// status is still OK.
								if ((!doc.FTmpl.AllowSendWithError && docChanged && doc.FStatus == DocStatus.OK) || _IsNaklForm)
								{
									CheckDocument(true, true);
								}
							}
							if (doc.FStatus == DocStatus.Error)
							{
								descrDocHasErrors = true;
							}
							if (!doc.FTmpl.AllowSendWithError)
							{
								allowSendAll = false;
							}

							notEmptyAll = true;
						}
						else
						{
							prepareOK = false;
							continue;
						}
					}
					else if (doc.FDocState == DocState.SignOk && doc.FDocSendStt == DocSendStt.SignedElectr)
					{
						// Documents already signed electronically count toward notEmptyAll but add
						// no error flags.
						notEmptyAll = true;
					}

				}
				finally
				{
					// Only documents opened in this loop are closed and disposed; FDocData stays
					// with the editor.
					if (cardcode != FDocData.FCardCode)
					{
						ObjHelper.GetReps.CloseDocument(cardcode);
						doc.Dispose();
						doc = null;
					}
				}
			}

			// When errors are present, sign data is prepared only if every template allows sending
			// with errors and the user answers Yes; otherwise a message is shown and false is
			// returned. Without errors it is prepared directly. For example, with two documents
			// where one has an error and both templates allow it, the Yes/No prompt decides.
			if (notEmptyAll)
			{
				if (descrDocHasErrors)
				{
					if (allowSendAll)
					{
						if (MsgBox.Show(DocEdit.NewOperStr4, Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
						{
							prepareOK = PrepareForSignData();
						}
					}
					else
					{
						MsgBox.Show(DocEdit.NewOperStr6, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Question);
					}
				}
				else
				{
					prepareOK = PrepareForSignData();
				}
			}

			return prepareOK;
		}



		/// <summary>
		/// Returns true when FDocData ends up with sign data, and reuses data that is already set.
		/// FSS main forms take it from the export item the user picks, and get null when the
		/// selection returns nothing. Other forms take the row whose CARDCODE equals the current
		/// card from the table returned by DocOperations, and the document is marked SignedElectr.
		/// A table without such a row leaves the data null, so the method returns false.
		/// </summary>
		protected bool PrepareForSignData()
		{
			if (FDocData.FDocSignData != null)
			{
				return true;
			}

			if (IsFSSMainForm)
			{
				ZDocExpItem xmlForSend = FormSelectFSSExpDoc.ShowForm(FDocData.FCardData.PERDATE);

				if (xmlForSend != null)
				{
					FDocData.FDocSignData = DocOperations.PrepareForSignData(FDocData.FCardCode, xmlForSend);
				}
				else
				{
					FDocData.FDocSignData = null;
				}
			}
			else
			{
				DOCSIGNDataTable dt = DocOperations.PrepareForSignData(FDocData.FCardCode, _SubSystem);
				if (dt == null || dt.Count == 0)
				{
					return false;
				}

				foreach (DOCSIGNRow row in dt)
				{
					if ((!row.IsCARDCODENull()) && row.CARDCODE > 0 && FDocData.FCardCode == row.CARDCODE)
					{
						// Importing into a fresh table puts the row in a table of its own, so
						// FDocSignData.Table, which SaveDocInSigningReestr receives below, holds
						// only this row.
						DOCSIGNDataTable tmpTable = new DOCSIGNDataTable();
						tmpTable.ImportRow(row);
						tmpTable.AcceptChanges();
						FDocData.FDocSignData = tmpTable[0];
						FDocData.FDocSendStt = DocSendStt.SignedElectr;
						break;
					}
				}

			}

			// For Nakl forms with sign data, one branch copies FILENAME into GOVFILENM and stores
			// the row in the signing registry. The other branch deletes the registry entry and
			// resets the send state and status to unprocessed and unchecked.
			if (_IsNaklForm && FDocData.FDocSignData != null)
			{
				CARDFULLDataTable dtCard = ObjHelper.GetReps.GetCardByCardId(FDocData.FCardCode, false);
				bool byDiscrepancyAct = false;
				if (dtCard != null && dtCard.Count > 0)
				{
					if (!dtCard[0].IsFLAGSNull())
					{
						byte flags = dtCard[0].FLAGS;
					}
					byDiscrepancyAct = false;
				}

				if (!byDiscrepancyAct)
				{
					FDocData.FDocSignData.GOVFILENM = FDocData.FDocSignData.FILENAME;
					RepManagerObject.SaveDocInSigningReestr(FDocData.FDocSignData.Table as DOCSIGNDataTable);
				}
				else
				{
					DocSendStt docSendSatus = DocSendStt.UnProc;
					DocStatus docSatus = DocStatus.UnCheck;//не проверен

					IReps reps = ObjHelper.GetReps;
					reps.DeleteFromDocSigningReestr(null, FDocData.FCardCode);

					reps.SaveDocStatus(FDocData.FCardCode, (int)docSatus);
					reps.SaveDocSTT(FDocData.FCardCode, (int)docSendSatus);

					FDocData.FDocSignData = null;
					FDocData.FDocSendStt = docSendSatus;
					FDocData.FStatus = docSatus;
				}
			}


			return FDocData.FDocSignData != null;
		}

		public virtual void ClearDocument(bool rebuild)
		{
			if (Esv1DfFunctions.IsYrForm(FDocData.FormCode))
			{
				VisualDoc.ClearEditable();
				RefreshSysFields(false);
                if (rebuild)
                {
                    if (IsEFormMode)
                    {
                        RefreshDocument();
                    }
                    else
                    {
                        viewVisualDocument.RebuildReport();
                    }
                }
                return;
			}

			CellInfo ci = null;
			if (IsEFormMode)
			{
				eForm.ClearDocument();
			}
			else
			{
                ci = viewVisualDocument.CurrentCellInfo();
                visualDoc.Clear();
				if (FDocData.vDocumentDS != null)
				{
					FDocData.vDocumentDS.Dispose();
					FDocData.vDocumentDS = null;
				}

				if (ci.TableName != "MAIN")
				{
					ci.Line = 1;
				}
			}

			RefreshSysFields(false);

			if (rebuild)
			{
				if (IsEFormMode)
				{
					RefreshDocument();
				}
				else
				{
					viewVisualDocument.RebuildReport();
				}
			}

			// ci stays null in EForm mode, so focus is restored only in the visual view.
			if (ci != null)
			{
				viewVisualDocument.SetCurrentControlFocus(ci.FieldName, ci.Line);
			}
		}

		/// <summary>
		/// Recalculates the document unless it is read-only. Pending edits are posted first, and an
		/// EditParams handler can take over by setting Performed. The script is reopened with
		/// NotSetDefFormType forced to true for that call and then restored. CalculateDocument then
		/// runs with auto-calculation enabled, and AutoCalcEnabled is reset to AutoCalcChecked
		/// afterwards.
		/// </summary>
		public virtual void CalcDocument()
		{
			if (ReadOnly)
			{
				return;
			}

			PostDocumentData();

			if (EditParams != null)
			{
				PerformActionEventArgs e = new PerformActionEventArgs();
				EditParams.OnRefreshSysFieldsDocument(this, e);
				if (e.Performed)
				{
					return;
				}
			}

			// In EForm mode the EForm calculates first, and the script still runs afterwards
			// unless visualDoc.Script is null.
			if (IsEFormMode)
			{
                eForm.CalcDocument();
			}

			if (visualDoc.Script == null)
			{
				return;
			}
			if (!AutoCalcChecked)
			{
				visualDoc.AutoCalcEnabled = true;
			}
			var oldNotSetDefFormType = visualDoc.Script.NotSetDefFormType;
			if (!oldNotSetDefFormType)
			{
				visualDoc.Script.NotSetDefFormType = true;
			}
			visualDoc.Script.OpenDocument();
			if (!oldNotSetDefFormType)
			{
				visualDoc.Script.NotSetDefFormType = oldNotSetDefFormType;
			}
			visualDoc.Script.CalculateDocument();

			visualDoc.AutoCalcEnabled = AutoCalcChecked;


			if (IsEFormMode)
			{
				var eformEx = eForm as DocEFormOperationEx;
				if (eformEx!=null)
				{
					eformEx.AfterCalcDocument();
				}

				RefreshDocument();
			}
			// The visual view is rebuilt when not in EForm mode or when the EForm is not visible;
			// a null eForm counts as not visible.
			if (!IsEFormMode || !(eForm?.FormVisible ?? false))
			{
				int l = -1;
				// With no active page, or an active page whose Row is -1, the whole report is
				// rebuilt. Otherwise it is rebuilt from the active page's row, with the row count
				// recorded first. If the count dropped, for example from 5 to 3, focus is set
				// through SetNextFocusControl; otherwise the current cell focus is reset.
				if (viewVisualDocument.ActivePage == null || viewVisualDocument.ActivePage.Row == -1)
				{
					viewVisualDocument.RebuildReport();
				}
				else
				{
					l = viewVisualDocument.Report.DataRow.Count;
					viewVisualDocument.Rebuild(viewVisualDocument.ActivePage.Row);
				}

				if (l >= 0 && (l > viewVisualDocument.Report.DataRow.Count))
				{
					viewVisualDocument.ActivePage.SetNextFocusControl(0, -1);
				}
				else
				{
					viewVisualDocument.ResetCurrentCellFocus();
				}
			}
		}

		/// <summary>
		/// Exports the current document to files after checking menu access, subsystem export
		/// rights and an EditParams override. The licence check picks modules by form part: part 58
		/// switches both to NaturalMen. In ZvitAllTax mode a passing date check still fails when
		/// the UFile module licence is missing. The dialog supplies the directory, file name,
		/// export kind and the Kvt option. The document is then saved, the XML is produced and
		/// DocManager writes it, and the full paths are reported.
		/// </summary>
		public virtual void ExportDocument()
		{
			if (!IsToolBaseAccess("export"))
			{
				return;
			}

			if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.ExportDoc, true))
			{
				return;
			}

			if (EditParams != null)
			{
				PerformActionEventArgs e = new PerformActionEventArgs();
				EditParams.OnExportDocument(this, e);
				if (e.Performed)
				{
					return;
				}
			}

			IProtect prot = MELVILIAEnvironment.GetObject<IProtect>();

			var modUfile = SubSystems.UFile;
			var modNedoc = _SubSystem;
			if (ObjHelper.GetReps.GetFormPart(FDocData.FormCode) == 58)
			{
				modNedoc = SubSystems.NaturalMen;
				modUfile = SubSystems.NaturalMen;
			}
			var res = prot.CanProcessDocDate(Client.Globals.CurrentFirm, FDocData.FTmpl.FTmplData.CHARCODE, FDocData.FCardData.PERDATE, FDocData.FCardData.PERTYPE, ResourceLifeTimeManager.IsNetRealization, modNedoc, Client.Globals.InteropMode == PrgInteropMode.ZvitAllTax);
			if (res== KeyChkResult.Ok && Client.Globals.InteropMode == PrgInteropMode.ZvitAllTax && !prot.CanRunModule(Client.Globals.CurrentFirm, modUfile))
			{
				MsgBox.Show("Потрібно придбати ліцензію на доступ до сервісу ZALSARIA Звітність до НБУ. Зверніться, будь ласка, до свого обслуговуючого партнера", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (res == KeyChkResult.Ok)
			{
				string dirName = String.Empty;

				string defFileName = String.Empty;

				ZDocExportKind kind = ZDocExportKind.OneFile;
				bool exportWithKvt;

				FormExportParams frm = null;
				try
				{
					bool isExportEmail = false;
					if (FDocData.FTmpl.FTmplData.EMAILABLE == 1)
					{
						isExportEmail = true;
					}
					var formPart = (ZFormPart)ObjHelper.GetReps.GetFormPart(FDocData.FormCode);
					// The simpler dialog setup is used for non-emailable templates, for Form2175,
					// FormUFP and FormPart3, and for parts outside IsEDocsPart; forms for which
					// IsCertReqForm is true get their own setup.
					if (!isExportEmail ||
						formPart == ZFormPart.Form2175 ||
						formPart == ZFormPart.FormUFP ||
						formPart == ZFormPart.FormPart3)
					{
						frm = new FormExportParams(false, true);
					}
					else if (CertReqFunction.IsCertReqForm(FDocData.FormCode))
					{
						frm = new FormExportParams(true);
					}
					else if (!ObjHelper.GetReps.IsEDocsPart(formPart))
					{
						frm = new FormExportParams(false, true);
					}
					else
					{
						frm = new FormExportParams();
					}
					
					frm.MultiFile = false;
					if (NaklFunction.IsRNNForm(FDocData.FormCode))
					{
						frm.isRnn = true;
					}

					frm.CharCodeFileName = FDocData.FTmpl.FTmplData.CHARCODE;
                   

					if (frm.ShowDialog(Client.Globals.MainWindow.Win32Window) != DialogResult.OK)
					{
						return;
					}

					dirName = frm.Dir;
					defFileName = frm.FileName;
					kind = frm.ExportKind;
					exportWithKvt = frm.ExportWithKvt;

				}
				finally
				{
					if (frm != null)
					{
						frm.Dispose();
						frm = null;
					}
				}
				SaveDocument(false);

				List<ZDocExpItem> xmlForSend = new List<ZDocExpItem>();
				try
				{
					Cursor = Cursors.WaitCursor;
					try
					{
						// For OneFile, forms for which IsFSSMainForm or IsFSSDodForm is true use
						// the item the user picks. Others export through ExportToXml, with write
						// mode NotMiga only for a non-empty directory outside InZvit and form part
						// 0.
						if (kind == ZDocExportKind.OneFile)
						{
							if (IsFSSMainForm || IsFSSDodForm)
							{
								xmlForSend.Add(FormSelectFSSExpDoc.ShowForm(FDocData.FCardData.PERDATE));
							}
							else
							{
								WRITE_YOUR_ID write_id = WRITE_YOUR_ID.InCss;
								if (!String.IsNullOrEmpty(dirName) && !Client.Globals.InZvit && ObjHelper.GetReps.GetFormPart(FDocData.FormCode) == 0)
								{
									write_id = WRITE_YOUR_ID.NotMiga;
								}
								xmlForSend = DocOperations.ExportToXml(FDocData.FCardCode, true, write_id);
							}
						}
						else
						{
							// With Kvt, RNN forms gather the card codes of the same period, period
							// type and firm without duplicates, the current card is added if
							// missing, and everything is exported as one item. In both branches
							// the first item's file name is replaced by the name from the dialog.
							if (exportWithKvt)
							{
								List<long> cardcodes = new List<long>();
								if (NaklFunction.IsRNNForm(FDocData.FormCode))
								{
									DateTime date = FDocData.FCardData.PERDATE;
									int perType = FDocData.FCardData.PERTYPE;
									NaklGalsaRixType rstType = NaklFunction.GetRstTypeByForm(FDocData.FormCode);

									List<long> cardcodesRNN = ObjHelper.GetNakl.GetAllCardcodesByPeriodAndNaklType(date, perType, Client.Globals.CurrentFirm, rstType, Client.Globals.IsCurrFirmJur, false);

									foreach (long cd in cardcodesRNN)
									{
										if (!cardcodes.Contains(cd))
										{
											cardcodes.Add(cd);
										}
									}
								}
								if (!cardcodes.Contains(FDocData.FCardCode))
								{
									cardcodes.Add(FDocData.FCardCode);
								}

								ZDocExpItem zDoc;
								List<long> cardCodes;
								RepManagerObject.ExportListToXmlV3WithClassif(cardcodes, exportWithKvt, out zDoc, out cardCodes);
								xmlForSend.Add(zDoc);
							}
							else
							{
								xmlForSend.Add(RepManagerObject.ExportToXmlV3WithClassif(FDocData.FCardCode, exportWithKvt));
							}
							xmlForSend[0].FileName = defFileName;
						}
					}
					catch (Exception innerEx)
					{
						// A wrapped failure is unwrapped two levels so the handlers below see the
						// inner exception; if the chain is shorter than two levels, the caught
						// exception is rethrown.
						throw innerEx.InnerException?.InnerException ?? innerEx;
					}
				}
				catch (ExportZDocXMlException ex)
				{
					// Export error code 10 propagates to the caller; any other export error is
					// shown and ends the method.
					if (ex.ExportErrorCode == 10)
					{
						throw ex;
					}
					else
					{
						MsgBox.Show(ex.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
				catch (Exception ex)
				{
					// Other exceptions are shown and execution continues; the check below stops
					// the method when nothing usable was produced.
					MsgBox.Show(ex.Message);
				}
				finally
				{

					this.Cursor = Cursors.Default;
				}

				// Nothing is saved when the list is empty or its first item is null, for example
				// when the FSS selection returns nothing.
				if (xmlForSend == null || xmlForSend.Count == 0 || xmlForSend[0] == null)
				{
					return;
				}

				// The last argument is true when the Kvt option was off.
				bool res2 = DocManager.SaveExportDocument(dirName, xmlForSend, FDocData.FTmpl.FTmplData.CHARCODE, FDocData.FCardCode, FDocData.FCardData.PERDATE, FDocData.FCardData.PERTYPE, _SubSystem, !exportWithKvt);
				if (res2)
				{
					StringBuilder info = new StringBuilder();
					foreach (ZDocExpItem zdoc in xmlForSend)
					{
						if (zdoc != null)
						{
							if (info.Length > 0)
							{
								info.AppendLine();
							}
							info.AppendLine(DocEdit.SaveExpFileMess);
							info.AppendLine(Path.Combine(Path.GetFullPath(dirName), zdoc.FileName));
						}
					}

					MsgBox.Show(info.ToString(), Client.Globals.PrgName);
				}
			}

			// A failed licence check shows the CmplInvalid resource for ForbidToday, or the
			// generic licence warning for any other result.
			if (res != KeyChkResult.Ok)
			{
				MsgBox.Show(res == KeyChkResult.ForbidToday ? EvreTix.Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Returns false only for the A07 subsystem when the matching BI right is missing: add and
		/// copy need AddDoc, del needs EditDoc, print needs PrintDoc, and export and save_crypt_doc
		/// need ExportDoc. Any other subsystem or menu item returns true, and an exception thrown
		/// during the checks leaves the result as it was.
		/// </summary>
		private bool IsToolBaseAccess(string menuItems)
		{
			bool result = true;

			try
			{
				switch (Doc.SubSystemType)
				{
					case ZvitInterface.ZFormPartSubSys.A07:
						if (menuItems == "add")
						{
							if (!SubSystemAccess.IsAccess(SubSystems.BI, SettingsType.AddDoc, true))
							{
								result = false;
							}
						}
						else if (menuItems == "copy")
						{
							if (!SubSystemAccess.IsAccess(SubSystems.BI, SettingsType.AddDoc, true))
							{
								result = false;
							}
						}
						else if (menuItems == "del")
						{
							if (!SubSystemAccess.IsAccess(SubSystems.BI, SettingsType.EditDoc, true))
							{
								result = false;
							}
						}
						else if (menuItems == "print")
						{
							if (!SubSystemAccess.IsAccess(SubSystems.BI, SettingsType.PrintDoc, true))
							{
								result = false;
							}
						}
						else if (menuItems == "export")
						{
							if (!SubSystemAccess.IsAccess(SubSystems.BI, SettingsType.ExportDoc, true))
							{
								result = false;
							}
						}
						else if (menuItems == "save_crypt_doc")
						{
							if (!SubSystemAccess.IsAccess(SubSystems.BI, SettingsType.ExportDoc, true))
							{
								result = false;
							}
						}

						break;
					case ZvitInterface.ZFormPartSubSys.Common:
					case ZvitInterface.ZFormPartSubSys.DMSU:
					case ZvitInterface.ZFormPartSubSys.DZ:
					case ZvitInterface.ZFormPartSubSys.KBMI:
					case ZvitInterface.ZFormPartSubSys.Nakl:
					case ZvitInterface.ZFormPartSubSys.NBU:
					case ZvitInterface.ZFormPartSubSys.RST:
						break;
				}


			}
			catch { }

			return result;
		}
	}
}

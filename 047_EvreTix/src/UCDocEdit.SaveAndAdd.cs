/*
 * Implements saving, closing, refreshing and the toolbar actions of the document editor control.
 * It switches between the electronic-form editor (eForm) and the report view (viewVisualDocument)
 * according to IsEFormMode. Saving first pushes edited values into the document and may rewrite
 * the period of covering forms. It can then run the check, after which either the electronic form
 * saves itself or the document script runs and a prepared copy is written through
 * RepManagerObject. The add, delete and copy handlers create, trash, remove or copy documents
 * through the shared repository objects. The state buttons lead into SetNewDocStateOperation,
 * which persists statuses and refreshes info and menus, while the two zoom synchronizers share
 * _LockSyncZoom so that updating one control does not re-trigger the other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitInterface;
using EvreTix.Doc;
using EvreTix.galsarix;
using ZvitShared.Client;
using EvreTix.Adm.Cert;
using ZvitInterface.Doc;
using EvreTix.Nakl;
using MELVILIA.Config;
using EvreTix.RTFDoc;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;
using System.Text;
using System.Diagnostics;
using ZvitData;
using EvreTix.Blnk;
using ZvitShared.MailFiltering.Filters;
using Control = System.Windows.Forms.Control;
using UserControl = System.Windows.Forms.UserControl;
using DocSigner = EvreTix.Doc.DocSigner;

namespace EvreTix
{
	public partial class UCDocEdit : UserControl, IDocumentOperation, ITabUserControl4, ITabUserControl2, ITabUserControl, ZvitClientInterface.IMenuProc, Doc.IUCDocEdit
	{
		#region IDocumentOperation Members

		/// <summary>
		/// Runs the full save pipeline. _CanSave is reset to true on each call and only the
		/// obsolete-form date check turns it false, so callers can read it afterwards to learn
		/// whether that check stopped the save; doCheck is also passed on to RepManagerObject.Save.
		/// </summary>
		public virtual void SaveDocument(bool doCheck, bool showErrors)
		{
			// Edited values are posted into the document first, so the date read below and the
			// change detection see the user's latest input.
			PostDocumentData();
			_CanSave = true;

			// For covering forms the period is derived from the issue date field, whose name
			// depends on the form code.
			if (FDocData != null && ZvitInterface.NaklFunction.IsCoveringForm(FDocData.FCardData.FORM))
			{
				string dateFieldName = NaklFunction.GetDateFieldName(Doc.FormCode);

				DateTime? NACCreateDate = VisualDoc.GetDateTimeValue(dateFieldName);

				if (NACCreateDate != null)
				{
					// Invoice forms on the older layout may not carry an issue date at or past
					// NaklFunction.Date01012015; this excludes the four listed form codes and
					// forms NaklFunction treats as higher than 7. The save is abandoned before
					// anything is written.
					if (NaklFunction.IsNaklForm(Doc.FormCode)
						&& FDocData.FormCode != 11530 && FDocData.FormCode != 11518 && FDocData.FormCode != 11531 && FDocData.FormCode != 11519
						&& !NaklFunction.IsHigherThen7NaklForm(FDocData.FormCode) && NACCreateDate >= NaklFunction.Date01012015)
					{
						MsgBox.Show("Для даного застарілого бланку документа значення\nдати виписки не повинно перевищувати 31.12.2014",
							MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						_CanSave = false;
						return;
					}
					// The period is the first day of the issue month: an issue date on day 17 of
					// month 3 gives day 1 of month 3 of the same year. It is written to the card
					// at once, apart from the later document save.
					FDocData.FCardData.PERDATE = new DateTime(NACCreateDate.Value.Year,
															   NACCreateDate.Value.Month, 1);

					Dictionary<string, object> attributeValues = new Dictionary<string, object>();
					attributeValues.Add("PERDATE", FDocData.FCardData.PERDATE);
					ObjHelper.GetReps.SaveCardFieldsData(FDocData.FCardCode, attributeValues);

					// doc_date gets the same first-of-month value, formatted with the invariant
					// culture so the text does not depend on regional settings.
					VisualDoc.Attributes["doc_date"] = new DateTime(NACCreateDate.Value.Year,
															   NACCreateDate.Value.Month, 1).ToString(CultureInfo.InvariantCulture);
				}
			}

			if (doCheck)
				CheckDocument(showErrors);

			// Read-only documents stop here unless partial edit mode is on; any covering-form
			// period update above is already stored by then.
			if (Doc.ReadOnly && !isDocInPartialEditMode)
				return;

			// A null FLAGS column counts as 0, so the comparison with the flags rebuilt from the
			// visual document also works for cards without flags.
			int oldFlags = FDocData.FCardData.IsFLAGSNull() ? 0 : FDocData.FCardData.FLAGS;
			int newFlags = FlagsFromVisualDoc();
			// With no content change and unchanged flags, nothing is written and the method
			// returns.
			if (!DocumentChanged && (newFlags == oldFlags))
			{
				if (newFlags != oldFlags)
				{
					FDocData.NewFlags = newFlags;
					FDocData.FCardData.FLAGS = newFlags;
                    if (FDocData.FStatus == DocStatus.AlmostDone || FDocData.FStatus == DocStatus.Done)
                    {
                        FDocData.FStatus = DocStatus.Changed;
                    }
                    visualDoc.StartTraceChanges();

					RefreshDocSendStt();

					RepManagerObject.SaveCardInfoData((int)Client.Globals.UserID, 
						FDocData.NewFlags.Value, (int)FDocData.FStatus, (int)FDocData.FDocSendStt, 
						(int)FDocData.FDocFlowStt, FDocData.FCtrlSum.Value, FDocData.FDocumentName,
						FDocData.Notation, FDocData.FCardCode);
				}
				return;
			}
			
			// Change tracking is paused so values written during the save, such as the page total,
			// are not recorded as edits; each save branch turns it back on.
			visualDoc.StopTraceChanges();
			// _RepPagesTot is set only when the document defines that property; the value is the
			// report view's printed page count.
			if (visualDoc.GetPropertyInfoByName("_RepPagesTot") != null)
                visualDoc.SetValue("_RepPagesTot", viewVisualDocument.Report.PrintPageCount);

            // In e-form mode the form saves itself; if SaveDoc returns false, control falls
            // through to the script and repository save. The successful e-form path writes only
            // card info (flags, statuses, checksum, name, notation) and returns before the
            // post-save event and the report rebuild.
            if ((IsEFormMode) && eForm.SaveDoc())
            {
                FDocData.NewFlags = System.Convert.ToInt32(visualDoc.GetAttribute("doc_flags"));
					// A document that was AlmostDone or Done becomes Changed when saved again, on
					// both paths.
					if (FDocData.FStatus == DocStatus.AlmostDone || FDocData.FStatus == ZvitInterface.DocStatus.Done)
                    {
                        FDocData.FStatus = DocStatus.Changed;
                    }
                    visualDoc.StartTraceChanges();
                RefreshDocSendStt();
                RepManagerObject.SaveCardInfoData((int)Client.Globals.UserID, FDocData.NewFlags.Value, (int)FDocData.FStatus, (int)FDocData.FDocSendStt,
                        (int)FDocData.FDocFlowStt, FDocData.FCtrlSum.Value, FDocData.FDocumentName, FDocData.Notation, FDocData.FCardCode);
                LogEvent(LogEnum.LOGEDIT);
                return;
            }
            else
            {
                // The document script's save step runs before the checksum and flags are read, so
                // values it sets are included in them.
                visualDoc.Script.SaveDocument();

                FDocData.IsDSDataMode = false;

                FDocData.FCtrlSum = (decimal)CtrlSum;
                FDocData.NewFlags = System.Convert.ToInt32(visualDoc.GetAttribute("doc_flags"));
                if (FDocData.FStatus == DocStatus.AlmostDone || FDocData.FStatus == ZvitInterface.DocStatus.Done)
                {
                    FDocData.FStatus = DocStatus.Changed;
                }

                FDocData.FCardData.MODUSER = (int)Client.Globals.UserID;
                // The object returned by GetPreparedForSaveCopy, not FDocData itself, is what goes
                // to the repository.
                ZDocumentImplData docData = FDocData.GetPreparedForSaveCopy();

                RepManagerObject.Save(docData, doCheck);

                visualDoc.StartTraceChanges();

                RefreshDocSendStt();
                // The view is redrawn after saving so the user sees the stored state.
                RefreshDocument();

                LogEvent(LogEnum.LOGEDIT);
            }

            // Listeners supplied through EditParams are notified only on the script and repository
            // path; the successful e-form path has already returned.
            if (EditParams != null)
                EditParams.OnPostSaveDocument(this, new EventArgs());

            // Reached in e-form mode only when eForm.SaveDoc returned false; the report is rebuilt
            // and its page count handed back to the form.
            if (IsEFormMode)
            {
                viewVisualDocument.RebuildReport();

                eForm.SetPageCount = viewVisualDocument.Report.PrintPageCount;
            }
        }

		/// <summary>
		/// Overload that never shows check errors.
		/// </summary>
		public virtual void SaveDocument(bool doCheck)
		{
			SaveDocument(doCheck, false);
		}

		/// <summary>
		/// The event text joins the period name, CHARCODE and document name, separated by two
		/// spaces.
		/// </summary>
		private void LogEvent(LogEnum lgEn)
		{
			Client.Globals.CurrentEvent(lgEn, 
				PeriodInfo.GetPeriodAnsiName(FDocData.FCardData.PERDATE, (EPeriodType)FDocData.FCardData.PERTYPE, true) +
				"  " + FDocData.FCardData.CHARCODE + "  " + FDocData.FDocumentName);
		}

		public virtual void RunCalc()
		{
			Process.Start("calc.exe");
		}

		/// <summary>
		/// Перерахунок та обновлення документу
		/// </summary>
		public virtual void RefreshDocument()
		{
			// The e-form refreshes itself; otherwise the report is redrawn, its current-cell focus
			// reset and the control repainted.
			if (IsEFormMode)
			{
				eForm.RefreshDocument();
				return ;
			}
			viewVisualDocument.RedrawReport();
			viewVisualDocument.ResetCurrentCellFocus();
			viewVisualDocument.Refresh();
		}

		/// <summary>
		/// Закриття документу
		/// </summary>
		public virtual void CloseDocument()
		{
			// The repository close is skipped for blocked documents, while the network resource
			// for the document is released whenever it still exists.
			if (!FDocData.IsBlocked)
				RepManagerObject.CloseDocument(FDocData.FCardCode);
			if (ResourceLifeTimeManager.IsNetRealization && ResourceLifeTimeManager.ClientLifeTimeResourceInstance.IsResourceExists(FDocData.DocResourceID))
				ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(FDocData.DocResourceID);
		}

		/// <summary>
		/// Збереження даних репорта в репорт
		/// Для розуміння потрібно знати компанування репорта
		/// </summary>
		public virtual void PostDocumentData()
		{
			if (IsEFormMode)
			{
				eForm.PostDocumentData();
				return;
			}
			viewVisualDocument.PostReportData();
		}

		private void add_Execute(ToolBase tool)
		{
			// Stays 0 unless a document is created.
			long cardCode = 0;

			// Excise handling applies when the current form is an excise form or when the editor
			// runs in an excise subsystem.
			if (NaklFunction.IsFuelExciseForm(Doc.FormCode) || NaklFunction.IsOldExciseInvoice(Doc.FormCode) || NaklFunction.IsOldExciseUpdate(Doc.FormCode) ||
				NaklFunction.IsAlcoExciseForm(Doc.FormCode) ||
				_SubSystem == SubSystems.FuelExciseOut || _SubSystem == SubSystems.FuelExciseIn || _SubSystem == SubSystems.AlcoholExciseOut)
			{
				#region Если бланк акцизный
				long formCode = FormSelectReportExcise.Run(_SubSystem, FDocData.FCardData.PERDATE);
				// Nothing is created for a non-positive result from the selection form.
				if (formCode <= 0L)
					return;
                if (NaklFunction.IsFuelExciseForm(Doc.FormCode) || NaklFunction.IsOldExciseInvoice(Doc.FormCode) || NaklFunction.IsOldExciseUpdate(Doc.FormCode) || NaklFunction.IsAlcoExciseForm(Doc.FormCode))
                {
                    // When the current form is itself an excise form, the new document is dated to
                    // the first day of the current month rather than to this document's period.
                    cardCode = PDRstUtils.AddExciseWithGrpCode(formCode,
                        new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1),
                        _SubSystem);
                    PDRstUtils.OpenDocView(cardCode, true, true, Client.Globals.CurrentFirm, false, true, _SubSystem);
                }
                else if (_SubSystem == SubSystems.FuelExciseOut || _SubSystem == SubSystems.FuelExciseIn || _SubSystem == SubSystems.AlcoholExciseOut)
                {
                    // In an excise subsystem with a non-excise form, a statement is created for
                    // this document's period and opened only when a positive card code comes back.
                    cardCode = PDRstUtils.AddExciseStatement(formCode, FDocData.FCardData.PERDATE);
                    if (cardCode > 0)
                    {
                        IReps reps = ObjHelper.GetReps;
                        DocManager.OpenDocView(reps.OpenDocument(cardCode, false), _SubSystem);
                    }
                }
                #endregion
            }
			else
			{
				if (!IsToolBaseAccess(tool.Key))
					return;

				// PERTYPE is turned into EPeriodType through its string form; perd, pert and
				// cardCode go by ref to the template dialog.
				EPeriodType pert = (EPeriodType)Enum.Parse(typeof(EPeriodType), FDocData.FCardData.PERTYPE.ToString());
				DateTime perd = FDocData.FCardData.PERDATE;
				FormSelectReport.CallFormCreateTemplate(FDocData.FTmpl.FormPart, ref perd, ref pert, ref cardCode, _SubSystem);
			}
		}

		private void del_Execute(ToolBase tool)
		{ 
			// Deletion needs tool access, the subsystem's delete-all setting and, when edit
			// parameters exist, their DocDelete check.
			if (!IsToolBaseAccess(tool.Key))
				return;
			if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.DocDeleteAll, true))
				return;
			IReps rep = MELVILIAEnvironment.GetObject<IReps>();
			if (_EditParams != null)
			{
				AccessSettingsEventArgs e = new AccessSettingsEventArgs { SettingsType = SettingsType.DocDelete, ShowMsg = true };
				_EditParams.OnAccessSettingCheck(this, e);
				if (!e.CanAccess)
					return;
			}
			// Documents that are neither NBU2GNAU nor DMSU documents, not yet in trash, and with
			// IDREPCODE null or below 2 are only moved to trash, unless the form is an RNN form.
			if (!rep.IsNBU2GNAUDoc(FDocData.FormCode) && !rep.IsDMSUDoc(FDocData.FormCode))
			{
				if (FDocData.FCardData.INTRASH == 0 && (FDocData.FCardData.IsIDREPCODENull() || FDocData.FCardData.IDREPCODE < 2))
				{ // Не видаляємо а ставимо позначку на видалення
					if (!NaklFunction.IsRNNForm(FDocData.FormCode))
					{
						bool isPartner = false;
						// The packet warning is added when this card or its parent is a packet
						// document and the card's send status is other than NotSended.
						if (RepManagerObject.CheckParentIsPacketDoc(Doc.FCardCode) || 
							(Doc.FCardData != null && !Doc.FCardData.IsIDPARENTNull() && RepManagerObject.CheckParentIsPacketDoc(Doc.FCardData.IDPARENT)))
						{
							if (RepManagerObject.GetDocSendStt(Doc.FCardCode) != (int)DocSendStt.NotSended)
								isPartner = true;
						}

						StringBuilder sb = new StringBuilder();
						if (isPartner)
						{
							if (FDocData.FCardData.IsINTRASHNull() || FDocData.FCardData.INTRASH == 0)
								sb.AppendLine(GalsaRix.RemoveAllPacketDoc);
						}

						sb.Append(GalsaRix.ToTrashQuery);
						if (MsgBox.Show(sb.ToString(), Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
							return;

						ObjHelper.FiscalAcc.IsVATDoc(FDocData.FCardCode);
						// Trashing stores the status, sets INTRASH locally, closes the editor and
						// refreshes the main view; it never reaches the hard delete below.
						rep.SaveInTrashStatus(Client.Globals.UserID, FDocData.FCardCode, true, true);
						FDocData.FCardData.INTRASH = 1;

						Client.Globals.MainWindow.CloseControl(this);
						Client.Globals.MainWindow.RefreshView(true);
						return;
					}
				}
			}
			// Hard delete path, for every document not trashed above, including trash candidates
			// with RNN forms; it needs its own confirmation.
			if (MsgBox.Show(GalsaRix.DelQuery, Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			if (FDocData != null && FDocData.FTmpl != null && FDocData.FTmpl.FTmplData != null)
			{
				bool haveRow = false;
				// GalsaRixEng.NotDeleteRow can cancel the deletion based on CHARCODE, card code
				// and send status.
				if (GalsaRixEng.NotDeleteRow(FDocData.FTmpl.FTmplData.CHARCODE, FDocData.FCardCode,
					(DocSendStt)Enum.Parse(typeof(DocSendStt), FDocData.FCardData.SENDSTT.ToString()), ref haveRow))
					return;

				if (_DocInfo != null)
				{
					// When document info is loaded, PDRstUtils.del_Execute can also cancel the
					// deletion.
					if (!PDRstUtils.del_Execute(new PDRstUtils.DocInfoList { _DocInfo }, AccessSettingsRTFDocs))
						return;
				}
			}

			Client.Globals.MainWindow.InvokeGlobalEvent(GlobalEventType.BeforeDocDelete, new GlobalEventDocChangeArgs(FDocData.FormCode, FDocData.FCardCode));

			// Identifiers are captured before the editor closes and are used after the delete for
			// the classifier cleanup.
			long cardCode = FDocData.FCardCode;
			long formCode = FDocData.FormCode;
			int perType = FDocData.FCardData.PERTYPE;
			DateTime perDate = FDocData.FCardData.PERDATE;

			FDocData.AskBeforeSave = false;

			DocManager.LogDelDocEvent(FDocData);

			Client.Globals.MainWindow.CloseControl(this);
			try
			{
				// GetBaseException unwraps nested exceptions, so a wrapped DocOperationException
				// reaches the handler below, which shows its message and ends the method with the
				// editor already closed; other exception types propagate.
				try { rep.DeleteDocument(cardCode); }
				catch (Exception e) { throw e.GetBaseException(); }
			}
			catch (DocOperationException e) { MsgBox.Show(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
			// The classifier card is removed only for forms that have a classifier, and only after
			// the delete succeeded.
			long? formClassif = rep.GetFormCLASSIF(formCode);
			if (formClassif != null)
				rep.DeleteClassifCard(Client.Globals.CurrentFirm, perType, perDate, formCode, DocMoveType.Charge);
			Client.Globals.MainWindow.RefreshView(true);
		}

		private void copy_Execute(ToolBase tool)
		{
			// DPA request packet forms are copied as a child; the parent id is looked up only when
			// the send status is 0, otherwise 0 is passed.
			if (RepManagerObject.CheckIsDPAPacketForm(FDocData.FCardData.FORM, PacketFormType.DpaRequest))
			{
				long idParent = (int)FDocData.FDocSendStt == 0 ? RepManagerObject.GetIDParentByCardCode(FDocData.FCardCode) : 0;
				long cardCode = FormSelPerPackedList.CopyChild(FDocData.FCardCode, idParent, FDocData.FCardData.PERDATE,
									(EPeriodType)FDocData.FCardData.PERTYPE, (DocMoveType)FDocData.FCardData.MOVETYPE, Client.Globals.CurrentFirm);
				if (cardCode > 0)
				{
					ZDocumentImplData repData = RepManagerObject.OpenDocument(cardCode, false);
					if (repData != null)
						DocManager.OpenDocView(repData, _SubSystem);
				}
				return ;
			}

			ZDocumentImplData docData = FormSelectCopyPeriod.CopyDocument(FDocData.FCardData.PERDATE, (EPeriodType)FDocData.FCardData.PERTYPE,
				FDocData.FCardCode);
			// The edit parameters are cloned for the new editor instead of being shared with this
			// one.
			if (docData != null)
				UCDocMain.OpenDocView(docData, EditParams != null ? (DocEditParams)EditParams.Clone() : null, _SubSystem);
		}

        #region IDocumentOperation Members
		public virtual void SetFocus()
		{
			if (IsEFormMode)
				eForm.SetFocus();
			else
				viewVisualDocument.SetReportFocus();

			// The zoom combo belongs to the main window, so it is re-synced each time this editor
			// takes focus.
			SynchronizeZoomComboWithContextMenu();
		}

		private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			StateButtonTool tool = e.Tool as StateButtonTool;
			// Unchecking a state button is ignored, except that the active zoom button is checked
			// again so a zoom level stays selected.
			if (!tool.Checked)
			{
				// Перевіряємо і не можемо вимкнути Zoom
				if (tool.Key == DocZoomKey)
				{
					tool.Checked = true;
					SynchronizeZoomComboWithContextMenu();
				}
				return ;
			}
			decimal zoomRatio = decimal.One;
			if (tool.Key.Contains("Zoom"))
			{
				// The key holds the percent: key Zoom150 gives 150 / 100 = 1.5, and Zoom becomes
				// 1.5 times formZoom.
				zoomRatio = decimal.Parse(tool.Key.Replace("Zoom", "")) / 100;
				Zoom = zoomRatio * formZoom;
				DocZoomKey = tool.Key;
			}

			// Every other state button in the manager is unchecked, including non-zoom ones, which
			// gives radio-button behaviour.
			foreach (ToolBase toolItem in ultraToolbarsManager.Tools)
				// Інші кнопки
				if (toolItem is StateButtonTool)
				{
					StateButtonTool btn = toolItem as StateButtonTool;
					if (btn.Equals(tool))
					{
						btn.Checked = true;
						SynchronizeZoomComboWithContextMenu();
					}
					else
						btn.Checked = false;
				}
		}

		private void tscbZoom_TextChanged(object sender, EventArgs e)
		{
			SynchronizeZoomContextMenuWithCombo();
		}

		/// <summary>
		/// Writes the active zoom key to the main window combo as a percent, so Zoom75 becomes 75%;
		/// _LockSyncZoom stops the combo's TextChanged from echoing back.
		/// </summary>
		void SynchronizeZoomComboWithContextMenu()
		{
			if (_LockSyncZoom)
				return;

			ComboBoxTool zoom = Client.Globals.MainWindow.GetComboBoxToolByName("tscbZoom");
			if (zoom != null)
			{
				try
				{
					_LockSyncZoom = true;
					zoom.Text = DocZoomKey.Replace("Zoom", "") + "%";
				}
				finally
				{
					_LockSyncZoom = false;
				}
			}
		}

		void SynchronizeZoomContextMenuWithCombo()
		{
			if (_LockSyncZoom)
				return;

			ComboBoxTool zoom = Client.Globals.MainWindow.GetComboBoxToolByName("tscbZoom");
			if (zoom != null)
			{
				// The combo text is mapped back to a button key, so 75% becomes Zoom75; text with
				// no matching button is ignored.
				StateButtonTool zoomBtn = ultraToolbarsManager.Tools["Zoom" + zoom.Text.Replace("%", "")] as StateButtonTool;
				if (zoomBtn != null)
				{
					try
					{
						_LockSyncZoom = true;
						zoomBtn.Checked = true;
					}
					finally
					{
						_LockSyncZoom = false;
					}
				}
			}
		}
		#endregion

		private void check_doc_Execute(ButtonTool b)
		{
			// Read-only invoices cannot be checked.
			if (IsReadOnlyNakl)
				return;
			toolStripBtDocState_Click(btCheck, null);
		}

		// Дії's Редагувати: the editor's own strip button Редагувати
		private void btEdit_Execute(ToolBase tool)
		{
			toolStripBtDocState_Click(btEdit, null);
		}

		/// <summary>
		/// Обробка кнопок на панелі загальних кнопок
		/// </summary>
		/// <param name="sender">Кнопка</param>
		/// <param name="e">Параметри</param>
		private void toolStripBtDocState_Click(object sender, EventArgs e)
		{
			// isCheckBtn marks the edit and check buttons, after which the finally block resets
			// cell focus.
			bool isCheckBtn = false;
			string waitMsg = string.Empty;
			DocState okState;

			object waitControl = null;
			try
			{
				if (sender == btEdit)
				{
					okState = DocState.Editable;
					isCheckBtn = true;
				}
				else if (sender == btCheck)
				{
					okState = DocState.Checked;
					isCheckBtn = true;
					waitMsg = DocEdit.CheckWaiting;
				}
				else if (sender == btSign)
				{
					if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.DocSignSend, true))
						return;
					okState = DocState.Signed;
					waitMsg = DocEdit.SignWaiting;
				}
				else if (sender == btSend || sender == tsSendDPA || sender == tsSendPerson)
				{
					if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.DocSignSend, true))
						return;
					// sendToPartner is true only for the send-to-person item; SaveDocStatuses
					// reads it and the finally block resets it.
					sendToPartner = sender == tsSendPerson;
					okState = DocState.Sent;
					waitMsg = DocEdit.SendWaiting;
				}
				else if (sender == btAccept || sender == btReject)
				{
					// Accept and reject send a reply inside a crypto transaction, which is ended
					// in finally even when sending throws.
					Guid? trID = DocSigner.BeginCryptoTrans(true);
					try
					{
						NaklMailFilter.SendRPL(Client.Globals.Ctx, null, new List<long> { FDocData.FCardCode }, sender == btAccept, null, null, false, null, false, null, false, false, null, false, null, null, false, null, false, 0, false, trID);
					}
					finally
					{
						DocSigner.EndCryptoTrans(trID);
					}

					FillDocInfo();
					Client.Globals.MainWindow?.RefreshView(true);
					return;
				}
				else if (sender == btSendAgain && _DocInfo != null && MsgBox.Show("Документ буде відправлено повторно. Продовжити?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
				{
					// Resending needs document info and an OK confirmation; a refused confirmation
					// ends in the final else, which returns.
					PDRstUtils.SendAgain(new PDRstUtils.DocInfoList { _DocInfo }, () => { }, () => { }, () => Client.Globals.MainWindow.RefreshView(true));
					return;
				}
				else
					return;
				// Pressing Edit on an already editable document does nothing.
				if (FDocData.FDocState == okState && okState == DocState.Editable)
					return;
				if (!string.IsNullOrEmpty(waitMsg))
				{
					// Only check, sign and send set a wait message, so only they show a wait
					// control and wait cursor.
					waitControl = Client.Globals.MainWindow.ShowWait(waitMsg);
					(waitControl as UserControl).Refresh();
					Cursor = Cursors.WaitCursor;
				}
				if (ZvitInterface.CertReqFunction.IsCertReqForm(FDocData.FormCode))
				{
					// A certificate request form sent to DPA before sending has started is passed
					// to CertReqDocEditParams as a Send action when a request row exists. For any
					// other sender, a certificate request form gets no state change.
					if (sender is System.Windows.Forms.ToolStripMenuItem &&
						((System.Windows.Forms.ToolStripMenuItem)sender).Name == "tsSendDPA" &&
						(int)(FDocData.FDocSendStt) < (int)DocSendStt.SendingInProcess)
					{
						var cert = ObjHelper.GetCert.GetCertReqReestrByCardCode(FDocData.FCardCode);
						if (cert?.Rows?.Count > 0)
						{
							var cr = cert.Rows.Cast<CertDS.CERTREQRow>().ToList();
							CertReqDocEditParams certParams = new CertReqDocEditParams((CertReqTypes)cr[0].REQTYPE, cr[0]);
							ActionEventArgs actionArgs = new ActionEventArgs("Send", this);
							certParams.OnAction(FDocData, actionArgs);
						}
						FillDocInfo();
						RefreshControlStateOperation();
						RefreshDocSendStt();
						RefreshCardJournalAndDocSign();
						UpdateSpecMenuItem(); UpdateMenu();
						return;
					}
				}
				else SetNewDocStateOperation(okState);
			}
			finally
			{
				if (waitControl != null)
					Client.Globals.MainWindow.HideWait(waitControl);
				Cursor = Cursors.Default;
				if (isCheckBtn)
					viewVisualDocument.ResetCurrentCellFocus();
				sendToPartner = false;
			}
		}

		protected virtual void SetNewDocStateOperation(DocState new_doc_state)
		{
			// Each state applies its flags locally and then persists statuses; signing and sending
			// run only when CheckBlockedDocs reports no blocking, and the sent state does not call
			// SaveDocStatuses here.
			switch (new_doc_state)
			{
				case DocState.Editable:
					ReadOnly = false;
					SetDocPrepared();
					SaveDocStatuses();

					// Returning to edit clears SEND_DPA and SEND_PERSON on covering forms where
					// those properties exist.
					FDocData.AskBeforeSave = true;
					if (NaklFunction.IsCoveringForm(FDocData.FormCode))
					{
						if (VisualDoc.GetPropertyInfoByName("SEND_DPA") != null)
							VisualDoc.SetValue("SEND_DPA", null);
						if (VisualDoc.GetPropertyInfoByName("SEND_PERSON") != null)
							VisualDoc.SetValue("SEND_PERSON", null);
					}
					break;
				case DocState.Checked:
					{
						SetDocChecked();
						SaveDocStatuses();
					}
					break;
				case DocState.Signed:
					if (!CheckBlockedDocs(EAccessTypeMess.Sign))
					{
						if (CanSignAddAnybody())
						{
							// FDocData is replaced by the object SignAddAnybody returns before the
							// signed state is applied.
							FDocData = NaklManager.SignAddAnybody(FDocData);
							SetDocSigned();
							SaveDocStatuses();
						}
						else
						{
							SetDocSigned();
							SaveDocStatuses();
						}
					}
					break;
				case DocState.Sent:
					if (!CheckBlockedDocs(EAccessTypeMess.Send))
						SetDocSent();
					break;
			}
			// After sign or send the editor becomes read-only, unless it is an FSS main form or
			// the card has the Receiving flag.
			if (ReadOnly == false && IsFSSMainForm == false && new_doc_state != DocState.Checked && new_doc_state != DocState.Editable)
			{
				if (FDocData.FCardData == null || FDocData.FCardData.IsFLAGSNull() ||
					(FDocData.FCardData.FLAGS & (int)FDocFlags.Receiving) == 0)
					ReadOnly = true;
			}
            FillDocInfo();
            RefreshControlStateOperation();
            RefreshDocSendStt();
            RefreshCardJournalAndDocSign();
            UpdateSpecMenuItem(); UpdateMenu();
        }

		public void FillDocInfo()
		{
			// Only covering forms get document info: unsent ones build it from the open document,
			// sent ones from the stored card code.
			if (NaklFunction.IsCoveringForm(FDocData.FormCode))
			{
				if (FDocData.FDocSendStt == DocSendStt.NotSended)
					_DocInfo = PDRstUtils.GetDocInfo(Doc);
				else
					_DocInfo = PDRstUtils.GetDocInfo(FDocData.FCardCode, SignSettHelper.GetSDocTypeByFormCode(FDocData.FormCode));
				if (_DocInfo != null)
				{
					_DocInfo.NaklProcSpec = NaklFunction.GetNaklProcSpec(FDocData.FormCode, VisualDoc);
					_DocInfo.Status = (int)FDocData.FStatus;
					_DocInfo.FormCode = FDocData.FormCode;
				}
			}
		}

		private void SaveDocStatuses()
		{
			IRTFs proc = MELVILIAEnvironment.GetObject<IRTFs>();

			RepManagerObject.SaveDocStatus(FDocData.FCardCode, (int)FDocData.FStatus);
			RepManagerObject.SaveDocSTT(FDocData.FCardCode, (int)FDocData.FDocSendStt);

			// Send statuses held by IRTFs are cleared unless the current action is send-to-person.
			if (!sendToPartner)
				proc.ClearSendStatuses(FDocData.FCardCode);
		}
		#endregion
	}
}

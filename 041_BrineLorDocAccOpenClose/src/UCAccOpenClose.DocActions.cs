/*
 * Builds the action links and status caption for the selected report card, carries out the action
 * the user picks, manages the property tabs and creates a derived document from the current grid
 * record. SetActionLabels takes default texts from DocPropsHelper, overrides them by send state,
 * status, trash state and form, then passes the default-derived state name to ActualizeSign to
 * toggle the "sign_reestr" menu item. ProcessAction reads the action data stored in the active
 * property tab's Tag. Some actions it finishes at once; signing and sending actions open the
 * document, apply the state change through a UCDocMain2, close the document and refresh the view.
 * ShowKvt and ShowPropTab pick a property tab by operation type.
 */
using System;
using System.Runtime;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using EvreTix;
using EvreTix.galsarix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Config;


namespace BrineLorDoc.AccOpenClose
{
	public partial class UCAccOpenClose: System.Windows.Forms.UserControl, ITabUserControl2, INavParamsProp, IUCGalsaRixMain5
	{
		#region функции управления панелью статуса, окна свойств, события от UCDocMain

		/// <summary>
		/// Output strings are built by joining DocEditAction.DOT, action texts and
		/// DocEditAction.BR, so each action appears as a dotted item on its own line.
		/// </summary>
		private void SetActionLabels(ZvitData.RepDS.CARDRow cardRow, bool emailable, out string actionsCaption, out string actionNames)
		{
			// A null FLAGS counts as unsigned; otherwise only the Signed bit matters.
			bool isSigned = !cardRow.IsFLAGSNull() && (cardRow.FLAGS & (int)ZState.Signed) != 0;
			long code = cardRow.CODE;
			var sendStt = (DocSendStt)cardRow.SENDSTT;
			var status = (DocStatus)cardRow.STATUS;
			var formOper = EnableOperations.RestrictEdit
				| EnableOperations.RestrictDelete
				| EnableOperations.RestrictImport
				| EnableOperations.RestrictMove;
			// RefinSal is chosen when IReps reports the form as NBU2GNAU, otherwise NB; only
			// RefinSal skips the trash handling below.
			ZFormPartSubSys subSys = MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>().IsNBU2GNAUDoc(cardRow.FORM) ? ZFormPartSubSys.RefinSal : ZFormPartSubSys.NB;
			var isInTrash = cardRow.INTRASH > 0;
			// A null IDREPCODE becomes 0, so such cards pass the idrepcode < 2 trash test.
			var idrepcode = cardRow.IsIDREPCODENull() ? 0 : cardRow.IDREPCODE;
			var moveType = cardRow.MOVETYPE;

			// docstatename comes only from these defaults and is not changed by the overrides that
			// follow.
			DocPropsHelper.SetDefaultActionLabels(code, cardRow.FORM, sendStt, status, formOper, isSigned, false, false, true, emailable, isInTrash, idrepcode, moveType, true, false, out var docstatename, out actionsCaption, out actionNames, SubSystems.BankD);

			// Overrides apply only to documents in the Edit send state; every other state keeps
			// the default texts.
			if (sendStt == DocSendStt.Edit)
			{
				// Statuses not listed here keep the default caption and actions.
				switch (status)
				{
					case DocStatus.New:
					case DocStatus.Open:
						actionsCaption = DocEditAction.DOT + DocEditAction.TitleNewZvit;
						actionNames = DocEditAction.DOT + DocEditAction.OpenZvit;
						break;
					case DocStatus.Imported:
						actionsCaption = DocEditAction.TitleImported;
						actionNames = DocEditAction.DOT + DocEditAction.OpenZvit;
						break;
					case DocStatus.Checked:
						actionsCaption = DocEditAction.TitleChecked;
						actionNames = DocEditAction.DOT + DocEditAction.OpenZvit + DocEditAction.BR;
						// For Checked, the for-sign link needs AllowForSign. With SendRepsToMain
						// the PDR link needs the same access; without it the private signed
						// sending link appears only for non-emailable forms.
						if (SubSystemAccess.IsAccess(SubSystems.BankD, SettingsType.AllowForSign))
						{
							actionNames += (DocEditAction.DOT + DocEditAction.ForSign);
						}
						if (Client.Globals.SendRepsToMain)
						{
							if (SubSystemAccess.IsAccess(SubSystems.BankD, SettingsType.AllowForSign))
							{
								actionNames += (DocEditAction.BR + DocEditAction.DOT + DocEditAction.SendToPdr);
							}
						}

						else
							if (!emailable)
						{
							actionNames += (DocEditAction.BR + DocEditAction.DOT + DocEditAction.SendSignedPrivate);
						}
						break;
					case DocStatus.Error:
						actionsCaption = DocEditAction.TitleError;
						// Unlike Checked, the PDR link here is added without an access check.
						actionNames = DocEditAction.DOT + DocEditAction.OpenZvit + DocEditAction.BR + DocEditAction.DOT + DocEditAction.ErrorForSign;
						if (ZvitClientInterface.Client.Globals.SendRepsToMain)
						    actionNames += (DocEditAction.BR + DocEditAction.DOT + DocEditAction.SendToPdr);
						else
						    if (!emailable) 
								actionNames += (DocEditAction.BR + DocEditAction.DOT + DocEditAction.SendSignedPrivate);
						break;
				}
				// Trash actions are handled only for idrepcode 0 or 1 outside RefinSal; for
				// example, a card with idrepcode 2 that is in the trash shows only the text notice
				// below.
				if (idrepcode < 2 && subSys != ZFormPartSubSys.RefinSal)
				{
					if (isInTrash && SubSystemAccess.IsAccess(SubSystems.BankD, SettingsType.AllowDelDocFromTrash))
					{
						// The whole action list is replaced, so a restored-from-trash link is the
						// only action offered.
						actionNames = string.Empty;
						actionNames += (DocEditAction.DOT);
						actionNames += (ZvitShared.Resource.DocResource.RestoreFromTrashAction);
						actionNames += (DocEditAction.BR);
					}
					else if (!actionNames.Contains(ZvitShared.Resource.DocResource.MoveToTrashAction))
					{
						// The Contains check keeps the move-to-trash link from appearing twice
						// when the defaults already include it.
						actionNames += (DocEditAction.BR);
						actionNames += (DocEditAction.DOT + ZvitShared.Resource.DocResource.MoveToTrashAction);
					}
				}
				else if (isInTrash)
				{
					// This notice carries no link, so no action can be started from it.
					actionNames = string.Empty;
					actionNames += (DocEditAction.DOT);
					actionNames += ("Документ знаходиться в корзині");
					actionNames += (DocEditAction.BR);
				}
			}

			// This form gets its own caption and receipt-sending link whatever its send state,
			// because the check runs after all earlier branches.
			if (cardRow.FORM == 16937)
			{
				actionsCaption = "Повідомлення отримано.";
				actionNames = DocEditAction.DOT + DocEditAction.OpenZvit + DocEditAction.BR;
				actionNames += DocEditAction.DOT + "<a href=\"NBU2GNAUSendKvtU\">Відправити квитанцію на повідомлення</a>" + DocEditAction.BR;
			}

			// The menu state follows the default document state name, not the overridden texts.
			ActualizeSign(docstatename);
		}

		/// <summary>
		/// Disables the "sign_reestr" menu item for the listed state names and enables it for any
		/// other; nothing happens if the main window has no such item.
		/// </summary>
		private void ActualizeSign(string docstatename)
		{
			if (docstatename == GalsaRix.RstNavOne9 || docstatename == GalsaRix.RstNavOne10 ||
			docstatename == GalsaRix.RstNavOne11 || docstatename == GalsaRix.RstNavOne12 ||
			docstatename == GalsaRix.RstNavOne13 || docstatename == GalsaRix.RstNavOne14 ||
			docstatename == GalsaRix.RstNavOne17 || docstatename == GalsaRix.RstNavOne20)
			{
				var toolBase = Client.Globals.MainWindow.GetMenuItemByName("sign_reestr");
				if (toolBase != null)
				{
					toolBase.SharedProps.Enabled = false;
				}
			}
			else
			{
				var toolBase = Client.Globals.MainWindow.GetMenuItemByName("sign_reestr");
				if (toolBase != null)
				{
					toolBase.SharedProps.Enabled = true;
				}
			}
		}
		/// <summary>
		/// Some cases finish the action themselves and return. The cases that break only choose
		/// operType for the shared open, change, close step after the switch.
		/// </summary>
		private void ProcessAction(DocActions action)
		{
			if (tcRstProps.ActiveTab == null) return;
			var galsaRixData = tcRstProps.ActiveTab.Tag as GalsaRixPropDataActions;
			if (galsaRixData == null) return;
			DocState operType;

			string blockedUser = null;
			string device = null;
			// The blocked flag is refreshed on each call from the first card row; with no rows the
			// previous IsBlocked value stays.
			if (galsaRixData.CardTable != null && galsaRixData.CardTable.Count > 0)
				galsaRixData.IsBlocked = _GalsaRix.IsResourceBlocked(galsaRixData.CardTable[0].CODE, out blockedUser, out device);

			// Viewing is allowed on a blocked document; any other action shows who holds the lock
			// and on which device.
			if (action != DocActions.View && galsaRixData.IsBlocked)
			{
				MsgBox.Show(string.Format(DocEdit.RstDocBlockMessageNet, blockedUser, device), MessageBoxButtons.OK, MessageBoxIcon.Question);
				return;
			}

			switch (action)
			{
				case DocActions.Edit:
				case DocActions.NewDoc:
					operType = DocState.DocumentSigned;
					break;
				case DocActions.View:
					_GalsaRix.OpenCurrentDocument();
					return;
				case DocActions.Send:
				case DocActions.SendSigned:
					operType = DocState.DocumentSent;
					break;
				case DocActions.SendCorp:
					operType = DocState.DocSentCorp;
					break;
				case DocActions.SendPDR:
					operType = DocState.DocSentPdr;
					break;
				case DocActions.SendSender:
					operType = DocState.DocSndSender;
					break;
				case DocActions.Receive:
					Utils.GetMailer().Receive(false);
					return;
				case DocActions.Kvt1:
				case DocActions.Kvt2:
				case DocActions.KvtAll:
					ShowKvt(action);
					return;
				// The copy keeps the source period and type and is made for the current user; on
				// failure a message is shown and no view opens.
				case DocActions.Copy:
					if (galsaRixData.CardTable != null && galsaRixData.CardTable.Count > 0)
					{
						var reps = MELVILIAEnvironment.GetObject<IReps>();
						var docParams = new ZDocumentImplData();
						docParams.FCardCode = galsaRixData.CardTable[0].CODE;
						ZDocumentImplData newDocument = null;
						try
						{
							newDocument = reps.CopyDocument(docParams, null, galsaRixData.CardTable[0].PERDATE, (EPeriodType)galsaRixData.CardTable[0].PERTYPE, (int)Client.Globals.UserID);
						}
						catch (Exception ex)
						{
							MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}

						UCDocMain2.OpenDocView( newDocument, SubSystems.BankD );
					}
					return;
				case DocActions.Crypt:
					DocManager.CheckOverdueForms(new[] { galsaRixData.FormInfo.Code });
					DocManager.SaveCryptedDoc(new List<long>() { galsaRixData.CardTable[0].CODE }, SubSystems.BankD);
					return;
				case DocActions.MoveTrash:
					if (galsaRixData.CardTable != null && galsaRixData.CardTable.Count > 0)
					{
						// The last argument selects the direction: true moves the card into the
						// trash, false restores it. RefreshView makes the grid show the new state.
						ObjHelper.GetReps.SaveInTrashStatus(Client.Globals.UserID, galsaRixData.CardTable[0].CODE, true, true);
						RefreshView();
					}
					return;
				case DocActions.RestoreTrash:
					if (galsaRixData.CardTable != null && galsaRixData.CardTable.Count > 0)
					{
						ObjHelper.GetReps.SaveInTrashStatus(Client.Globals.UserID, galsaRixData.CardTable[0].CODE, true, false);
						RefreshView();
					}
					return;
				case DocActions.SendKvtU:
                    try
                    {
                        // Success and failure are both reported by message box and never leave
                        // this method.
                        AccOCUtils.SendKvtU(new List<long>() { galsaRixData.CardTable[0].CODE });
                        MsgBox.Show("Квитанцію відправлено");
                    }
                    catch(Exception ex)
                    {
                        MsgBox.Show("Помилка:\r\n" + ex.Message, MessageBoxIcon.Error);
                    }
					return;
				case DocActions.SetEmail:
				case DocActions.DocEditInMainBank:
				case DocActions.DoNotValidate:
				case DocActions.XMLSign:
				case DocActions.RawDataEdit:
				// These actions and any unknown ones do nothing in this control.
				default:
					return;
			}

			// Reached only by the signing and sending actions that set operType.
			if (galsaRixData.CardTable != null && galsaRixData.CardTable.Count > 0)
			{
				var reps = MELVILIAEnvironment.GetObject<IReps>();
				ZDocumentImplData document = reps.OpenDocument(galsaRixData.CardTable[0].CODE);
				if (document != null)
				{
					try
					{
						// The form is created in Edit mode only to apply the state change. The
						// using block disposes it afterwards.
						using (var docForm = new UCDocMain2(document, SubSystems.BankD, DocOpenMode.Edit))
						{
							switch (operType)
							{
								case DocState.DocumentSigned:
									docForm.CurDoc.SetDocSigned();
									break;

								case DocState.DocumentSent:
									// A form template with EMAILABLE equal to 0 takes the
									// corporate sending path.
									if (docForm.CurDoc.Doc.FTmpl.FTmplData.EMAILABLE == 0)
										docForm.CurDoc.SetDocSentCorp(); // схема без электронной почты
									else
										docForm.CurDoc.SetDocSent(); // схема с электронной почтой
									break;

								case DocState.DocSentCorp:
									docForm.CurDoc.SetDocSentCorp();
									break;

								case DocState.DocSentPdr:
									docForm.CurDoc.SetDocSentPdr();
									break;

								case DocState.DocSndSender:
									docForm.CurDoc.SetDocSentSender();
									break;

								default:
									break;
							}
						}
					}
					finally
					{
						// The document is closed even if the state change throws; in that case the
						// exception skips RefreshView.
						reps.CloseDocument(document.FCardCode);
					}
					// обновляем состояние таблицы GalsaRix после изменений
					RefreshView();
				}
			}
		}

		/// <summary>
		/// Maps the action to receipt send states; KvtAll matches any of three. Tabs are scanned
		/// from last to first, so the last match wins. For example, with Kvt1 at index 3 and Kvt2
		/// at index 4, KvtAll selects tab 4.
		/// </summary>
		private void ShowKvt(DocActions action)
		{
			var kvtType = new List<DocSendStt>();
			switch (action)
			{
				case DocActions.Kvt1:
					kvtType.Add(DocSendStt.Kvt1);
					break;
				case DocActions.Kvt2:
					kvtType.Add(DocSendStt.Kvt2);
					break;
				case DocActions.KvtAll:
					kvtType.Add(DocSendStt.Kvt1);
					kvtType.Add(DocSendStt.Kvt2);
					kvtType.Add(DocSendStt.Kvt3);
					break;
				default:
					return;
			}

			for (int n = tcRstProps.Tabs.Count - 1; n >= 0; n--)
			{
				var galsaRixData = tcRstProps.Tabs[n].Tag as GalsaRixPropDataOper;
				if (galsaRixData != null)
				{
					if (kvtType.Contains(galsaRixData.OpType))
					{
						tcRstProps.SelectedTab = tcRstProps.Tabs[n];
						tcRstProps.ActiveTab = tcRstProps.Tabs[n];
						return;
					}
				}
			}
		}
		#endregion

		#region Tabs
		/// <summary>
		/// Keeps only the first three tabs, removes the rest, and leaves the remaining ones
		/// disabled until EnablePropsTab runs.
		/// </summary>
		public void DisablePropsTab()
		{
			HideProps();

			while (tcRstProps.Tabs.Count > 3)
				tcRstProps.Tabs.RemoveAt(tcRstProps.Tabs.Count - 1);

			foreach (UltraTab t in tcRstProps.Tabs)
				t.Enabled = false;
		}

		public void EnablePropsTab()
		{
			foreach (UltraTab t in tcRstProps.Tabs)
				t.Enabled = true;
		}

		/// <summary>
		/// Main document states select the first tab. Receipt states show the receipt tab through
		/// ShowKvt. Other states select the first tab whose tag OpType matches. If no tab is found,
		/// the properties panel is not shown.
		/// </summary>
		public void ShowPropTab(DocSendStt operType)
		{
			UltraTab selectedTab = null;
			switch (operType)
			{
				case DocSendStt.Edit:
				case DocSendStt.Signed:
				case DocSendStt.Sent:
				case DocSendStt.DocSentCorp:
				case DocSendStt.Scan:
				case DocSendStt.ReceivingSender:
					selectedTab = tcRstProps.Tabs[0];
					break;
				case DocSendStt.RcvConfirmed:
				case DocSendStt.KvtAll:
					ShowProps();
					ShowKvt(DocActions.KvtAll);
					return;
				default:
					foreach (var t in tcRstProps.Tabs)
					{
						var tag = t.Tag as GalsaRixPropDataOper;
						if ((tag != null) && (tag.OpType == operType))
						{
							selectedTab = t;
							break;
						}
					}
					break;
			}

			if (selectedTab != null)
			{
				ShowProps();
				tcRstProps.SelectedTab = selectedTab;
				tcRstProps.ActiveTab = selectedTab;
			}
		}


		#endregion

		private void tcContent_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
		{
			// Switching back to the first content tab clears FlagItems.
			if (tcContent.ActiveTab.Index == 0) FlagItems = false;
		}

		public void createDPI00501_Execute(ToolBase tool)
		{
			// Passing true to the access check is part of the gate; without access the command
			// does nothing.
			if (!SubSystemAccess.IsAccess(SubSystems.BankD, SettingsType.DeclarationDpi00501, true)) return;
			FormInfo formInfo;
			RstDocPropInfo rstDocPropInfo;
			EPeriodType perType;
			DateTime perDate;
			bool onlyMainTable;
			DocSendStt docSendStt;
			long docCode;
			try
			{
				var gridrow = _GalsaRix?.CurGrid?.ActiveRow;
				if (gridrow == null) return;
				// The command is skipped when the second character of C_DOC_FNAME is 'U'. Any
				// exception while reading the cell, such as a name shorter than two characters,
				// also ends the command silently.
				if (gridrow != null && gridrow.Cells["C_DOC_FNAME"].Value.ToString()[1] == 'U') return;
			}
			catch { return; }

			onlyMainTable = true;
			_GalsaRix.GetCurRecInfo(out perType, out perDate, out formInfo, out rstDocPropInfo, out onlyMainTable);

			if (rstDocPropInfo == null || rstDocPropInfo.CardTable == null || rstDocPropInfo.CardTable.Rows.Count == 0)
				return;

			// SENDSTT is parsed from its text form; documents in the listed states are rejected
			// with a warning.
			docSendStt = (DocSendStt)Enum.Parse(typeof(DocSendStt), rstDocPropInfo.CardTable[0]["SENDSTT"].ToString());
			switch (docSendStt)
			{
				case DocSendStt.Edit://В повідомленні
				case DocSendStt.Receiving://На прийом
				case DocSendStt.Sent://Відправлено
				case DocSendStt.Signed://Підписано
				case DocSendStt.DocSentCorp:
					MsgBox.Show("Неможливо створити Додаток 7 для документів зі станом Готується, Відправлено, На підписі.", MessageBoxIcon.Warning);
					return;
			}

			// Non-positive card codes end the command without a message.
			docCode = Convert.ToInt64(rstDocPropInfo.CardTable[0]["CODE"]);
			if (docCode <= 0) return;

			var reps = MELVILIAEnvironment.GetObject<IReps>();
			var docCrtParam = new DocCrtParam();

			docCrtParam.FormCode = 7308;
			docCrtParam.CrtUserId = Client.Globals.UserID;
			docCrtParam.IDOrg = Client.Globals.CurrentFirm;
			docCrtParam.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
			// The period is the first day of the current month; running on the 17th gives the 1st
			// of that month.
			docCrtParam.PerDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			docCrtParam.PerType = 0;
			// The new document is not tied to a card: INTRASH is reset to 0 and FCardCode set to
			// -1.
			var newDocument = reps.CreateNonCardDocument(docCrtParam, false);
			newDocument.FCardData.INTRASH = 0;
			newDocument.FCardCode = -1;

			IDocumentTable docTable = newDocument.GetDocumentInstance().GetTable("TAB1");
			// TAB1 is emptied and then filled by the loader chosen from the source form's
			// CharCode; any other form leaves it empty.
			docTable.Clear();

			switch (formInfo.CharCode)
			{
				case "DPI20101":
				case "DPI20102":
				case "DPI20104":
				case "DPI20105":
				case "DPI21202":
					LoadDPI00501_for_DPI20101(docCode, rstDocPropInfo, docTable);
					break;

				case "DPI20201":
				case "DPI20202":
				case "DPI20204":
				case "DPI20205":
					LoadDPI00501_for_DPI20201(docCode, rstDocPropInfo, docTable);
					break;

				case "DPI20301":
				case "DPI20302":
					LoadDPI00501_for_DPI20301(docCode, rstDocPropInfo, docTable);
					break;
			}

			// The document opens only if a loader added rows; otherwise nothing is shown.
			if (docTable.Count == 0)
				return;

			EvreTix.Doc.UCDocEditCut.OpenDocViewCut(newDocument, SubSystems.BankN);
		}
	}
}

/*
 * Static helpers for a document list of reports: lock checks before a document is changed, copying
 * source documents into newly created documents for a period, returning signed documents to the
 * prepared state, layout of the two-band document grid, hint text built from a document's send
 * state, and month arithmetic inside a quarter. CheckBlockingDoc shows a message box and works
 * from the grid's active row, while CheckBlockDoc and CheckBlockDocByIdparent are silent and also
 * look at documents open in tabs of the main window. ChangeDoc runs a fixed chain: state gate,
 * lock check, signer check, signature deletion, status reset, then SetChangeDocActive and the
 * caller's delegate. State comes from Globals and the ObjHelper repository; the label builders are
 * owned by the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Properties;
using ZvitInterface;
using ZvitShared.Client;

namespace EvreTix.TELDANEX
{
	using Utils = ZvitClientInterface.Utils;
	/// <summary>
	/// Holds no fields, so every method works only through its arguments, Globals and ObjHelper.
	/// </summary>
	class TELDANEXFunc
	{
        /// <summary>
        /// Callback that ChangeDoc invokes after a successful reset, and only when
        /// Globals.ModernView is set, so the caller can rebuild its next-action panel.
        /// </summary>
        public delegate void FillNextActionTab();

        /// <summary>
        /// Runs two updates through IntTELDANEX for one organization and period type, both keyed by
        /// the same period date; the second call also receives the year itself.
        /// </summary>
        public static void ConvertFSPPTAB1ToSRC(IPFU IntTELDANEX, Int64 orgid, int currentPeriodType, int currentYear)
        {

            // Always day 1 of month 12 of currentYear, whatever the period type; a year outside
            // the DateTime range throws ArgumentOutOfRangeException before any update runs.
            DateTime perDate = new DateTime(currentYear, 12, 1);
            IntTELDANEX.UpdateFSPP_SRC(orgid, currentPeriodType, perDate);//перетворення данних у джерелі, строка 098
            IntTELDANEX.UpdateFSPPPNNULL(orgid, currentPeriodType, perDate, currentYear);//наявність залишків по кредиту на кінець року 

        }

		/// <summary>
		/// Returns true when the document is held by someone else and tells the user so. In network
		/// mode a lock counts only if the blocked-resource service has a resource id for it, that
		/// resource is not one of this client's own, and an owner record exists; the message then
		/// names the owner's login and computer. In local mode the block-resource interface decides
		/// alone and the default local text is shown. Documents open in tabs are not considered
		/// here, unlike CheckBlockDoc.
		/// </summary>
		public static bool CheckBlockingDoc(Int64 cardcode)
		{
			bool isLocked = false;
			// Default text, used in local mode; network mode replaces it once the owner is known.
			string locktext = MonthPers.LocalBlockMess;

			if( ResourceLifeTimeManager.IsNetRealization )
			{
			    System.Guid rsID = ObjHelper.GetBlockedResource.GetDocResourceID(cardcode);
				
                isLocked =  (rsID != System.Guid.Empty);
				
				if (isLocked)
				{
					// A resource that this client's lifetime manager already holds is this
					// process's own lock, so it does not block.
					isLocked = !ResourceLifeTimeManager.ClientLifeTimeResourceInstance.IsResourceExists(rsID);
				}

				if (isLocked)
				{
                    UserInfo userInfo = ObjHelper.GetBlockedResource.GetUserInfo(rsID);

					// A lock with no owner record is treated as not locked, so no message appears.
					isLocked = userInfo != null;
					
					if (isLocked)
					{
						locktext = String.Format(MonthPers.BlockDocNet, userInfo.userLogin, userInfo.computerName);
					}
				}

			}
			else
			{
				if (ResourceLifeTimeManager.ClientLifeTimeResourceInstance.BlockResourceInterface.IsResourceBlocking(cardcode))
				{
					isLocked = true;
				}
			}

			if (isLocked)
			{
				// Shown at most once per call; the grid overload stops at the first locked
				// document, so it too shows at most one message.
				MsgBox.Show(locktext, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			return isLocked;
		}

		/// <summary>
		/// Resolves the top-level row from the active cell, or from the active row when no cell is
		/// active, then checks each document in that row's first child band. Returns false when
		/// nothing is active or no child has a card code.
		/// </summary>
		public static bool CheckBlockingDoc(UltraGrid ugDocTree)
		{
			UltraGridRow row = null;
			if (ugDocTree.ActiveCell != null)
			{
				// Goes up one level only, which reaches the top row because the grid has two
				// bands, as PrepareAppendixGrid lays out.
				if (ugDocTree.ActiveCell.Row.ParentRow == null)
					row = ugDocTree.ActiveCell.Row;
				else
					row = ugDocTree.ActiveCell.Row.ParentRow;
			}
			else if (ugDocTree.ActiveRow != null)
			{
				if (ugDocTree.ActiveRow.ParentRow == null)
					row = ugDocTree.ActiveRow;
				else
					row = ugDocTree.ActiveRow.ParentRow;
			}

		    bool isLocked = false;

		    if (row != null)
			{
				// Expects the top row to have a child band; the top row's own CARDCODE is not
				// checked here.
				foreach (UltraGridRow appRow in row.ChildBands[0].Rows)
				{
					// Child rows without a card code are skipped.
					if (appRow.Cells["CARDCODE"].Value != DBNull.Value)
					{
						// Each call may show a message box, so breaking on the first lock keeps it
						// to one.
						isLocked = CheckBlockingDoc(Convert.ToInt64(appRow.Cells["CARDCODE"].Value));
					    if (isLocked)
					        break;
					}
				}
			}

			return isLocked;
		}

        /// <summary>
        /// Fills the caller's cardcodes with short_cut_code mapped to formcode and each child of
        /// short_cut_code mapped from CODE to FORM, then, for every entry whose form has a target
        /// in dictForm, creates a document of the target form for the current firm and the given
        /// period and copies the source dataset into it. cardcodes must not already hold any of
        /// these keys, since Dictionary.Add throws ArgumentException on a duplicate key.
        /// </summary>
        internal static void ConvertTELDANEXFormToNakl(Dictionary<long, long> dictForm, Dictionary<long, long> cardcodes, long short_cut_code, long formcode, DateTime PerDate, EPeriodType PerType)
        {
            DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(short_cut_code);
            // Added before the children, so the parent document takes part in the copy like any
            // child.
            cardcodes.Add(short_cut_code, formcode);
            foreach (DataRow row in dt.Rows)
            {
                cardcodes.Add(Convert.ToInt64(row["CODE"]), Convert.ToInt64(row["FORM"]));
            }
            if (cardcodes.Count > 0)
            {
                // Zero means nothing has been created yet; the first created document becomes the
                // parent of all later ones.
                long parentid = 0;
                // Any failed copy suppresses the summary message, but documents saved earlier in
                // the loop stay saved.
                bool isError = false;
                // Counts only copies that were saved. Example: three entries, two mapped in
                // dictForm, both copied: the summary shows 2; if one of them fails, no summary
                // appears at all.
                int importedCount = 0;
                foreach (var cs in cardcodes)
                {
                    // Source forms with no entry in dictForm are skipped silently and are not
                    // counted in the final message.
                    if (dictForm.ContainsKey(cs.Value))
                    {
                        var crtparam = new DocCrtParam();
                        // Target form comes from dictForm keyed by the source form; the source
                        // card code is the dictionary key.
                        crtparam.FormCode = (decimal)dictForm[cs.Value];
                        crtparam.PerDate = PerDate;
                        crtparam.PerType = PerType;
                        crtparam.IDOrg = Globals.CurrentFirm;
                        crtparam.OrgEDRPOU = Globals.CurrentFirmEDRPOU;
                        crtparam.CrtUserId = Globals.UserID;
                        // Example: the first mapped entry creates document 501 with no parent,
                        // parentid becomes 501, and each later document is created with IDParent
                        // 501.
                        if (parentid > 0)
                        {
                            crtparam.IDParent = parentid;
                        }
                        // Creation is outside the try block, so an exception here leaves the
                        // method at once, with no message from it and no further entries
                        // processed.
                        var cardcode = ObjHelper.GetReps.CreateDocument(crtparam);
                        if (parentid == 0)
                            parentid = cardcode;

                        // The new document is opened before the try block; a failure while
                        // opening the source is reported and the new document is still disposed.
                        var doc1 = ObjHelper.GetReps.OpenDocument(cardcode, true);
                        try
                        {
                            var doc2 = ObjHelper.GetReps.OpenDocument(cs.Key, true);
                            try
                            {
                                // The whole dataset of the source replaces that of the new
                                // document and is saved through the same repository.
                                var ds = doc2.GetDocumentDS();
                                doc1.SetDocumentDS(ds);
                                doc1.SaveDocument(ObjHelper.GetReps);
                                importedCount++;
                            }
                            finally
                            {
                                doc2.Dispose();
                                doc2 = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            // The error is shown with its stack trace and the loop goes on with
                            // the next entry.
                            MsgBox.Show( ex.Message + Environment.NewLine + ex.StackTrace,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            isError = true;
                        }
                        finally
                        {
                            doc1.Dispose();
                            doc1 = null;
                        }
                    }
                }
                if (!isError)
                {
                    // The noun is singular only for exactly 1; 0 and every other count use the
                    // plural form.
                    MsgBox.Show(string.Format("Імпортовано до періоду \"{0}\" - {1} {2}", PeriodInfo.GetPeriodAnsiName(PerDate, PerType), importedCount, importedCount == 1 ? "звіт" : "звітів"));
                }
            }
        }

        /// <summary>
        /// Silent check of the children of idparent only; returns true at the first locked child
        /// and false for an empty or missing table. The table is disposed when the check ends.
        /// </summary>
        internal static bool CheckBlockDocByIdparent(Int64 idparent)
        {
            bool Result = false;
            using (DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(idparent))
            {
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // Rows with a null or DBNull code and codes of zero or less are skipped.
                        if (row["CODE"] != null && row["CODE"] != DBNull.Value)
                        {
                            long cd = Convert.ToInt64(row["CODE"]);
                            if (cd > 0)
                            {
                                if (CheckBlockDoc(cd))
                                {
                                    Result = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// Silent lock check used for one card code. In local mode only tabs of this window are
        /// looked at, not the block-resource interface that CheckBlockingDoc asks. In network mode
        /// the same three remote conditions as CheckBlockingDoc apply first.
        /// </summary>
        internal static bool CheckBlockDoc(long cd)
        {
            if (!ResourceLifeTimeManager.IsNetRealization)
            {
                return CheckForLocalBlocking(cd);
            }

            System.Guid g = ObjHelper.GetBlockedResource.GetDocResourceID(cd);

            // An empty Guid means the service knows no resource for this document.
            bool isLocked = (g != System.Guid.Empty);

            if (isLocked)
            {
                // This client's own resource does not count as a lock.
                isLocked = !ResourceLifeTimeManager.ClientLifeTimeResourceInstance.IsResourceExists(g);
            }

            if (isLocked)
            {
                UserInfo userInfo = ObjHelper.GetBlockedResource.GetUserInfo(g);

                // Without an owner record the remote lock is dropped and the open tabs decide.
                isLocked = (userInfo != null);


            }

            // Reached when no remote lock was confirmed, so a document open in a tab of this
            // window is reported as locked.
            if (!isLocked)
            {
                isLocked = CheckForLocalBlocking(cd);
            }
            return isLocked;
        }

        /// <summary>
        /// Scans the main window's tabs for the document. Three tab types are recognized, each
        /// reaching the card code by its own path; tabs of any other type are ignored. Returns true
        /// at the first match.
        /// </summary>
        internal static bool CheckForLocalBlocking(long cd)
        {
            bool isLocked = false;
            foreach (UserControl uc in Globals.MainWindow.TabUserControls)
            {
                UCDocMain2 tabMainWindow = uc as UCDocMain2;
                if (tabMainWindow != null)
                {
                    var tab = tabMainWindow;
                    if (tab.CurDoc != null && tab.CurDoc.Doc != null && tab.CurDoc.Doc.FCardCode == cd)
                    {
                        isLocked = true;
                        break;
                    }
                    // A tab of this type cannot be one of the other two, so the remaining casts
                    // are skipped.
                    continue;
                }

                UCDocEdit2 tabDocEdit = uc as UCDocEdit2;
                if (tabDocEdit != null)
                {
                    var tab = tabDocEdit;
                    if (tab.Doc != null && tab.Doc.FCardCode == cd)
                    {
                        isLocked = true;
                        break;
                    }
                    continue;
                }

                EvreTix.Nakl.FiscalAcc.UCVAT tabVATWindow = uc as EvreTix.Nakl.FiscalAcc.UCVAT;
                if (tabVATWindow != null)
                {
                    var tab = tabVATWindow;
                    if (tab._DocEdit != null && tab._DocEdit.Doc != null && tab._DocEdit.Doc.FCardCode == cd)
                    {
                        isLocked = true;
                        break;
                    }
                    continue;
                }
            }
            return isLocked;
        }

        /// <summary>
        /// Returns a document that is signed or awaiting signatures to the prepared state. Each
        /// gate returns without changes: state outside the allowed list, a lock on the documents
        /// under the grid's active row, or a failed signer check. After that the signing-registry
        /// entries and journal signatures are deleted, and the status is reset only if the registry
        /// deletion reports true.
        /// </summary>
        public static void ChangeDoc(ZDocumentImplData DocYrl, UltraGrid ugDocTree, FillNextActionTab del)
        { 
            // no document chosen (an empty register): nothing to change
            if (DocYrl == null)
                return;
            var cd = DocYrl.FCardCode;
			// The state is read from the repository, so a stale FDocSendStt on DocYrl does not
			// affect the gate.
			var curstate = (DocSendStt)ObjHelper.GetReps.GetDocSendStt(cd);

			// для документов находящихся в данных статусах открывать форму в режиме редактирования
			switch (curstate)
			{
				// The same five states enable the change button in SetChangeDocActive; both lists
				// need to stay equal or the button and this gate disagree.
				case DocSendStt.NO_SIGNED:
				case DocSendStt.SIGNED:
				case DocSendStt.WAITING_STAMP:
				case DocSendStt.FOR_BUH_SIGNED:
				case DocSendStt.NO_DOC_REPLICATE:
					break;
				default:
					return;
			}

			// Looks at the grid's active top row and its child documents rather than at cd itself,
			// and may show a lock message.
			if (CheckBlockingDoc(ugDocTree))
			{
				return;
			}

			// проверка подписантов если подписей не быдло
			if (!Utils.CheckSigners(cd, false))
			{
				// Returning here happens before anything has been deleted.
				return;
			}

			// Its result decides whether the status is reset; the journal deletion on the next
			// line runs either way.
			var isdel = ObjHelper.GetReps.DeleteFromDocSigningReestr(null, cd);
			ObjHelper.GetReps.DeleteFromCardJournalAllSign(cd);

			if (isdel)
			{
				//Статус документа - Подготовленый
				ObjHelper.GetReps.SaveDocStatus(cd, 1);
				//Состояние документа - Не посылался
				ObjHelper.GetReps.SaveDocSTT(cd, 0);

				//если есть подчиненные документы, меняем состояние у всех
				if (DocYrl.FormCode == 13119 || DocYrl.FormCode == 13148 || DocYrl.FormCode == 13423 || DocYrl.FormCode == 13433 ||
					DocYrl.FormCode == 16151 || DocYrl.FormCode == 16194 || DocYrl.FormCode == 19738 || DocYrl.FormCode == 19776)
				{

					// Each child's reset depends on its own registry deletion; a child with
					// nothing deleted keeps its status and state.
					using (var dt = ObjHelper.GetReps.GetCardCodesByIdParent(cd))
					{
						foreach (DataRow row in dt.Rows)
						{
							if (row["CODE"] != null && row["CODE"] != DBNull.Value)
							{
								long curcd = Convert.ToInt64(row["CODE"]);
								if (curcd > 0)
								{
									var isdelchild = ObjHelper.GetReps.DeleteFromDocSigningReestr(null, curcd);
									ObjHelper.GetReps.DeleteFromCardJournalAllSign(curcd);

									if (isdelchild)
									{
										//Статус документа - Подготовленый
										ObjHelper.GetReps.SaveDocStatus(curcd, 1);
										//Состояние документа - Не посылался
										ObjHelper.GetReps.SaveDocSTT(curcd, 0);
									}
								}
							}
						}
					}
				}

				// The in-memory object is brought in line with what was just saved, and its
				// signature data is cleared.
				DocYrl.FDocSendStt = DocSendStt.PREPARED;
				DocYrl.FStatus = DocStatus.PROBA;
				DocYrl.FDocSignData = null;

				// Re-reads the state that was just saved, so the change button follows the stored
				// value rather than DocYrl.
				SetChangeDocActive(cd);

				if (Globals.ModernView)
				{
					// del must not be null when the modern view is on.
					del();
				}
			}
		}

		/// <summary>
		/// Enables the change_doc button exactly for the states ChangeDoc accepts and disables it
		/// for all others. Card codes of zero or less and a missing button leave the toolbar
		/// untouched.
		/// </summary>
		public static void SetChangeDocActive(long CurrYrlCardCode)
        {
			if (CurrYrlCardCode > 0 )
			{
				int sendstat = ObjHelper.GetReps.GetDocSendStt(CurrYrlCardCode);

				ToolBase but = Globals.MainWindow.GetButtonToolByName("change_doc");

				if (but != null)
				{
					switch ((DocSendStt)sendstat)
					{
						case DocSendStt.NO_SIGNED:
						case DocSendStt.SIGNED:
						case DocSendStt.WAITING_STAMP:
						case DocSendStt.FOR_BUH_SIGNED:
						case DocSendStt.NO_DOC_REPLICATE:
							but.SharedProps.Enabled = true;
							break;
						default:
							but.SharedProps.Enabled = false;
							break;
					}
				}
			}
		}

		/// <summary>
		/// Lays out both bands of the document tree and returns the same grid; every named column
		/// is expected in both bands. Band 1 holds the child documents linked by IDPARENT.
		/// </summary>
		public static UltraGrid PrepareAppendixGrid(UltraGrid ugDocTree, DateTime PerDate)
        {
			ugDocTree.DisplayLayout.Bands[0].Columns["FORMCODE"].Hidden = true;
			ugDocTree.DisplayLayout.Bands[0].Columns["CARDCODE"].Hidden = true;

			ugDocTree.DisplayLayout.Bands[0].Columns["MODDATE"].Format = "dd.MM.yyyy HH:mm:ss";

			ugDocTree.DisplayLayout.Bands[0].Columns["MODDATE"].Header.Caption = "Дата модифікації";
			ugDocTree.DisplayLayout.Bands[0].Columns["CHARCODE"].Header.Caption = "Код";
			ugDocTree.DisplayLayout.Bands[0].Columns["NAME"].Header.Caption = "Найменування";

			ugDocTree.DisplayLayout.Bands[0].Columns["STATUS"].Hidden = true;

			ugDocTree.DisplayLayout.Bands[0].Columns["LISTSCNT"].Header.Caption = "Листів";

			// From the Date01_2016 period on, the STAN column is shown instead of DOCSTATUS; band
			// 1 repeats the same test.
			if (PerDate >= ZvitInterface.ZMonthPersValidate.Date01_2016)
			{
				ugDocTree.DisplayLayout.Bands[0].Columns["DOCSTATUS"].Hidden = true;
				ugDocTree.DisplayLayout.Bands[0].Columns["STAN"].Hidden = false;
				ugDocTree.DisplayLayout.Bands[0].Columns["STAN"].Header.Caption = "Стан";
			}
			else
			{
				ugDocTree.DisplayLayout.Bands[0].Columns["STAN"].Hidden = true;
				ugDocTree.DisplayLayout.Bands[0].Columns["DOCSTATUS"].Hidden = false;
				ugDocTree.DisplayLayout.Bands[0].Columns["DOCSTATUS"].Header.Caption = "Статус";
			}

			ugDocTree.DisplayLayout.Bands[0].Columns["FORM_TYPE"].Hidden = true;
			ugDocTree.DisplayLayout.Bands[0].Columns["FORM_TYPENAME"].Header.Caption = "Тип";
			ugDocTree.DisplayLayout.Bands[0].Columns["FORM_TYPENAME"].Hidden = false;

			ugDocTree.DisplayLayout.Bands[0].Columns["SENDSTT"].Hidden = true;
			ugDocTree.DisplayLayout.Bands[0].Columns["ERRKVT"].Hidden = true;

			//убираем состояния
			if (!Globals.ModernView)
			{
				// In the classic view the receipt code columns are hidden and only the receipt
				// columns are captioned.
				ugDocTree.DisplayLayout.Bands[0].Columns["CODEKVT1"].Hidden = true;
				ugDocTree.DisplayLayout.Bands[0].Columns["CODEKVT2"].Hidden = true;
				ugDocTree.DisplayLayout.Bands[0].Columns["CODEKVT3"].Hidden = true;

				ugDocTree.DisplayLayout.Bands[0].Columns["KVT1"].Header.Caption = "Повідомлення";
				ugDocTree.DisplayLayout.Bands[0].Columns["KVT2"].Header.Caption = "№1";
				ugDocTree.DisplayLayout.Bands[0].Columns["KVT3"].Header.Caption = "№2";
			}

			ugDocTree.DisplayLayout.Bands[1].Columns["FORMCODE"].Hidden = true;
			ugDocTree.DisplayLayout.Bands[1].Columns["CARDCODE"].Hidden = true;

			ugDocTree.DisplayLayout.Bands[1].Columns["MODDATE"].Format = "dd.MM.yyyy HH:mm:ss";

			ugDocTree.DisplayLayout.Bands[1].Columns["IDPARENT"].Hidden = true;

			ugDocTree.DisplayLayout.Bands[1].Columns["MODDATE"].Header.Caption = "Дата модифікації";
			ugDocTree.DisplayLayout.Bands[1].Columns["CHARCODE"].Header.Caption = "Код";
			ugDocTree.DisplayLayout.Bands[1].Columns["NAME"].Header.Caption = "Найменування";

			ugDocTree.DisplayLayout.Bands[1].Columns["STATUS"].Hidden = true;

			ugDocTree.DisplayLayout.Bands[1].Columns["LISTSCNT"].Header.Caption = "Листів";

			if( PerDate >= ZvitInterface.ZMonthPersValidate.Date01_2016)
			{
				ugDocTree.DisplayLayout.Bands[1].Columns["DOCSTATUS"].Hidden = true;
				ugDocTree.DisplayLayout.Bands[1].Columns["STAN"].Hidden = false;
				ugDocTree.DisplayLayout.Bands[1].Columns["STAN"].Header.Caption = "Стан";
			}
			else
			{
				ugDocTree.DisplayLayout.Bands[1].Columns["STAN"].Hidden = true;
				ugDocTree.DisplayLayout.Bands[1].Columns["DOCSTATUS"].Hidden = false;
				ugDocTree.DisplayLayout.Bands[1].Columns["DOCSTATUS"].Header.Caption = "Статус";
			}

			ugDocTree.DisplayLayout.Bands[1].Columns["FORM_TYPE"].Hidden = true;
			ugDocTree.DisplayLayout.Bands[1].Columns["FORM_TYPENAME"].Header.Caption = "Тип";
			ugDocTree.DisplayLayout.Bands[1].Columns["FORM_TYPENAME"].Hidden = false;

			ugDocTree.DisplayLayout.Bands[1].Columns["SENDSTT"].Hidden = true;
			ugDocTree.DisplayLayout.Bands[1].Columns["ERRKVT"].Hidden = true;

			//убираем состояния
			ugDocTree.DisplayLayout.Bands[1].GroupHeadersVisible = false;
			// Child rows get no headers of their own and sit under the top band's headers.
			ugDocTree.DisplayLayout.Bands[1].ColHeadersVisible = false;
			ugDocTree.DisplayLayout.Bands[1].Override.HeaderPlacement = HeaderPlacement.FixedOnTop;

			// Passing true expands every level, so each child document is visible under its
			// parent.
			ugDocTree.Rows.ExpandAll(true);

			return ugDocTree;
		}
		
		/// <summary>
		/// Appends a state title to labelState and action lines to labelSrc, each line a DOT
		/// followed by the action text, with BR between lines. AccExport gates signing and sending
		/// actions, AccEditDocument gates editing. The caller is expected to pass empty builders,
		/// because the final empty check looks at the whole of labelSrc.
		/// </summary>
		public static void FillNextActionTabAppendix5And6(long CurrYrlCardCode, StringBuilder labelSrc, StringBuilder labelState, 
			bool AccExport, bool AccEditDocument )
		{
				DocSendStt curstate = (DocSendStt)ObjHelper.GetReps.GetDocSendStt(CurrYrlCardCode);

				// The signing queue of the current firm decides which helper runs in the states
				// that wait for signatures.
				SignInfo[] si = ZvitInterface.DocSignHelper.CreateSignQueueList(Globals.CurrentFirm, 0);

				switch (curstate)
				{
					case DocSendStt.PREPARED:
						labelState.Append(ZvitInterface.Doc.DocEditAction.TitleNew);
						if (AccExport)
						{
							labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
							labelSrc.Append(ZvitInterface.Doc.DocEditAction.Sign);
						}
						break;
					case DocSendStt.FOR_BUH_SIGNED:
						
						// Priority: BuhRdy, then Buh, Dir, FizRdy, then an empty queue; a
						// non-empty queue matching none of these appends nothing, and NDLimited
						// follows.
						if (SignInfo.ContainsState(si, DocSignState.BuhRdy))
						{
							labelState.Append(ZvitInterface.Doc.DocEditAction.TitleForBuhSign);
							if (AccExport)
							{
								labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
								labelSrc.Append(ZvitInterface.Doc.DocEditAction.Sign);
								labelSrc.Append(ZvitInterface.Doc.DocEditAction.BR);
							}
							if (AccEditDocument)
							{
								labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
								labelSrc.Append(ZvitInterface.Doc.DocEditAction.Edit);
							}
						}
						else if (SignInfo.ContainsState(si, DocSignState.Buh))
						{
							SetForSignBuh(labelSrc, labelState, AccExport, AccEditDocument);
						}
						else if (SignInfo.ContainsState(si, DocSignState.Dir))
						{
							SetForSignDir(labelSrc, labelState, AccExport, AccEditDocument);
						}
						else if (SignInfo.ContainsState(si, DocSignState.FizRdy))
						{
							SetForSignFiz(labelSrc, labelState, AccExport, AccEditDocument);
						}
						else if (si.Length == 0)
						{
							labelState.Append(ZvitInterface.Doc.DocEditAction.TitleForSignAnybody);
							if (AccEditDocument)
							{
								labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
								labelSrc.Append(ZvitInterface.Doc.DocEditAction.Edit);
							}
						}
						break;
					case DocSendStt.NO_SIGNED:
						// Without Buh or Dir in the queue the stamp text is used.
						if (SignInfo.ContainsState(si, DocSignState.Buh))
						{
							SetForSignBuh(labelSrc, labelState, AccExport, AccEditDocument);
						}
						else if (SignInfo.ContainsState(si, DocSignState.Dir))
						{
							SetForSignDir(labelSrc, labelState, AccExport, AccEditDocument);
						}
						else
						{
							SetForSignStamp(labelSrc, labelState, AccExport, AccEditDocument);
						}
						break;
					case DocSendStt.SIGNED:
						if (SignInfo.ContainsState(si, DocSignState.Dir))
						{
							SetForSignDir(labelSrc, labelState, AccExport, AccEditDocument);
						}
						else
						{
							SetForSignStamp(labelSrc, labelState, AccExport, AccEditDocument);
						}
						break;
					case DocSendStt.WAITING_STAMP:
						// Always the stamp text, whatever the queue holds.
						SetForSignStamp(labelSrc, labelState, AccExport, AccEditDocument);
						break;
					case DocSendStt.FOR_FIZ_SIGNED:
						SetForSignFiz(labelSrc, labelState, AccExport, AccEditDocument);
						break;
					case DocSendStt.SENT:
						// The states from here down to REPLICATED_TO_MAIN add their reading
						// actions whatever the access flags; only sending to the corporate side
						// needs AccExport.
						labelState.Append(ZvitInterface.Doc.DocEditAction.TitleSent);
						labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
						labelSrc.Append(ZvitInterface.Doc.DocEditAction.CheckRpl);

						break;
					case DocSendStt.DELIVERED:
						labelState.Append(ZvitInterface.Doc.DocEditAction.TitleDelivered);
						labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
						labelSrc.Append(ZvitInterface.Doc.DocEditAction.ReadKvt1);
						labelSrc.Append(ZvitInterface.Doc.DocEditAction.BR);
						labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
						labelSrc.Append(ZvitInterface.Doc.DocEditAction.CheckMail);

						break;
					case DocSendStt.PROCESSED:
						labelState.Append(ZvitInterface.Doc.DocEditAction.TitleHasKvt1);
						labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
						labelSrc.Append(ZvitInterface.Doc.DocEditAction.ReadKvt2);
						labelSrc.Append(ZvitInterface.Doc.DocEditAction.BR);
						labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
						labelSrc.Append(ZvitInterface.Doc.DocEditAction.CheckMail);

						break;
					case DocSendStt.ACEPTED:
						labelState.Append(ZvitInterface.Doc.DocEditAction.TitleAccepted);
						labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
						labelSrc.Append(ZvitInterface.Doc.DocEditAction.ReadLastKvt);
						labelSrc.Append(ZvitInterface.Doc.DocEditAction.BR);
						if (AccExport)
						{
							labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
							labelSrc.Append(ZvitInterface.Doc.DocEditAction.SendToCorp);
						}

						break;
					case DocSendStt.FAULTED:
						labelState.Append(ZvitInterface.Doc.DocEditAction.TitleRejected);
						labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
						labelSrc.Append(ZvitInterface.Doc.DocEditAction.ReadLastKvt);
						labelSrc.Append(ZvitInterface.Doc.DocEditAction.BR);
						if (AccExport)
						{
							labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
							labelSrc.Append(ZvitInterface.Doc.DocEditAction.SendSent);
							labelSrc.Append(ZvitInterface.Doc.DocEditAction.BR);
							labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
							labelSrc.Append(ZvitInterface.Doc.DocEditAction.SendToCorp);
						}

						break;
					case DocSendStt.REPLICATED_TO_MAIN:
						labelState.Append(ZvitInterface.Doc.DocEditAction.TitleDeliveredToMain);
						labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
						labelSrc.Append(ZvitInterface.Doc.DocEditAction.CheckMainFromMail);

						break;

					// These states append nothing, so labelSrc ends with NDLimited.
					case DocSendStt.EARLIER_SENT:
						break;
					case DocSendStt.EARLIER_ACEPTED:
						break;

					case DocSendStt.WAITING_RESPONSE:
						break;
					case DocSendStt.DECRYPTED:
						break;
					case DocSendStt.CHECKDECRYPTED:
						break;


					case DocSendStt.GENERATE_ERROR:
						break;

					case DocSendStt.BUH_FOR_SIGN:
						break;
					case DocSendStt.EARLIER_NOT_CHECKED:
						break;

				}

				// Trim makes text of spaces only count as empty.
				if (labelSrc.ToString().Trim() == string.Empty)
				{
					labelSrc.Append(ZvitInterface.Doc.DocEditAction.NDLimited);
				}
			

		}

		/// <summary>
		/// Формирует состояние для состояния - ожидание подтверждения бухгалтера
		/// </summary>
		private static void SetForSignBuh(StringBuilder labelSrc, StringBuilder labelState, bool AccExp, bool AccEdit)
		{
			// Appends TitleForDirSign; with both flags labelSrc gets DOT Sign BR DOT Edit, with
			// neither it stays empty.
			labelState.Append(ZvitInterface.Doc.DocEditAction.TitleForDirSign);
			if (AccExp)
			{
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.Sign);
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.BR);
			}
			if (AccEdit)
			{
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.Edit);
			}

		}

		/// <summary>
		/// Формирует состояние для состояния - ожидание подтверждения руководителя
		/// </summary>
		private static void SetForSignDir(StringBuilder labelSrc, StringBuilder labelState, bool AccExp, bool AccEdit)
		{
			// Appends TitleForStampSign with the same action layout as SetForSignBuh.
			labelState.Append(ZvitInterface.Doc.DocEditAction.TitleForStampSign);
			if (AccExp)
			{
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.Sign);
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.BR);
			}
			if (AccEdit)
			{
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.Edit);
			}
		}
		
		/// <summary>
		/// Produces the same title and actions as SetForSignDir.
		/// </summary>
		private static void SetForSignFiz(StringBuilder labelSrc, StringBuilder labelState, bool AccExp, bool AccEdit)
		{
			labelState.Append(ZvitInterface.Doc.DocEditAction.TitleForStampSign);
			if (AccExp)
			{
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.Sign);
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.BR);
			}
			if (AccEdit)
			{
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.Edit);
			}
		}

		/// <summary>
		/// Формирование состояния для состояния - ожидание проставления печати
		/// </summary>
		private static void SetForSignStamp(StringBuilder labelSrc, StringBuilder labelState, bool AccExp, bool AccEdit)
		{
			// Up to three lines in order Send, Edit, SendToCorp. Example: both flags give DOT Send
			// BR DOT Edit BR DOT SendToCorp; AccEdit alone gives DOT Edit followed by a trailing
			// BR.
			labelState.Append(ZvitInterface.Doc.DocEditAction.TitleSigned);
			if (AccExp)
			{
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.Send);
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.BR);
			}
			if (AccEdit)
			{
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.Edit);
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.BR);
			}
			if (AccExp)
			{
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
				labelSrc.Append(ZvitInterface.Doc.DocEditAction.SendToCorp);
			}
            
		}

        /// <summary>
        /// Получить дату(1-е число) месяца.
        /// 1)'nMonth'
        /// Нумерация в пределах квартала: 1, 2, 3 (остальные зн. недопустимы)
        /// 2)'perDate'
        /// Дата окончания квартала (напр., 10/07/2012 - третий квартал 2012г)
        /// 'perDate', полученная  из  базы - напр., 2012-07-31 00:00:00.000.
        /// </summary>
        public static DateTime GetDateByNMonth(long nMonth, DateTime perDate)
        {
            // Moves to day 1 of perDate's month, for example day 31 becomes day 1 by adding minus
            // 30 days.
            var tm = perDate.AddDays(1 - perDate.Day);
            // Shifts back from the quarter's last month: with perDate in month 9 and nMonth 1,
            // month 9 minus 2 gives month 7; nMonth 3 keeps month 9. nMonth is not checked here,
            // so 0 gives the month before the quarter.
            tm = tm.AddMonths((int)nMonth - 3);
            // Drops any time of day carried by perDate.
            return tm.Date;
        }

        /// <summary>
        /// Получить дату(1-е число) месяца и прибавить 1 месяц,
        /// затем вычесть 1 день
        /// </summary>
        public static DateTime GetDateEndByNMonth(long nMonth, DateTime perDate)
        {
            // Example: nMonth 1 in a quarter ending in month 9 gives day 1 of month 7, plus one
            // month is day 1 of month 8, minus one day is day 31 of month 7; AddMonths takes care
            // of month lengths.
            var dtEnd = GetDateByNMonth(nMonth, perDate);
            dtEnd = dtEnd.AddMonths(1);
            return dtEnd.AddDays(-1);
        }

        /// <summary>
        /// Check Number Month(1,2,3)
        /// </summary>
        /// <param name="nMonth">Номер месяца</param>
        public static bool CheckNMonth(long? nMonth)
        {
            // The explicit null test is needed because both lifted comparisons are false for null,
            // so null would otherwise pass as valid. Callers should call this before the date
            // helpers, which accept any value.
            if (nMonth == null || nMonth < 1 || nMonth > 3)
            {
                MsgBox.Show("Вкажіть номер місяця від 1 до 3");
                return false;
            }
            return true;
        }
    }
}

/*
 * Opens a document card inside this control and runs the menu commands that act on it. AddDoc gets
 * or receives the document data, sets read-only and blocking rules, offers to skip very large
 * tables, and builds an RTFDocNav that holds visual adapters (print form and electronic form for
 * RTF documents, an edit adapter otherwise). AddChildDoc then adds navigations for linked
 * documents, and AddNavToList registers the result. If the script engine rejects a document's VB
 * script, CorrectScriptTxt rewrites its line breaks in the stored template. The menu handlers work
 * through ParentNavControl, CurrNavControl, _CurrNav, MainNav and _DocNavList, and copy the
 * notation tab's text into the document before saving. Signing goes through ToSigningReestr, and
 * PDF export reads and stores its folder in the user config.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using ZvitData;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc.RTFView.ControlAdapter;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RTFDoc;
using ZvitShared.Client;
using ZvitShared.Helpers;
using ZvitClientInterface;

namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// Панель-описатель документа, окно визуализации документа
    /// формата RTF и все его элементы управления
    /// </summary>
    public partial class UCDoc : UserControl, ITabUserControl2, ITabUserControl, ITabUserControl4, ITabUserClose, ITabPropsDocEditAdapter, ITabUserPopUp
    {
        #region Navigation & Visualzation Methods

        /// <summary>
        /// Добавить документ
        /// </summary>
        /// <param name="cardCode">Кодовый контрол документа в таблице RDCard</param>
        /// <param name="docImplData">Экземпляр реализации интерфейса ZvitInterface.IZDocumentImplData</param>
        /// <param name="readOnlyMode"></param>
        /// <param name="isArchive"></param>
        /// <remarks>Это основной метод для навигации и визуализации документов.</remarks>
        public void AddDoc(long cardCode, ZDocumentImplData docImplData, bool readOnlyMode, bool isArchive, bool disableSendPartner)
        {
            // ModernView is set before any adapter exists, because the print adapter copies it
            // from this object further down.
            RTFDocNav docNav = new RTFDocNav
            {
                ModernView = true
            };
            // The outer try turns most failures into a log entry with no navigation added. Only
            // the exceptions chosen in the final catch reach the caller.
            try
            {
                // The inner try wraps only opening and the first flag setup, so a script error can
                // be handled here without aborting the rest of the method.
                try
                {
                    // Создание и инициализация обьектов визуализаций документа. Открытие или создание экземпляра документа.
                    if (docImplData == null)
                    {
                        // A document opened from the archive also sets _isarchived for this
                        // control. Documents passed in by the caller never change that flag.
                        if (isArchive)
                        {
                            docImplData = ObjHelper.GetReps.OpenDocumentFromArchive(cardCode);
                            _isarchived = true;
                        }
                        else
                        {
                            docImplData = ObjHelper.GetReps.OpenDocument(cardCode, false);
                        }
                    }

                    // PermanentReadOnly marks the navigation itself, while ReadOnly on the data
                    // can still be set later by blocking, state or the large-table prompt.
                    if (readOnlyMode)
                    {
                        docImplData.ReadOnly = true;
                        docNav.PermanentReadOnly = true;
                    }

                    // Documents whose SendSttPrepare is false are shown read-only in the
                    // navigation, independent of the readOnlyMode argument.
                    docNav.DocumentReadonly = !docImplData.SendSttPrepare;
                }
                catch (ElreNor.VBScriptException)
                {
                    // пробуем откорректировать проблемный скрипт и сгенерировать документ из нового шаблона
                    RTFTmplDS.RDCARDDataTable cardTable = ObjHelper.GetRTFs.GetRTFTemplate(cardCode);
                    // Only a template row whose GUID column is null gets repaired. A missing
                    // template or one with a GUID is left alone, and the method continues with
                    // whatever docImplData holds.
                    if (cardTable != null && cardTable[0].IsGUIDNull())
                    {
                        VisualDocument document = VisualDocument.FromBinaryStrig(Encoding.GetEncoding(1251).GetString((byte[])cardTable.Rows[0]["DATA"]));
                        // The row is only written back when CorrectScriptTxt actually changed the
                        // script text. If the text already had CR LF breaks everywhere, nothing is
                        // saved.
                        if (document != null && CorrectScriptTxt(document))
                        {
                            cardTable.Rows[0]["DATA"] = Encoding.GetEncoding(1251).GetBytes(document.ToBinaryString());
                            ObjHelper.GetRTFs.UpdateRTFRDCard(cardTable);
                            string templateGuid = cardTable[0].IsGUIDNull()? null: cardTable[0].GUID;
                            // Opens the template object for the current firm and user so its
                            // RtfDocTmpl copy of the script can be repaired as well, apart from
                            // the card row just saved.
                            ZvitInterface.RTFDoc.ZRTFTemplateImplData tmplData = ObjHelper.GetRFTmpl.OpenRTFTemplate(cardTable.Rows[0]["CharCode"].ToString(), ZvitClientInterface.Client.Globals.CurrentFirm, templateGuid, ZvitClientInterface.Client.Globals.UserID, null);
                            if (tmplData != null && CorrectScriptTxt(tmplData.RtfDocTmpl))
                            {
                                // The repaired template is rebuilt as an RTFDocument from its own
                                // binary string before saving, so the saved object carries the new
                                // script text.
                                tmplData.RtfDocTmpl = RTFDocument.FromBinaryRTFString(((VisualDocument)tmplData.RtfDocTmpl).ToBinaryString());
                                ObjHelper.GetRFTmpl.SaveRTFTemplate(tmplData);
                            }
                        }
                    }
                }
                // When the script error came from the open call itself, docImplData is still null
                // here. The method returns without a navigation and nothing is shown this time.
                if (docImplData == null)
                {
                    return;
                }
                // A blocked document opened for editing shows the block message and is then forced
                // read-only whatever the user answers. A blocked document already read-only gets
                // neither the message nor a lifetime registration.
                if (docImplData.IsBlocked && !docImplData.ReadOnly)
                {
                    MsgBox.Show(ZvitInterface.Doc.DocEdit.BlockDocMessage, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);
                    docImplData.ReadOnly = true;
                }
                else if(!docImplData.IsBlocked  && ResourceLifeTimeManager.IsNetRealization)
                {
                    // Only unblocked documents in the network mode register their resource ID with
                    // the client lifetime manager.
                    ResourceLifeTimeManager.ClientLifeTimeResourceInstance.AddClientLifeTimeResource(docImplData.DocResourceID);
                }
                // Заполняем базовые параметры основного экземпляра навигации
                docNav.CardCode = cardCode;
                // DisableSendPartner is copied as given. It is not derived from the document
                // state.
                docNav.DisableSendPartner = disableSendPartner;

                // Если заполнены время последней модификации и пользователь
                if(!docImplData.FCardData.IsMODDATENull())
                {
                    // The modification date and user are taken only when the card columns are not
                    // DB null, so the navigation keeps its defaults for new or never-modified
                    // cards.
                    docNav.ModDate = docImplData.FCardData.MODDATE;
                }
                if(!docImplData.FCardData.IsMODUSERNull())
                {
                    docNav.ModUser = docImplData.FCardData.MODUSER;
                }
                // добавление RTF документа
                if(docImplData.GetDocumentInstance() is RTFDocument)
                {
                    // проверка размера динамических таблиц документа
                    int totalRecords = 0;
                    // Rows are summed over every DataTable property. For example, two tables with
                    // 6000 and 5000 rows give 11000, which is over the limit and triggers the
                    // prompt.
                    RTFDocument doc = docImplData.GetDocumentInstance() as RTFDocument;
                    foreach (PropertyInfo pi in doc.Properties)
                    {
                        if(pi.Type == TypeProperty.DataTable)
                        {
                            totalRecords += doc.GetTable(pi.Name).GetRowCount();
                        }
                    }
                    // The limit applies to the sum across all tables, not to any single table.
                    if (totalRecords > 10000)
                    {
                        // Yes opens read-only with the tables emptied, No opens the full document,
                        // and Cancel aborts the open.
                        DialogResult ddr = MsgBox.Show("Кількість записів в динамічній таблиці документа перевищує 10000, при відкритті можливі затримки. Відкрити документ без відображення табличної частини?",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
                        if (ddr == DialogResult.Cancel)
                        {
                            // если пользователь не хочет открывать документ - закроем его и обработает это в панели
                            ObjHelper.GetReps.CloseDocument(docImplData.FCardCode);
                            // The document is closed on the server before the throw. Error code 11
                            // is one of the codes the final catch rethrows, so the caller sees the
                            // cancellation.
                            throw new DocOperationException("Відкриття документа скасовано користувачем") { OperErrorCode = 11 };
                        }
                        else if (ddr == DialogResult.Yes)
                        {
                            // откроем документ в режиме просмотра, очистим динамические таблицы
                            docImplData.ReadOnly = true;
                            // The rows are cleared only in the loaded instance, and the document
                            // was made read-only just above, so the emptied tables are not saved
                            // back through this view.
                            foreach (PropertyInfo pi in doc.Properties)
                            {
                                if (pi.Type == TypeProperty.DataTable)
                                {
                                    ((ICollection<IDocumentRow>)doc.GetTable(pi.Name)).Clear();
                                }
                            }
                        }
                    }

                    // An editable RTF document stays editable only in the Sealed or Fixed state.
                    // Any other state forces read-only here, after the blocking and large-table
                    // rules have run.
                    if(!docImplData.ReadOnly)
                    {
                        if (docImplData.FDocState != DocState.Sealed && docImplData.FDocState != DocState.Fixed)
                        {
                            docImplData.ReadOnly = true;
                        }
                    }
                    // создает панель визуализации документа
                    TxTextControlAdapter txnav = new TxTextControlAdapter(docImplData, panelDoc, _DogAccessToTmpl, null, null, _SubSystem);
                    txnav.ModernView = docNav.ModernView;

                    // The cast assumes an RTF document always carries a ZRTFTemplateImplData
                    // template. Its CHARCODE selects the per-template zoom setting.
                    string charCode = ((ZvitInterface.RTFDoc.ZRTFTemplateImplData)docImplData.FTmpl).TmplDS.RDCARD[0].CHARCODE;
                    string value;
                    // The saved zoom is stored under the key "zoom-" plus the template char code,
                    // so each template kind keeps its own zoom.
                    GetConfigValue("zoom-" + charCode, out value);
                    if (!string.IsNullOrEmpty(value))
                    {
                        int zoom;
                        // A value that does not parse leaves the adapter's zoom unchanged. A
                        // parsed value outside MIN_ZOOM..MAX_ZOOM is clamped to the nearest bound
                        // before it is applied.
                        if (int.TryParse(value, out zoom))
                        {
                            if (zoom < MIN_ZOOM)
                                zoom = MIN_ZOOM;
                            else if (zoom > MAX_ZOOM)
                                zoom = MAX_ZOOM;

                            txnav.Zoom = zoom;
                        }
                    }

                    // Добавление данных в список таблиц страниц документа
                    docNav.DicDocNavAdd(RTFDocNavEnum.PrintForm, txnav);

                    // The electronic form view is created from the same document data and panel as
                    // the print form, so both tabs show one document instance.
                    IRTFDocNavVisualControl eformDocNavAdapter = RTFDocEForm.CtreateEFormView(docImplData, panelDoc);
                    docNav.DicDocNavAdd(RTFDocNavEnum.EForm, eformDocNavAdapter);

                    // Child navigations and the extra tabs are added before the delegates below
                    // are set. Those delegates run only later, on user actions.
                    AddChildDoc(docNav);
                    // The refresh delegate saves the parent navigation and, when the main
                    // document's send status is SignReject, runs the signing handler again.
                    eformDocNavAdapter.SetRefreshDelegate(() =>
                    {
                        ParentNavControl.Save();
                        if (MainNav.NavDocData.FDocSendStt == DocSendStt.SignReject)
                        {
                            toSignToolStripMenuItem_Click(null, null);
                        }
                    });
                    // This delegate runs when the electronic form asks for a context menu and
                    // opens it at the current cursor position.
                    eformDocNavAdapter.SetContextMenuDelegate(() =>
                    {
                        // The context menu is suppressed when running inside the WNDEvreTix
                        // interop host.
                        if(ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.WNDEvreTix)
                            ShowContextMenuAt(Cursor.Position);
                    });
                }
                else
                {
                    // создает панель редактирования документа
                    int mainWindowHalf = ZvitClientInterface.Client.Globals.MainWindow.MainWindowWidth - uPanelDogContent.Width - 100;
                    // Non-RTF documents get only a PrintForm entry, with no electronic form and no
                    // child documents.
                    IRTFDocNavVisualControl ucDocEditAdapter = new UcDocEditAdapter(docImplData,
                        mainWindowHalf, panelDoc);

                    // Добавление данных в список таблиц страниц документа
                    docNav.DicDocNavAdd(RTFDocNavEnum.PrintForm, ucDocEditAdapter);
                }
                // The navigation is registered only after every adapter has been created, so a
                // failure above leaves no partial navigation in the list.
                AddNavToList(docNav);
                // The control keeps the final blocking flag of the main document for its other
                // handlers.
                _isDocBlocked = docImplData.IsBlocked;
            }
            catch (Exception ex)
            {
                // A DocOperationException with code 10, 11, or 1 on an archive open goes to the
                // caller. Any other such exception is dropped without logging.
                if (ex is DocOperationException)
                {
                    DocOperationException doe = (DocOperationException)ex;
                    if(doe.OperErrorCode == 10 ||
                        doe.OperErrorCode == 11 ||
                        doe.OperErrorCode == 1 && isArchive
                        )
                    {
                        throw;
                    }
                }
                else
                {
                    ElreNor.VBScriptException vbe = null;
                    // The whole InnerException chain is searched, so a script error wrapped by
                    // other layers still reaches the caller as the script exception itself.
                    for (Exception e = ex; e != null; e = e.InnerException)
                    {
                        if (e is ElreNor.VBScriptException)
                        {
                            vbe = (ElreNor.VBScriptException)e;
                            break;
                        }
                    }
                    if (vbe != null)
                    {
                        throw vbe;
                    }
                    else
                    {
                        // Errors of any other kind are logged only, and the control stays without
                        // the new navigation.
                        Logger.LogException("UCDoc.AddDoc", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Добавить дочерний(подчиненный) документ
        /// </summary>
        /// <param name="parentNav">Навигация родителя</param>
        private void AddChildDoc(RTFDocNav parentNav)
        {
            // Linked documents come from the RDCARDLINKS rows of the parent's template. Links that
            // are not opened as documents are collected into the parent's LinkedDocs table.
            ZDocumentImplData docData = parentNav.NavDocData;
            RTFTmplDS.RDCARDLINKSDataTable myTable = parentNav.LinkedDocs;

            ZvitInterface.RTFDoc.ZRTFTemplateImplData tmplImplData = docData.FTmpl as ZvitInterface.RTFDoc.ZRTFTemplateImplData;
            if (docData == null)
                return;
            // Each link row is handled on its own. A failure on one child is reported inside the
            // loop and the remaining rows still run.
            for(int i=0; i<tmplImplData.TmplDS.RDCARDLINKS.Count; i++)
            {
                RTFTmplDS.RDCARDLINKSRow row = tmplImplData.TmplDS.RDCARDLINKS[i];
                {
                    // A navigation built from the parent is created for every row, but it is
                    // attached to the parent only when the linked card is opened as a child
                    // document.
                    RTFDocNav newParentDocNav = new RTFDocNav(parentNav);

                    DocResLinkType linkedType = (DocResLinkType)row.RTYPE;
                    // Binary and BinaryDyn links are not opened. Their rows are copied into
                    // LinkedDocs as they stand.
                    if (linkedType == DocResLinkType.Binary || linkedType == DocResLinkType.BinaryDyn)
                    {
                        myTable.ImportRow(row);
                    }
                    else
                    {
                        long doccode = row.DSTCODE;
                        try
                        {
                            RTFTmplDS.RDCARDDataTable table = ZvitInterface.ObjHelper.GetRtfDoc.GetRTFTemplate(doccode, false);
                            // A linked card whose template has a PARTCODE other than 6 is only
                            // listed in LinkedDocs. When no template row comes back at all, the
                            // code goes on and opens the card as a child document.
                            if (table.Count > 0 && table[0].PARTCODE != 6)
                            {
                                myTable.ImportRow(row);
                                continue;
                            }

                            ZvitInterface.ZDocumentImplData docImpData = ObjHelper.GetReps.OpenDocument(doccode, false);

                            // A blocked child is always read-only. Otherwise it follows the
                            // parent's read-only flag at the time the children are built.
                            if (docImpData.IsBlocked)
                            {
                                docImpData.ReadOnly = true;
                            }
                            else
                            {
                                docImpData.ReadOnly = docData.ReadOnly;
                            }

                            newParentDocNav.CardCode = doccode;
                            if (!docImpData.FCardData.IsMODDATENull())
                            {
                                newParentDocNav.ModDate = docImpData.FCardData.MODDATE;
                            }
                            if (!docImpData.FCardData.IsMODUSERNull())
                            {
                                newParentDocNav.ModUser = docImpData.FCardData.MODUSER;
                            }

                            if (docImpData.GetDocumentInstance() is RTFDocument)
                            {
                                if (!docImpData.ReadOnly)
                                {
                                    // The same state rule as the main document applies: an
                                    // editable RTF child stays editable only when Sealed or Fixed.
                                    if (docImpData.FDocState != DocState.Sealed && docImpData.FDocState != DocState.Fixed)
                                    {
                                        docImpData.ReadOnly = true;
                                    }
                                }
                                IRTFDocNavVisualControl printDocNavAdapter = new TxTextControlAdapter(docImpData, panelDoc, _DogAccessToTmpl);
                                newParentDocNav.DicDocNavAdd(RTFDocNavEnum.PrintForm, printDocNavAdapter);

                                IRTFDocNavVisualControl eformDocNavAdapter = RTFDocEForm.CtreateEFormView(docImpData, panelDoc);

                                newParentDocNav.DicDocNavAdd(RTFDocNavEnum.EForm, eformDocNavAdapter);
                                // Child electronic forms get the same refresh delegate as the main
                                // form. It saves the parent navigation and checks the main
                                // document's status, not the child's own status.
                                eformDocNavAdapter.SetRefreshDelegate(() =>
                                {
                                    ParentNavControl.Save();
                                    if (MainNav.NavDocData.FDocSendStt == DocSendStt.SignReject)
                                    {
                                        toSignToolStripMenuItem_Click(null, null);
                                    }
                                });
                            }
                            else
                            {
                                // Non-RTF children get an edit adapter with the same width rule as
                                // the main document: window width minus side panel minus 100.
                                int mainWindowHalf = ZvitClientInterface.Client.Globals.MainWindow.MainWindowWidth - uPanelDogContent.Width - 100;
                                IRTFDocNavVisualControl ucDocEditAdapter = new UcDocEditAdapter(docImpData,
                                    mainWindowHalf, panelDoc);

                                // Добавление данных в список таблиц страниц документа
                                newParentDocNav.DicDocNavAdd(RTFDocNavEnum.PrintForm, ucDocEditAdapter);
                            }

                            // The child navigation is attached only after all its adapters were
                            // created without an exception.
                            parentNav.ChildDocNavAdd(newParentDocNav);
                        }
                        catch (Exception e)
                        {
                            // The full exception text is shown to the user and then logged.
                            MsgBox.Show(e.ToString());
                            Logger.LogException("UCDoc.AddChildDoc", e);
                        }
                    }
                }
            }
            // The planning, organizer and history tabs are added only when IsDog has a value and
            // that value is true. A null or false value adds none of them.
            if (parentNav.IsDog != null)
            {
                if (parentNav.IsDog.Value)
                {
                    IRTFDocNavVisualControl opPlanningDocNavAdapter = new UCOpPlanningAdapter(docData, panelDoc);
                    parentNav.DicDocNavAdd(RTFDocNavEnum.OpPlanning, opPlanningDocNavAdapter);

                    IRTFDocNavVisualControl organizerDocNavAdapter = new UCOrganizerAdapter(docData, panelDoc);
                    parentNav.DicDocNavAdd(RTFDocNavEnum.Organizer, organizerDocNavAdapter);

                    IRTFDocNavVisualControl historyDocNavAdapter = new UCHistoryAdapter(docData, panelDoc);
                    parentNav.DicDocNavAdd(RTFDocNavEnum.History, historyDocNavAdapter);
                }
            }
        }

        /// <summary>
        /// Получение данных в строке документа версий
        /// </summary>
        /// <param name="verDocNav">Навигатор документа</param>
        /// <returns>Коллекция данных строки документа версий</returns>
        private object[] CreateVersionListItem(RTFDocNav verDocNav)
        {
            // A null navigation gives an empty array, so a grid row built from it has no cells.
            if (verDocNav == null)
                return new object[] { };

            VisualDocument visDoc = verDocNav.NavDocData.GetDocumentInstance();
            object ver = visDoc.GetValue("VERSION");
            if (ver == null || ver == DBNull.Value)
            {
                ver = 1;
            }
            // The third cell is the card's creation date.
            object version = verDocNav.NavDocData.FCardData.CRTDATE;
            // The action and user cells come from the PNAME and PCTPEXCFIO columns of the first
            // template card row.
            object action = ((ZRTFTemplateImplData)verDocNav.NavDocData.FTmpl).TmplDS.RDCARD[0]["PNAME"];
            object user = ((ZRTFTemplateImplData)verDocNav.NavDocData.FTmpl).TmplDS.RDCARD[0]["PCTPEXCFIO"];
            if (string.IsNullOrEmpty(user.ToString()))
            {
                // An empty user name is shown as "Admin".
                user = "Admin";
            }
            object comm = visDoc.GetStringValue("COMMENT");
            // получим примечание к версии документа
            DataTable dtHistory = ObjHelper.GetReps.GetNotationHistory(verDocNav.NavDocData.FCardCode);
            if (dtHistory != null)
            {
                if (dtHistory.Rows?.Count > 0)
                {
                    comm = dtHistory.Rows[0]["NOTATIONTEXT"];
                }
            }
            // The cells are 0, the card code, the creation date, the action, the user and the
            // comment, in that order.
            return new object[] { 0, verDocNav.CardCode, version, action, user, comm };
        }

        #endregion

        #region TMenu Methods

        /// <summary>
        /// Сохранить документ
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The notation tab's text is copied into the document data before the save, so it is
            // saved along with the document.
            UpdateNotation();
            ParentNavControl.Save();
            // Because && binds tighter than ||, the null check guards only ErrorInfo. The errors
            // tab opens when the data has error info or the document instance has any info or
            // error entries.
            if (ParentNavControl.NavDocData.ErrorInfo != null &&
                ParentNavControl.NavDocData.ErrorInfo.Count > 0 || 
                ParentNavControl.NavDocData.GetDocumentInstance().InfoList.Count >0 ||
                ParentNavControl.NavDocData.GetDocumentInstance().ErrorInfoList.Count > 0)
            {
                _PropsTabViewer.ShowErrorsTab();
            }
        }

        /// <summary>
        /// Reads the notation from the first control of the "notation" custom tab. Nothing changes
        /// when that tab or its RichTextBox is absent.
        /// </summary>
        private void UpdateNotation()
        {
            UltraTab tab = _PropsTabViewer.FindCustomTab("notation");
            if (tab != null)
            {
                var rtb = tab.TabPage.Controls[0] as RichTextBox;
                if (rtb != null)
                {
                    // Empty or null text is saved as an empty string, so the notation is never set
                    // to null from here.
                    if (string.IsNullOrEmpty(rtb.Text))
                    {
                        _CurrNav.NavDocData.Notation = "";
                        return;
                    }
                    _CurrNav.NavDocData.Notation = rtb.Text;
                }
            }
        }

        /// <summary>
        /// Unlike the overload without arguments, this one also writes the text into the NOTATION
        /// column of the card row.
        /// </summary>
        private void UpdateNotation(string notation)
        {
            _CurrNav.NavDocData.Notation = notation;
            ((DataRow)_CurrNav.NavDocData.FCardData)["NOTATION"] = notation;
        }

        /// <summary>
        /// Сохранить все
        /// </summary>
        private void saveallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the current navigation's notation is refreshed. Every non-null navigation in
            // _DocNavList is then saved, main and linked documents alike.
            UpdateNotation();

            // сохраняем главный документ и связнные документы если необходимо
            foreach (RTFDocNav rtf in _DocNavList)
            {
                if (rtf != null)
                    rtf.Save();
            }
        }

        /// <summary>
        /// Печать текущего документа
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunAction(ExecAction.PrintDoc, RTFDocNavEnum.PrintForm);
        }

        /// <summary>
        /// Выполнить действие
        /// </summary>
        /// <param name="execAction">Действие для запуска</param>
        /// <param name="dogNavEnum">Перечисление навигации</param>
        private void RunAction(ExecAction execAction, RTFDocNavEnum dogNavEnum)
        {
            // The action goes only to the adapter stored under the requested key, and only while
            // that adapter is visible. When the print form is hidden, the command does nothing.
            foreach (
                KeyValuePair<RTFDocNavEnum, IRTFDocNavVisualControl> pair in this.CurrNavControl.DicDocNavControl
            )
            {
                if (pair.Key == dogNavEnum && pair.Value.IsVisible())
                {
                    pair.Value.ExecuteAction(execAction, null);
                }
            }
        }

        /// <summary>
        /// Обновить ссылки
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // System field refresh is skipped for documents on the SCH_DoubleSided route.
            if (_CurrNav.Route != RTFDocRoute.SCH_DoubleSided)
            {
                RunAction(ExecAction.RefreshSysFields, RTFDocNavEnum.PrintForm);
            }
        }

        /// <summary>
        /// Обновить вычисляемые поля
        /// </summary>
        private void reCalcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunAction(ExecAction.CalcDoc, RTFDocNavEnum.PrintForm);
        }


        /// <summary>
        /// Установить позицию для дерева версий
        /// </summary>
        /// <param name="сardCode">Код карточки документа</param>
        public void SetVerTreePos(long сardCode)
        {
            // Each grid row carries its navigation in the UltraDataRow Tag. The first row whose
            // card code matches becomes the only selected and active row.
            if (MainNav == null)
                return;
            foreach (UltraGridRow rw in ugVersions.Rows)
            {
                if (((RTFDocNav)(((UltraDataRow)rw.ListObject).Tag)).CardCode == сardCode)
                {
                    if (ugVersions.Selected.Rows != null)
                        ugVersions.Selected.Rows.Clear();
                    // The active row is reset before selecting, so the grid moves to the new row
                    // even if it was already active. When no row matches, the selection stays as
                    // it was.
                    ugVersions.ActiveRow = null;
                    ugVersions.Selected.Rows.Add(rw);
                    ugVersions.ActiveRow = rw;
                    break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Действие кнопки (проверить и подписать документ для передачи контрагенту)
        /// </summary>
        private RepDS.DOCSIGNDataTable ToSigningReestr(RTFDocNav nav, bool ovveride, bool isFirstSignToCounterpart = false)
        {
            // The send status is read fresh from the server, not from the cached navigation data.
            DocSendStt docStt = ObjHelper.GetReps.GetDocSTT(nav.CardCode);

            // Documents in the DocState or NeedSwitchOnSign status are saved through the normal
            // save handler first, including the notation and the error tab check.
            if (docStt == DocSendStt.DocState || docStt == DocSendStt.NeedSwitchOnSign)
            {
                this.saveToolStripMenuItem_Click(null, null);
            }

            // The status is checked both by its numeric order and by a list of named states. Only
            // then does the server confirm the required sign operation.
            bool hasSigOps = (int)docStt < 4 ||
                docStt == DocSendStt.PartSigned || docStt == DocSendStt.Waiting || docStt == DocSendStt.SignReject;
            if (hasSigOps)
            {
                // A first signature to the counterpart checks for operation code 185; any other
                // signing checks for code 4.
                int signOpCodeReq = isFirstSignToCounterpart? 185: 4;
                hasSigOps = ObjHelper.GetReps.CheckDocHasOperation(nav.CardCode, signOpCodeReq);
            }
            bool fine = false;

            // The print form adapter checks and signs the document. It reports through fine
            // whether the follow-up operation event should be created.
            var currSignDoc = nav.DicDocNavControl[RTFDocNavEnum.PrintForm].ToSigningReestr(ovveride, out fine, hasSigOps, isFirstSignToCounterpart);

            // если ошибки при проверке документа для передачи контрагенту
            if (currSignDoc == null)
            {
                // A null result means the check failed. The status, possible actions and context
                // menu are not refreshed in that case.
                return null;
            }
            RepDS.DOCSIGNDataTable dstSet = currSignDoc.Table as RepDS.DOCSIGNDataTable;

            // After a signing attempt, the possible actions are recomputed from the new send
            // status and the context menu is rebuilt from them.
            _PossibleActions = nav.RefreshDocSendStt(_PropsTabViewer, _DocOperFilter);
            SetContextMenu(); // меню обновляется внутри
            if (fine)
            {
                CreateOpEventByAction(nav);
            }
            return dstSet;
        }

        /// <summary>
        /// Обработчик нажатия кнопки подписи
        /// </summary>
        private void toSignToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZRTFTemplateImplData tmplData = _CurrNav.NavDocData.FTmpl as ZRTFTemplateImplData;
            IRTFDocNavVisualControl control;

            if (tmplData != null)
            {
                VisualDocument doc = _CurrNav.NavDocData.GetDocumentInstance();
                // When the RTF document has no signature queue, or no instance at all, PDRstUtils
                // must allow the card to be put up for signing. Otherwise the handler returns
                // before anything is saved.
                if (doc == null || ((RTFDocument)doc).SignQueueList == null || ((RTFDocument)doc).SignQueueList.Count == 0)
                {
                    if (!PDRstUtils.CanSetDocumentForSign(_CurrNav.NavDocData.FCardCode, (SDoc)tmplData.TmplDS.RDCARD[0].SDOCTYPE, true))
                    {
                        return;
                    }
                }
            }

            // A bank electronic form is saved before signing and reloaded afterwards, so the
            // signed data and the form agree.
            if (CurrNavControl.DicDocNavControl.TryGetValue(RTFDocNavEnum.EForm, out control)
                && control is UCBankDocAdapter)
            {
                (control as UCBankDocAdapter).Save();
            }

            // The signing runs on ParentNavControl, while the pre-check above uses _CurrNav.
            ToSigningReestr(ParentNavControl, true, isFirstSignToCounterpart:false);

            // выполняем обновление все журналов, в которых есть данный документ
            if (IsProg1C)
            {
                // The control's own journal update runs only when IsProg1C is set. The props
                // viewer journal and appendix data are refreshed in every case.
                UpdateCardJournal();
            }
            // обновим журнал документов и данные приложений
            _PropsTabViewer.UpdateCardJournal();
            _PropsTabViewer.UpdateAppendixData();

            // обновление данных для ЕФормы
            if (control != null && control is UCBankDocAdapter)
            {
                (control as UCBankDocAdapter).ReloadDocument();
            }
        }
        
        /// <summary>
        /// Сохранить настройки
        /// </summary>
        public void PersistPreferences()
        {
            // The export folder is stored under SET_EXPORTPATH in the "PDRstUtils" user config
            // section. The key is added if missing, otherwise overwritten.
            Dictionary<string, string> usercfg = UserConfig.GetConfig("PDRstUtils");

            if (!usercfg.ContainsKey(SET_EXPORTPATH))
                usercfg.Add(SET_EXPORTPATH, exportPath);
            else
                usercfg[SET_EXPORTPATH] = exportPath;

            UserConfig.SaveConfig("PDRstUtils", usercfg);
        }

        /// <summary>
        /// Загрузить сохраненые настроки
        /// </summary>
        public void FetchPreferences()
        {
            Dictionary<string, string> usercfg = UserConfig.GetConfig("PDRstUtils");

            // A missing key leaves exportPath as it was.
            if (usercfg.ContainsKey(SET_EXPORTPATH))
                exportPath = usercfg[SET_EXPORTPATH];
        }

        private void exportPDF_Execute(ToolBase tool)
        {
            // Export needs the PDRest_RetSrcSer access right and a valid subsystem. Either check
            // failing ends the handler, with any messages left to those checks.
            if (!IsUserAccessible(SettingsType.PDRest_RetSrcSer, true))
                return;
            if (!PDRstUtils.CheckSubsystem(_SubSystem))
                return;

            IProtect objProtect = MELVILIAEnvironment.GetObject<IProtect>();
            // The key check runs only in the WNDEvreTix interop mode; other modes export without
            // it.
            if (ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.WNDEvreTix)
            {
                KeyChkResult chk = objProtect.CanProcess(ZvitClientInterface.Client.Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization);
                if (chk != KeyChkResult.Ok)
                {
                    // A CompNoValid result shows the invalid-computer text. Any other non-Ok
                    // result shows the license warning.
                    MsgBox.Show(chk == KeyChkResult.CompNoValid ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            ZDocumentImplData docImplData;
            // The export always uses the main navigation's print form data, even when a child
            // document is current.
            docImplData = MainNav.DicDocNavControl[RTFDocNavEnum.PrintForm].DocImplData;

            try
            {
                // The last used folder is loaded before the adapter is created, so the export
                // dialog starts there.
                FetchPreferences();

                DevExpressControlAdapter attuc = new DevExpressControlAdapter(docImplData);
                attuc.ExportPath = exportPath;
                attuc.CheckPDFPrint = this.checkPDFPrint;
                if (attuc.PrintToPDF(true, true, false, ""))
                {
                    MsgBox.Show("Документ збережено успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // The folder the adapter ends with is stored even when PrintToPDF returned false.
                // After an exception the folder is not stored.
                exportPath = attuc.ExportPath;
                PersistPreferences();
            }
            catch (Exception e)
            {
                // Failures are shown with a generic message, and only the exception message is
                // logged.
                MsgBox.Show("Не вдалося зробити друк в PDF", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                Logger.LogError(
                    "Не вдалося зробити друк в PDF із відкритого документу. Помилка: " + e.Message);
            }
        }

        private bool UpdateImages()
        {
            // Returns false without doing anything when the main print form is not a
            // TxTextControlAdapter, for example for non-RTF documents.
            TxTextControlAdapter docCtrlAdapter = MainNav.DicDocNavControl[RTFDocNavEnum.PrintForm] as TxTextControlAdapter;
            if (docCtrlAdapter == null)
                return false;
            docCtrlAdapter.UpdateImages();
            return true;
        }

        /// <summary>
        /// перезагрузить подписантов документа
        /// </summary>
        /// <returns></returns>
        private bool RenewSigners()
        {
            return true;
        }

        /// <summary>
        /// The repair of a document's (or template's) VB script that the engine refused: its line breaks made the
        /// engine's CR LF and the script set again; true when the text changed.
        /// </summary>
        private static bool CorrectScriptTxt(VisualDocument document)
        {
            MELVILIA.Document.Script.VBDocumentScript script = document.Script as MELVILIA.Document.Script.VBDocumentScript;
            // Only VB scripts are handled. A script of another type, or empty text, reports no
            // change.
            if (script == null || string.IsNullOrEmpty(script.VBScript))
                return false;
            string oldTxt = script.VBScript;
            // Every break is first reduced to LF and then expanded to CR LF. For example,
            // "a\rb\r\nc" becomes "a\nb\nc" and then "a\r\nb\r\nc".
            string newTxt = oldTxt.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n");
            // Text that already uses CR LF everywhere is returned unchanged, which tells the
            // caller not to save anything.
            if (newTxt == oldTxt)
                return false;
            // The "basic" event is removed and added again with the new text, so the document
            // class keeps a single script entry.
            MELVILIA.Document.Setter.SetterClassInfo.RemoveEvent(document.Class, "basic");
            MELVILIA.Document.Setter.SetterClassInfo.AddEvent(document.Class, "basic", newTxt);
            RTFDocument rtfDocument = document as RTFDocument;
            // Only an RTFDocument re-initializes its script from the updated class. Other
            // VisualDocument types get just the class change.
            if (rtfDocument != null)
                rtfDocument.ReInitScript();
            return true;
        }
    }
}

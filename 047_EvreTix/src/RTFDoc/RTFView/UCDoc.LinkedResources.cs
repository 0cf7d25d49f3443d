/*
 * Routes toolbar commands of the document view and handles the card's linked resources: new
 * primary-document cards, existing cards picked from a register, and files stored as bytes in the
 * link table. RunAction sends a command to the linked-documents list while
 * _CanPerformOpWithLinkedDocs is set, and otherwise to the visible navigation panel with the print
 * form as fallback. A linked file is opened as an external process kept in FileResLinkDictionary
 * by the link's CODE. When that process exits, process_Exited compares the file on disk with the
 * stored bytes and writes changes back to the row. The remaining handlers cover PDF mail,
 * meta-data export, returning a signed document to editing, new versions and signing, each behind
 * its own rights, subsystem or licence checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using MELVILIA.Document;
using EvreTix.Doc.DocProps;

namespace EvreTix.RTFDoc.RTFView
{
    public partial class UCDoc : System.Windows.Forms.UserControl, ITabUserControl2, ITabUserControl, ITabUserControl4, ITabUserClose, ITabPropsDocEditAdapter, ITabUserPopUp
    {
        /// <summary>
        /// The command goes to exactly one receiver. The linked-resource branch returns before any
        /// panel is asked. Otherwise only the first visible panel is tried, and the print form
        /// panel receives the command when that panel returns false or when no panel is visible.
        /// </summary>
        private void RunAction(ControlAdapter.ExecAction execAction, Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (_CanPerformOpWithLinkedDocs)
            { // Виконуємо команду по зв'язаних документах
                PerformLinkedResOperation(execAction);
                return;
            }
            // Панель друкованої форми, якій передається команда, якщо видима панель її не виконала
            ControlAdapter.IRTFDocNavVisualControl cntrol = this.CurrNavControl.DicDocNavControl[RTFDocNavEnum.PrintForm];
            // A visible panel returning true has handled the command, so the method ends.
            // Returning false breaks out of the loop so the print form can try the same command.
            foreach (KeyValuePair<RTFDocNavEnum, ControlAdapter.IRTFDocNavVisualControl> c in this.CurrNavControl.DicDocNavControl)
            { // Виконуємо повідомлення команди з панелі, яка зараз видима
                if (c.Value.IsVisible())
                {
                    if (!c.Value.ExecuteAction(execAction, tool))
                        break;
                    return;
                }
            }
            // The print form entry is looked up before the loop but used only here. Its null check
            // lets a card without a print form panel drop an unhandled command quietly.
            if (cntrol != null)
                cntrol.ExecuteAction(execAction, tool);
        }

        /// <summary>
        /// Створення, редагування та видалення пов'язаних ресурсів Rtf-документу
        /// </summary>
        /// <param name="execAction"></param>
        private void PerformLinkedResOperation(ControlAdapter.ExecAction execAction)
        {
            // Only AddRec, EditRec and DeleteRec are handled; any other action leaves the links
            // unchanged. Changes are made to CurrNavControl.LinkedDocs in memory, and the grid
            // shows them through its binding.
            if (execAction == ControlAdapter.ExecAction.AddRec)
            { // Операції створення зв'язаних ресурсів
                FormChooseAddLinkedRes frm = new FormChooseAddLinkedRes(false, ChooseLinkType.Pct);
                // Anything but OK in the link-type dialog cancels the whole add without changes.
                if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;
                ChooseLinkType chooseLinkType = frm.SelectedChooseLinkType;
                // There are three paths: a new card made from a template, files from disk
                // (ChooseLinkType.File), or existing documents picked from a register.
                if (frm.LinkNewPrimaryDoc)
                { // Створюємо нову картку та прив'язуємо її як зв'язаний ресурс
                    ZvitInterface.RTFDoc.RTFDocPart rtfDocPart = _RtfPartMode;
                    // Only the Pct link type keeps the view's current part (_RtfPartMode). Every
                    // other type forces the Doc part, so a view in another part still creates a
                    // Doc-part card for them.
                    if (chooseLinkType != ChooseLinkType.Pct) // Для Подання входить тільки документ
                        rtfDocPart = ZvitInterface.RTFDoc.RTFDocPart.Doc;
                    FormRtfDocTemplate frtf = FormRtfDocTemplate.GetRtfDocTmplForm(new List<ZvitInterface.RTFDoc.RTFDocPart>() { rtfDocPart },
                           null, (ZvitInterface.SubSystems)462849);
                    // A null form means no template was chosen, and no card is created.
                    if (frtf == null)
                        return;
                    ZvitInterface.RTFDoc.RTFDocCrtParam newDocPar = new ZvitInterface.RTFDoc.RTFDocCrtParam();
                    // Код шаблону первинного документу
                    newDocPar.IsUserTmpl = frtf.IsUser;
                    newDocPar.CharCode = frtf.CharCodeRtfDocTmpl;
                    newDocPar.IDOrg = Client.Globals.CurrentFirm;
                    newDocPar.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                    newDocPar.CrtUserId = Client.Globals.UserID;
                    newDocPar._RtfDocPart = rtfDocPart;
                    // Only a positive returned code counts as a created card. Zero or a negative
                    // code skips the link and the save without a message.
                    long newCardCode = ZvitInterface.ObjHelper.GetRtfDoc.CreateRTFDocument(newDocPar, true);
                    if (newCardCode > 0)
                    {// Новий рядок ресурсу, пов'язаного з поточною картою
                        try
                        {
                            try
                            {
                                // The link row is added before the new card is opened and saved.
                                // It uses the current card as source and the new card code as
                                // destination, with 0 in the position where picked links store a
                                // DocResLinkType.
                                this.CurrNavControl.LinkedDocs.AddRDCARDLINKSRow(this.ParentNavControl.CardCode, string.Empty, 0, (int)Client.Globals.UserID, DateTime.Now, String.Empty, null, newCardCode);
                                // The checksum is taken from the document instance before status,
                                // author, name and date are changed, and is stored in FCtrlSum.
                                // The flags are then read back from the document's "doc_flags"
                                // attribute after the script saves it.
                                using (ZvitInterface.ZDocumentImplData dDocDS = ZvitInterface.ObjHelper.GetReps.OpenDocument(newCardCode, false))
                                {
                                    // Обчислимо та запишемо контрольну суму
                                    long crc = ZvitInterface.Utl.CRC32VD.ComputeDocumentCheckSum(dDocDS.GetDocumentInstance());
                                    dDocDS.IsDSDataMode = false;
                                    dDocDS.FCtrlSum = crc;
                                    dDocDS.GetDocumentInstance().Script.SaveDocument();
                                    dDocDS.NewFlags = Convert.ToInt32(dDocDS.GetDocumentInstance().GetAttribute("doc_flags"));

                                    if (dDocDS.FStatus == ZvitInterface.DocStatus.Signed || dDocDS.FStatus == ZvitInterface.DocStatus.Accepted)
                                        // Сама карточка створюється без розсилки
                                        dDocDS.FStatus = ZvitInterface.DocStatus.Valid;
                                    dDocDS.FCardData.MODUSER = (int)Client.Globals.UserID;
                                    dDocDS.FDocumentName = dDocDS.FCardData["FORMNAME"].ToString();
                                    // DOCDATE is filled with the current time only when the
                                    // template defines that property and the value is still empty.
                                    // A date already set by the template is kept.
                                    MELVILIA.Document.MetaInfo.PropertyInfo docDatePI = dDocDS.GetDocumentInstance().GetPropertyInfoByName("DOCDATE");
                                    if (docDatePI != null && dDocDS.GetDocumentInstance().GetValue(docDatePI) == null)
                                        dDocDS.GetDocumentInstance().SetValue(docDatePI, DateTime.Now);
                                    //Зберігаємо картку документу
                                    ZvitInterface.ObjHelper.GetReps.Save(dDocDS.GetPreparedForSaveCopy(), false);
                                }
                            }
                            catch (Exception ex)
                            {
                                // The innermost exception is rethrown so the handlers below react
                                // to its type.
                                throw ex.GetBaseException();
                            }
                        }
                        catch (ZvitInterface.DocOperationException ex)
                        {
                            // Errors raised by document operations show their own message as is.
                            MsgBox.Show(ex.Message, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        catch (Exception ex)
                        {
                            // Any other failure shows the inner exception's message when there is
                            // one, otherwise its own, in an error box. The link row added above is
                            // not removed here.
                            string message = ex.Message;
                            if (ex.InnerException != null)
                                message = ex.InnerException.Message;
                            MsgBox.Show(message, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else if (chooseLinkType == ChooseLinkType.File)
                {
                    // Завантаження виділених файлів у базу даних
                    OpenFileDialog dlgFileName = new OpenFileDialog();
                    // With Multiselect each chosen file becomes a separate link row.
                    // DereferenceLinks makes a picked shortcut resolve to its target file.
                    dlgFileName.FilterIndex = 2;
                    dlgFileName.Multiselect = true;
                    dlgFileName.DereferenceLinks = true; // Resolve links to .lnk files
                    if (dlgFileName.ShowDialog() == DialogResult.OK)
                    {
                        foreach (string filename in dlgFileName.FileNames)
                        {
                            // The whole file is read into memory and stored in RDATA. RNAME keeps
                            // the full source path, which the edit branch tries first when
                            // opening.
                            byte[] buffer = File.ReadAllBytes(filename);
                            ZvitData.RTFTmplDS.RDCARDLINKSRow newRow = CurrNavControl.LinkedDocs.NewRDCARDLINKSRow();
                            newRow.CRTDATE = DateTime.Now;
                            newRow.RDATA = buffer;
                            newRow.RNAME = filename;
                            // RTYPE 2 marks a file link; the edit branch opens a row as a file
                            // only when RTYPE is 2 and DSTCODE is null.
                            newRow.RTYPE = 2;
                            newRow.SRCCODE = this.ParentNavControl.CardCode;
                            newRow.USERID = (int)Client.Globals.UserID;
                            this.CurrNavControl.LinkedDocs.AddRDCARDLINKSRow(newRow);
                        }
                    }
                }
                else
                { // Запропонувати вибір первинного документу
                    // chList is filled by the selection form through ref and is read only when the
                    // form returns true.
                    List<long> chList = null; ;
                    ZvitInterface.RTFDoc.RstRunType rstRunType = ZvitInterface.RTFDoc.RstRunType.AllPct;
                    // The PrimaryDoc choice limits the register to NoTypeRtf documents; every
                    // other choice shows AllPct.
                    if (chooseLinkType == ChooseLinkType.PrimaryDoc) // Вибір первинного документу тільки вяльного нетипового
                        rstRunType = ZvitInterface.RTFDoc.RstRunType.NoTypeRtf;
                    if (FormSelectPDRstRows.ShowSelectRowForm(null, rstRunType,
                                       ref chList))
                    {
                        bool isCreateOk = false;
                        bool isAccessed = false;
                        foreach (long code in chList)
                        {
                            // CheckDocForExistingLinks reports through isCreateOk and isAccessed,
                            // which decide the warnings below.
                            ZvitInterface.ObjHelper.GetRtfDoc.CheckDocForExistingLinks(code, ref isCreateOk, ref isAccessed);
                            System.Windows.Forms.DialogResult dlRes = System.Windows.Forms.DialogResult.OK;
                            // A code already present as DSTCODE is skipped without a prompt, so
                            // the same document is linked only once from this dialog. For a new
                            // code, LinkDocWarning1 is asked when isCreateOk, and LinkDocWarning2
                            // when isAccessed and the first answer was OK. Cancel on either skips
                            // only that code.
                            if (this.CurrNavControl.LinkedDocs.Select($"DSTCODE = {code}").Length == 0)
                            {
                                if (isCreateOk)
                                    dlRes = MsgBox.Show(ZvitShared.Resource.DocResource.LinkDocWarning1,
                                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                if (isAccessed && dlRes == DialogResult.OK)
                                    dlRes = MsgBox.Show(ZvitShared.Resource.DocResource.LinkDocWarning2,
                                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                if (dlRes == DialogResult.OK)
                                {
                                    ZvitInterface.RTFDoc.DocResLinkType linkType;
                                    // A document with a positive FormCode is linked as RepDoc; any
                                    // other document is linked as PrimaryDoc.
                                    if (ZvitInterface.ObjHelper.GetReps.OpenDocumentForProp(code).FormCode > 0)
                                        linkType = ZvitInterface.RTFDoc.DocResLinkType.RepDoc;
                                    else
                                        linkType = ZvitInterface.RTFDoc.DocResLinkType.PrimaryDoc;
                                    this.CurrNavControl.LinkedDocs.AddRDCARDLINKSRow(this.ParentNavControl.CardCode, string.Empty, (short)linkType,
                                         (int)Client.Globals.UserID, DateTime.Now, String.Empty, null, code);
                                }

                            }

                        }
                    }

                }
            }
            else if (execAction == ControlAdapter.ExecAction.EditRec)
            {
                //Запуск іншої карточки на редагування
                if (this.uGLinkedDocs.ActiveRow != null && this.uGLinkedDocs.ActiveRow.ListObject != null &&
                    (this.uGLinkedDocs.ActiveRow.ListObject as DataRowView).Row is ZvitData.RTFTmplDS.RDCARDLINKSRow)
                {
                    // A row with DSTCODE opens the linked card in this view's host. A row without
                    // DSTCODE is handled only when it is a file link with RTYPE 2; other rows do
                    // nothing.
                    ZvitData.RTFTmplDS.RDCARDLINKSRow currentRow = (ZvitData.RTFTmplDS.RDCARDLINKSRow)(this.uGLinkedDocs.ActiveRow.ListObject as DataRowView).Row;
                    if (!currentRow.IsDSTCODENull())
                    {  // Пов'язана карточка документу, відкриваємо її
                        long cardLinkedCode = ((ZvitData.RTFTmplDS.RDCARDLINKSRow)(this.uGLinkedDocs.ActiveRow.ListObject as DataRowView).Row).DSTCODE;
                        // The template row of the linked card gives its PARTCODE, so the card
                        // opens in its own part mode rather than this view's.
                        ZvitData.RTFTmplDS.RDCARDDataTable dt = ZvitInterface.ObjHelper.GetRtfDoc.GetRTFTemplate(cardLinkedCode, false);
                        object cWait = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(ZvitInterface.GalsaRix.WaitDocLoad);
                        // DoEvents lets the wait window paint before the blocking load in Run.
                        System.Windows.Forms.Application.DoEvents();
                        try
                        {
                            try
                            {
                                Run(new UCDocRunParams() { CardCode = cardLinkedCode, RtfPartMode = (ZvitInterface.RTFDoc.RTFDocPart)dt[0].PARTCODE });
                            }
                            catch (System.Exception ex)
                            {
                                throw ex.GetBaseException();
                            }
                        }
                        catch (ZvitInterface.DocOperationException ex)
                        {
                            MsgBox.Show(ex.Message, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        catch (Exception ex)
                        {
                            string message = ex.Message;
                            if (ex.InnerException != null)
                                message = ex.InnerException.Message;
                            MsgBox.Show(message, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                            // The wait window is hidden in finally, so it closes whether Run
                            // succeeds, fails with a shown message, or throws.
                            ZvitClientInterface.Client.Globals.MainWindow.HideWait(cWait);
                        }
                    }
                    else
                    {
                        if (currentRow.RTYPE == 2)
                        {// Пов'язані файли
                            string path = string.Empty;
                            // When the file still exists at the stored path it is opened from
                            // there. Its bytes are first compared with RDATA, and the row takes
                            // the disk copy when the length or any byte differs. For example,
                            // equal lengths with byte 10 changed replace RDATA and stop the loop.
                            if (File.Exists(currentRow.RNAME))
                            {
                                path = currentRow.RNAME;
                                // порівнюємо
                                byte[] buffer = File.ReadAllBytes(path);
                                byte[] rData = currentRow.RDATA;
                                if (buffer.Length != rData.Length)
                                    currentRow.RDATA = buffer;
                                else
                                {
                                    for (int i = 0; i < buffer.Length; i++)
                                    {
                                        if (buffer[i] != rData[i])
                                        {
                                            currentRow.RDATA = buffer;
                                            break;
                                        }

                                    }
                                }
                            }
                            else
                            {
                                // A missing source file is restored from RDATA into a "PctLinkRes"
                                // folder beside the running assembly, which is created when
                                // absent.
                                string res = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "PctLinkRes");
                                if (!Directory.Exists(res)) Directory.CreateDirectory(res);
                                //записуємо
                                path = Path.Combine(res, Path.GetFileName(currentRow.RNAME));
                                // Name clashes get a numeric suffix built from the original name
                                // each time. If report.pdf exists, report_1.pdf is tried, then
                                // report_2.pdf, until a free name is found.
                                int i = 1;
                                string tempPath = path;
                                while (File.Exists(tempPath))
                                {
                                    tempPath = Path.Combine(res, Path.GetFileNameWithoutExtension(path) + "_" + i.ToString() + Path.GetExtension(path));
                                    i++;
                                }
                                path = tempPath;
                                // RNAME is repointed at the restored copy, so the next open finds
                                // it on disk and takes the compare path above.
                                currentRow.RNAME = path;
                                File.WriteAllBytes(path, currentRow.RDATA);
                            }
                            if (!string.IsNullOrEmpty(path))
                            {
                                Process fileProcess = new Process();
                                fileProcess.StartInfo.FileName = path;
                                // EnableRaisingEvents is needed for Exited to fire at all.
                                // SynchronizingObject makes the handler run on this control's UI
                                // thread, where grid rows may be changed.
                                fileProcess.SynchronizingObject = this;
                                fileProcess.EnableRaisingEvents = true;
                                fileProcess.Exited += process_Exited;
                                fileProcess.Start();
                                if (FileResLinkDictionary == null)
                                    FileResLinkDictionary = new Dictionary<long, Process>();
                                // The process is kept under the link's CODE, and a second open of
                                // the same link replaces the earlier entry. process_Exited uses
                                // this map to find which row a finished process belongs to.
                                FileResLinkDictionary[currentRow.CODE] = fileProcess;
                            }
                        }


                    }

                }
            }
            else if (execAction == ControlAdapter.ExecAction.DeleteRec)
            {
                // Every selected row bound to a link row is deleted, not only the active one. Rows
                // of other types are passed over.
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow cr in (object[])GridController.GetSelectedRows(this.uGLinkedDocs, false))
                {
                    if (cr.ListObject != null && (cr.ListObject as DataRowView).Row is ZvitData.RTFTmplDS.RDCARDLINKSRow)
                    {
                        ZvitData.RTFTmplDS.RDCARDLINKSRow currentRow = (ZvitData.RTFTmplDS.RDCARDLINKSRow)(cr.ListObject as DataRowView).Row;
                        // A process still tracked for the link loses its Exited handler and map
                        // entry first. Its later exit then triggers no compare for the deleted
                        // link.
                        if (FileResLinkDictionary != null && FileResLinkDictionary.ContainsKey(currentRow.CODE))
                        {
                            FileResLinkDictionary[currentRow.CODE].Exited -= process_Exited;
                            FileResLinkDictionary.Remove(currentRow.CODE);
                        }
                        // DataRow.Delete removes a row added in this session outright and marks a
                        // stored row as Deleted for the next save.
                        currentRow.Delete();
                    }

                }
            }
        }

        /// <summary>
        /// Sends a single-document list whose info is built from this card's code and the document
        /// type the service reports for it.
        /// </summary>
        private void sendpdfmail_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            var rtf = ZvitInterface.ObjHelper.GetRtfDoc;
            PDRstUtils.SendPdfMail(new PDRstUtils.DocInfoList() { PDRstUtils.GetDocInfo(this.CardCode,
                                                       rtf.GetSDocType(this.CardCode))});
        }

        private void exportMetaData_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            // The card code is parsed from the CODE column of the card data as an int.
            int cardCode = int.Parse(ParentNavControl.NavDocData.FCardData["CODE"].ToString());
            ZvitData.RTFTmplDS.RDCARDDataTable rTFCardData = ZvitInterface.ObjHelper.GetRTFs.GetRTFTemplate(cardCode);
            // A new document is saved before the export so the export works on a stored card.
            if (ParentNavControl.NavDocData.IsNew)
                ParentNavControl.Save();
            // The card is exported as portable XML with the CryptMetaInfo kind for the current
            // firm and user. After that the template's meta data is exported by its CHARCODE and
            // GUID, using null when the GUID is empty.
            ZvitInterface.RTFDoc.PrimaryDocInfoMin primaryDocInfoMin = new ZvitInterface.RTFDoc.PrimaryDocInfoMin() { CardCode = cardCode, DocSender = ZvitInterface.MailAddrType.FDestAddr, ExpKind = ZvitInterface.RTFDoc.PrimaryDocKind.CryptMetaInfo };
            List<ZvitInterface.RTFDoc.PrimaryDocInfoMin> cards = new List<ZvitInterface.RTFDoc.PrimaryDocInfoMin>();
            cards.Add(primaryDocInfoMin);
            ZvitInterface.ObjHelper.GetReps.ExportPortableXML(cards, Client.Globals.CurrentFirm, Client.Globals.UserID);

            var progress = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IProgress>();
            string tmplGUID = rTFCardData[0].IsGUIDNull() ? null : rTFCardData[0].GUID;
            PDRstUtils.exportMetadata(rTFCardData[0].CHARCODE, tmplGUID, null);
        }

        /// <summary>
        /// Finds the link whose process ended by scanning the map; the loop does not break, so the
        /// last matching entry decides. The grid row with that CODE then gets the same byte compare
        /// as an open.
        /// </summary>
        private void process_Exited(object sender, EventArgs e)
        {
            Process currentProcess = sender as Process;
            if (currentProcess == null)
                return;
            if (FileResLinkDictionary == null)
                return;
            long? currentId = null;
            foreach (KeyValuePair<long, Process> element in FileResLinkDictionary)
            {
                if (element.Value == currentProcess)
                    currentId = element.Key;
            }
            if (currentId.HasValue)
            {
                try
                {
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow cr in this.uGLinkedDocs.DisplayLayout.Rows)
                    {

                        if (cr.ListObject != null && (cr.ListObject as DataRowView).Row is ZvitData.RTFTmplDS.RDCARDLINKSRow)
                        {
                            ZvitData.RTFTmplDS.RDCARDLINKSRow currentRow = (ZvitData.RTFTmplDS.RDCARDLINKSRow)(cr.ListObject as DataRowView).Row;
                            if (currentRow.CODE == currentId.Value)
                            {
                                // порівнюємо
                                byte[] buffer = File.ReadAllBytes(currentRow.RNAME);
                                byte[] rData = currentRow.RDATA;
                                if (buffer.Length != rData.Length)
                                    currentRow.RDATA = buffer;
                                else
                                {
                                    for (int i = 0; i < buffer.Length; i++)
                                    {
                                        if (buffer[i] != rData[i])
                                        {
                                            currentRow.RDATA = buffer;
                                            break;
                                        }

                                    }
                                }
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A file that cannot be read after the program closes, for example one that
                    // was moved or locked, shows its error message and leaves RDATA as it was.
                    MsgBox.Show(ex.Message, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Знімаємо підписи з документу та повертаємо його до редагування для повторного надсилання
        /// </summary>
        private void SetEditForReSend()
        {
            // In the 1C mode the view's journal list is reloaded before the signatures are
            // removed.
            if (this.IsProg1C)
                UpdateCardJournal();
            // Local state changes only when the server-side signature removal reports success; on
            // false the view is left untouched.
            if (RtfRstManager.SetDocEditBreakSigns(this.ParentNavControl.CardCode))
            {
                this.ParentNavControl.NavDocData.FDocSignData = null;
                ZvitInterface.ObjHelper.GetRTFs.ClearImages(this.ParentNavControl.CardCode);
                if (_PropsTabViewer != null)
                    _PropsTabViewer.UpdateCardJournal();
                // Send state and status are set before RefreshDocSendStt and
                // CreateOpEventByAction. The action list and menu are rebuilt from the new state,
                // and the logged event names it, for example NotSended.
                this.ParentNavControl.NavDocData.FDocSendStt = ZvitInterface.DocSendStt.NotSended;
                this.ParentNavControl.NavDocData.FStatus = ZvitInterface.DocStatus.Valid;
                if (_CurrNav.NavDocData.ReadOnly)
                    _CurrNav.NavDocData.ReadOnly = false;
                RefreshDocSendStt();
                // Створюємо подію операції над документом
                this.CreateOpEventByAction(this.ParentNavControl);
                UpdateImages();
            }
        }

        /// <summary>
        /// Goes through RunAction, so the linked-documents list or the visible panel decides what
        /// editing means.
        /// </summary>
        private void edit_rec_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            RunAction(ControlAdapter.ExecAction.EditRec, tool);
        }

        /// <summary>
        /// Same routing as editing. On the linked list it deletes all selected link rows.
        /// </summary>
        private void del_rec_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            RunAction(ControlAdapter.ExecAction.DeleteRec, tool);
        }

        /// <summary>
        /// Saves through the menu handler, then highlights any errors the save left.
        /// </summary>
        private void save_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            this.saveToolStripMenuItem_Click(null, null);
            HighlightError();
        }

        private void saveall_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            this.saveallToolStripMenuItem_Click(null, null);
        }

        private void export_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // The export needs the subsystem and the RTFExport right, and the missing right is
            // reported to the user. In the Processor interop mode the licence key must also pass.
            if (!PDRstUtils.CheckSubsystem(this._SubSystem))
                return;
            if (!IsUserAccessible(ZvitInterface.Adm.SettingsType.SetTaskInfo_RTFExport, true))
                return;
            ZvitInterface.ExeCryptor.IProtect protect = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
            if (Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.Processor)
            {
                ZvitInterface.ExeCryptor.KeyChkResult res = protect.CanProcess(Client.Globals.CurrentFirm, ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization);
                if (res != ZvitInterface.ExeCryptor.KeyChkResult.Ok)
                {
                    // The CompOrProvided result shows CmplInvalid; every other non-Ok result shows
                    // the general licence warning.
                    MsgBox.Show(res == ZvitInterface.ExeCryptor.KeyChkResult.CompOrProvided ? EvreTix.Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(),
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            Export();
        }

        private void RtfOp_1_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // При підписанні першого рівня відповідальної особи перевіряємо наявність сертифікату її підписання
            if (IsProg1C && RTFSignerChecker != null && !ZvitInterface.SignerChecker.CheckRTFSignerName(RTFSignerChecker, this.MainNav.NavDocData, Client.Globals.UserID))
            {
                MsgBox.Show("Для вказаної відповідальної особи відсутній відповідний за іменем власника сертифікат підписання", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            toSignToolStripMenuItem_Click(null, null);
        }

        private void RtfOp_2_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // The RTFVeryCreate right is needed for both paths below, and its lack is reported.
            if (!IsUserAccessible(ZvitInterface.Adm.SettingsType.SetTaskInfo_RTFVeryCreate, true))
                return;
            ZvitInterface.ZDocumentImplData currDoc = this.ParentNavControl.NavDocData;
            // A new version is made for an Accepted document, or for one SentToDest on the
            // PassOnCrtEdit route. Every other state goes to the revert handler instead.
            if (currDoc.FDocSendStt == ZvitInterface.DocSendStt.Accepted ||
                (currDoc.FDocSendStt == ZvitInterface.DocSendStt.SentToDest && this.ParentNavControl.Route == ZvitInterface.RTFDoc.RTFDocRoute.PassOnCrtEdit))
            { // Створюємо нову версію документу, якщо його вже прийнято або надіслано
                // Version creation also needs the document-flow subsystem enabled for the current
                // firm, and shows the licence warning otherwise.
                if (!DocFlowSubSys.IsEnabled(Client.Globals.CurrentFirm, false))
                {
                    MsgBox.Show(LicenseMessage.GetWarnMessage(),
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                string editionMsg = String.Empty;
                FormInput input = FormInput.Run(currDoc.FDocumentName, ZvitShared.Resource.DocResource.NewVersionCommentCaption, null);
                // Cancelling the comment dialog creates no version. OK with empty text creates one
                // with an empty comment.
                if (input.DialogResult != System.Windows.Forms.DialogResult.OK)
                    return;
                if (input != null && input.GetText.Length > 0)
                {
                    editionMsg = input.GetText;
                }
                CreateEdition(editionMsg);
            }
            else
            {
                revertToolStripMenuItem_Click(null, null);
            }

        }

        /// <summary>
        /// Створення нової версії документу без інтерактивного вибору
        /// </summary>
        /// <param name="editionMsg"></param>
        private void CreateEdition(string editionMsg)
        {
            ZvitInterface.ZDocumentImplData currDoc = this.ParentNavControl.NavDocData;
            ZvitInterface.EPeriodType periodType = ZvitInterface.EPeriodType.PeriodRange;
            // The copy's period is the first day of the current month as a PeriodRange; any day of
            // a month gives that month's first day.
            DateTime currentPeriod = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            var newDocInfo = ZvitInterface.ObjHelper.GetReps.CopyDocument(new ZvitInterface.ZDocumentImplData() { FCardCode = currDoc.FCardCode },
                                             null, currentPeriod, periodType, (int)Client.Globals.UserID);
            long newCardCode = 0;
            using (newDocInfo)
            {
                VisualDocument newVisualDoc = newDocInfo.GetDocumentInstance();
                object version = (newVisualDoc as VisualDocument).GetValue("VERSION");
                // VERSION becomes 1 when the copy has none, or the old number plus one, for
                // example 3 becomes 4.
                if (version == null || version == DBNull.Value)
                    version = 1;
                else
                    version = Convert.ToInt32(version) + 1;
                (newVisualDoc as VisualDocument).SetValue("VERSION", version);
                // COMMENT is written only when the template defines that property, so templates
                // without it still copy.
                if ((newVisualDoc as VisualDocument).GetPropertyInfoByName("COMMENT") != null)
                {
                    (newVisualDoc as VisualDocument).SetValue("COMMENT", editionMsg);
                }
                // Only a version made from a sent, not yet accepted, document carries over OUTID
                // from the current template's card row.
                if (currDoc.FDocSendStt != ZvitInterface.DocSendStt.Accepted)
                {
                    ZvitInterface.RTFDoc.ZRTFTemplateImplData tmplClone = currDoc.FTmpl as ZvitInterface.RTFDoc.ZRTFTemplateImplData;
                    if (tmplClone != null)
                        (newVisualDoc as VisualDocument).SetValue("OUTID", tmplClone.TmplDS.RDCARD[0]["OUTID"]);
                }
                var signerData = ZvitInterface.ObjHelper.GetUser.GetUserData((int)Client.Globals.UserID);
                // The current user's FIO is stored as PCTPEXCFIO on the new template card row when
                // user data is found.
                if (signerData.Count > 0)
                    ((newDocInfo.FTmpl as ZvitInterface.RTFDoc.ZRTFTemplateImplData).TmplDS.RDCARD[0] as ZvitData.RTFTmplDS.RDCARDRow).PCTPEXCFIO = signerData[0]["FIO"].ToString();
                newCardCode = newDocInfo.FCardCode;
                // The new card is saved before CreateVerRef links the old card to it as a version.
                newDocInfo.SaveDocument(ZvitInterface.ObjHelper.GetReps);
                // Створ. пов'язка документів
                ZvitInterface.ObjHelper.GetRtfDoc.CreateVerRef(currDoc.FCardCode, newCardCode, false);
            }
            // The current document is closed after copying whether or not the new card got a code.
            ZvitInterface.ObjHelper.GetReps.CloseDocument(currDoc.FCardCode);
            // Only a positive new code goes on: an operation event is logged and the sign entries
            // are cleared from the new card's journal. This view is then closed and the new card
            // opened with the same part mode, operation filter and action handler.
            if (newCardCode > 0)
            {
                string opMsg = "Створено нову версію";
                //створення операції, яка повідомляє, що документ створено як нову версію
                ZvitInterface.ObjHelper.GetRtfDoc.CreateOpEvents((int)Client.Globals.UserID, opMsg, newCardCode);
                UCDocRunParams distProp = new UCDocRunParams() { CardCode = newCardCode, RtfPartMode = _RtfPartMode, OpFilter = _DocOperFilter, ActionHandler = _ActionHandler };
                ZvitInterface.ObjHelper.GetReps.DeleteFromCardJournalAllSign(distProp.CardCode);
                Client.Globals.MainWindow.CloseControl(this);
                Run(distProp);
            }
        }

        /// <summary>
        /// Runs the same 1C certificate check as first-level signing, then signs behind a wait
        /// window that is hidden in finally even when signing throws.
        /// </summary>
        private void RtfOp_3_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // При підписанні першого рівня відповідальної особи перевіряємо наявність сертифікату її підписання
            if (IsProg1C && RTFSignerChecker != null && !ZvitInterface.SignerChecker.CheckRTFSignerName(RTFSignerChecker, this.MainNav.NavDocData, Client.Globals.UserID))
            {
                MsgBox.Show("Для вказаної відповідальної особи відсутній відповідний за іменем власника сертифікат підписання", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            object cWait = ZvitClientInterface.Client.Globals.MainWindow.ShowWait("Зачекайте, триває підписання...");
            try
            {
                this.signToolStripMenuItem_Click(null, null);
            }
            finally
            {
                if (cWait != null)
                    ZvitClientInterface.Client.Globals.MainWindow.HideWait(cWait);
            }

        }
    }
}

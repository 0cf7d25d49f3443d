/*
 * Creates and opens IFRS report documents from the documents tab of a partial user control: a
 * plain or auditor-created report, an additional form, an audit-info form, a query linked to the
 * selected grid row, and a consolidation run. Most paths read the period from ParamsControl and
 * let the user pick a form before GetReps.CreateDocument makes the card. The document instance is
 * then opened so counterparty, name and ROUTE values can be written with SetValue before the
 * editor shows it. Auditor creation first checks the partner licence, locally and then by a
 * background download, while the UI thread pumps messages behind a wait window. AddNew and
 * addIFRSaddforms also refresh the grid and store the new card code in shared fields before
 * opening the editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Report;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Newtonsoft.Json;
using ZvitClientInterface;
using ZvitCorpGUI;
using ZvitCorpGUI.Consolidate;
using ZvitDocFlowGUI.V2.HelperForms;
using ZvitDocFlowInterface;
using EvreTix;
using EvreTix.Blnk;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.Ifrs;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using static ZvitInterface.ObjHelper;
using ZvitShared.Helpers;

namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCIFRSTgrRst : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlPopupOnly,  ITabUserPopUp
    {
        #region === GUI - Crud
        /// <summary>
        /// Creates a report for the current firm after the user picks a form in
        /// FormSelectReportIFRS. The dialog starts from the ParamsControl period and may change it
        /// through the ref arguments. With auditorCreate set, the partner licence must pass
        /// CheckPthAudiorCreate, and the partner data from the dialog are written into the new
        /// document. A cancelled dialog, a form code below 1 or a failed licence check ends the
        /// method before anything is created.
        /// </summary>
        private void AddNew(bool auditorCreate)
        {
            DateTime perDate = ParamsControl.PerDate;
            EPeriodType perType = ParamsControl.PerType;
            long formcode;
            string edrpou;
            PartnerIfrsInfo partnerInfo;
            if (!FormSelectReportIFRS.Run(auditorCreate, out formcode, ref perType, ref perDate, out edrpou, out partnerInfo))
                return;

            if (formcode < 1)
                return;
            //IRDC-6982 Запрет на подэкспорт файла МСФЗ для контрагентов, у кого закончилась лицензия
            if (auditorCreate && !CheckPthAudiorCreate(partnerInfo))
            {
                return;
            }
            long cardcode = 0;
            var prm = new DocCrtParam
            {
                CrtUserId = Client.Globals.UserID,
                FormCode = formcode,
                IDOrg = Client.Globals.CurrentFirm,
                ModUserId = Client.Globals.UserID,
                OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                PerType = perType,
                PerDate = perDate
            };
            cardcode = GetReps.CreateDocument(prm);

            ZDocumentImplData zDoc = null;
            VisualDocument doc = null;

            // A non-empty EDRPOU from the dialog is written into the document. If module
            // IFRS_211005 can run for the current firm it goes to the KUA fields, otherwise to the
            // P fields. The name comes from the first CorpKeys entry with ID 0 and the same
            // EDRPOU. With no such entry, only the code is set.
            if (!string.IsNullOrEmpty(edrpou))
            {
                zDoc = GetReps.OpenDocument(cardcode); doc = zDoc.GetDocumentInstance();
                if (MELVILIAEnvironment.GetObject<IProtect>().CanRunModule(Client.Globals.CurrentFirm, SubSystems.IFRS_211005))
                {
                    doc.SetValue("EDRPOU_KUA", edrpou);
                    foreach (var item in Client.Globals.MainWindow.LicenseInfo.CorpKeys)
                    {
                        if (item.ID == 0 && item.EDRPOU == edrpou)
                        {
                            doc.SetValue("NAME_KUA", item.Name);
                            break;
                        }
                    }
                }
                else
                {
                    doc.SetValue("EDRPOU_P", edrpou);
                    foreach (var item in Client.Globals.MainWindow.LicenseInfo.CorpKeys)
                    {
                        if (item.ID == 0 && item.EDRPOU == edrpou)
                        {
                            doc.SetValue("NAME_P", item.Name);
                            break;
                        }
                    }
                }
            }

            // The document may already be open from the EDRPOU step. It is opened only when it is
            // not, so both sets of values go into one instance.
            if (auditorCreate)
            {
                if (doc == null)
                {
                    zDoc = GetReps.OpenDocument(cardcode);
                    doc = zDoc.GetDocumentInstance();
                }
                // OrgType decides where the partner and child data go. Value 1 puts the partner
                // into the FIRM and F fields. Value 2 does the same and adds the child as KUA.
                // Value 3 puts the partner into P and the child into F and FIRM. Any other value
                // leaves all of these fields unset.
                switch (partnerInfo.OrgType)
                {
                    case 1:
                        doc.SetValue("FIRM_EDRPOU", partnerInfo.PtnEdrpou);
                        doc.SetValue("FIRM_NAME", partnerInfo.PtnName);
                        doc.SetValue("EDRPOU_F", partnerInfo.PtnEdrpou);
                        doc.SetValue("NAME_F", partnerInfo.PtnName);
                        break;
                    case 2:
                        doc.SetValue("FIRM_EDRPOU", partnerInfo.PtnEdrpou);
                        doc.SetValue("FIRM_NAME", partnerInfo.PtnName);
                        doc.SetValue("EDRPOU_F", partnerInfo.PtnEdrpou);
                        doc.SetValue("NAME_F", partnerInfo.PtnName);
                        doc.SetValue("EDRPOU_KUA", partnerInfo.EdrpouChild);
                        doc.SetValue("NAME_KUA", partnerInfo.NameChild);
                        break;
                    case 3:
                        doc.SetValue("EDRPOU_P", partnerInfo.PtnEdrpou);
                        doc.SetValue("NAME_P", partnerInfo.PtnName);
                        doc.SetValue("EDRPOU_F", partnerInfo.EdrpouChild);
                        doc.SetValue("NAME_F", partnerInfo.NameChild);
                        doc.SetValue("FIRM_EDRPOU", partnerInfo.EdrpouChild);
                        doc.SetValue("FIRM_NAME", partnerInfo.NameChild);
                        break;
                }

                // Whatever the OrgType, the current firm is written into the KO fields and ROUTE
                // is set to 3.
                doc.SetValue("EDRPOU_KO", Client.Globals.CurrentFirmEDRPOU);
                doc.SetValue("NAME_KO", Client.Globals.CurrentFirmName);
                doc.SetValue("ROUTE", 3);
            }

            // The list is reloaded and its rows re-initialised before the editor opens. The new
            // card code is kept in _PrevOpenedCardCode and _DelayUpdating is set.
            ShowDocs();

            UGDocsRowsRefresh(RefreshRow.FireInitializeRow, true);

            _PrevOpenedCardCode = cardcode;
            _DelayUpdating = true;
            // If the instance was opened above, it is reused so the values written to it reach the
            // editor. Otherwise the card is opened here.
            if (zDoc == null)
                UCDocMain2.OpenDocView(GetReps.OpenDocument(cardcode), new IfrsDocEditParams(), SubSystems.IFRS_211001);
            else
                UCDocMain2.OpenDocView(zDoc, new IfrsDocEditParams(), SubSystems.IFRS_211001);
        }

        /// <summary>
        /// Перевіряє можливість створення аудиторського документа для партнера
        /// </summary>
        /// <param name="info">Інформація про партнера</param>
        /// <returns>true - можна створювати документ, false - не можна створювати документ</returns>

        private bool CheckPthAudiorCreate(PartnerIfrsInfo info)
        {
            // A stored licence string is first checked locally by CheckPthAudiorCreateLic. A
            // download happens only when the string is missing or that check fails.
            if (!string.IsNullOrEmpty(info.License))
            {
                if (CheckPthAudiorCreateLic(info))
                    return true;
            }


            // The download runs on a thread-pool thread. Meanwhile the UI thread waits on the
            // event in 100 ms slices and calls Application.DoEvents, so the wait window keeps
            // repainting. DoEvents also lets other UI events run during the wait.
            object wait = Client.Globals.MainWindow.ShowWindowWait(ParentForm, "Завантаження ліцензії...");
            // res starts as Cancel, so it counts as failure unless the worker writes Success.
            IfrsHelper.CheckPtnResult res = IfrsHelper.CheckPtnResult.Cancel;
            using (ManualResetEvent evt = new ManualResetEvent(false))
            {
                ThreadPool.QueueUserWorkItem(prm =>
                {
                    res = IfrsHelper.DownloadLic(info, Client.Globals.UserID, Client.Globals.InteropMode, out _, out var downlLicKey);
                    if (res == IfrsHelper.CheckPtnResult.Success)
                    {
                        // On success, the downloaded key is saved to the partner record identified
                        // by PtnCode.
                        MELVILIAEnvironment.GetObject<IPartner>().SavePartnerIfrsKey(info.PtnCode, downlLicKey);
                    }
                    evt.Set();
                });

                while (!evt.WaitOne(100))
                {
                    Application.DoEvents();
                }
            }
            Client.Globals.MainWindow.HideWait(wait);

            // Only Success returns true. Every other result shows the missing-licence message and
            // returns false.
            if (res == IfrsHelper.CheckPtnResult.Success)
            {
                return true;
            }

            MsgBox.Show(
                $"Створити документ неможливо!{Environment.NewLine}В контрагента відсутня ліцензія{Environment.NewLine}\"Фінансова звітність за МСФЗ (формат iXBRL)\"",
                MessageBoxIcon.Exclamation);
            return false;

        }


        /// <summary>
        /// Перевіряє можливість додавання доп.ф до документу.
        /// </summary>
        /// <param name="cardCode">Код карточки</param>
        /// <returns>true - можна додавати, false - не можна додавати</returns>
        private bool CheckPthLicenceByDoc(long cardCode)
        {
            // Checks the licence for the document with cardCode on a pool thread, using the same
            // wait-window and DoEvents loop as CheckPthAudiorCreate. The worker also fills
            // isCurrentFirmDoc, which is read after the loop ends.
            object wait = Client.Globals.MainWindow.ShowWindowWait(ParentForm, "Завантаження ліцензії...");
            IfrsHelper.CheckPtnResult res = IfrsHelper.CheckPtnResult.Cancel;
            bool isCurrentFirmDoc = false; //для відображення відповідних повідомлень у разі, коли відсутня диспетчерська
            using (ManualResetEvent evt = new ManualResetEvent(false))
            {
                ThreadPool.QueueUserWorkItem(prm =>
                {
                    res = IfrsHelper.CheckPtnIfrsLicByDoc(cardCode, Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU, Client.Globals.UserID, Client.Globals.InteropMode, out isCurrentFirmDoc);
                    evt.Set();
                });

                while (!evt.WaitOne(100))
                {
                    Application.DoEvents();
                }
            }
            Client.Globals.MainWindow.HideWait(wait);

            // Only Success returns true. TransError first shows a network error message. After
            // that, it and every other result reach one of the two messages below, chosen by
            // isCurrentFirmDoc.
            switch (res)
            {
                case IfrsHelper.CheckPtnResult.Success:
                    return true;
                case IfrsHelper.CheckPtnResult.TransError:
                    MsgBox.Show("Помилка завантаження ліцензії!" + Environment.NewLine +
                        "Перевірте з'єднання з мережею Internet", MessageBoxIcon.Error);
                    break;

            }
            if (isCurrentFirmDoc)
            {
                MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxIcon.Exclamation);
            }
            else
            {
                MsgBox.Show($"Створити документ неможливо!{Environment.NewLine}В контрагента відсутня ліцензія{Environment.NewLine}\"Фінансова звітність за МСФЗ (формат iXBRL)\"", MessageBoxIcon.Exclamation);
            }
            return false;

        }


        /// <summary>
        /// Передевіряє можливість створення ауд документа для почтрагента.
        /// По ліцензії КУА corpkey
        /// </summary>
        /// <param name="info">Інформація по контрагенту</param>
        /// <returns>true - можна створювати, false - не можна створювати</returns>
        private bool CheckPthAudiorCreateLic(PartnerIfrsInfo info)
        {
            // Without a licence string there is nothing to check locally.
            if (string.IsNullOrEmpty(info.License))
            {
                return false;
            }

            DateTime dtExpiry;
            // CanCreateReport decides from the partner data. The expiry date it returns is not
            // used; only whether the result equals Success matters.
            IfrsHelper.CheckPtnResult res = IfrsHelper.CanCreateReport(info, Client.Globals.InteropMode, out dtExpiry);
            if (res == IfrsHelper.CheckPtnResult.Success)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Toolbar handler for plain creation. It passes false, so the licence check and the
        /// partner fields are skipped.
        /// </summary>
        public void add_Execute(ToolBase t)
        {
            AddNew(false);
        }
        #endregion
        #region === IFRS ===

        /// <summary>
        /// Starts a consolidation of one chosen form for the current firm and its linked firms,
        /// over the period picked in FormSelectReportIFRS. The EDRPOU and partner info returned by
        /// the dialog are not used here.
        /// </summary>
        public void addIFRScons_Execute(ToolBase tool)
        {
            DateTime perDate = ParamsControl.PerDate;
            EPeriodType perType = ParamsControl.PerType;
            long formCode;
            string edrpou;  //ID Контрагента
            PartnerIfrsInfo info;   //019496 Инфо о контрагенте для завантаження ліцензії
            if (!FormSelectReportIFRS.Run(false, out formCode, ref perType, ref perDate, out edrpou, out info))
                return;

            if (formCode < 1)
                return;

            //019418 Консолдація КК для Р МСФЗ
            var cp = new ConsolidationProperty();
            cp.GenInfoInc = true;
            cp.IdOrg = Client.Globals.CurrentFirm;
            cp.consOrgLinkType = ConsOrgLinkType.FirmsWithLinks;
            cp.PerType = perType;
            cp.PerDate = perDate;
            cp.Consoled = ConsolidateStatus.All;

            // додати обраний документ до списку на консолідацію.
            cp.Forms = new List<ConsolidationForms>();
            ConsolidationForms form = new ConsolidationForms();
            form.Code = formCode;
            form.CharCode = GetReps.GetCHARCODEByFormCode(formCode);
            cp.Forms.Add(form);

            // для док-тів, деякі з яких можуть дод рядки - відображает форму з додатковими полями:
            DataTable addReps = new DataTable("ADDREPS");
            var addRepsExtra = GetCorpGalsaRix.GetAddReps(cp.IdOrg.Value, (EPeriodType)cp.PerType, (DateTime)cp.PerDate, form.Code);
            addReps.Merge(addRepsExtra);
            addReps.Columns["USED"].ReadOnly = false;
            if (addReps.Rows.Count == 0)
            {
                addReps.Dispose();
                addReps = null;
            }

            //018448 возвращает false, если пользователь отказался от привязки контрагентов, обязательных к выбору
            //      баг 021522 - возвращает false и если нажал Отмена
            if (addReps != null && addReps.Rows.Count > 0 && !FormAddReps.Run(addReps))
            {
                addReps.Dispose();
                addReps = null;
            }
            // CorpConsolidate runs through Utils.RunInThread. An exception there is only logged
            // under the name addcons_Execute; the user sees no message.
            Utils.RunInThread(new ThreadStart(() =>
            {
                try
                {
                    GetReps.CorpConsolidate(cp, addReps);
                }
                catch (Exception ex)
                {
                    Logger.LogException("addcons_Execute", ex);
                }
            }));

            ShowDocs();
        }

        /// <summary>
        /// Returns the value of column colNm, or null when the value is DBNull or null. It also
        /// returns null when reading the cell throws, as for a column absent from the row's band.
        /// For example, a row without NAME_A gives the caller null instead of an exception.
        /// </summary>
        private object GetCelValue(CellsCollection cels, string colNm)
        {
            try
            {
                if (cels[colNm].Value != DBNull.Value && cels[colNm].Value != null)
                {
                    return cels[colNm].Value;
                }
            }
            catch 
            {
                //Missing column / Отсутствующий столбец
            }
            return null;
        }

        /// <summary>
        /// Creates an additional IFRS form, chosen from a list limited by the user's form
        /// restrictions, sets ROUTE to 1 and opens it through DocManager. Unlike AddNew, it fills
        /// no counterparty fields and does not refresh the document grid.
        /// </summary>
        public void addIFRSAuditInfo_Execute(ToolBase t)
        {
            DateTime perDate = ParamsControl.PerDate;
            EPeriodType perType = ParamsControl.PerType;
            bool ask = true;
            var fsr = new FormSelectReportIFRS();
            // Gethbifrsaddforms returns the candidate forms for the period, with ask passed as
            // true.
            DataTable dt = GetReps.Gethbifrsaddforms(perType, perDate, ask);

            Dictionary<string, RDRestrictionKind> myFormsCharCodes = ZvitInterface.ObjHelper.GetCachedRolesManager.GetFormsRestriction(Client.Globals.UserID, Client.Globals.CurrentFirm);


            // A row is offered when the first six characters of CHARCODE have no restriction entry
            // or have the kind None. For example, CHARCODE "ABCDEF01" is looked up as "ABCDEF".
            // Each CHARCODE must be at least six characters long, or Substring throws.
            foreach (DataRow row in dt.Rows)
            {
                RDRestrictionKind rk;
                if (!myFormsCharCodes.TryGetValue(row["CHARCODE"].ToString().Substring(0, 6), out rk) || rk == RDRestrictionKind.None)
                {
                    fsr.AddTableRow(Convert.ToInt64(row["FORMCODE"]), row["CHARCODE"].ToString(), row["NAME"].ToString());
                }
            }
            long formcode;
            // A cancelled picker or a code below 1 creates nothing.
            if (!fsr.Run(out formcode))
                return;

            if (formcode < 1)
                return;

            DocCrtParam prm = new DocCrtParam();

            prm.FormCode = formcode;
            prm.PerDate = perDate;
            prm.PerType = ParamsControl.PerType;
            prm.IDOrg = Client.Globals.CurrentFirm;
            prm.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
            prm.CrtUserId = Client.Globals.UserID;

            long cardcode = GetReps.CreateDocument(prm);

            ZDocumentImplData zDoc = GetReps.OpenDocument(cardcode); VisualDocument doc = zDoc.GetDocumentInstance();
            doc.SetValue("ROUTE", 1);
            DocManager.OpenDocView(zDoc, new IfrsDocEditParams(), GetSubSystem(), false, null, true);
        }

        /// <summary>
        /// Creates an additional form picked through FormSelectReportIFRS.RunAddForm, with
        /// isAuditDoc passed as false. The EDRPOU handling, grid refresh and editor opening follow
        /// the same steps as AddNew.
        /// </summary>
        public void addIFRSaddforms_Execute(ToolBase t)
        {
            bool isAuditDoc = false;
            DateTime perDate = ParamsControl.PerDate;
            EPeriodType perType = ParamsControl.PerType;
            if (!FormSelectReportIFRS.RunAddForm(isAuditDoc, out long formcode, ref perType, ref perDate, out string edrpou, out PartnerIfrsInfo info))
                return;

            if (formcode < 1)
                return;

            #region Добавление в докии

            var prm = new DocCrtParam()
            {
                CrtUserId = Client.Globals.UserID,
                FormCode = formcode,
                IDOrg = Client.Globals.CurrentFirm,
                ModUserId = Client.Globals.UserID,
                OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                PerType = perType,
                PerDate = perDate
            };
            long cardcode = GetReps.CreateDocument(prm);

            ZDocumentImplData zDoc = null;
            VisualDocument doc = null;

            // As in AddNew, the EDRPOU goes into the KUA or P fields depending on module
            // IFRS_211005. The name comes from the first matching CorpKeys entry with ID 0.
            if (!string.IsNullOrEmpty(edrpou))
            {
                zDoc = GetReps.OpenDocument(cardcode); doc = zDoc.GetDocumentInstance();
                if (MELVILIAEnvironment.GetObject<IProtect>().CanRunModule(Client.Globals.CurrentFirm, SubSystems.IFRS_211005))
                {
                    doc.SetValue("EDRPOU_KUA", edrpou);
                    foreach (var item in Client.Globals.MainWindow.LicenseInfo.CorpKeys)
                    {
                        if (item.ID == 0 && item.EDRPOU == edrpou)
                        {
                            doc.SetValue("NAME_KUA", item.Name);
                            break;
                        }
                    }
                }
                else
                {
                    doc.SetValue("EDRPOU_P", edrpou);
                    foreach (var item in Client.Globals.MainWindow.LicenseInfo.CorpKeys)
                    {
                        if (item.ID == 0 && item.EDRPOU == edrpou)
                        {
                            doc.SetValue("NAME_P", item.Name);
                            break;
                        }
                    }
                }
            }

            if (isAuditDoc)
            {
                if (doc == null)
                {
                    zDoc = GetReps.OpenDocument(cardcode);
                    doc = zDoc.GetDocumentInstance();
                }
                switch (info.OrgType)
                {
                    case 1:
                        {
                            doc.SetValue("FIRM_EDRPOU", info.PtnEdrpou);
                            doc.SetValue("FIRM_NAME", info.PtnName);
                            doc.SetValue("EDRPOU_F", info.PtnEdrpou);
                            doc.SetValue("NAME_F", info.PtnName);
                            break;
                        }
                    case 2:
                        {
                            doc.SetValue("FIRM_EDRPOU", info.PtnEdrpou);
                            doc.SetValue("FIRM_NAME", info.PtnName);
                            doc.SetValue("EDRPOU_F", info.PtnEdrpou);
                            doc.SetValue("NAME_F", info.PtnName);
                            doc.SetValue("EDRPOU_KUA", info.EdrpouChild);
                            doc.SetValue("NAME_KUA", info.NameChild);
                            break;
                        }
                    case 3:
                        {

                            doc.SetValue("EDRPOU_P", info.PtnEdrpou);
                            doc.SetValue("NAME_P", info.PtnName);
                            doc.SetValue("EDRPOU_F", info.EdrpouChild);
                            doc.SetValue("NAME_F", info.NameChild);
                            doc.SetValue("FIRM_EDRPOU", info.EdrpouChild);
                            doc.SetValue("FIRM_NAME", info.NameChild);
                            break;
                        }
                }
                doc.SetValue("EDRPOU_A", Client.Globals.CurrentFirmEDRPOU);
                doc.SetValue("NAME_A", Client.Globals.CurrentFirmName);
                doc.SetValue("ROUTE", 3);// 3 - Задание в защищенной системе
            }
            #endregion
            ShowDocs();

            UGDocsRowsRefresh(RefreshRow.FireInitializeRow, true);

            // As in AddNew, the card code is stored and _DelayUpdating is set before the editor
            // opens. An instance already opened for the EDRPOU is reused.
            _PrevOpenedCardCode = cardcode;
            _DelayUpdating = true;
            if (zDoc == null)
                UCDocMain2.OpenDocView(GetReps.OpenDocument(cardcode), new IfrsDocEditParams(), SubSystems.IFRS_211001);
            else
                UCDocMain2.OpenDocView(zDoc, new IfrsDocEditParams(), SubSystems.IFRS_211001);
        }

        //19428 Формирование запроса по МСФЗ
        public void addIFRSQueryInfoReq_Execute(ToolBase t)
        {
            // Nothing is created while _CrateLock is set, outside IFRS mode, or when the binding
            // source or the grid has no current row.
            if (_CrateLock)
                return;

            if (_isIFRS == false)
                return;

            if (bsDocs.Current == null)
                return;

            if (UGDocs.ActiveRow == null) return;

            DateTime perDate = ParamsControl.PerDate;

            // The form code is fixed; only the period date and type come from ParamsControl.
            var prm = new DocCrtParam
            {
                FormCode = 19632,
                PerDate = perDate,
                PerType = ParamsControl.PerType,
                IDOrg = Client.Globals.CurrentFirm,
                OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                CrtUserId = Client.Globals.UserID
            };
            // The card is created before the data-row check below. It therefore exists, and is
            // opened, even when the link and field copy are skipped.
            long cardcode = GetReps.CreateDocument(prm);
            ZDocumentImplData zdoc = GetReps.OpenDocument(cardcode);

            // IsDataRow excludes non-data rows such as group-by rows. ForForm is the CODE of the
            // parent row when the active row has one, otherwise of the active row itself. A query
            // started on a child row therefore links to its parent document.
            if (UGDocs.ActiveRow != null && UGDocs.ActiveRow.IsDataRow)
            {
                // Привязка вопроса к контрагенту
                long ForForm = Convert.ToInt64((ugDocs.ActiveRow.HasParent() ? ugDocs.ActiveRow.ParentRow : ugDocs.ActiveRow).Cells["CODE"].Value);
                // The new card is linked to the ForForm document.
                GetRTFs.AddRdcardLink(ForForm, cardcode);

                var doc = zdoc.GetDocumentInstance();
                // Counterparty and auditor values come from the active row itself, not from its
                // parent, and GetCelValue turns missing columns or empty cells into null. P_DOCID
                // takes the document id of ForForm, and ROUTE is set to 1.
                doc.SetValue("EDRPOU_F", GetCelValue(UGDocs.ActiveRow.Cells, "EDRPOU_F"));
                doc.SetValue("NAME_F", GetCelValue(UGDocs.ActiveRow.Cells, "NAME_F"));
                doc.SetValue("NAME_A", GetCelValue(UGDocs.ActiveRow.Cells, "NAME_A"));
                doc.SetValue("EDRPOU_A", GetCelValue(UGDocs.ActiveRow.Cells, "EDRPOU_A"));
                doc.SetValue("P_DOCID", GetReps.GetDocId(ForForm));
                doc.SetValue("ROUTE", 1);
            }

            // The grid is refreshed before the editor opens. The instance is passed to DocManager
            // rather than to UCDocMain2 as AddNew does.
            UGDocsRowsRefresh(RefreshRow.FireInitializeRow, true);

            //Формируем редактор и открываем форму
            DocManager.OpenDocView(zdoc, new IfrsDocEditParams(), GetSubSystem(), false, null, true);
        }
        #endregion
    }
}

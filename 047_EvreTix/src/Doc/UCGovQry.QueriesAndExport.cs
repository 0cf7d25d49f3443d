/*
 * Runs the grid commands of a list of queries and their report cards: it consolidates the selected
 * forms and then opens a follow-up request, loads declaration XML into a document table, moves
 * rows into or out of the trash or deletes them for good, creates and opens request documents, and
 * exports the selected cards in several ways. Most commands start with a subsystem permission
 * check and read CODE, CARDCODE, FORMCODE and CHARCODE from the selected grid rows. Consolidation
 * hands the shared cp field to a worker thread and pumps UI messages until that thread ends. The
 * per-card Excel export spreads one ExcelExportTaskParams object across a BackgroundWorker, one
 * processing thread and the completion handler, and coordinates them through an AutoResetEvent, a
 * completion flag and a lock object.
 */
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Report;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ZvitClientInterface;
using EvreTix.Adm;
using EvreTix.Doc.GovQry;
using EvreTix.Nakl;
using ZvitInterface;
using ZvitShared.Client;
using static ZvitClientInterface.GridController;
using ZvitData;
using ZvitInterface.Adm;
namespace EvreTix.Doc
{
    using Utils = ZvitClientInterface.Utils;
    public partial class UCGovQry : UserControl, ITabUserControl2, ICustomToolCaption, ISubSysFilter
    {
        /// <summary>
        /// Builds a consolidation request from the selected rows, runs ConsolidateThProc on a
        /// separate thread, then finds the resulting card and passes it to SendQryAfterCons. With
        /// no selected rows nothing happens, not even the wait window.
        /// </summary>
        private void ConsolidateCurrForms()
        {
            // Both dates are the first day of the current month; a call on the 17th gives the 1st
            // of that same month for each.
            DateTime qryFrom = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            DateTime repFor = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, 1);
            List<UltraGridRow> rows = GetSelectedRows(this.grData, false);
            if (rows != null && rows.Count > 0)
            {
                // cp is a field, so the same object reaches ConsolidateThProc as the thread
                // argument and is later read by ConsCardCode; each run replaces it.
                cp = new ConsolidationProperty();
                cp.GenInfoInc = true;
                cp.IdOrg = Client.Globals.CurrentFirm;
                cp.IdUser = Client.Globals.UserID;
                cp.consOrgLinkType = ConsOrgLinkType.Direct;
                cp.PerType = PerCombosI.PerType;
                cp.PerDate = PerCombosI.PerDate;
                cp.Consoled = ConsolidateStatus.ConsolidationAsConOrg;
                cp.Forms = new List<ConsolidationForms>();
                // Keeps the last non-null CARDCODE seen; it is used below only when exactly one
                // distinct form was collected.
                long formCode = 0;
                foreach (UltraGridRow r in rows)
                {
                    DataRow dr = (r.ListObject as DataRowView).Row;
                    object oCounter = dr["CARDCODE"];
                    if (oCounter != DBNull.Value)
                    {
                        formCode = Convert.ToInt64(oCounter);
                        ConsolidationForms form = new ConsolidationForms();
                        // The form code is looked up from the card code, and forms are
                        // de-duplicated by that code, so three selected cards of one form yield a
                        // single entry.
                        form.Code = ObjHelper.GetGovQry.GetFormCode(formCode);
                        form.CharCode = dr["CHARCODE"].ToString();
                        // Here true means an entry with the same Code already exists, so the form
                        // is skipped rather than added.
                        bool add = false;
                        foreach (ConsolidationForms f in cp.Forms)
                        {
                            if (f.Code == form.Code)
                            {
                                add = true;
                                break;
                            }
                        }
                        if (!add)
                            cp.Forms.Add(form);
                    }
                }
                // Flags are copied only for a single distinct form; formCode is then a card of
                // that form, and only the bits selected by the mask are kept.
                if (cp.Forms.Count == 1 && formCode > 0)
                {
                    RepDS.CARDDataTable card = ObjHelper.GetReps.GetCardData(formCode, false);
                    if (card != null && card.Count == 1 && card[0].IsFLAGSNull() == false)
                        cp.Flags = card[0].FLAGS & 576;
                }
                // The table is rebuilt on every run by merging one GetAddReps result per form. The
                // .Value reads throw InvalidOperationException if the org, period type or period
                // date is null.
                this.addReps = new DataTable("ADDREPS");
                foreach (ConsolidationForms form in cp.Forms)
                {
                    DataTable dt = ObjHelper.GetCorpGalsaRix.GetAddReps(cp.IdOrg.Value, cp.PerType.Value, cp.PerDate.Value, form.Code);
                    this.addReps.Merge(dt);
                }
                // Merged columns can arrive read-only, so USED is made editable on the combined
                // table.
                if (this.addReps.Columns.Contains("USED"))
                    this.addReps.Columns["USED"].ReadOnly = false;
                object oWait = Client.Globals.MainWindow.ShowWait("Зачекайте...");
                try
                {
                    // Join(200) waits in 200 ms slices and calls DoEvents between them, so the
                    // form keeps repainting while consolidation runs; the finally block hides the
                    // wait window even if starting the thread throws.
                    System.Threading.Thread th = new System.Threading.Thread(ConsolidateThProc);

                    th.Start(cp);
                    while (!th.Join(200))
                        Application.DoEvents();

                }
                catch (Exception) { }
                finally
                {
                    Client.Globals.MainWindow.HideWait(oWait);
                }
                // Runs only after the thread has ended. FormCode is the first collected form, or 0
                // when no row had a card code.
                long CardCode = ConsCardCode(cp);
                long FormCode = cp.Forms.Count > 0 ? cp.Forms[0].Code : 0;
                // repFor goes in as toDate and qryFrom as forDate; both hold the same
                // first-of-month value here.
                SendQryAfterCons(repFor, qryFrom, CardCode, FormCode);
            }
        }

        /// <summary>
        /// Returns the CODE of the first consolidated document matching consProp, or 0 when the
        /// query returns nothing. Convert.ToInt32 throws OverflowException for a code beyond the
        /// int range.
        /// </summary>
        private long ConsCardCode(ConsolidationProperty consProp)
        {
            DataTable data = MELVILIAEnvironment.GetObject<IReps>().GetConsDocs(consProp);
            int CardCode = 0;
            if (data != null && data.Rows.Count > 0)
                CardCode = Convert.ToInt32(data.Rows[0]["CODE"]);
            return CardCode;
        }
        /// <summary>
        /// Fills a document from declaration XML. DTEND and FORMTIME are set only if the document
        /// defines them. Without TAB1 it stops there; otherwise TAB1 is cleared and rebuilt from
        /// the children of DECLAR/DECLARBODY.
        /// </summary>
        private void LoadData(ZDocumentImplData doc, DateTime toDate, DateTime forDate, byte[] data)
        {
            XmlDocument xmlDoc = GetXmlData(data);
            int prevRowNum = 0;
            MELVILIA.Document.VisualDocument visDoc = doc.GetDocumentInstance();

            if (visDoc.GetPropertyInfoByName("DTEND") != null)
                visDoc.SetValue("DTEND", toDate);
            if (visDoc.GetPropertyInfoByName("FORMTIME") != null)
                visDoc.SetValue("FORMTIME", forDate);

            if (visDoc.GetPropertyInfoByName("TAB1") == null)
                return;

            IDocumentTable table = visDoc.GetTable("TAB1");
            table.Clear();

            XmlNode node = xmlDoc.SelectSingleNode("//DECLAR/DECLARBODY");
            if (node != null)
            {
                IDocumentRow row = null;
                Dictionary<string, bool> props = new Dictionary<string, bool>();

                // Each child element is one cell, and its ROWNUM attribute picks the row. A row is
                // inserted whenever ROWNUM changes, so children with ROWNUM 1, 1, 2 insert rows at
                // index 0 and then 1. Children must be grouped and ordered by ROWNUM from 1. A
                // first ROWNUM of 0 leaves row null, and a missing attribute throws
                // NullReferenceException.
                foreach (XmlNode n in node)
                {
                    int rn = Convert.ToInt32(n.Attributes["ROWNUM"].Value);
                    if (rn != prevRowNum)
                    {
                        prevRowNum = rn;
                        table.InsertRow(prevRowNum - 1);
                        row = table.GetRow(prevRowNum - 1);
                    }

                    // props caches, per element name, whether the row has a property of that name,
                    // so each name is looked up in the row's properties only once; unknown names
                    // are cached as false and skipped.
                    if (!props.ContainsKey(n.Name))
                    {
                        foreach (MELVILIA.Document.MetaInfo.PropertyInfo propInfo in row.Properties)
                        {
                            if (propInfo.Name == n.Name)
                            {
                                props.Add(n.Name, true);
                                break;
                            }
                        }
                        if (!props.ContainsKey(n.Name))
                            props.Add(n.Name, false);
                    }
                    if (props[n.Name])
                    {
                        // An empty element has no FirstChild, so reading Value here throws
                        // NullReferenceException.
                        string val = n.FirstChild.Value;
                        double dVal;
                        // Only text containing a dot that parses in the invariant culture becomes
                        // a double: "12.50" gives 12.5 and "1,234.5" gives 1234.5, while "1250"
                        // and "12,5" are stored as strings.
                        if (val.Contains(".") && double.TryParse(val, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out dVal))
                        {
                            row.SetValue(n.Name, dVal);
                        }
                        else
                            row.SetValue(n.Name, val);
                    }
                }
            }
        }
        /// <summary>
        /// Decodes the bytes with code page 1251 and parses them through XmlUtils.LoadXml.
        /// </summary>
        private XmlDocument GetXmlData(byte[] data)
        {
            XmlDocument node = new XmlDocument();
            StringBuilder sBuilder = new StringBuilder(Encoding.GetEncoding(1251).GetString(data));

            // Scans from the end and replaces trailing characters below 0x20 (nulls, CR, LF, tabs)
            // with spaces. It stops at the first printable character, so control characters inside
            // the text are left as they are.
            for (int i = sBuilder.Length - 1; i >= 0; i--)
            {
                if (sBuilder[i] >= 0x20)
                    break;
                else
                    sBuilder[i] = ' ';
            }

            XmlUtils.LoadXml(node, sBuilder.ToString());
            return node;
        }

        /// <summary>
        /// Takes the selected rows out of the trash. It needs the Doc ChgPermission right and does
        /// nothing when no rows are selected.
        /// </summary>
        private void restore_from_trash_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.Doc, SettingsType.ChgPermission, true))
            {
                return;
            }
            List<UltraGridRow> rows = GetSelectedRows(this.grData, false);
            if ((rows == null) || (rows.Count == 0))
            {
                return;
            }
            foreach (UltraGridRow row in rows)
            {
                int code = Convert.ToInt32(row.Cells["CODE"].Value);
                // A null or DBNull IDQRYPARENT becomes 0, so only queries with a parent also
                // restore that parent.
                int codeParent = (row.Cells["IDQRYPARENT"].Value != null && row.Cells["IDQRYPARENT"].Value != DBNull.Value) ? Convert.ToInt32(row.Cells["IDQRYPARENT"].Value) : 0;

                // The CtlReestr log event is written only for rows that carry a card code; the
                // restore itself runs either way.
                if (row.Cells["CARDCODE"].Value != null && row.Cells["CARDCODE"].Value != DBNull.Value)
                    this.AddLogEvent(LogEnum.CtlReestr, Convert.ToInt64(row.Cells["CARDCODE"].Value));
                ObjHelper.GetGovQry.SetQryInTrash(code, false, Client.Globals.UserID);
                if (codeParent > 0)
                    ObjHelper.GetGovQry.SetQryInTrash(codeParent, false, Client.Globals.UserID);
            }
            // The grid is refreshed once, after every row has been processed.
            this.UpdateGrid();
        }

        /// <summary>
        /// Works in two modes, chosen by the current filter. Outside the trash view it marks the
        /// rows as trashed. In the trash view it deletes rows for good, but only those never sent
        /// or received. Each mode asks for its own confirmation, and an error on one row is shown
        /// without stopping the loop.
        /// </summary>
        private void del_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.Nakl, SettingsType.ChgCard, true))
            {
                return;
            }
            List<UltraGridRow> rows = GetSelectedRows(this.grData, false);
            if ((rows == null) || (rows.Count == 0))
            {
                return;
            }
            if (CurFltr != DocSttFilterVal.InTrash)
            {
                if (MsgBox.Show(Properties.GovQry.DelQry, Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                foreach (UltraGridRow row in rows)
                {
                    // CODE is converted without a null check, so a row without it throws here,
                    // outside the per-row handler.
                    int code = Convert.ToInt32(row.Cells["CODE"].Value);

                    try
                    {
                        try
                        {
                            ObjHelper.GetGovQry.SetQryInTrash(code, true, Client.Globals.UserID);
                            if (row.Cells["CARDCODE"].Value != null && row.Cells["CARDCODE"].Value != DBNull.Value)
                                this.AddLogEvent(LogEnum.MarkToDelete, Convert.ToInt64(row.Cells["CARDCODE"].Value));
                        }
                        catch (Exception ex)
                        {
                            // Rethrowing the base exception unwraps wrapper exceptions, so the
                            // outer handler can catch a DocOperationException raised deeper down.
                            // Other DocOperationException codes are shown as errors, and any other
                            // exception type propagates.
                            throw ex.GetBaseException();
                        }
                    }
                    catch (DocOperationException opex)
                    {
                        // In this branch the blocked-document message is formatted with the
                        // exception text; the permanent-delete branch formats it with the document
                        // name.
                        if (opex.OperErrorCode == (int)OperationsLockErrors.GrantToBlockedDocError)
                        {
                            MsgBox.Show(string.Format(ZvitInterface.GalsaRix.DocBlockedLocMsg6, opex.Message), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MsgBox.Show(opex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    // Called once per row, whether or not marking that row succeeded.
                    Client.Globals.MainWindow.ResetMailMsgCtrl(false, true, false);
                }
                this.UpdateGrid();
                CheckAndDisablePropsTab();
                return;
            }
            if (MsgBox.Show(Properties.GovQry.DelQry2, Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            IReps reps = MELVILIAEnvironment.GetObject<IReps>();
            foreach (UltraGridRow row in rows)
            {
                int code = Convert.ToInt32(row.Cells["CODE"].Value);
                // Rows with a SNDDATE or a RCVDATE are skipped without any message.
                if (row.Cells["SNDDATE"].Value == DBNull.Value && row.Cells["RCVDATE"].Value == DBNull.Value)
                {
                    // The name comes from DOCNAME, or from CARDDOCNAME when DOCNAME is DBNull, and
                    // is used only in the blocked-document message.
                    string docName = row.Cells["DOCNAME"].Value != DBNull.Value
                        ? Convert.ToString(row.Cells["DOCNAME"].Value)
                        : Convert.ToString(row.Cells["CARDDOCNAME"].Value);
                    try
                    {
                        try
                        {
                            govQry.DeleteQry(code);
                            // After deletion the operation is marked as read with the Deleted
                            // status.
                            Utils.MarkDocOpReaded(UreadDocType.CardGKH, code, Client.Globals.UserID, DocSendStt.Deleted);

                            string charCode = Convert.ToString(row.Cells["CHARCODE"].Value);
                            // For answers to a TP request, each card whose parent is this query
                            // gets SaveGovQryEmptyReadDoc; when the lookup returns null, that step
                            // is skipped.
                            if (NaklFunction.isAnswerGovQry(GovQryType.AnswerToTP, null, charCode))
                            {
                                DataTable dt = new DataTable();
                                dt = ObjHelper.GetReps.GetCardCodesByIdParent(code);
                                if (dt != null)
                                {
                                    foreach (var item in dt.Rows)
                                    {
                                        long cardCode = Convert.ToInt64(((DataRow)item)["CODE"]);
                                        govQry.SaveGovQryEmptyReadDoc(cardCode);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            throw ex.GetBaseException();
                        }
                    }
                    catch (DocOperationException opex)
                    {
                        if (opex.OperErrorCode == (int)OperationsLockErrors.GrantToBlockedDocError)
                        {
                            MsgBox.Show(string.Format(ZvitInterface.GalsaRix.DocBlockedLocMsg6, docName));
                        }
                        else
                        {
                            MsgBox.Show(opex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                  
                }
            }
            this.UpdateGrid();
            CheckAndDisablePropsTab();
        }

        /// <summary>
        /// Acts only when FormCode is a RequestToTP request. It opens the existing consolidated
        /// document, then records a query for the current firm and section DecSec1, with the
        /// current time as both dates and that document and form attached. For other forms it does
        /// nothing.
        /// </summary>
        private void SendQryAfterCons(DateTime toDate, DateTime forDate, long CardCode, long FormCode)
        {
            DateTime qryFrom = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            long docCode = CardCode;

            if (NaklFunction.isRequestGovQry(GovQryType.RequestToTP, FormCode))
            {
                CreateInfoDoc(qryFrom, toDate, docCode);
                govQry.InsertQry(Convert.ToInt32(Client.Globals.CurrentFirm), ZFormPart.DecSec1, DateTime.Now, DateTime.Now, null, null, docCode, null, FormCode);
            }
        }

        /// <summary>
        /// Returns false after showing an error when the protection check fails: CmplInvalid gets
        /// its own message, and any other non-Ok result gets the license warning.
        /// </summary>
        private bool CanProcess()
        {
            ZvitInterface.ExeCryptor.KeyChkResult result = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>().CanProcess(
                Client.Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization);

            if (result != ZvitInterface.ExeCryptor.KeyChkResult.Ok)
            {
                MsgBox.Show(result == ZvitInterface.ExeCryptor.KeyChkResult.CmplInvalid
                    ? Properties.Resources.CmplInvalid
                    : ZvitClientInterface.LicenseMessage.GetWarnMessage(),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            return true;
        }
        /// <summary>
        /// Starts a new request of the given type. The four listed request types go through
        /// CreateInfoDoc. RequestAdress builds the same monthly document inline, with "copy"
        /// disabled but still visible. Any other type does nothing.
        /// </summary>
        private void SendQry(object qrySubType, DateTime toDate, DateTime forDate, string docName, GovQryType qrytype, long FormCode)
        {
            long docCode = 0;
            DateTime qryFrom = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            if (qrytype == GovQryType.RequestToDPI || qrytype == GovQryType.RequestToTP || qrytype == GovQryType.RequestsToBank || qrytype == GovQryType.RequestsToDPSInternet)
            {
                CreateInfoDoc(qryFrom, qrySubType, toDate, ref docCode, qrytype, FormCode);
            }
            else if (qrytype == GovQryType.RequestAdress)
            {
                DocCrtParam docParam = new DocCrtParam()
                {
                    FormCode = FormCode,
                    PerDate = qryFrom,
                    PerType = EPeriodType.Month,
                    IDOrg = Client.Globals.CurrentFirm,
                    CrtUserId = Client.Globals.UserID
                };

                // The document is created first and then opened by the returned code; IsNewDoc and
                // CurrCardCode record it for the control.
                docCode = ObjHelper.GetReps.CreateDocument(docParam);
                var doc = ObjHelper.GetReps.OpenDocument(docCode, false);
                if (doc.DisabledMenuItemsList == null)
                    doc.DisabledMenuItemsList = new List<string>();
                doc.DisabledMenuItemsList.AddRange(new string[] { "copy" });
                GovQryDocEditParams f = new GovQryDocEditParams();
                DocManager.OpenDocView(doc, f, SubSystems.Nakl, false, null, true);
                IsNewDoc = true;
                CurrCardCode = docCode;
            }
        }

        /// <summary>
        /// Creates a monthly document for the current firm and user at perDate and opens it. The
        /// "copy" item is both disabled and hidden. The new code is returned through docCode, and
        /// IsNewDoc and CurrCardCode are updated.
        /// </summary>
        private void CreateInfoDoc(DateTime perDate, object qrySubType, DateTime toDate, ref long docCode, GovQryType qryType, long FormCode)
        {
            DocCrtParam docParam = new DocCrtParam()
            {
                FormCode = FormCode,
                PerDate = perDate,
                PerType = EPeriodType.Month,
                IDOrg = Client.Globals.CurrentFirm,
                CrtUserId = Client.Globals.UserID
            };

            docCode = ObjHelper.GetReps.CreateDocument(docParam);
            var doc = ObjHelper.GetReps.OpenDocument(docCode, false);
            // The menu lists can be null on a freshly opened document, so each is created before
            // items are added.
            if (doc.DisabledMenuItemsList == null)
                doc.DisabledMenuItemsList = new List<string>();
            doc.DisabledMenuItemsList.AddRange(new string[] { "copy" });
            if (doc.InVisibleMenuItemsList == null)
                doc.InVisibleMenuItemsList = new List<string>();
            doc.InVisibleMenuItemsList.Add("copy");
            string docName = string.Empty;
            GovQryDocEditParams f = new GovQryDocEditParams() { DocNameGovQry = docName };
            DocManager.OpenDocView(doc, f, SubSystems.Nakl, false, null, true);
            IsNewDoc = true;
            CurrCardCode = docCode;
        }

        /// <summary>
        /// Performs the same create-and-open steps without an instance, so IsNewDoc and
        /// CurrCardCode are untouched. docCode is a value parameter, so the created code stays
        /// inside this method.
        /// </summary>
        public static void CreateInfoDocStatic(DateTime perDate, object qrySubType, DateTime toDate, long docCode, GovQryType qryType, long FormCode)
        {
            DocCrtParam docParam = new DocCrtParam()
            {
                FormCode = FormCode,
                PerDate = perDate,
                PerType = EPeriodType.Month,
                IDOrg = Client.Globals.CurrentFirm,
                CrtUserId = Client.Globals.UserID
            };

            docCode = ObjHelper.GetReps.CreateDocument(docParam);
            var doc = ObjHelper.GetReps.OpenDocument(docCode, false);
            if (doc.DisabledMenuItemsList == null)
                doc.DisabledMenuItemsList = new List<string>();
            doc.DisabledMenuItemsList.AddRange(new string[] { "copy" });
            if (doc.InVisibleMenuItemsList == null)
                doc.InVisibleMenuItemsList = new List<string>();
            doc.InVisibleMenuItemsList.Add("copy");
            string docName = string.Empty;
            GovQryDocEditParams f = new GovQryDocEditParams() { DocNameGovQry = docName };
            DocManager.OpenDocView(doc, f, SubSystems.Nakl, false, null, true);
        }
         
        /// <summary>
        /// Opens a document that already exists, disables "copy" without hiding it, and records the
        /// document as the current new card.
        /// </summary>
        private void CreateInfoDoc(DateTime perDate, DateTime toDate, long docCode)
        {
            var doc = ObjHelper.GetReps.OpenDocument(docCode, false);
            if (doc.DisabledMenuItemsList == null)
                doc.DisabledMenuItemsList = new List<string>();
            doc.DisabledMenuItemsList.AddRange(new string[] { "copy" });
            string docName = string.Empty;
            GovQryDocEditParams f = new GovQryDocEditParams() { DocNameGovQry = docName };
            DocManager.OpenDocView(doc, f, SubSystems.Nakl, false, null, true);
            IsNewDoc = true;
            CurrCardCode = docCode;
        }

        /// <summary>
        /// Exports the selected rows with a positive card code as a list of CARD rows. Cards whose
        /// lookup returns no rows are left out. If nothing remains, an information message is shown
        /// instead.
        /// </summary>
        private void export_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.Nakl, SettingsType.RepExport, true))
            {
                return;
            }
            List<DataRow> rowsSelect = new List<DataRow>();
            foreach (UltraGridRow row in GridController.GetSelectedRows(grData, false))
            {
                if (row != null && row.Cells["CARDCODE"].Value != DBNull.Value)
                {
                    // Rows whose CARDCODE is DBNull were filtered out just above, so this
                    // conversion sees only real values.
                    long code = Convert.ToInt64(Convert.ToInt64(row.Cells["CARDCODE"].Value));
                    if (code > 0)
                    {
                        if (row.Cells["FORMCODE"].Value != null && row.Cells["FORMCODE"].Value != DBNull.Value)
                        {
                            long formCode = Convert.ToInt64(row.Cells["FORMCODE"].Value);
                        }
                        RepDS.CARDDataTable dt = ObjHelper.GetReps.GetCardData(code, false);
                        if (dt.Count > 0)
                        {
                            rowsSelect.Add(dt[0]);
                        }
                    }
                }
            }
            if (rowsSelect.Count > 0)
            {
                DocManager.ExportDocumentList(rowsSelect, SubSystems.Nakl, true, null);
            }
            else
            {
                MsgBox.Show(Properties.Resources.NoExistsJ1400101, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }
        /// <summary>
        /// Exports the grid as it is shown, subject to the same RepExport permission.
        /// </summary>
        private void exportExcel_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.Nakl, SettingsType.RepExport, true))
            {
                return;
            }

            new ExportUltraGridToExcel(this.grData).Export();
        }
        /// <summary>
        /// Sends the selected cards to the SAP export. Only rows whose form is a main answer type
        /// or a with87 request count. Cards with no table data are listed by form CHARCODE in a
        /// warning. The license check runs after that warning, and the export receives only the
        /// cards that had data, which can be an empty list.
        /// </summary>
        public void exportSAP_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.Nakl, SettingsType.RepExport, true))
            {
                return;
            }
            var rows = GridController.GetSelectedRows(grData, false);
            if (rows.Length == 0)
                return;
            List<long> CardCodes = new List<long>();
            List<string> repFormsWithNoSAPexport = new List<string>();
            foreach (UltraGridRow row in rows)
            {
                // A missing FORMCODE becomes 0 and is then tested against the type checks like any
                // other code.
                long FormCode = (row.Cells["FORMCODE"].Value != null && row.Cells["FORMCODE"].Value != DBNull.Value) ? Convert.ToInt64(row.Cells["FORMCODE"].Value) : 0;
                if (NaklFunction.IsAnswerGovQryMainTypes(FormCode) || NaklFunction.isRequestGovQry(GovQryType.with87, FormCode))
                {

                    if (row.Cells["CARDCODE"].Value != DBNull.Value)
                    {
                        long cardCode = Convert.ToInt64(row.Cells["CARDCODE"].Value);
                        if (cardCode > 0)
                        {
                            var dt = ObjHelper.GetReps.GetCardTableData(cardCode, (int)FormCode);
                            if (dt.Tables.Count == 0)
                            {
                                string currFormName = row.Cells["CHARCODE"].Value.ToString();
                                // Each form name appears once in the warning, however many of its
                                // cards lacked data.
                                if (repFormsWithNoSAPexport.Contains(currFormName) == false)
                                    repFormsWithNoSAPexport.Add(currFormName);
                            }
                            else
                                CardCodes.Add(cardCode);
                        }
                    }
                }
            }
            if (repFormsWithNoSAPexport.Count > 0)
            {
                // The prefix is singular for one form and plural otherwise, and names are joined
                // with ", ", so forms A and B give the plural prefix followed by "A, B" and the
                // suffix.
                string msgBoxStr = repFormsWithNoSAPexport.Count == 1 ? "Для бланку " : "Для бланків ";
                for (int i = 0; i < repFormsWithNoSAPexport.Count; i++)
                {
                    if (i > 0)
                        msgBoxStr += ", ";
                    msgBoxStr += repFormsWithNoSAPexport[i];
                }
                msgBoxStr += " екпорт не передбачено";
                MsgBox.Show(msgBoxStr, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            ZvitInterface.ExeCryptor.KeyChkResult result = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>().CanProcess(Client.Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization);

            if (result != ZvitInterface.ExeCryptor.KeyChkResult.Ok)
            {
                MsgBox.Show(result == ZvitInterface.ExeCryptor.KeyChkResult.CmplInvalid
                    ? Properties.Resources.CmplInvalid
                    : ZvitClientInterface.LicenseMessage.GetWarnMessage(),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            EvreTix.Nakl.ExportSAP.ExportSAP exportSAP = new EvreTix.Nakl.ExportSAP.ExportSAP();
            exportSAP.Export(CardCodes);
        }
        /// <summary>
        /// Exports the main-answer cards to Excel in the background. It collects distinct nonzero
        /// card codes, shows a combined progress window sized to their count, and starts a
        /// BackgroundWorker with one parameter object shared by all stages.
        /// </summary>
        private void exportGOVQRYExcel_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.Nakl, SettingsType.RepExport, true))
            {
                return;
            }
            List<UltraGridRow> rowsSelect = GetSelectedRows(grData, true);
            // A null result means no selection to work with, so the command ends without a
            // message; an empty list falls through to the check below.
            if (rowsSelect == null)
            {
                return;
            }
            List<long> CardCodes = new List<long>();
            foreach (UltraGridRow row in rowsSelect)
            {
                if (row != null && row.Cells["CARDCODE"].Value != DBNull.Value)
                {
                    long code = Convert.ToInt64(Convert.ToInt64(row.Cells["CARDCODE"].Value));
                    if (code != 0)
                    {
                        long docType = Convert.ToInt64(row.Cells["FORMCODE"].Value != null && row.Cells["FORMCODE"].Value != DBNull.Value ? Convert.ToInt64(row.Cells["FORMCODE"].Value) : 0);
                        // Contains keeps each card code once even if several selected rows point
                        // to the same card.
                        if (NaklFunction.IsAnswerGovQryMainTypes(docType) && !CardCodes.Contains(code))
                        {
                            CardCodes.Add(code);
                        }
                    }
                }
            }
            if (CardCodes.Count == 0)
            {
                MsgBox.Show(Properties.Resources.NoExistsJ1400101, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            System.ComponentModel.BackgroundWorker bgw = new System.ComponentModel.BackgroundWorker();
            bgw.DoWork += new System.ComponentModel.DoWorkEventHandler(bgw_DoWork);
            bgw.RunWorkerCompleted += bgw_RunWorkerCompleted;
            // The AutoResetEvent starts unsignalled, so the processing thread waits until DoWork
            // sets CurrentCardCode and signals it; Sync guards reads of VisualDoc during polling.
            ExcelExportTaskParams prms = new ExcelExportTaskParams()
            {
                CardCodes = CardCodes, //Вибір карток до експорту
                WaitObject = Client.Globals.MainWindow.ShowProgressCombined("Триває експорт витягів в Excel", "P2", CardCodes.Count), //Курсор очікування
                StartNewDocumentProcessingEvent = new System.Threading.AutoResetEvent(false),
                FileName = string.Empty,
                Sync = new object()
            };
            bgw.RunWorkerAsync(prms);
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends. It hides the progress window, sets
        /// CurrentCardCode to -1 and signals the event one last time, then shows the text of any
        /// exception stored in Ex.
        /// </summary>
        private void bgw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            ExcelExportTaskParams prm = e.Result as ExcelExportTaskParams;
            if (prm.WaitObject != null)
            {
                Client.Globals.MainWindow.HideProgress(prm.WaitObject);
            }
            prm.CurrentCardCode = -1;
            prm.StartNewDocumentProcessingEvent.Set();
            if (prm.Ex != null)
            {
                MsgBox.Show(prm.Ex.ToString());
            }
        }

        /// <summary>
        /// Runs on the worker thread. It passes the parameter object through as the result so the
        /// completion handler can reach it. One processing thread is created on the first card and
        /// reused for the rest. For each card it sets CurrentCardCode, clears the completion flag
        /// and signals the event, then polls until that card is done.
        /// </summary>
        void bgw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            ExcelExportTaskParams par = e.Argument as ExcelExportTaskParams;
            e.Result = e.Argument;
            System.Threading.Thread th = null;
            for (int i = 0; i < par.CardCodes.Count; i++)
            {
                par.CurrentCardCode = par.CardCodes[i];
                if (th == null)
                {
                    th = new System.Threading.Thread(ExportDocThProc);
                    th.Start(par);
                }

                // Progress is shown with the index before the card is processed, so the first of
                // five cards reports 0 of 5.
                Utils.RunInMainThread(() => { Client.Globals.MainWindow.UpdateProgress(par.WaitObject, par.CardCodes.Count, i); });
                par.CurrentDocProcessCompleted = false;
                par.StartNewDocumentProcessingEvent.Set();

                // Waits in 300 ms slices and stops once the thread ends or reports the current
                // card as completed.
                while (!th.Join(300) && !par.CurrentDocProcessCompleted)
                {
                    lock (par.Sync)
                    {
                        if (par.VisualDoc != null)
                        {
                            // Inside the lock, the document's ProgressbarCounter drives the
                            // secondary bar, capped at RecCount; a counter of 57 with RecCount 50
                            // shows 50.
                            object counter = par.VisualDoc.GetGlobalVar("ProgressbarCounter");
                            if (counter != null)
                            {
                                Utils.RunInMainThread(() =>
                                {
                                    int counterN = Convert.ToInt32(counter);
                                    if (counterN >= par.RecCount)
                                        counterN = par.RecCount;
                                    Client.Globals.MainWindow.UpdateProgressSub(par.WaitObject, par.RecCount, counterN);
                                });
                            }

                        }

                    }
                }
            }
        }
    }
}

/*
 * Toolbar handlers for a grid of financial-reporting packages and their child documents: moving
 * statistics data into a package, recalculating it, creating a linked response document, opening
 * or creating documents, and deciding whether one toolbar button is visible. Every handler
 * resolves the selected package the same way: it takes the active grid row, or its parent when
 * that parent is a data row, and reads the package card id from its CODE cell. The shared
 * `_CrateLock` flag makes handlers return at once while another operation runs; `edit_Execute`
 * sets it for its whole run and clears it in `finally`. Documents pass through the reports service
 * in a fixed order: create or locate, open, set values, save, close, then refresh the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using MELVILIA.Document;

using MELVILIA.Report;

using MELVILIA.Config;


using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;

using ZvitData;


using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RTFDoc;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using EvreTix.Doc;
using ZvitDocFlowGUI.V2.HelperForms;
using EvreTix.Spr;
using EvreTix.Doc.DocProps;
using EvreTix.Ifrs;
using EvreTix;

namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCIFRSTgrRst : UCRstBase, ITabPropsDocEditAdapter
    {
        /// <summary>
        /// Подія - перенесення статистичних даних до пакета
        /// </summary>
        /// <param name="t"></param>
        public void fillIFRSfromStat_Execute(ToolBase t)
        {
            // Moves values from an existing statistics document into child documents of the
            // selected package. A previous operation still holding `_CrateLock` makes this a
            // no-op, and so does having no current binding item or no active grid row.
            if (_CrateLock)
                return;

            if (BSDocs.Current == null)
                return;
            if (UGDocs.ActiveRow == null)
                return;



            if (UGDocs.ActiveRow != null && UGDocs.ActiveRow.IsDataRow)
            {
                // Selecting a child document acts on its package, because the parent row is used
                // whenever it is a data row.
                var row = UGDocs.ActiveRow.HasParent() && ugDocs.ActiveRow.ParentRow.IsDataRow ? ugDocs.ActiveRow.ParentRow : ugDocs.ActiveRow;
             
                long CARDCODE = Convert.ToInt64(row.Cells["CODE"].Value);

                string charcode =  row.Cells["CHARCODE"].Value?.ToString();

                // Gets the mapping definition for the package's CHARCODE. A null or empty buffer
                // means no mapping exists for this document type, and the user is told the
                // function is unavailable.
                var municipal = ObjHelper.GetZStream.GetSFXBRLBuff(charcode);

                if (municipal == null || municipal.Length == 0)
                {
                    MsgBox.Show("Для обраного документу функція перенесення статистичних даних тимчасово відключена", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    // Only the first card returned for the package id is used. Its period date and
                    // period type drive both the statistics search and every document created
                    // below.
                    var prow = ObjHelper.GetReps.GetCardByCardId(CARDCODE)[0];
                    DateTime perdate = prow.PERDATE;
                    int pertype = prow.PERTYPE;
                    string perTypeStr = pertype.ToString();

                    var xml = MELVILIA.Config.XmlUtils.Load(municipal);
                    // Each `sreport` node describes one statistics source that can feed this
                    // package.
                    var srs = xml.SelectNodes("/report/sreport");


                    // `SIdxs` maps a source charcode to the index of its first qualifying node,
                    // and `charcodes` keeps those charcodes in document order. A later node with a
                    // duplicate charcode is ignored.
                    Dictionary<string, int> SIdxs = new Dictionary<string, int>();
                    List<string> charcodes = new List<string>();
                    for (var si = 0; si < srs.Count; si++)
                    {
                        string charcode_ = srs[si]?.Attributes["charcode"]?.Value;
                        string eperiodType = srs[si]?.Attributes["EPeriodType"]?.Value;
                        // A node qualifies when its EPeriodType attribute is missing or empty, or
                        // equals the package's period type written as a number. For example, with
                        // pertype 3 a node with EPeriodType="3" qualifies, and one with "4" does
                        // not.
                        if (string.IsNullOrEmpty(eperiodType) || eperiodType == perTypeStr)
                        {
                            if (!SIdxs.ContainsKey(charcode_))
                            {
                                charcodes.Add(charcode_);
                                SIdxs.Add(charcode_, si);
                            }
                        }
                    }

                    // When no source matches the period, the handler returns without any message.
                    if (charcodes.Count == 0) return; //exit

                    // Looks up the current firm's statistics documents for the same period date,
                    // period type and qualifying charcodes.
                    var docSX = ObjHelper.GetReps.GetDocsZKosht(Client.Globals.CurrentFirm, perdate, pertype, charcodes);
                    if (docSX == null || docSX.Rows.Count == 0)
                    {
                        MsgBox.Show("Не знайдено документів статистики для обраного періоду", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

              
                   

                    // The selection table needs a CODE column. Any existing CODE values are
                    // overwritten with the row index 0..n-1, so CODE here is only a row key and
                    // not a card id.
                    if (!docSX.Columns.Contains("CODE"))
                        docSX.Columns.Add("CODE");
                    for (int ii = 0; ii < docSX.Rows.Count; ii++)
                        docSX.Rows[ii]["CODE"] = ii;

                    // Extended properties on the table tell the selection dialog to hide technical
                    // columns, set captions and a date format, and make the table read-only.
                    docSX.Columns["CODE"].ExtendedProperties.Add("invisible", 1);
                    docSX.Columns["CARDCODE"].ExtendedProperties.Add("invisible", 1);
                    docSX.Columns["CRTDATE"].ExtendedProperties.Add("invisible", 1);
                    docSX.Columns["USRNAME"].ExtendedProperties.Add("invisible", 1);

                    docSX.Columns["CHARCODE"].Caption = "Код";
                    docSX.Columns["DOCNAME"].Caption = "Найменування";
                    docSX.Columns["MODDATE"].Caption = "Дата модифікації";
                    docSX.Columns["MODDATE"].ExtendedProperties.Add("Format", "dd.MM.yyyy HH:mm:ss");
                    docSX.ExtendedProperties.Add("dtreadonly", true);

                    // A null result means the user closed the dialog without choosing a document.
                    var rw = FormZvitSpr.GetRecordRow(docSX, null, -1);

                    if (rw == null)
                        return;

                    // The chosen row's CARDCODE is the source document. Its CHARCODE picks the
                    // `sreport` node through `SIdxs`, so the source must be one of the charcodes
                    // collected above.
                    var  setFromID = Convert.ToInt64(rw["CARDCODE"]);
                    var  setFromCharcode = rw["CHARCODE"].ToString();

                    // Returns, per target charcode, the field names and values to write, and fills
                    // `captions` with matching field captions. A null result means the user
                    // cancelled.
                    var valuesCpn = FormIFRSFillFromStat.Run(setFromID, srs[SIdxs[setFromCharcode]], out var captions);
                    if (valuesCpn == null) return;
                    
                    StringBuilder sb = new StringBuilder();
                    // Leading digits, dots and spaces are trimmed from captions so the report
                    // shows only caption text. For example, "1.2 Revenue" becomes "Revenue".
                    char[] rawEvcSeparator = new char[] { '1', '2', '3', '4', '5', '6', '7', '8', '9', '0', '.', ' ' };
                    // `setToID` is filled by `IsChildExist` or `CreateDocument` for each target
                    // charcode before it is used.
                    long setToID = 0;
                    foreach (var kvp in valuesCpn)
                    {
                        // When the package already has a child with the target charcode, its id is
                        // returned through `setToID` and that document is overwritten. Otherwise a
                        // new child is created under the package with the package's period and the
                        // current firm and user.
                        if (!ObjHelper.GetReps.IsChildExist(CARDCODE, kvp.Key, ref setToID))
                        {
                            DocCrtParam docParams = new DocCrtParam();
                            docParams.FormCode = ObjHelper.GetReps.GetFormCodeByCHARCODE(kvp.Key);
                            docParams.PerDate = perdate;
                            docParams.PerType = (EPeriodType)pertype;
                            docParams.IDOrg = Client.Globals.CurrentFirm;
                            docParams.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                            docParams.CrtUserId = Client.Globals.UserID;
                            docParams.IDParent = CARDCODE;

                            setToID = ObjHelper.GetReps.CreateDocument(docParams);
                        }
                        // Each target is opened, filled, saved and closed before the next one
                        // starts. A failure partway through leaves the earlier targets already
                        // saved.
                        ZDocumentImplData docNew = ObjHelper.GetReps.OpenDocument(setToID, false);
                        VisualDocument doc = docNew.GetDocumentInstance();
                        sb.AppendLine(kvp.Key);
                        foreach (var kvpVal in kvp.Value)
                        {
                            doc.SetValue(kvpVal.Key, kvpVal.Value);
                            // Each written value is logged as "  field = value (caption)" under
                            // its target charcode. The caption is looked up by target charcode and
                            // field name.
                            sb.AppendLine(string.Format("  {0} = {1} ({2})", kvpVal.Key, kvpVal.Value, captions[kvp.Key][kvpVal.Key].TrimStart(rawEvcSeparator)));
                        }
                        docNew.SaveDocument(ObjHelper.GetReps);
                        ObjHelper.GetReps.CloseDocument(setToID);
                    }

                    // Shows the accumulated log of transferred values to the user.
                    FormTextPrm.CallFormTextPrm(DateTime.Now.Year, sb.ToString(), "Здійснене перенесення заповнених даних");

                    // Reloads the document list so newly created children appear.
                    ShowDocs();
                   
                }
                catch (Exception ex)
                {
                    // Any failure in lookup, parsing, creation or saving ends the transfer and
                    // shows the exception text.
                    MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


        public void recalculate_package_Execute(ToolBase t)
        {
            // Recalculates the selected package. Besides the lock, row and selection checks, it
            // runs only when `_isIFRS` is set.
            if (_CrateLock)
                return;
            if (!_isIFRS)
                return;
            if (BSDocs.Current == null)
                return;
            if (UGDocs.ActiveRow == null)
                return;

            if (UGDocs.ActiveRow != null && UGDocs.ActiveRow.IsDataRow)
            {
                var row = UGDocs.ActiveRow.HasParent() && ugDocs.ActiveRow.ParentRow.IsDataRow ? ugDocs.ActiveRow.ParentRow : ugDocs.ActiveRow;
                // `RecalculatePackage` receives the package card id and reports failure through
                // its return value and `errmsg`. That text is shown instead of the success
                // message.
                if (EvreTix.Doc.DocManager.RecalculatePackage(Convert.ToInt64(row.Cells["CODE"].Value), out string errmsg))
                    MsgBox.Show("Перерахунок пакета здійснено");
                else
                    MsgBox.Show(errmsg);
            }
        }

        public void addIFRSQueryInfoResp_Execute(ToolBase t)
        {
            // Creates a new document linked to the selected package and opens it for editing. It
            // applies only when the package CHARCODE is "Q3010001"; any other package makes it
            // return silently.
            if (_CrateLock)
                return;

            if (BSDocs.Current == null)
                return;
            if (UGDocs.ActiveRow == null)
                return;
            
            if (UGDocs.ActiveRow != null && UGDocs.ActiveRow.IsDataRow)
            {
                // As in the other handlers, the parent row is taken only when it is a data row.
                var row = UGDocs.ActiveRow.HasParent() && ugDocs.ActiveRow.ParentRow.IsDataRow ? ugDocs.ActiveRow.ParentRow : ugDocs.ActiveRow;
                // Card id of the resolved package row, used for both the link and P_DOCID below.
                long CARDCODE = Convert.ToInt64(row.Cells["CODE"].Value);
                if (row.Cells["CHARCODE"].Value?.ToString() != "Q3010001")
                    return;

                // Period date and type come from the period filter control, not from the package
                // row.
                DateTime perdate = ParamsControl.PerDate;
                DocCrtParam docParams = new DocCrtParam();
                docParams.FormCode = 19633;
                docParams.PerDate = perdate;
                docParams.PerType = ParamsControl.PerType;
                docParams.IDOrg = Client.Globals.CurrentFirm;
                docParams.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                docParams.CrtUserId = Client.Globals.UserID;

                // No IDParent is set, so the new document is not created as a child. It is tied to
                // the package only through the link added below.
                long newid = ObjHelper.GetReps.CreateDocument(docParams);

                ZDocumentImplData docNew = ObjHelper.GetReps.OpenDocument(newid, false);

                // The link from the package card to the new document must exist before the grid
                // reload, so the reload can show it.
                ObjHelper.GetRTFs.AddRdcardLink(CARDCODE, newid);

                VisualDocument doc = docNew.GetDocumentInstance();
                // The four organisation fields are read from the active grid row, which may be a
                // child row, not from the resolved package row.
                doc.SetValue("EDRPOU_F", GetCelValue(UGDocs.ActiveRow.Cells, "EDRPOU_F"));
                doc.SetValue("NAME_F", GetCelValue(UGDocs.ActiveRow.Cells, "NAME_F"));
                doc.SetValue("NAME_A", GetCelValue(UGDocs.ActiveRow.Cells, "NAME_A"));
                doc.SetValue("EDRPOU_A", GetCelValue(UGDocs.ActiveRow.Cells, "EDRPOU_A"));

                // P_DOCID receives the document id of the package card, and ROUTE is set to 2.
                doc.SetValue("P_DOCID", ObjHelper.GetReps.GetDocId(CARDCODE));
                doc.SetValue("ROUTE", 2);

                // The grid is reloaded before the editor opens, so the new document is already
                // listed.
                UGDocsRowsRefresh(RefreshRow.ReloadData, true);

                DocManager.OpenDocView(docNew, new IfrsDocEditParams(), GetSubSystem());
            }
        }


        /// <summary>
        /// Подія - створення нового пакету
        /// </summary>
        /// <param name="t"></param>
        public void addIFRSAuditorCreate_Execute(ToolBase t)
        {
            // Access depends on the licence check for the auditor subsystem and the current firm.
            // When allowed, `AddNew(true)` starts package creation and the method returns;
            // otherwise a licence message is shown.
            if (MELVILIAEnvironment.GetObject<IProtect>().CanRunModule(Client.Globals.CurrentFirm, SubSystems.IFRS_Auditor))
            {
                AddNew(true);
                return;
            }
 
            MsgBox.Show("Дана функція доступна лише для ліцензії"+Environment.NewLine+"Фінансова звітність за МСФЗ (у форматі iXBRL) - Аудитор (повна)", System.Windows.Forms.MessageBoxIcon.Exclamation);
            return;
        }


        /// <summary>
        /// Подія - IS property Visible
        /// </summary>
        public bool IsVisibleAddIfrsAktuarium()
        {
            // The button is hidden while an operation runs and whenever no data row is selected.
            if (_CrateLock || BSDocs.Current == null || UGDocs.ActiveRow == null || UGDocs.ActiveRow.IsDataRow == false)
                return false;

            // This uses `ParentRow != null` where the other handlers use `HasParent()`. Either way
            // the parent is used only when it is a data row.
            var row = UGDocs.ActiveRow.ParentRow != null && ugDocs.ActiveRow.ParentRow.IsDataRow ? ugDocs.ActiveRow.ParentRow : ugDocs.ActiveRow;
            
            string charcode = GetCelValue(row.Cells, "CHARCODE")?.ToString();
            // All four conditions must hold for the button to be visible: package CHARCODE
            // "R0001001", ROUTE equal to 1, a non-zero SENDSTT, and EDRPOU_AK equal to the current
            // firm's EDRPOU. Each cell is null-checked before conversion, so a missing value gives
            // false and does not throw.
            if (charcode!=null && charcode== "R0001001" && row.Cells != null && GetCelValue(row.Cells, "ROUTE") != null && Convert.ToInt16(GetCelValue(row.Cells, "ROUTE")) == 1 &&
                GetCelValue(row.Cells, "SENDSTT") != null && Convert.ToInt32(GetCelValue(row.Cells, "SENDSTT")) != 0 &&
                GetCelValue(row.Cells, "EDRPOU_AK") != null && GetCelValue(row.Cells, "EDRPOU_AK").ToString() == Client.Globals.CurrentFirmEDRPOU)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// перевірка наявності пдф та зміни документа (рукописного), в разі зміни питання про видалення пдф
        /// </summary>
        /// <param name="isCreateNew"></param>
        /// <returns></returns>
        private bool IsXBRLExistPromtToDel(bool isCreateNew = false)
        {
            // `result` only decides whether the iXBRL check runs. Without a current item, a data
            // row or a CODE value, the check is skipped and the method still returns true.
            bool result = true;
            DataRow row = null;
            if (BSDocs.Current == null)
            {
                result = false;
            }
            if (result)
            {
                // The package is resolved the same way as in the handlers. An active row of null
                // leaves `ugrow` null, which then yields a null `rw`.
                var ugrow = UGDocs.ActiveRow != null && UGDocs.ActiveRow.HasParent() && ugDocs.ActiveRow.ParentRow.IsDataRow ? ugDocs.ActiveRow.ParentRow : ugDocs.ActiveRow;
                var rw = ugrow != null && ugrow.IsDataRow ? ugrow.ListObject as DataRowView : null;
                if (rw == null)
                {
                    result = false;
                }
                if (result)
                {
                    row = rw.Row;
                    if (row.IsNull("CODE"))
                    {
                        result = false;
                    }
                }
            }
            if (row != null && result)
            {
                long cardID = Convert.ToInt64(row["CODE"].ToString());
                long XBRLFCODE = 0;
                string XBRLDOC = "";
                // `GetXBRLInfo` reports whether an iXBRL document already exists for the card.
                // Only then is the user asked anything.
                if (ObjHelper.GetReps.GetXBRLInfo(cardID, ref XBRLFCODE, ref XBRLDOC))
                {
                    // `isCreateNew` selects the wording: replacing an existing iXBRL document, or
                    // warning that changing the document will delete it.
                    var res = MsgBox.Show(isCreateNew ? "Документ у форматі iXBRL вже сформовано. Замінити його?" : "В разі зміни документа файл у форматі iXBRL буде видалено. Продовжити?", "Увага", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (res == DialogResult.OK)
                    {
                        // Confirming deletes the iXBRL document before the caller goes on.
                        // Cancelling is the only path that returns false.
                        ObjHelper.GetReps.DelXBRL(cardID);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            
            return true;
        }

        /// <summary>
        /// Подія - редагування поточного пакета
        /// </summary>
        /// <param name="t"></param>
        public void edit_Execute(ToolBase t)
        {
            // Opens the selected document, or creates it when the row is a form without a document
            // yet. The lock and the binding item are checked first.
            if (_CrateLock)
                return;

            if (BSDocs.Current == null)
                return;
            long id;
            string charcode;
            ZvitInterface.RTFDoc.RTFDocRoute route;
            ZvitInterface.MailAddrType addrType;

            // Uses the active grid data row when there is one, otherwise the binding source's
            // current item.
            DataRowView row = ((UGDocs.ActiveRow != null && UGDocs.ActiveRow.IsDataRow) ? UGDocs.ActiveRow.ListObject : BSDocs.Current) as DataRowView;

            if (row == null)
                return;
            object waitForm = null;
            try
            {
                // The wait form, wait cursor and `_CrateLock` are all undone in `finally`,
                // including on every early return inside `try`.
                waitForm = Client.Globals.MainWindow.ShowWait("Зачекайте...");
                Cursor = Cursors.WaitCursor;
                (waitForm as UserControl).Refresh();
                _CrateLock = true;
                // A null CODE marks a form listed under a package with no document created yet.
                // This branch creates that document under the parent package.
                if (row.Row.IsNull("CODE"))
                {
                    // Nothing can be created while the recycle-bin view is selected.
                    if (this.ParamsControl.IsIntrashSelected)
                        return;

                    if (!_isIFRS)
                    {
                        MsgBox.Show("У вашій ліцензії відсутня можливість здійснення даної операції. Оновіть наявну ліцензію та спробуйте знову",
                                    Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // A template flagged READONLYTMPL = 1 may not be used to create documents.
                    if (Convert.ToInt32(row.Row["READONLYTMPL"]) == 1)
                    {
                        MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The package is the active row's parent. Its PERTYPE and CODE give the period
                    // type and parent id for all checks and for creation.
                    DataRow parentrow = ((UGDocs.ActiveRow.ParentRow.ListObject as DataRowView)).Row;
                    EPeriodType pertype = (EPeriodType)Convert.ToInt32(parentrow["PERTYPE"]);
                    string SelectedChar = row.Row["CHARCODE"].ToString();
                    // Each pair of forms checked from here on is mutually exclusive within one
                    // package. Creation is refused when the other form of the pair already exists
                    // as a child.
                    if (SelectedChar == "I5100001" || SelectedChar == "I5200001" ||  SelectedChar == "R5100001" || SelectedChar == "R5200001")
                    {
                        // Maps the selected form to its pair: I5100001 to I5200001, I5200001 to
                        // I5100001, R5100001 to R5200001, and R5200001 to R5100001.
                        string charCode = (SelectedChar == "I5100001" || SelectedChar == "I5200001") ? ((SelectedChar == "I5200001") ? "I5100001" : "I5200001") : ((SelectedChar == "R5200001") ? "R5100001" : "R5200001");
                        if (ObjHelper.GetReps.IsChildExist(Convert.ToInt64(parentrow["CODE"]), charCode))
                        {
                            // Selecting the ...5100001 form adds the negating prefix, so the
                            // message describes the method of the sibling that already exists.
                            string mlg = SelectedChar == "I5100001" || SelectedChar == "R5100001" ? "не" : "";
                            MsgBox.Show("Відповідно до МСБО 7 Звіт про рух грошових коштів складається за прямим або непрямим методом.\n" +
                                        "Вже створено звіт за " + mlg + "прямим методом!", "Увага");
                            return;
                        }
                    }
                    if (SelectedChar == "B5100001" || SelectedChar == "B5200001")
                    {
                        // Same exclusivity rule for the B pair, where each code maps to the other.
                        string charCode = SelectedChar == "B5200001" ? "B5100001" : "B5200001";
                        if (ObjHelper.GetReps.IsChildExist(Convert.ToInt64(parentrow["CODE"]), charCode))
                        {
                            string mlg = SelectedChar == "B5100001" ? "не" : "";
                            MsgBox.Show("Відповідно до МСБО 7 Звіт про рух грошових коштів складається за прямим або непрямим методом.\n" +
                                        "Вже створено звіт за " + mlg + "прямим методом!", "Увага");
                            return;
                        }
                    }
                    if (SelectedChar == "X5100001" || SelectedChar == "X5200001")
                    {
                        // Same exclusivity rule for the X pair.
                        string charCode = SelectedChar == "X5200001" ? "X5100001" : "X5200001";
                        if (ObjHelper.GetReps.IsChildExist(Convert.ToInt64(parentrow["CODE"]), charCode))
                        {
                            string mlg = SelectedChar == "X5100001" ? "не" : "";
                            MsgBox.Show("Відповідно до МСБО 7 Звіт про рух грошових коштів складається за прямим або непрямим методом.\n" +
                                        "Вже створено звіт за " + mlg + "прямим методом!", "Увага");
                            return;
                        }
                    }
                    if (SelectedChar == "Y5100001" || SelectedChar == "Y5200001")
                    {
                        // Same exclusivity rule for the Y pair.
                        string charCode = SelectedChar == "Y5200001" ? "Y5100001" : "Y5200001";
                        if (ObjHelper.GetReps.IsChildExist(Convert.ToInt64(parentrow["CODE"]), charCode))
                        {
                            string mlg = SelectedChar == "Y5100001" ? "не" : "";
                            MsgBox.Show("Відповідно до МСБО 7 Звіт про рух грошових коштів складається за прямим або непрямим методом.\n" +
                                        "Вже створено звіт за " + mlg + "прямим методом!", "Увага");
                            return;
                        }
                    }
                    if (SelectedChar == "R1050101" || SelectedChar == "R1050201")
                    {
                        // The R105 form 1 and form 2 pair is mutually exclusive, with its own
                        // message.
                        string charCode = SelectedChar == "R1050201" ? "R1050101" : "R1050201";
                        if (ObjHelper.GetReps.IsChildExist(Convert.ToInt64(parentrow["CODE"]), charCode))
                        {
                            MsgBox.Show("Актуарний звіт складається за формою 1 для страховика, що здійснює страхування, інше, " +
                                "ніж страхування життя, або за формою 2 для страховика, що здійснює страхування життя", "Увага");
                            return;
                        }
                    }
                    if (SelectedChar == "Y1050101" || SelectedChar == "Y1050201")
                    {
                        // Same form 1 and form 2 exclusivity for the Y105 pair.
                        string charCode = SelectedChar == "Y1050201" ? "Y1050101" : "Y1050201";
                        if (ObjHelper.GetReps.IsChildExist(Convert.ToInt64(parentrow["CODE"]), charCode))
                        {
                            MsgBox.Show("Актуарний звіт складається за формою 1 для страховика, що здійснює страхування, інше, " +
                                "ніж страхування життя, або за формою 2 для страховика, що здійснює страхування життя", "Увага");
                            return;
                        }
                    }
                    if (SelectedChar == "I4100001" || SelectedChar == "I4200001" || SelectedChar == "R4100001" || SelectedChar == "R4200001" || SelectedChar == "X4100001" || SelectedChar == "X4200001" || SelectedChar == "Y4100001" || SelectedChar == "Y4200001")
                    {
                        // Maps each of the eight codes to its pair: I41 and I42, R41 and R42, X41
                        // and X42, Y41 and Y42. For example, R4100001 maps to R4200001 and
                        // Y4200001 maps to Y4100001.
                        string charCode = (SelectedChar == "I4100001" || SelectedChar == "I4200001") ? ((SelectedChar == "I4200001") ? "I4100001" : "I4200001") : (SelectedChar == "R4200001" ? "R4100001" : 
                            ((SelectedChar== "R4100001")? "R4200001": ((SelectedChar== "X4100001" || SelectedChar== "X4200001")? ((SelectedChar== "X4200001")? "X4100001": "X4200001"): 
                            ((SelectedChar == "X4200001")? "X4100001": ((SelectedChar == "Y4100001") ? "Y4200001" : "Y4100001")))));
                        if (ObjHelper.GetReps.IsChildExist(Convert.ToInt64(parentrow["CODE"]), charCode))
                        {
                            MsgBox.Show("Відповідно до МСБО 1 Звіт про компоненти іншого сукупного доходу складається без урахування податкового впливу або з урахуванням податкового впливу", 
                                "Увага", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    
                    // These notes forms cannot be created when the package period type is
                    // `OnePeriodSix`.
                    var cp1 = new List<string>() {
                        "I8130001",  "B8130001", "R8130001", "X8130001", "Y8130001" 
                    };

                    if (pertype == EPeriodType.OnePeriodSix && cp1.Contains(SelectedChar))
                    {
                        MsgBox.Show("Примітки - Проміжна фінансова звітність подається в періоді І квартал, І півріччя та 9 місяців", "Увага", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    string informationResult; //Results of document verification by maturity and structure
                    // A service-side check on the form, package and period type. On failure, its
                    // explanation text is shown as a warning.
                    if (!ObjHelper.GetReps.CheckCrtIFRS(SelectedChar, Convert.ToInt64(parentrow["CODE"]),pertype, out informationResult))
                    {
                        MsgBox.Show(informationResult, "Увага", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // By default the new document uses the form code FCODE from the selected row.
                    long tmpid = Convert.ToInt64(row.Row["FCODE"]);
                    // Maps a notes form to a separate form offered for interim periods. The key is
                    // the selected CHARCODE and the value is the alternative CHARCODE.
                    var cpnpers = new Dictionary<string, string>()
                    {
                        {"I3100001", "I3100101"},
                        {"R3100001", "R3100101"},
                        {"X3200001", "X3200101"},
                        {"Y3200001", "Y3200101"},
                        {"B3200001", "B3200101"},
                        {"I4100001", "I4100101"},
                        {"R4100001", "R4100101"},
                        {"X4100001", "X4100101"},
                        {"Y4100001", "Y4100101"},
                        {"B4100001", "B4100101"},
                        {"I4200001", "I4200101"},
                        {"R4200001", "R4200101"},
                        {"X4200001", "X4200101"},
                        {"Y4200001", "Y4200101"},
                        {"B4200001", "B4200101"},
                        {"B3200002", "B3200102"},
                        {"B4100002", "B4100102"},
                        {"B4200002", "B4200102"},
                        {"I3100003", "I3100103"},
                        {"R3100003", "R3100103"},
                        {"X3200003", "X3200103"},
                        {"Y3200003", "Y3200103"},
                        {"I4100003", "I4100103"},
                        {"R4100003", "R4100103"},
                        {"X4100003", "X4100103"},
                        {"Y4100003", "Y4100103"},
                        {"I4200003", "I4200103"},
                        {"R4200003", "R4200103"},
                        {"X4200003", "X4200103"},
                        {"Y4200003", "Y4200103"},
                        {"B3200003", "B3200103"},
                        {"B4100003", "B4100103"},
                        {"B4200003", "B4200103"},
                        {"I3100004", "I3100104"},
                        {"R3100004", "R3100104"},
                        {"X3200004", "X3200104"},
                        {"Y3200004", "Y3200104"},
                        {"I4100004", "I4100104"},
                        {"R4100004", "R4100104"},
                        {"X4100004", "X4100104"},
                        {"Y4100004", "Y4100104"},
                        {"I4200004", "I4200104"},
                        {"R4200004", "R4200104"},
                        {"X4200004", "X4200104"},
                        {"Y4200004", "Y4200104"},
                        {"B3200004", "B3200104"},
                        {"B4100004", "B4100104"},
                        {"B4200004", "B4200104"},
                        {"I3100005", "I3100105"},
                        {"R3100005", "R3100105"},
                        {"X3200005", "X3200105"},
                        {"Y3200005", "Y3200105"},
                        {"I4100005", "I4100105"},
                        {"R4100005", "R4100105"},
                        {"X4100005", "X4100105"},
                        {"Y4100005", "Y4100105"},
                        {"I4200005", "I4200105"},
                        {"R4200005", "R4200105"},
                        {"X4200005", "X4200105"},
                        {"Y4200005", "Y4200105"},
                        {"B3200005", "B3200105"},
                        {"B4100005", "B4100105"},
                        {"B4200005", "B4200105"},
                        {"I3100006", "I3100106"},
                        {"R3100006", "R3100106"},
                        {"X3200006", "X3200106"},
                        {"Y3200006", "Y3200106"},
                        {"I4100006", "I4100106"},
                        {"R4100006", "R4100106"},
                        {"X4100006", "X4100106"},
                        {"Y4100006", "Y4100106"},
                        {"I4200006", "I4200106"},
                        {"R4200006", "R4200106"},
                        {"X4200006", "X4200106"},
                        {"Y4200006", "Y4200106"},
                        {"B3200006", "B3200106"},
                        {"B4100006", "B4100106"},
                        {"B4200006", "B4200106"},
                        {"I3100007", "I3100107"},
                        {"X3200007", "X3200107"},
                        {"I4100007", "I4100107"},
                        {"X4100007", "X4100107"},
                        {"I4200007", "I4200107"},
                        {"X4200007", "X4200107"},
                        {"B3200007", "B3200107"},
                        {"B4100007", "B4100107"},
                        {"B4200007", "B4200107"},
                    };

                    //Перевіряємо період (Для проміжної звітності додається повторення нотаток)
                    if (pertype == EPeriodType.OnePeriodFour || pertype == EPeriodType.OnePeriodFive)
                    {
                        // The alternative is offered only for `OnePeriodFour` or `OnePeriodFive`
                        // packages, only for mapped forms, and only when the alternative does not
                        // yet exist in the package.
                        if(cpnpers.ContainsKey(SelectedChar) && !ObjHelper.GetReps.IsChildExist(Convert.ToInt64(parentrow["CODE"]), cpnpers[SelectedChar]))
                        {
                            // The first form returned for the alternative charcode supplies the
                            // name shown in the prompt and the code used if accepted.
                            var newtmpl = ObjHelper.GetReps.GetFormByCHARCODE(cpnpers[SelectedChar]);
                            if ( MsgBox.Show("Звертаємо увагу, що для розкриття інформації у проміжній звітності відповідно до вимог МСБО 34 20б розроблена окрема форма " + cpnpers[SelectedChar] + " " + newtmpl[0].NAME + ". \n\nБажаєте створити форму " + cpnpers[SelectedChar] + "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Answering Yes switches creation to the alternative form.
                                // Answering No keeps the originally selected form.
                                tmpid = Convert.ToInt64(newtmpl[0].CODE);
                            }
                        }
                    }

                    DocCrtParam docParams = new DocCrtParam();
                    docParams.FormCode = tmpid;
                    // The period date comes from the selected row's DOCDATE column, while the
                    // period type comes from the parent package.
                    docParams.PerDate = Convert.ToDateTime(row.Row[UCRstBase.DOCDATE]);
                    docParams.PerType = pertype;
                    docParams.IDOrg = Client.Globals.CurrentFirm;
                    docParams.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                    docParams.CrtUserId = Client.Globals.UserID;
                    docParams.IDParent = Convert.ToInt64(parentrow["CODE"]);

                    // The document is created before the list reload, so the refreshed grid
                    // includes it. It is then opened in the editor.
                    long newid  = ObjHelper.GetReps.CreateDocument(docParams);

                    ShowDocs();
                    DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(newid, false), new IfrsDocEditParams(), GetSubSystem());
                }
                else if (GetCurDocRecInfo(out id, out charcode, out route, out addrType) && !string.IsNullOrEmpty(charcode)) 
                {
                    // An existing document with a known charcode opens in the regular document
                    // view for the current firm.
                    OpenDocView(id, true, false, charcode, route, Client.Globals.CurrentFirm);
                }
                else if (!row.Row.IsNull("XBRLDOC")) //якщо сформовано та відкрито xbrl - не відкриваємо форму-документ, відкриваємо html-форму.
                {
                    // When no charcode is available but an iXBRL document exists, the iXBRL form
                    // opens for the id from `GetCurDocRecInfo` instead of the document form.
                    ShowXBRLForm(id);
                }
                // Runs after any branch that did not return early. Early returns skip this reload
                // but still pass through `finally`.
                UGDocsRowsRefresh(RefreshRow.ReloadData, true);
            }
            finally
            {
                // Clearing the lock here re-enables the other handlers, which return at once while
                // it is set.
                _CrateLock = false;
                Cursor = Cursors.Default;
                Client.Globals.MainWindow.HideWait(waitForm);
            }
        }
    }
}

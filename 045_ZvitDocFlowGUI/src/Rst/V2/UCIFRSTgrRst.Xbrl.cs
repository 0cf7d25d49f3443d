/*
 * Builds report output for the selected report cards in a document grid and runs the toolbar
 * commands for it. One method writes a document's header fields into a fixed XML layout, using a
 * helper that turns typed values into invariant strings. Other handlers import documents and
 * reload the list. The iXBRL handlers map the selected grid row to its top-level data row and read
 * CODE as the card code, then run licence checks and the taxonomy check in CheckCreateXbrl before
 * calling the server. CheckCreateXbrl can instead copy the package under the current form and open
 * that copy. Signing loads the stored iXBRL, builds it first when none exists, signs it with a
 * chosen certificate and stores the signature result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using System.Xml;
using DevExpress.XtraEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.Ifrs;
using ZvitInterface;
using ZvitInterface.DocFlow;
using static ZvitInterface.ObjHelper;
using ZvitInterface.UniCrypt;
using ZvitShared.Resource;

namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCIFRSTgrRst : UCRstBase , ITabUserControl , ITabUserControl2 , ITabUserControl4 , ITabPropsDocEditAdapter , IConditionalFullyUpdatingTab , ITabUserControlPopupOnly , ITabUserPopUp
    {
        /// <summary>
        /// Writes a complete XML document into xwr: a root element with schema and header
        /// attributes, then four sections that each hold exactly one row element. Each attribute is
        /// written only when vDoc.GetValue returns non-null for its source field, and its text
        /// comes from GetStringValue, so numbers are invariant-culture and dates are yyyy-MM-dd. If
        /// GetStringValue returns null for a present value, the attribute is still written, with
        /// empty text. NREG and TTYPE are constants written on every call. WriteStartDocument is
        /// called here, so xwr must be a writer that has not written anything yet.
        /// </summary>
        private void MakeXmlDocQ2030303(XmlTextWriter xwr, VisualDocument vDoc)
        {
            xwr.WriteStartDocument(false);
            xwr.WriteStartElement("z:root");
            xwr.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            xwr.WriteAttributeString("xsi:schemaLocation", "http://nssmc.gov.ua/Schem/IrregPIE_K IrregPIE_K.xsd");
            xwr.WriteAttributeString("xmlns:z", "http://nssmc.gov.ua/Schem/IrregPIE_K");
            
            // The root header repeats values that the section rows also carry: SUB_LEID is written
            // here as D_EDRPOU and again as SUB_LEID in SUB_KUA_P, and SUB_TITLE as D_NAME and
            // again as SUB_TITLE.
            if (vDoc.GetValue("SUB_LEID") != null) { xwr.WriteAttributeString("D_EDRPOU", GetStringValue(vDoc,null,"SUB_LEID")); }
            if (vDoc.GetValue("SUB_TITLE") != null) { xwr.WriteAttributeString("D_NAME", GetStringValue(vDoc, null, "SUB_TITLE")); } 
            // The document field REP_DATE is written under the attribute name REGDATE, not under
            // its own name.
            if (vDoc.GetValue("REP_DATE") != null) { xwr.WriteAttributeString("REGDATE", GetStringValue(vDoc, null, "REP_DATE")); }
            if (vDoc.GetValue("REGNUM") != null) { xwr.WriteAttributeString("REGNUM", GetStringValue(vDoc, null, "REGNUM")); }
            if (vDoc.GetValue("STD") != null) { xwr.WriteAttributeString("STD", GetStringValue(vDoc, null, "STD")); } 
            if (vDoc.GetValue("FID") != null) { xwr.WriteAttributeString("FID", GetStringValue(vDoc, null, "FID")); } 
            xwr.WriteAttributeString("NREG", "true"); 
            xwr.WriteAttributeString("TTYPE", "020"); 
            if (vDoc.GetValue("AUD_ORDER") != null) { xwr.WriteAttributeString("AUD_ORDER", GetStringValue(vDoc, null, "AUD_ORDER")); }
            if (vDoc.GetValue("PIF_EDRICI") != null) { xwr.WriteAttributeString("F_EDRICI", GetStringValue(vDoc, null, "PIF_EDRICI")); } 
            if (vDoc.GetValue("PIF_EDRICI") != null) { xwr.WriteAttributeString("F_EDRPOU", GetStringValue(vDoc, null, "PIF_EDRICI")); }
            
            // Each section is a start element holding one z:row element, and its attributes are
            // written before that row is closed; a section is still written with an empty row when
            // none of its fields are set.
            xwr.WriteStartElement("z:SUB_KUA_P");
            xwr.WriteStartElement("z:row");
            if (vDoc.GetValue("SUB_TITLE") != null) { xwr.WriteAttributeString("SUB_TITLE", GetStringValue(vDoc, null, "SUB_TITLE")); } 
            if (vDoc.GetValue("SUB_BRIEF") != null) { xwr.WriteAttributeString("SUB_BRIEF", GetStringValue(vDoc, null, "SUB_BRIEF")); } 
            if (vDoc.GetValue("SUB_LEID") != null) { xwr.WriteAttributeString("SUB_LEID", GetStringValue(vDoc, null, "SUB_LEID")); } 
            xwr.WriteEndElement();
            xwr.WriteEndElement();
            
            xwr.WriteStartElement("z:SUB_KUA_PIF");
            xwr.WriteStartElement("z:row");
            if (vDoc.GetValue("PIF_NAME") != null) { xwr.WriteAttributeString("PIF_NAME", GetStringValue(vDoc, null, "PIF_NAME")); } 
            if (vDoc.GetValue("PIF_SNAME") != null) { xwr.WriteAttributeString("PIF_SNAME", GetStringValue(vDoc, null, "PIF_SNAME")); } 
            if (vDoc.GetValue("PIF_EDRICI") != null) { xwr.WriteAttributeString("PIF_EDRICI", GetStringValue(vDoc, null, "PIF_EDRICI")); } 
            xwr.WriteEndElement();
            xwr.WriteEndElement();
            
            // Attribute names in this row match the document field names one to one, so a new
            // field is added by copying one line and changing both names.
            xwr.WriteStartElement("z:SUB_KUA_AUD");
            xwr.WriteStartElement("z:row");
            if (vDoc.GetValue("AUD_NAME") != null) { xwr.WriteAttributeString("AUD_NAME", GetStringValue(vDoc, null, "AUD_NAME")); } 
            if (vDoc.GetValue("AUD_EID") != null) { xwr.WriteAttributeString("AUD_EID", GetStringValue(vDoc, null, "AUD_EID")); } 
            if (vDoc.GetValue("AUD_PARTNER") != null) { xwr.WriteAttributeString("AUD_PARTNER", GetStringValue(vDoc, null, "AUD_PARTNER")); } 
            if (vDoc.GetValue("AUD_NUM") != null) { xwr.WriteAttributeString("AUD_NUM", GetStringValue(vDoc, null, "AUD_NUM")); } 
            if (vDoc.GetValue("AUD_NUMS") != null) { xwr.WriteAttributeString("AUD_NUMS", GetStringValue(vDoc, null, "AUD_NUMS")); } 
            if (vDoc.GetValue("AUD_YEARS") != null) { xwr.WriteAttributeString("AUD_YEARS", GetStringValue(vDoc, null, "AUD_YEARS")); } 
            if (vDoc.GetValue("DES_DATE") != null) { xwr.WriteAttributeString("DES_DATE", GetStringValue(vDoc, null, "DES_DATE")); } 
            if (vDoc.GetValue("DES_NUM") != null) { xwr.WriteAttributeString("DES_NUM", GetStringValue(vDoc, null, "DES_NUM")); } 
            if (vDoc.GetValue("AUD_DENY") != null) { xwr.WriteAttributeString("AUD_DENY", GetStringValue(vDoc, null, "AUD_DENY")); } 
            if (vDoc.GetValue("PRIM") != null) { xwr.WriteAttributeString("PRIM", GetStringValue(vDoc, null, "PRIM")); } 
            if (vDoc.GetValue("AUD_DAT") != null) { xwr.WriteAttributeString("AUD_DAT", GetStringValue(vDoc, null, "AUD_DAT")); } 
            if (vDoc.GetValue("AUD_NUMP") != null) { xwr.WriteAttributeString("AUD_NUMP", GetStringValue(vDoc, null, "AUD_NUMP")); } 
            if (vDoc.GetValue("S_ZVIT") != null) { xwr.WriteAttributeString("S_ZVIT", GetStringValue(vDoc, null, "S_ZVIT")); } 
            if (vDoc.GetValue("F_ZVIT") != null) { xwr.WriteAttributeString("F_ZVIT", GetStringValue(vDoc, null, "F_ZVIT")); } 
            if (vDoc.GetValue("AUD_SPAUD") != null) { xwr.WriteAttributeString("AUD_SPAUD", GetStringValue(vDoc, null, "AUD_SPAUD")); } 
            if (vDoc.GetValue("AUD_SPKL") != null) { xwr.WriteAttributeString("AUD_SPKL", GetStringValue(vDoc, null, "AUD_SPKL")); } 
            if (vDoc.GetValue("FIN_NAME") != null) { xwr.WriteAttributeString("FIN_NAME", GetStringValue(vDoc, null, "FIN_NAME")); } 
            if (vDoc.GetValue("FIN_NUMP") != null) { xwr.WriteAttributeString("FIN_NUMP", GetStringValue(vDoc, null, "FIN_NUMP")); } 
            if (vDoc.GetValue("DESS_DATE") != null) { xwr.WriteAttributeString("DESS_DATE", GetStringValue(vDoc, null, "DESS_DATE")); } 
            if (vDoc.GetValue("DESS_NUM") != null) { xwr.WriteAttributeString("DESS_NUM", GetStringValue(vDoc, null, "DESS_NUM")); } 
            if (vDoc.GetValue("AUD_FORM") != null) { xwr.WriteAttributeString("AUD_FORM", GetStringValue(vDoc, null, "AUD_FORM")); } 
            xwr.WriteEndElement();
            xwr.WriteEndElement();
            
            // This row reuses the attribute names of the SUB_KUA_AUD row but reads each one from
            // the field with a _P suffix; for example AUD_NAME_P is written as AUD_NAME and PRIM_P
            // as PRIM.
            xwr.WriteStartElement("z:SUB_KUA_AUD_P");
            xwr.WriteStartElement("z:row");
            if (vDoc.GetValue("AUD_FORM_P") != null) { xwr.WriteAttributeString("AUD_FORM", GetStringValue(vDoc, null, "AUD_FORM_P")); } 
            if (vDoc.GetValue("AUD_NAME_P") != null) { xwr.WriteAttributeString("AUD_NAME", GetStringValue(vDoc, null, "AUD_NAME_P")); } 
            if (vDoc.GetValue("AUD_EID_P") != null) { xwr.WriteAttributeString("AUD_EID", GetStringValue(vDoc, null, "AUD_EID_P")); } 
            if (vDoc.GetValue("AUD_NUM_P") != null) { xwr.WriteAttributeString("AUD_NUM", GetStringValue(vDoc, null, "AUD_NUM_P")); } 
            if (vDoc.GetValue("AUD_DAT_P") != null) { xwr.WriteAttributeString("AUD_DAT", GetStringValue(vDoc, null, "AUD_DAT_P")); } 
            if (vDoc.GetValue("AUD_NUMS_P") != null) { xwr.WriteAttributeString("AUD_NUMS", GetStringValue(vDoc, null, "AUD_NUMS_P")); } 
            if (vDoc.GetValue("AUD_PARTNER_P") != null) { xwr.WriteAttributeString("AUD_PARTNER", GetStringValue(vDoc, null, "AUD_PARTNER_P")); } 
            if (vDoc.GetValue("AUD_NUMP_P") != null) { xwr.WriteAttributeString("AUD_NUMP", GetStringValue(vDoc, null, "AUD_NUMP_P")); } 
            if (vDoc.GetValue("FIN_NAME_P") != null) { xwr.WriteAttributeString("FIN_NAME", GetStringValue(vDoc, null, "FIN_NAME_P")); } 
            if (vDoc.GetValue("FIN_NUMP_P") != null) { xwr.WriteAttributeString("FIN_NUMP", GetStringValue(vDoc, null, "FIN_NUMP_P")); } 
            if (vDoc.GetValue("AUD_YEARS_P") != null) { xwr.WriteAttributeString("AUD_YEARS", GetStringValue(vDoc, null, "AUD_YEARS_P")); } 
            if (vDoc.GetValue("S_ZVIT_P") != null) { xwr.WriteAttributeString("S_ZVIT", GetStringValue(vDoc, null, "S_ZVIT_P")); } 
            if (vDoc.GetValue("F_ZVIT_P") != null) { xwr.WriteAttributeString("F_ZVIT", GetStringValue(vDoc, null, "F_ZVIT_P")); } 
            if (vDoc.GetValue("PRIM_P") != null) { xwr.WriteAttributeString("PRIM", GetStringValue(vDoc, null, "PRIM_P")); } 
            xwr.WriteEndElement();
            xwr.WriteEndElement();
            
            // Closes z:root. Each section above closes its own row and section, so only the root
            // is still open at this point.
            xwr.WriteEndElement();
            xwr.WriteEndDocument();
        }

        /// <summary>
        /// Looks up fieldName on row's table when a row is given, otherwise on vDoc's own
        /// properties, and formats the value by the property's declared type. Returns null when the
        /// property is not found, when the value is null, or when the type is not one of the cases
        /// below, because str keeps its initial null. MakeXmlDocQ2030303 always passes a null row,
        /// so there only document-level properties are read.
        /// </summary>
        private string GetStringValue(VisualDocument vDoc, IDocumentRow row, string fieldName)
        {
            bool isRowValue = row != null;
            var property = isRowValue ? row.DocumentTable.GetPropertyByName(fieldName) : vDoc.GetPropertyInfoByName(fieldName);
            if (property == null) return null;

            object value = isRowValue ? row.GetValue(property) : vDoc.GetValue(property);
            if (value == null) return null;

            string str = null;

            // A Dictionary property is formatted by its DicType. For example, a dictionary whose
            // DicType is Integer goes through the Integer case and yields its code as digits.
            MELVILIA.Document.MetaInfo.TypeProperty type = property.Type == MELVILIA.Document.MetaInfo.TypeProperty.Dictionary ? property.DicType : property.Type;
            switch (type)
            {
                case MELVILIA.Document.MetaInfo.TypeProperty.Integer:
                    {
                        // Convert.ToInt64 throws when the value is not numeric. When the stored
                        // value is a double, it rounds half to even, so 2.5 gives "2" and 3.5
                        // gives "4".
                        long lValue = Convert.ToInt64(value);
                        str = lValue.ToString(CultureInfo.InvariantCulture);
                        break;
                    }
                case MELVILIA.Document.MetaInfo.TypeProperty.Float:
                    {
                        double fValue = Convert.ToDouble(value);
                        // The invariant culture gives a dot decimal separator and no digit
                        // grouping, so 1234.5 is written "1234.5" even where the user's locale
                        // uses a comma.
                        str = fValue.ToString(CultureInfo.InvariantCulture);
                        break;
                    }
                case MELVILIA.Document.MetaInfo.TypeProperty.String:
                    {
                        str = value.ToString();
                        break;
                    }
                case MELVILIA.Document.MetaInfo.TypeProperty.Date:
                case MELVILIA.Document.MetaInfo.TypeProperty.DateTime:
                case MELVILIA.Document.MetaInfo.TypeProperty.ClientDateTime:
                    {
                        DateTime dValue = Convert.ToDateTime(value);
                        // All three date types share this format, so the time of day is dropped
                        // and only the year, month and day remain.
                        str = dValue.ToString("yyyy-MM-dd");
                        break;
                    }

            }

            return str;
        }

        /// <summary>
        /// Imports documents of kind PifAdvDiXml through DocManager, then calls ShowDocs so the
        /// imported documents appear in the list.
        /// </summary>
        public void importXMLPCKZVBZDI_Execute(ToolBase tool)
        {            
            DocManager.ImportDocumentList(ImportKind.PifAdvDiXml);
            ShowDocs();
        }

        public void refresh_Execute(ToolBase tool)
        {
            RefreshRst(false);
        }
        
        // ---------------------------------------------------------------------------------
        // добавление IXBRL согласно выбранному документу
        public void add_xbrl_Execute(ToolBase tool)
        {
            // Builds the iXBRL for the selected card. Each failed check below ends the handler
            // without a message of its own, and only CheckCreateXbrl is seen here to show
            // messages. The order is: corporate keys on the row, path licence by card code,
            // taxonomy check, send status, then the prompt about an existing iXBRL.
            Int64 CARD_CODE = 0;

            if (this.bsDocs.Current == null)
            {
                return;
            }
            
            // When the active grid row is a child of a data row, its parent row is used instead.
            // Selecting a nested row therefore acts on the card that holds it.
            UltraGridRow curRow = (this.UGDocs.ActiveRow != null && this.UGDocs.ActiveRow.HasParent() && this.UGDocs.ActiveRow.ParentRow.IsDataRow) ? this.UGDocs.ActiveRow.ParentRow : this.UGDocs.ActiveRow;
            DataRowView drv = ((curRow != null && curRow.IsDataRow) ? curRow.ListObject : null) as DataRowView;

            if (drv == null)
            {
                return;
            }

            DataRow Row = drv.Row;
            // A row without a CODE gives no card code to work with, so the handler stops before
            // the licence checks.
            if (Row.IsNull("CODE"))
            {
                return;
            }

            if (!this.CheckLicCorpKeys(Row))
            {
                return;
            }

            CARD_CODE = System.Convert.ToInt64(Row["CODE"]);

            if (!CheckPthLicenceByDoc(CARD_CODE))
            {
                return;
            }
            
            if (!CheckCreateXbrl(CARD_CODE))
            {
                return;
            }

            // A send status of 0 is first replaced with Loaded on the card and on its package
            // children. The status is then read again, and if it still reads 0 the build is
            // abandoned without a message.
            if (ObjHelper.GetReps.GetDocSendStt(CARD_CODE) == 0)
            {
                ObjHelper.GetReps.SaveDocSTT(CARD_CODE, (int)DocSendStt.Loaded);
                ObjHelper.GetReps.SavePackChildDocSTT(CARD_CODE, DocSendStt.Loaded);

                if (ObjHelper.GetReps.GetDocSendStt(CARD_CODE) == 0)
                {
                    return;
                }
            }

            if (this.IsXBRLExistPromtToDel(true) == false)
                return;

            // res starts as true and is replaced by the result of AddXBRL, or set to false when it throws.
            bool res = true;

            // AddXBRL runs through Utils.RunInThread. An exception is logged inside the delegate
            // and turned into res = false, so it never reaches this UI handler. res is read after
            // RunInThread returns.
            Utils.RunInThread(() =>
            {
                try
                {
                    res = ObjHelper.GetReps.AddXBRL(CARD_CODE);
                }
                catch (Exception ex)
                {
                    MELVILIA.Config.Logger.LogException(ex);
                    res = false;
                }
            }
            );

            // On success the list is redrawn to show the new iXBRL; on failure only a message is
            // shown and the list is left as it was.
            if (res)
                ShowDocs();
            else
                MsgBox.Show("Не вдалось сформувати iXBRL");
        }

        /// <summary>
        /// Returns true only when the card's first form property row has a DATEBEG that fits the
        /// card's period date. Every other path returns false: with no form row and no message,
        /// with an error message, when the user declines the copy, when the copy fails, and after a
        /// copy of the package has been made and opened. A false result after a copy stops the
        /// caller from building iXBRL for the outdated card, and the user goes on with the copy
        /// instead.
        /// </summary>
        private bool CheckCreateXbrl(Int64 cardCode)
        {
            // cirSum keeps -1 on every path and is stored as the copy's FCtrlSum before it is
            // saved.
            int cirSum = -1;

            // провероочка на актуальность таксономии

            // обшие свойства отчета и режим создания
            DataTable card_info = ObjHelper.GetReps.GetCardInfoByCardCode(cardCode);
            // Only the first row of the card info is read. Its PERDATE and PERTYPE serve both for
            // the period test and as the period of the copy.
            DateTime perDate = Convert.ToDateTime(card_info.Rows[0]["PERDATE"]);
            EPeriodType perType = (EPeriodType)Convert.ToInt32(card_info.Rows[0]["PERTYPE"]);
            
            // код формы
            TmplDS.FormPropertyDataTable form_property_table = ObjHelper.GetReps.GetFormPropertyByCardCode(cardCode);
            // With no form property row the card counts as empty, and the check fails without a
            // message.
            if (form_property_table.Count == 0)  // пустая карта
                return false;
            TmplDS.FormPropertyRow formPropertyRow = form_property_table[0];
            // The form fits when DATEBEG <= perDate <= DATEBEG plus one year. For example, a form
            // whose DATEBEG is the first day of a year accepts period dates up to and including
            // the same day one year later, and rejects anything before DATEBEG or after that day.
            if ((formPropertyRow.DATEBEG.AddYears(1) < perDate) || (formPropertyRow.DATEBEG > perDate))   // отнесли к чужому периоду
            {
                //форма текущей таксономии по предыдущей
                long newFormCode = ObjHelper.GetReps.GetFormCodeByGrpCode(formPropertyRow.GRPCODE, false, false, perDate);
                // GetFormCodeByGrpCode looks up the form of the same group that is valid at
                // perDate. A result of 0, or the card's own form, means no newer form exists to
                // convert to, so the user is told to wait.
                if ((newFormCode == 0)||(formPropertyRow.FORM == newFormCode))
                {
                    MsgBox.Show("Звітність створено за застарілою таксономією. iXBRL не сформовано.\nОчікуйте актуальної версії для конвертації та подання", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (formPropertyRow.FORM != newFormCode)
                {
                    // Only a Yes answer goes on to the copy; any other answer returns false with
                    // no further message.
                    if (MsgBox.Show("Пакет звітності сформовано з використанням неактуальної таксономії.\nФормування iXBRL скасовано.\nСтворити копію звітності з актуальною таксономією для подальшої роботи?", Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return false;
                    }
                    // docData and childCopyFailed are set inside the delegate and read after
                    // RunInThread returns. A null docData is how a failed package copy is
                    // signalled.
                    ZDocumentImplData docData = null;
                    bool childCopyFailed = false;
                    Utils.RunInThread(() =>
                        {
                            try
                            {
                                // The package is copied with CopyAllDocuments under newFormCode
                                // and the card's period. The copy is stamped with the current user
                                // as creator both on the returned object and on the server, and
                                // the copy event is recorded for the new card code.
                                ZDocumentImplData docDataPack = new ZDocumentImplData();
                                docDataPack.FCardCode = cardCode;
                                docDataPack.FormCode = (int)newFormCode;
                                docData = ObjHelper.GetReps.CopyAllDocuments(docDataPack, null, perDate, perType, (int)Client.Globals.UserID);
                                docData.FCardData.CRTUSER = (int)Client.Globals.UserID;
                                ObjHelper.GetReps.UpdateCardCRTMODUSER(docData.FCardCode, Client.Globals.UserID);
                                Client.Globals.CopyEventDoc(docData.FCardCode);

                                // обработка дочерних
                                using (DataTable cardCodes = ObjHelper.GetReps.GetCardCodesByIdParent(cardCode))
                                {
                                    if ((cardCodes != null) && (cardCodes.Rows.Count > 0))
                                    {
                                        foreach (DataRow dr in cardCodes.Rows)
                                        {
                                            // Children are skipped without setting childCopyFailed
                                            // when CODE is null, the code is not positive, there
                                            // is no form property row, or no matching new form is
                                            // found. Only an exception from the copy step marks
                                            // the package copy as incomplete.
                                            if ((dr["CODE"] != null) && (dr["CODE"] != DBNull.Value))
                                            {
                                                Int64 childCardCode = Convert.ToInt64(dr["CODE"]);
                                                // A null FORM gives 0 here. This is used only as a
                                                // first value, which newChildFormCode replaces
                                                // before the copy.
                                                int childFormCode = dr["FORM"] != DBNull.Value ? Convert.ToInt32(dr["FORM"]) : 0;
                                                if (childCardCode > 0)
                                                {
                                                    // код формы
                                                    form_property_table = ObjHelper.GetReps.GetFormPropertyByCardCode(childCardCode);
                                                    if (form_property_table.Count == 0)  // пустая карта
                                                        continue;
                                                    formPropertyRow = form_property_table[0];

                                                    ZDocumentImplData newDocData = new ZDocumentImplData();
                                                    try
                                                    {
                                                        newDocData.FCardCode = childCardCode;
                                                        newDocData.FormCode = childFormCode;

                                                        // The extra newFormCode argument limits the child
                                                        // lookup to the new package form, so each child gets
                                                        // the form of its group that belongs with the new
                                                        // package.
                                                        long newChildFormCode = ObjHelper.GetReps.GetFormCodeByGrpCode(formPropertyRow.GRPCODE, false, false, perDate, (int)newFormCode);
                                                        if (newChildFormCode == 0)
                                                            continue;
                                                        newDocData.FormCode = (int)newChildFormCode;
                                                        try
                                                        {
                                                            // newDocData is replaced by the copy that
                                                            // CopyDocument returns, and the finally block
                                                            // disposes whichever instance it holds when the
                                                            // iteration ends.
                                                            newDocData = ObjHelper.GetReps.CopyDocument(newDocData, null, perDate, perType, (int)Client.Globals.UserID);
                                                            newDocData.FCardData.CRTUSER = (int)Client.Globals.UserID;
                                                            ObjHelper.GetReps.UpdateCardCRTMODUSER(newDocData.FCardCode, Client.Globals.UserID);
                                                            Client.Globals.CopyEventDoc(childCardCode);
                                                        }
                                                        catch (Exception exChild)
                                                        {
                                                            // A failed child copy is logged and the loop goes
                                                            // on with the next child.
                                                            MELVILIA.Config.Logger.LogException(exChild);
                                                            childCopyFailed = true;
                                                            continue;
                                                        }
                                                        // Reached only after a successful child copy; the
                                                        // continue in the catch above skips this link for a
                                                        // failed child.
                                                        ObjHelper.GetReps.SaveDocParent(newDocData.FCardCode, docData.FCardCode);
                                                    }
                                                    finally
                                                    {
                                                        // The finally also runs for every continue inside
                                                        // the try, so a skipped child's object is disposed
                                                        // as well.
                                                        if (newDocData != null)
                                                        {
                                                            newDocData.Dispose();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure anywhere in the package copy, or in the child loop
                                // outside the per-child copy step, disposes docData and sets it to
                                // null. The caller then reports that no copy could be made.
                                MELVILIA.Config.Logger.LogException(ex);
                                if (docData != null)
                                {
                                    docData.Dispose();
                                    docData = null;
                                }
                            }
                        }
                        );
                    if (docData == null)
                    {
                        MsgBox.Show("Не вдалось створити копію звітності.", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // The new card code is kept before docData is disposed, so the view below can
                    // load a fresh instance by code.
                    long newCardCode = docData.FCardCode;

                    VisualDocument vDoc = docData.GetDocumentInstance();
                    // The document script runs on open so the copy's calculated values are in
                    // place before it is saved, as Checked when every child was copied.
                    vDoc.Script.isScriptAllow = true;
                    vDoc.Script.OpenDocument();
                    // A warning about an incomplete copy leaves the copy with the status it
                    // already had. Only a copy in which no child copy threw is marked Checked.
                    if (childCopyFailed)
                        MsgBox.Show("Не всі документи пакету вдалось скопіювати.", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                        docData.FStatus = DocStatus.Checked;
                    docData.FCtrlSum = cirSum;
                    docData.SaveDocument(ObjHelper.GetReps);
                    docData.Dispose();
                    docData = null;
                    // The copy is opened from the server by code after it has been saved, not from
                    // the in-memory instance that was just disposed.
                    UCDocMain2.OpenDocView(ObjHelper.GetReps.OpenDocument(newCardCode, false), new IfrsDocEditParams(), Client.Globals.CurrentSubSystem);

                    // The grid rows are refreshed, then _PrevOpenedCardCode is set to the copy and
                    // _DelayUpdating is raised after the new view is open.
                    this.UGDocsRowsRefresh(RefreshRow.FireInitializeRow, true);
                    _PrevOpenedCardCode = newCardCode;
                    _DelayUpdating = true;
                    return false;
                }
                return false;
            }

            return true;
        }
        // ---------------------------------------------------------------------------------
        // подать iXBRL с текущим ЭЦП(P7S)
        public void sign_xbrl_Execute(ToolBase tool)
        {
            // Signs the iXBRL of the selected card and stores the result. Row selection and the
            // checks match add_xbrl_Execute, except that CheckCreateXbrl runs before the path
            // licence check here. cryptRes carries the return code of each crypto step, and 0
            // means success.
            int cryptRes;
            Int64 CARD_CODE = 0;

            if (this.bsDocs.Current == null)
            {
                return;
            }

            UltraGridRow curRow = (this.UGDocs.ActiveRow != null && this.UGDocs.ActiveRow.HasParent() && this.UGDocs.ActiveRow.ParentRow.IsDataRow) ? this.UGDocs.ActiveRow.ParentRow : this.UGDocs.ActiveRow;
            DataRowView drv = ((curRow != null && curRow.IsDataRow) ? curRow.ListObject : null) as DataRowView;

            if (drv == null)
            {
                return;
            }

            DataRow Row = drv.Row;
            if (Row.IsNull("CODE"))
            {
                return;
            }

            if (!this.CheckLicCorpKeys(Row))
            {
                return;
            }

            CARD_CODE = System.Convert.ToInt64(Row["CODE"]);

            if (!CheckCreateXbrl(CARD_CODE))
            {
                return;
            }

            if (!CheckPthLicenceByDoc(CARD_CODE))
            {
                return;
            }

            // Only certificates registered for the current firm with CertAppointment.Auto are
            // offered. When there are none, an error is shown and nothing is signed.
            CertDS.CERTIFDataTable enabledCerts = ObjHelper.GetCert.GetOrgCertReestr(Client.Globals.CurrentFirm, CertAppointment.Auto);
            if ((enabledCerts == null) || (enabledCerts.Rows.Count == 0))
            {
                MsgBox.Show(MailResource.ErrNoStampKeys, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            using (EvreTix.Doc.FormSelectCert fSelCert = new EvreTix.Doc.FormSelectCert(new SignInfo(DocSignState.NotSigned), enabledCerts))
            {
                // Signing needs an OK result, a certificate buffer, either a key buffer or a token
                // id, and a non-null password. If any one is missing, the handler ends without a
                // message.
                if (fSelCert.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (fSelCert.SelCertBuffer != null)
                    {
                        if ((fSelCert.SelSKeyBuffer != null) || (fSelCert.TokenId != null))
                        {
                            if (fSelCert.SelSKeyPwd != null)
                            {
                                // получение пакета для подписания
                                long idPack;
                                string nfo;

                                // LoadXBRL returns the file content and, through idPack, the
                                // package that the signature is stored against later.
                                byte[] fileBytes = ObjHelper.GetReps.LoadXBRL(CARD_CODE, out idPack, out nfo);
                                // если ничего нет то пробуем формировать
                                if (fileBytes == null)
                                {
                                    // When no iXBRL is stored, it is built here as in
                                    // add_xbrl_Execute but through Client.Globals.Reps, without
                                    // the prompt about an existing iXBRL. This means
                                    // CheckCreateXbrl runs a second time.
                                    if (!CheckCreateXbrl(CARD_CODE))
                                    {
                                        return;
                                    }

                                    if (Client.Globals.Reps.GetDocSendStt(CARD_CODE) == 0)
                                    {
                                        Client.Globals.Reps.SaveDocSTT(CARD_CODE, (int)DocSendStt.Loaded);
                                        Client.Globals.Reps.SavePackChildDocSTT(CARD_CODE, DocSendStt.Loaded);

                                        if (Client.Globals.Reps.GetDocSendStt(CARD_CODE) == 0)
                                        {
                                            return;
                                        }
                                    }
                                    bool resAdd = true;
                                    Utils.RunInThread(() =>
                                    {
                                        try
                                        {
                                            resAdd = Client.Globals.Reps.AddXBRL(CARD_CODE);
                                        }
                                        catch (Exception ex)
                                        {
                                            MELVILIA.Config.Logger.LogException(ex);
                                            resAdd = false;
                                        }
                                    }
                                    );

                                    if (!resAdd)
                                    {
                                        MsgBox.Show("Не вдалось сформувати iXBRL");
                                        return;
                                    }

                                    // The file is loaded again after the build, so idPack refers
                                    // to the newly built package.
                                    fileBytes = ObjHelper.GetReps.LoadXBRL(CARD_CODE, out idPack, out nfo);
                                }

                                // If nothing can be loaded even after the build, the handler stops
                                // without a message.
                                if (fileBytes == null)
                                    return;

                                byte[] cryptBuf = null;
                                // When MakeSign throws, signFailed is set and signing stops with an
                                // error.
                                bool signFailed = false;
                                cryptRes = 0;
                                // MakeSign writes the signed result into cryptBuf and returns its
                                // status in cryptRes. cryptBuf and cryptRes are read only after
                                // RunInThread returns.
                                Utils.RunInThread(() =>
                                    {
                                        try
                                        {

                                            //Формирование подписанного файла
                                            cryptRes = UniCryptWrapper.MakeSign(fileBytes, ref cryptBuf, fSelCert.SelSKeyBuffer, fSelCert.TokenId, fSelCert.SelCertBuffer, fSelCert.SelSKeyPwd,
                                                true, Client.Globals.UserID, true, false, true, Client.Globals.InteropMode, true);
                                        }
                                        catch (Exception ex)
                                        {
                                            MELVILIA.Config.Logger.LogException(ex);
                                            signFailed = true;
                                        }
                                    }
                                    );

                                if (signFailed)
                                {
                                    MsgBox.Show("Не вдалось підписати iXBRL");
                                    return;
                                }

                                // A timestamp or certificate-status connection error only shows a
                                // message; the cryptRes == 0 test below still decides whether
                                // anything is stored.
                                if (UniCryptWrapper.IsTSPConnectError(cryptRes))
                                {
                                    MsgBox.Show(ZvitShared.Properties.Resources.CadesTSPOCSPError);
                                }

                                if (cryptRes == 0)
                                {
                                    byte[] p7sBytes = null;
                                    List<byte[]> outCerts;
                                    // отделение подписи - она есть даже в случае ошибки проверки
                                    cryptRes = UniCryptWrapper.P7SFromCades(cryptBuf, out p7sBytes, out outCerts);
                                    // Nothing is stored unless extraction succeeds and yields at
                                    // least one item; outCerts[0] is what AddXBRLP7S receives for
                                    // idPack.
                                    if (cryptRes == 0 && outCerts.Count > 0)
                                    {
                                        UAExtCertInfo certInfo = new UAExtCertInfo();
                                        // The stored signer description is built from the selected
                                        // certificate's extended info. If that info cannot be
                                        // read, nothing is stored, but the list is still redrawn.
                                        if (UniCryptWrapper.UCL_Cert_GetExtStructB(fSelCert.SelCertBuffer, ref certInfo) == 0)
                                        {
                                            ObjHelper.GetReps.AddXBRLP7S(idPack, outCerts[0], new DoneSignInfo(ref certInfo, fSelCert.CertSKeyInfo.SignState).ToString());
                                        }
                                        ShowDocs();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}

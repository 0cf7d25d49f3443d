/*
 * Handles toolbar commands for a grid of documents: switching the group-by box on and off,
 * exporting the selected documents as a list, opening the current document's window, and writing
 * audit information for certain document type codes to an XML file. exportIFRSAuditInfo_Execute
 * reads the current record, asks for a target path, opens the document and passes one shared
 * XmlTextWriter to a writer method chosen by type code. Each writer produces a complete XML
 * document: a z:root element carrying namespace declarations and header attributes, one z:row
 * inside a z:CONCERN or z:RELATED element, and sometimes a z:extparts list built from table TAB1.
 * The group-by handler and the export handler share the ugDocs grid, the bsDocs binding source and
 * the _GroupBoxEnabled flag.
 */
using DevExpress.XtraEditors;
using MELVILIA.Document;
using MELVILIA.Report;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ZvitClientInterface;
using ZvitData;
using ZvitDocFlowInterface;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared;
using DataSet = System.Data.DataSet;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCIFRSTgrRst : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlPopupOnly, ITabUserPopUp
    {
        /// <summary>
        /// Fixed SubSystems value, built by casting a number, that export_Execute passes to every
        /// document-list export it starts.
        /// </summary>
        private const SubSystems ExportSubSystems = (SubSystems)159744;


        /// <summary>
        /// The tool is expected to be a StateButtonTool: the as-cast gives null for any other tool
        /// and the next line would then throw. Its Checked state becomes _GroupBoxEnabled and
        /// decides whether the group-by box is shown.
        /// </summary>
        public void groupby_action_Execute(ToolBase tool)
        {
            StateButtonTool tool2 = tool as StateButtonTool;
            _GroupBoxEnabled = tool2.Checked;
            ugDocs.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;
            // The "showpdlinked" main-menu item may not exist, so every use below is guarded
            // against null.
            StateButtonTool stateButtonTool = Client.Globals.MainWindow.GetMenuItemByName("showpdlinked") as StateButtonTool;
            if (stateButtonTool != null)
            {
                // The linked-item toggle is unchecked whichever way grouping was switched.
                stateButtonTool.Checked = false;
            }

            if (!_GroupBoxEnabled)
            {
                // Sort indicators are cleared only on the top band; child bands keep their
                // sorting.
                UltraGridBand band = ugDocs.DisplayLayout.Bands[0];
                // Each pass clears the first sorted column, so the loop ends only once clearing an
                // indicator has removed that column from SortedColumns and the collection is
                // empty.
                while (band.SortedColumns.Count > 0)
                {
                    band.SortedColumns[0].SortIndicator = SortIndicator.None;
                }
            }

            // The linked-item toggle is disabled while grouping is on and enabled again when
            // grouping is off.
            if (_GroupBoxEnabled)
            {
                if (stateButtonTool != null)
                {
                    stateButtonTool.SharedProps.Enabled = false;
                }
            }
            else
            {
                if (stateButtonTool != null)
                {
                    stateButtonTool.SharedProps.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Builds one CARD row per selected grid row whose CODE is positive and which has card
        /// data, then exports them together. Rows with a DBNull or non-positive CODE, or with no
        /// card data, are skipped. The grid is refreshed through ShowDocs even when nothing was
        /// exported.
        /// </summary>
        public void export_Execute(ToolBase tool)
        {
            List<DataRow> list = new List<DataRow>();

            object[] selectedRows = GridController.GetSelectedRows(this.ugDocs, false);

            foreach (UltraGridRow ultraGridRow in selectedRows)
            {
                // Rows without cells, such as non-data rows, and rows whose CODE is DBNull are
                // skipped before any conversion.
                if (ultraGridRow != null && ultraGridRow.Cells != null && ultraGridRow.Cells["CODE"].Value != DBNull.Value)
                {
                    // A CODE value that cannot convert to a long makes this throw and stops the
                    // whole export.
                    long num = Convert.ToInt64(Convert.ToInt64(ultraGridRow.Cells["CODE"].Value));
                    if (num > 0L)
                    {
                        // Only the first card row returned for a code is collected, so a code
                        // yields at most one entry in the list.
                        RepDS.CARDDataTable cardData = ObjHelper.GetReps.GetCardData(num, false);
                        if (cardData.Count > 0)
                        {
                            list.Add(cardData[0]);
                        }
                    }
                }
            }

            if (list.Count > 0)
            {
                // useTemplateRow ends up true only when the binding source has a current item, the active
                // (or parent) grid row is a data row, and its CODE is not null; only then is that
                // row passed as the template row, otherwise null is passed.
                bool useTemplateRow = true;
                DataRow templateInitRow = null;
                if (this.bsDocs.Current == null)
                {
                    useTemplateRow = false;
                }

                if (useTemplateRow)
                {
                    // When the active row is a child of a data row, the parent is used, so the
                    // template comes from the top-level document row and not from the nested row
                    // the user clicked.
                    UltraGridRow ultraGridRow2
                        = this.UGDocs.ActiveRow != null && this.UGDocs.ActiveRow.HasParent()
                        && this.UGDocs.ActiveRow.ParentRow.IsDataRow
                        ? this.UGDocs.ActiveRow.ParentRow : this.UGDocs.ActiveRow;
                    // Group-by rows are not data rows, so with grouping on and a group header
                    // active, this gives null and no template row is passed.
                    DataRowView dataRowView = (((ultraGridRow2 != null) && ultraGridRow2.IsDataRow)
                        ? ultraGridRow2.ListObject
                        : null) as DataRowView;

                    if (dataRowView == null)
                    {
                        useTemplateRow = false;
                    }

                    if (useTemplateRow)
                    {
                        templateInitRow = dataRowView.Row;
                        if (templateInitRow.IsNull("CODE"))
                        {
                            useTemplateRow = false;
                        }
                    }
                }

                string text;
                // The list, the fixed subsystem value, true and the template row, or null, are
                // passed on to the document manager.
                DocManager.ExportDocumentListEx(list, ExportSubSystems, out text
                , true, useTemplateRow ? templateInitRow : null
                    , null
                    );
            }

            // The grid is reloaded whether or not any rows were exported.
            this.ShowDocs();
        }

        /// <summary>
        /// Opens the window of the current document record; nothing happens when the current
        /// record's id is zero or negative.
        /// </summary>
        private void show_window_Execute(ToolBase tool)
        {
            long num;
            string s;
            RTFDocRoute route;
            MailAddrType type;
            this.GetCurDocRecInfo(out num, out s, out route, out type);
            if (num > 0L)
            {
                DocManager.show_window(num);
            }
        }

        /// <summary>
        /// Works only for the type codes listed below; for any other current record it returns
        /// without prompting or showing anything. The path is chosen first and the document is
        /// opened only after that, so cancelling the dialog does no document work. The XML is
        /// written in Windows-1251 with four-space indentation, and a message box then shows the
        /// saved path.
        /// </summary>
        public void exportIFRSAuditInfo_Execute(ToolBase tool)
        {
            long id;
            string docType;
            RTFDocRoute route;
            MailAddrType type;
            this.GetCurDocRecInfo(out id, out docType, out route, out type);

            // This list must match the dispatch chain below: a code allowed here without a branch
            // there would create the file with nothing written to it.
            if (docType == "Q2010001" || docType == "Q2020001" || docType == "Q2030001"
                || docType == "Q2010002" || docType == "Q2020002" || docType == "Q2030002"
                || docType == "Q2040001" 
                || docType == "Q2010003" || docType == "Q2020003" 
                || docType == "Q2040002"
                || docType == "Q2050001"
                || docType == "Q2030103" || docType == "Q2030203" || docType == "Q2030303"
                )
            {
                string filename = "Report.xml";
                // The chosen name is copied out of the dialog before the using block disposes it.
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = "Файли xml (*xml)|*.xml";
                    // "Report.xml" is the suggested name, and the xml extension is added when the
                    // user leaves it off.
                    dialog.FilterIndex = 2;
                    dialog.RestoreDirectory = true;
                    dialog.FileName = filename;
                    dialog.DefaultExt = "xml";
                    dialog.OverwritePrompt = true;
                    dialog.AddExtension = true;
                    // Any result other than OK, such as Cancel, returns before the document is
                    // opened or a file is created.
                    if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                    filename = dialog.FileName;
                }

                // The document is opened with true as the second argument and its instance is
                // taken as the data source for the writer methods.
                var doc = ObjHelper.GetReps.OpenDocumentWithoutBlocking(id, true).GetDocumentInstance();

                // FileMode.Create truncates an existing file; the dialog's overwrite prompt has
                // already asked the user to confirm.
                using (FileStream fsef = new FileStream(filename, FileMode.Create, FileAccess.Write))
                {
                    // The writer's encoding is Windows-1251, and it is also named in the XML
                    // declaration that each writer method starts with WriteStartDocument.
                    using (XmlTextWriter xwr = new XmlTextWriter(fsef, Encoding.GetEncoding("Windows-1251")))
                    {
                        xwr.Formatting = Formatting.Indented;
                        xwr.Indentation = 4;

                        // Each branch must write the whole document itself, from the XML
                        // declaration to the closing root, because this method writes nothing into
                        // the stream.
                        if (docType == "Q2010001")
                        {
                            MakeXmlDocQ20100(xwr, doc);
                        }
                        else if (docType == "Q2020001")
                        {
                            MakeXmlDocQ20200(xwr, doc);
                        }
                        else if (docType == "Q2030001")
                        {
                            MakeXmlDocQ20300(xwr, doc);
                        }
                        else if (docType == "Q2010002")
                        {
                            MakeXmlDocQ2010002(xwr, doc);
                        }
                        else if (docType == "Q2020002")
                        {
                            MakeXmlDocQ2020002(xwr, doc);
                        }
                        else if (docType == "Q2030002")
                        {
                            MakeXmlDocQ2030002(xwr, doc);
                        }
                        else if (docType == "Q2040001")
                        {
                            MakeXmlDocQ2040001(xwr, doc);
                        }
                        else if (docType == "Q2010003")
                        {
                            MakeXmlDocQ2010003(xwr, doc);
                        }
                        else if (docType == "Q2020003")
                        {
                            MakeXmlDocQ2020003(xwr, doc);
                        }
                        else if (docType == "Q2040002")
                        {
                            MakeXmlDocQ2040002(xwr, doc);
                        }
                        else if (docType == "Q2050001")
                        {
                            MakeXmlDocQ2050001(xwr, doc);
                        }
                        else if (docType == "Q2030103")
                        {
                            MakeXmlDocQ2030103(xwr, doc);
                        }
                        else if (docType == "Q2030203")
                        {
                            MakeXmlDocQ2030203(xwr, doc);
                        }
                        else if (docType == "Q2030303")
                        {
                            MakeXmlDocQ2030303(xwr, doc);
                        }
                    }
                }

                // Shown only after both using blocks have closed, so the file has been flushed and
                // released by the time the user sees the message.
                MsgBox.Show("Експортовано - " + filename, Client.Globals.PrgName,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Writes the z:CONCERN form with an optional z:extparts list. Root attributes map document
        /// fields to output names, for example EDRPOU_A to D_EDRPOU and REP_DATE to REGDATE, and
        /// NREG and TTYPE are fixed. Every attribute of the root and of its z:row has to be written
        /// before the next child element opens, since XmlWriter cannot add attributes to an element
        /// that already has content.
        /// </summary>
        private void MakeXmlDocQ20100(XmlTextWriter xwr, VisualDocument vDoc)
        {
            // Passing false writes standalone="no" in the declaration.
            xwr.WriteStartDocument(false);

            // The prefix z comes from a literal element name, and the declarations for it and for
            // xsi are written right after as plain attributes.
            xwr.WriteStartElement("z:root");
            xwr.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            xwr.WriteAttributeString("xsi:schemaLocation", "http://nssmc.gov.ua/Schem/ConcernAud ConcernAud.xsd");
            xwr.WriteAttributeString("xmlns:z", "http://nssmc.gov.ua/Schem/ConcernAud");

            // Whether a header attribute is written depends on GetValue being non-null; the text
            // itself comes from GetStringValue called with no table row.
            if (vDoc.GetValue("EDRPOU_A") != null)
                xwr.WriteAttributeString("D_EDRPOU", GetStringValue(vDoc, null, "EDRPOU_A"));

            if (vDoc.GetValue("NAME_A") != null)
                xwr.WriteAttributeString("D_NAME", GetStringValue(vDoc, null, "NAME_A"));

            if (vDoc.GetValue("REP_DATE") != null)
                xwr.WriteAttributeString("REGDATE", GetStringValue(vDoc, null, "REP_DATE"));

            if (vDoc.GetValue("REGNUM") != null)
                xwr.WriteAttributeString("REGNUM", GetStringValue(vDoc, null, "REGNUM"));
       
            // The document field STAD is written out under the shorter name STD.
            if (vDoc.GetValue("STAD") != null)
                xwr.WriteAttributeString("STD", GetStringValue(vDoc, null, "STAD"));
            
            if (vDoc.GetValue("FID") != null)
                xwr.WriteAttributeString("FID", GetStringValue(vDoc, null, "FID"));

            // NREG and TTYPE are constants and are written for every document, whatever its fields
            // hold.
            xwr.WriteAttributeString("NREG", "True");
            xwr.WriteAttributeString("TTYPE", "021");

            // z:CONCERN always holds exactly one z:row made from header fields.
            xwr.WriteStartElement("z:CONCERN");
            xwr.WriteStartElement("z:row");

            if (vDoc.GetValue("ORDERTYPE") != null)
                xwr.WriteAttributeString("ORDERTYPE", GetStringValue(vDoc, null, "ORDERTYPE"));

            if (vDoc.GetValue("NUM_SV") != null)
                xwr.WriteAttributeString("NUM_SV", GetStringValue(vDoc, null, "NUM_SV"));

            if (vDoc.GetValue("NAME_F") != null)
                xwr.WriteAttributeString("S_NAME", GetStringValue(vDoc, null, "NAME_F"));

            if (vDoc.GetValue("EDRPOU_F") != null)
                xwr.WriteAttributeString("S_EDRPOU", GetStringValue(vDoc, null, "EDRPOU_F"));

            // The DATE_E field is written under the attribute name AUD_REPFID.
            if (vDoc.GetValue("DATE_E") != null)
                xwr.WriteAttributeString("AUD_REPFID", GetStringValue(vDoc, null, "DATE_E"));

            if (vDoc.GetValue("CLUE_TYPE") != null)
                xwr.WriteAttributeString("CLUE_TYPE", GetStringValue(vDoc, null, "CLUE_TYPE"));

            if (vDoc.GetValue("CLUE_DATE") != null)
                xwr.WriteAttributeString("CLUE_DATE", GetStringValue(vDoc, null, "CLUE_DATE"));

            if (vDoc.GetValue("OPYS") != null)
                xwr.WriteAttributeString("OPYS", GetStringValue(vDoc, null, "OPYS"));

            xwr.WriteEndElement(); //z:row
            xwr.WriteEndElement(); //z:CONCERN
            
            // TAB1 is exported only when it has rows and its first row has a non-empty TAB1_A1;
            // after that every row is written. For example, three rows whose first NN is "1" give
            // three z:row elements, while an empty first TAB1_A1 drops the whole list even if
            // later rows are filled in. The table is assumed to exist, since tbl is used without a
            // null check.
            MELVILIA.Document.Data.IDocumentTable tbl = vDoc.GetTable("TAB1");
            if (tbl.GetRowCount() > 0 && !string.IsNullOrEmpty(GetStringValue(vDoc, tbl.GetRow(0), "TAB1_A1")))
            {
                xwr.WriteStartElement("z:extparts");
                for (int i = 0; i < tbl.GetRowCount(); i++)
                {
                    MELVILIA.Document.Data.IDocumentRow rowTbl = tbl.GetRow(i);
                    xwr.WriteStartElement("z:row");
                    // Unlike the header, table attributes are skipped when their text is null or
                    // empty, so a row with all six cells empty still gives a bare z:row.
                    if (!string.IsNullOrEmpty(GetStringValue(vDoc, rowTbl, "TAB1_A1"))) xwr.WriteAttributeString("NN", GetStringValue(vDoc, rowTbl, "TAB1_A1"));
                    if (!string.IsNullOrEmpty(GetStringValue(vDoc, rowTbl, "TAB1_A2"))) xwr.WriteAttributeString("URL", GetStringValue(vDoc, rowTbl, "TAB1_A2"));
                    if (!string.IsNullOrEmpty(GetStringValue(vDoc, rowTbl, "TAB1_A3"))) xwr.WriteAttributeString("FILENAME", GetStringValue(vDoc, rowTbl, "TAB1_A3"));
                    if (!string.IsNullOrEmpty(GetStringValue(vDoc, rowTbl, "TAB1_A4"))) xwr.WriteAttributeString("FILESIZE", GetStringValue(vDoc, rowTbl, "TAB1_A4"));
                    if (!string.IsNullOrEmpty(GetStringValue(vDoc, rowTbl, "TAB1_A5"))) xwr.WriteAttributeString("CRC32", GetStringValue(vDoc, rowTbl, "TAB1_A5"));
                    if (!string.IsNullOrEmpty(GetStringValue(vDoc, rowTbl, "TAB1_A6"))) xwr.WriteAttributeString("OPYS", GetStringValue(vDoc, rowTbl, "TAB1_A6"));
                    xwr.WriteEndElement(); //z:row
                }

                xwr.WriteEndElement(); //z:extparts
            }

            // Closes z:root; WriteEndDocument then ends the document after the last element.
            xwr.WriteEndElement(); //z:root

            xwr.WriteEndDocument();
        }

        /// <summary>
        /// Writes the z:CONCERN form again with the same root attributes, but never writes
        /// z:extparts. Its single row ends with an extra DAT_SV attribute after OPYS.
        /// </summary>
        private void MakeXmlDocQ2010002(XmlTextWriter xwr, VisualDocument vDoc)
        {
            xwr.WriteStartDocument(false);

            xwr.WriteStartElement("z:root");
            xwr.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            xwr.WriteAttributeString("xsi:schemaLocation", "http://nssmc.gov.ua/Schem/ConcernAud ConcernAud.xsd");
            xwr.WriteAttributeString("xmlns:z", "http://nssmc.gov.ua/Schem/ConcernAud");

            if (vDoc.GetValue("EDRPOU_A") != null)
                xwr.WriteAttributeString("D_EDRPOU", GetStringValue(vDoc, null, "EDRPOU_A"));

            if (vDoc.GetValue("NAME_A") != null)
                xwr.WriteAttributeString("D_NAME", GetStringValue(vDoc, null, "NAME_A"));

            if (vDoc.GetValue("REP_DATE") != null)
                xwr.WriteAttributeString("REGDATE", GetStringValue(vDoc, null, "REP_DATE"));

            if (vDoc.GetValue("REGNUM") != null)
                xwr.WriteAttributeString("REGNUM", GetStringValue(vDoc, null, "REGNUM"));

            if (vDoc.GetValue("STAD") != null)
                xwr.WriteAttributeString("STD", GetStringValue(vDoc, null, "STAD"));

            if (vDoc.GetValue("FID") != null)
                xwr.WriteAttributeString("FID", GetStringValue(vDoc, null, "FID"));

            xwr.WriteAttributeString("NREG", "True");
            xwr.WriteAttributeString("TTYPE", "021");

            xwr.WriteStartElement("z:CONCERN");
            xwr.WriteStartElement("z:row");

            if (vDoc.GetValue("ORDERTYPE") != null)
                xwr.WriteAttributeString("ORDERTYPE", GetStringValue(vDoc, null, "ORDERTYPE"));

            if (vDoc.GetValue("NUM_SV") != null)
                xwr.WriteAttributeString("NUM_SV", GetStringValue(vDoc, null, "NUM_SV"));

            if (vDoc.GetValue("NAME_F") != null)
                xwr.WriteAttributeString("S_NAME", GetStringValue(vDoc, null, "NAME_F"));

            if (vDoc.GetValue("EDRPOU_F") != null)
                xwr.WriteAttributeString("S_EDRPOU", GetStringValue(vDoc, null, "EDRPOU_F"));

            if (vDoc.GetValue("DATE_E") != null)
                xwr.WriteAttributeString("AUD_REPFID", GetStringValue(vDoc, null, "DATE_E"));

            if (vDoc.GetValue("CLUE_TYPE") != null)
                xwr.WriteAttributeString("CLUE_TYPE", GetStringValue(vDoc, null, "CLUE_TYPE"));

            if (vDoc.GetValue("CLUE_DATE") != null)
                xwr.WriteAttributeString("CLUE_DATE", GetStringValue(vDoc, null, "CLUE_DATE"));

            if (vDoc.GetValue("OPYS") != null)
                xwr.WriteAttributeString("OPYS", GetStringValue(vDoc, null, "OPYS"));

            // DAT_SV keeps its field name as the attribute name and is written only when present.
            if (vDoc.GetValue("DAT_SV") != null)
                xwr.WriteAttributeString("DAT_SV", GetStringValue(vDoc, null, "DAT_SV"));

            xwr.WriteEndElement(); //z:row
            xwr.WriteEndElement(); //z:CONCERN

            // With no table section, z:root closes right after z:CONCERN.
            xwr.WriteEndElement(); //z:root

            xwr.WriteEndDocument();
        }

        /// <summary>
        /// Writes the z:RELATED form. It uses the same root attributes as the z:CONCERN writers,
        /// and its row inserts R_NAME and R_EDRPOU, taken from NAME_R and EDRPOU_R, between NUM_SV
        /// and S_NAME. It then writes the same conditional TAB1 list as MakeXmlDocQ20100.
        /// </summary>
        private void MakeXmlDocQ20200(XmlTextWriter xwr, VisualDocument vDoc)
        {
            xwr.WriteStartDocument(false);

            xwr.WriteStartElement("z:root");
            xwr.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            xwr.WriteAttributeString("xsi:schemaLocation", "http://nssmc.gov.ua/Schem/ConcernAud ConcernAud.xsd");
            xwr.WriteAttributeString("xmlns:z", "http://nssmc.gov.ua/Schem/ConcernAud");

            if (vDoc.GetValue("EDRPOU_A") != null)
                xwr.WriteAttributeString("D_EDRPOU", GetStringValue(vDoc, null, "EDRPOU_A"));

            if (vDoc.GetValue("NAME_A") != null)
                xwr.WriteAttributeString("D_NAME", GetStringValue(vDoc, null, "NAME_A"));

            if (vDoc.GetValue("REP_DATE") != null)
                xwr.WriteAttributeString("REGDATE", GetStringValue(vDoc, null, "REP_DATE"));

            if (vDoc.GetValue("REGNUM") != null)
                xwr.WriteAttributeString("REGNUM", GetStringValue(vDoc, null, "REGNUM"));

            if (vDoc.GetValue("STAD") != null)
                xwr.WriteAttributeString("STD", GetStringValue(vDoc, null, "STAD"));

            if (vDoc.GetValue("FID") != null)
                xwr.WriteAttributeString("FID", GetStringValue(vDoc, null, "FID"));

            xwr.WriteAttributeString("NREG", "True");
            xwr.WriteAttributeString("TTYPE", "021");

            // The row sits under z:RELATED, not z:CONCERN; the rest of the root layout stays the
            // same.
            xwr.WriteStartElement("z:RELATED");
            xwr.WriteStartElement("z:row");

            if (vDoc.GetValue("ORDERTYPE") != null)
                xwr.WriteAttributeString("ORDERTYPE", GetStringValue(vDoc, null, "ORDERTYPE"));

            if (vDoc.GetValue("NUM_SV") != null)
                xwr.WriteAttributeString("NUM_SV", GetStringValue(vDoc, null, "NUM_SV"));

            // The related party's fields come between NUM_SV and the S_ attributes, and this order
            // is the order they appear in the output.
            if (vDoc.GetValue("NAME_R") != null)
                xwr.WriteAttributeString("R_NAME", GetStringValue(vDoc, null, "NAME_R"));

            if (vDoc.GetValue("EDRPOU_R") != null)
                xwr.WriteAttributeString("R_EDRPOU", GetStringValue(vDoc, null, "EDRPOU_R"));

            if (vDoc.GetValue("NAME_F") != null)
                xwr.WriteAttributeString("S_NAME", GetStringValue(vDoc, null, "NAME_F"));

            if (vDoc.GetValue("EDRPOU_F") != null)
                xwr.WriteAttributeString("S_EDRPOU", GetStringValue(vDoc, null, "EDRPOU_F"));

            if (vDoc.GetValue("DATE_E") != null)
                xwr.WriteAttributeString("AUD_REPFID", GetStringValue(vDoc, null, "DATE_E"));

            if (vDoc.GetValue("CLUE_TYPE") != null)
                xwr.WriteAttributeString("CLUE_TYPE", GetStringValue(vDoc, null, "CLUE_TYPE"));

            if (vDoc.GetValue("CLUE_DATE") != null)
                xwr.WriteAttributeString("CLUE_DATE", GetStringValue(vDoc, null, "CLUE_DATE"));

            if (vDoc.GetValue("OPYS") != null)
                xwr.WriteAttributeString("OPYS", GetStringValue(vDoc, null, "OPYS"));

            xwr.WriteEndElement(); //z:row
            xwr.WriteEndElement(); //z:RELATED


            // The same rule as the z:CONCERN writer applies: the first row's TAB1_A1 decides
            // whether any rows are exported at all.
            MELVILIA.Document.Data.IDocumentTable tbl = vDoc.GetTable("TAB1");
            if (tbl.GetRowCount() > 0 && !string.IsNullOrEmpty(GetStringValue(vDoc, tbl.GetRow(0), "TAB1_A1")))
            {
                xwr.WriteStartElement("z:extparts");
                for (int i = 0; i < tbl.GetRowCount(); i++)
                {
                    MELVILIA.Document.Data.IDocumentRow rowTbl = tbl.GetRow(i);
                    xwr.WriteStartElement("z:row");
                    if (!string.IsNullOrEmpty(GetStringValue(vDoc, rowTbl, "TAB1_A1"))) xwr.WriteAttributeString("NN", GetStringValue(vDoc, rowTbl, "TAB1_A1"));
                    if (!string.IsNullOrEmpty(GetStringValue(vDoc, rowTbl, "TAB1_A2"))) xwr.WriteAttributeString("URL", GetStringValue(vDoc, rowTbl, "TAB1_A2"));
                    if (!string.IsNullOrEmpty(GetStringValue(vDoc, rowTbl, "TAB1_A3"))) xwr.WriteAttributeString("FILENAME", GetStringValue(vDoc, rowTbl, "TAB1_A3"));
                    if (!string.IsNullOrEmpty(GetStringValue(vDoc, rowTbl, "TAB1_A4"))) xwr.WriteAttributeString("FILESIZE", GetStringValue(vDoc, rowTbl, "TAB1_A4"));
                    if (!string.IsNullOrEmpty(GetStringValue(vDoc, rowTbl, "TAB1_A5"))) xwr.WriteAttributeString("CRC32", GetStringValue(vDoc, rowTbl, "TAB1_A5"));
                    if (!string.IsNullOrEmpty(GetStringValue(vDoc, rowTbl, "TAB1_A6"))) xwr.WriteAttributeString("OPYS", GetStringValue(vDoc, rowTbl, "TAB1_A6"));
                    xwr.WriteEndElement(); //z:row
                }

                xwr.WriteEndElement(); //z:extparts
            }

            xwr.WriteEndElement(); //z:root

            xwr.WriteEndDocument();
        }

        /// <summary>
        /// Writes the z:RELATED form with the related-party attributes plus a final DAT_SV. Like
        /// MakeXmlDocQ2010002, it writes no z:extparts section.
        /// </summary>
        private void MakeXmlDocQ2020002(XmlTextWriter xwr, VisualDocument vDoc)
        {
            xwr.WriteStartDocument(false);

            xwr.WriteStartElement("z:root");
            xwr.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            xwr.WriteAttributeString("xsi:schemaLocation", "http://nssmc.gov.ua/Schem/ConcernAud ConcernAud.xsd");
            xwr.WriteAttributeString("xmlns:z", "http://nssmc.gov.ua/Schem/ConcernAud");

            if (vDoc.GetValue("EDRPOU_A") != null)
                xwr.WriteAttributeString("D_EDRPOU", GetStringValue(vDoc, null, "EDRPOU_A"));

            if (vDoc.GetValue("NAME_A") != null)
                xwr.WriteAttributeString("D_NAME", GetStringValue(vDoc, null, "NAME_A"));

            if (vDoc.GetValue("REP_DATE") != null)
                xwr.WriteAttributeString("REGDATE", GetStringValue(vDoc, null, "REP_DATE"));

            if (vDoc.GetValue("REGNUM") != null)
                xwr.WriteAttributeString("REGNUM", GetStringValue(vDoc, null, "REGNUM"));

            if (vDoc.GetValue("STAD") != null)
                xwr.WriteAttributeString("STD", GetStringValue(vDoc, null, "STAD"));

            if (vDoc.GetValue("FID") != null)
                xwr.WriteAttributeString("FID", GetStringValue(vDoc, null, "FID"));

            xwr.WriteAttributeString("NREG", "True");
            xwr.WriteAttributeString("TTYPE", "021");

            xwr.WriteStartElement("z:RELATED");
            xwr.WriteStartElement("z:row");

            if (vDoc.GetValue("ORDERTYPE") != null)
                xwr.WriteAttributeString("ORDERTYPE", GetStringValue(vDoc, null, "ORDERTYPE"));

            if (vDoc.GetValue("NUM_SV") != null)
                xwr.WriteAttributeString("NUM_SV", GetStringValue(vDoc, null, "NUM_SV"));

            if (vDoc.GetValue("NAME_R") != null)
                xwr.WriteAttributeString("R_NAME", GetStringValue(vDoc, null, "NAME_R"));

            if (vDoc.GetValue("EDRPOU_R") != null)
                xwr.WriteAttributeString("R_EDRPOU", GetStringValue(vDoc, null, "EDRPOU_R"));

            if (vDoc.GetValue("NAME_F") != null)
                xwr.WriteAttributeString("S_NAME", GetStringValue(vDoc, null, "NAME_F"));

            if (vDoc.GetValue("EDRPOU_F") != null)
                xwr.WriteAttributeString("S_EDRPOU", GetStringValue(vDoc, null, "EDRPOU_F"));

            if (vDoc.GetValue("DATE_E") != null)
                xwr.WriteAttributeString("AUD_REPFID", GetStringValue(vDoc, null, "DATE_E"));

            if (vDoc.GetValue("CLUE_TYPE") != null)
                xwr.WriteAttributeString("CLUE_TYPE", GetStringValue(vDoc, null, "CLUE_TYPE"));

            if (vDoc.GetValue("CLUE_DATE") != null)
                xwr.WriteAttributeString("CLUE_DATE", GetStringValue(vDoc, null, "CLUE_DATE"));

            if (vDoc.GetValue("OPYS") != null)
                xwr.WriteAttributeString("OPYS", GetStringValue(vDoc, null, "OPYS"));

            // DAT_SV is the last attribute of the row, written only when the field is non-null.
            if (vDoc.GetValue("DAT_SV") != null)
                xwr.WriteAttributeString("DAT_SV", GetStringValue(vDoc, null, "DAT_SV"));

            xwr.WriteEndElement(); //z:row
            xwr.WriteEndElement(); //z:RELATED

            // z:root closes right after z:RELATED because this form has no table list.
            xwr.WriteEndElement(); //z:root

            xwr.WriteEndDocument();
        }
    }
}

/*
 * Writes three report variants as XML through a caller-supplied XmlTextWriter, filling each from
 * named fields of a VisualDocument. Each method follows the same sequence: it writes the XML
 * declaration, opens z:root and writes namespace, schema and header attributes on it, then writes
 * a section element with z:row children, and finally closes every element and ends the document.
 * An optional field becomes an attribute only when the document has a value for it, and several
 * attributes are written under names that differ from their field names. MakeXmlDocQ2040001 and
 * MakeXmlDocQ2040002 write a single row under z:FRAUD, while MakeXmlDocQ2050001 writes one row per
 * TAB1 table row under z:PRUDENTIAL. The writer is owned by the caller: none of the methods
 * flushes or closes it.
 */
using System.Xml;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Report;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.FormattedLinkLabel;
using EvreTix;
using EvreTix.Doc.DocProps;
using ZvitShared;
using ZvitData;
using ZvitInterface;
using ZvitClientInterface;
using Infragistics.Win.UltraWinSchedule;

using MELVILIA.Config;
using Newtonsoft.Json;

namespace ZvitDocFlowGUI.Rst.V2
{
	public partial class UCIFRSTgrRst : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlPopupOnly, ITabUserPopUp
	{
		/// <summary>
		/// Формування xml документа
		/// </summary>
		/// <param name="xwr">Файл</param>
		/// <param name="vDoc">Документ для заповнення</param>
		private void MakeXmlDocQ2040001(XmlTextWriter xwr, VisualDocument vDoc)
		{
			// Passing false writes the declaration with standalone="no". The declaration has to be
			// written before any element.
			xwr.WriteStartDocument(false);
			// The prefix z is bound by the xmlns:z attribute written two lines below. Every root
			// attribute must be written before z:FRAUD is started, because an XmlWriter cannot add
			// attributes to an element once a child element has been opened.
			xwr.WriteStartElement("z:root");
			xwr.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
			xwr.WriteAttributeString("xsi:schemaLocation", "http://nssmc.gov.ua/Schem/ConcernAud ConcernAud.xsd");
			xwr.WriteAttributeString("xmlns:z", "http://nssmc.gov.ua/Schem/ConcernAud");
			// Each header line follows one guard pattern. If GetValue returns null, the attribute
			// is left out entirely rather than written empty. Passing a null row to GetStringValue
			// reads a document-level field. The field and attribute names differ here, for example
			// EDRPOU_A is written as D_EDRPOU, REP_DATE as REGDATE and STAD as STD.
			if (vDoc.GetValue("EDRPOU_A") != null) { xwr.WriteAttributeString("D_EDRPOU", GetStringValue(vDoc, null, "EDRPOU_A")); }
			if (vDoc.GetValue("NAME_A") != null) { xwr.WriteAttributeString("D_NAME", GetStringValue(vDoc, null, "NAME_A")); }
			if (vDoc.GetValue("REP_DATE") != null) { xwr.WriteAttributeString("REGDATE", GetStringValue(vDoc, null, "REP_DATE")); }
			if (vDoc.GetValue("REGNUM") != null) { xwr.WriteAttributeString("REGNUM", GetStringValue(vDoc, null, "REGNUM")); }
			if (vDoc.GetValue("STAD") != null) { xwr.WriteAttributeString("STD", GetStringValue(vDoc, null, "STAD")); }
			if (vDoc.GetValue("FID") != null) { xwr.WriteAttributeString("FID", GetStringValue(vDoc, null, "FID")); }
			//Додаткові параметри звіту
			xwr.WriteAttributeString("NREG", "True");
			xwr.WriteAttributeString("TTYPE", "021");
			// In this method z:FRAUD always holds exactly one z:row, built from document-level
			// fields.
			xwr.WriteStartElement("z:FRAUD");

            xwr.WriteStartElement("z:row");
            // Row attributes are also read with a null row, so the one row represents the whole
            // form. NAME_F becomes S_NAME and EDRPOU_F becomes S_EDRPOU.
            if (vDoc.GetValue("ORDERTYPE") != null) { xwr.WriteAttributeString("ORDERTYPE", GetStringValue(vDoc, null, "ORDERTYPE")); }
            if (vDoc.GetValue("NUM_SV") != null) { xwr.WriteAttributeString("NUM_SV", GetStringValue(vDoc, null, "NUM_SV")); }
            if (vDoc.GetValue("NAME_F") != null) { xwr.WriteAttributeString("S_NAME", GetStringValue(vDoc, null, "NAME_F")); }
			if (vDoc.GetValue("EDRPOU_F") != null) { xwr.WriteAttributeString("S_EDRPOU", GetStringValue(vDoc, null, "EDRPOU_F")); }
			// The document field DATE_E is written under the attribute name AUD_REPFID.
			if (vDoc.GetValue("DATE_E") != null) { xwr.WriteAttributeString("AUD_REPFID", GetStringValue(vDoc, null, "DATE_E")); }
			if (vDoc.GetValue("CLUE_DATE") != null) { xwr.WriteAttributeString("CLUE_DATE", GetStringValue(vDoc, null, "CLUE_DATE")); }
			if (vDoc.GetValue("INFO_DATE") != null) { xwr.WriteAttributeString("INFO_DATE", GetStringValue(vDoc, null, "INFO_DATE")); }
			if (vDoc.GetValue("OPYS") != null) { xwr.WriteAttributeString("OPYS", GetStringValue(vDoc, null, "OPYS")); }
			if (vDoc.GetValue("DAT_SV") != null) { xwr.WriteAttributeString("DAT_SV", GetStringValue(vDoc, null, "DAT_SV")); }
            // Closes z:row. The next two calls close z:FRAUD and then z:root, in reverse order of
            // opening.
            xwr.WriteEndElement();

            xwr.WriteEndElement();
			xwr.WriteEndElement();
			// WriteEndDocument closes any element still open and puts the writer back in its start
			// state.
			xwr.WriteEndDocument();
		}

		/// <summary>
		/// Формування xml документа
		/// </summary>
		/// <param name="xwr">Файл</param>
		/// <param name="vDoc">Документ для заповнення</param>
		private void MakeXmlDocQ2040002(XmlTextWriter xwr, VisualDocument vDoc)
		{
			// Same structure as MakeXmlDocQ2040001, but the schema location and the z namespace
			// use Irregconaud, and the root gets one extra optional attribute.
			xwr.WriteStartDocument(false);
            xwr.WriteStartElement("z:root");
			xwr.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
			xwr.WriteAttributeString("xsi:schemaLocation", "http://nssmc.gov.ua/Schem/Irregconaud Irregconaud.xsd");
			xwr.WriteAttributeString("xmlns:z", "http://nssmc.gov.ua/Schem/Irregconaud");
			if (vDoc.GetValue("EDRPOU_A") != null) { xwr.WriteAttributeString("D_EDRPOU", GetStringValue(vDoc, null, "EDRPOU_A")); }
			if (vDoc.GetValue("NAME_A") != null) { xwr.WriteAttributeString("D_NAME", GetStringValue(vDoc, null, "NAME_A")); }
			if (vDoc.GetValue("REP_DATE") != null) { xwr.WriteAttributeString("REGDATE", GetStringValue(vDoc, null, "REP_DATE")); }
			if (vDoc.GetValue("REGNUM") != null) { xwr.WriteAttributeString("REGNUM", GetStringValue(vDoc, null, "REGNUM")); }
			if (vDoc.GetValue("STAD") != null) { xwr.WriteAttributeString("STD", GetStringValue(vDoc, null, "STAD")); }
			if (vDoc.GetValue("FID") != null) { xwr.WriteAttributeString("FID", GetStringValue(vDoc, null, "FID")); }
			//Додаткові параметри звіту
			if (vDoc.GetValue("AUD_ORDER") != null) { xwr.WriteAttributeString("AUD_ORDER", GetStringValue(vDoc, null, "AUD_ORDER")); }
            xwr.WriteAttributeString("NREG", "True");
            xwr.WriteAttributeString("TTYPE", "021");
			xwr.WriteStartElement("z:FRAUD");

            xwr.WriteStartElement("z:row");
            // The row carries many more optional fields than in MakeXmlDocQ2040001. Each is
            // dropped on its own when null, so two documents can produce rows with different sets
            // of attributes.
            if (vDoc.GetValue("PRIM") != null) { xwr.WriteAttributeString("PRIM", GetStringValue(vDoc, null, "PRIM")); }
			if (vDoc.GetValue("AUD_SPKL") != null) { xwr.WriteAttributeString("AUD_SPKL", GetStringValue(vDoc, null, "AUD_SPKL")); }
			if (vDoc.GetValue("SUB_SEID") != null) { xwr.WriteAttributeString("SUB_SEID", GetStringValue(vDoc, null, "SUB_SEID")); }
			if (vDoc.GetValue("OZN_FIN") != null) { xwr.WriteAttributeString("OZN_FIN", GetStringValue(vDoc, null, "OZN_FIN")); }
			if (vDoc.GetValue("O_FIN") != null) { xwr.WriteAttributeString("O_FIN", GetStringValue(vDoc, null, "O_FIN")); }
			if (vDoc.GetValue("K_FIN") != null) { xwr.WriteAttributeString("K_FIN", GetStringValue(vDoc, null, "K_FIN")); }
			if (vDoc.GetValue("AUD_REPFID") != null) { xwr.WriteAttributeString("AUD_REPFID", GetStringValue(vDoc, null, "AUD_REPFID")); }
			if (vDoc.GetValue("EM_TYPE") != null) { xwr.WriteAttributeString("EM_TYPE", GetStringValue(vDoc, null, "EM_TYPE")); }
			if (vDoc.GetValue("CL_TYPE") != null) { xwr.WriteAttributeString("CL_TYPE", GetStringValue(vDoc, null, "CL_TYPE")); }
			if (vDoc.GetValue("DU_TYPE") != null) { xwr.WriteAttributeString("DU_TYPE", GetStringValue(vDoc, null, "DU_TYPE")); }
			if (vDoc.GetValue("CLUE_DATE") != null) { xwr.WriteAttributeString("CLUE_DATE", GetStringValue(vDoc, null, "CLUE_DATE")); }
			if (vDoc.GetValue("KUA_TYPE") != null) { xwr.WriteAttributeString("KUA_TYPE", GetStringValue(vDoc, null, "KUA_TYPE")); }
			if (vDoc.GetValue("KIF_TYPE") != null) { xwr.WriteAttributeString("KIF_TYPE", GetStringValue(vDoc, null, "KIF_TYPE")); }
			if (vDoc.GetValue("PIF_TYPE") != null) { xwr.WriteAttributeString("PIF_TYPE", GetStringValue(vDoc, null, "PIF_TYPE")); }
			if (vDoc.GetValue("TB_TYPE") != null) { xwr.WriteAttributeString("TB_TYPE", GetStringValue(vDoc, null, "TB_TYPE")); }
			if (vDoc.GetValue("IC_TYPE") != null) { xwr.WriteAttributeString("IC_TYPE", GetStringValue(vDoc, null, "IC_TYPE")); }
			if (vDoc.GetValue("INFO_DATE") != null) { xwr.WriteAttributeString("INFO_DATE", GetStringValue(vDoc, null, "INFO_DATE")); }
			if (vDoc.GetValue("OPYS") != null) { xwr.WriteAttributeString("OPYS", GetStringValue(vDoc, null, "OPYS")); }
			if (vDoc.GetValue("ANPF_TYPE") != null) { xwr.WriteAttributeString("ANPF_TYPE", GetStringValue(vDoc, null, "ANPF_TYPE")); }
			if (vDoc.GetValue("FON_TYPE") != null) { xwr.WriteAttributeString("FON_TYPE", GetStringValue(vDoc, null, "FON_TYPE")); }
			if (vDoc.GetValue("ORG_TYPE") != null) { xwr.WriteAttributeString("ORG_TYPE", GetStringValue(vDoc, null, "ORG_TYPE")); }
			if (vDoc.GetValue("NPF_TYPE") != null) { xwr.WriteAttributeString("NPF_TYPE", GetStringValue(vDoc, null, "NPF_TYPE")); }
			if (vDoc.GetValue("SCD_TYPE") != null) { xwr.WriteAttributeString("SCD_TYPE", GetStringValue(vDoc, null, "SCD_TYPE")); }
			if (vDoc.GetValue("AUD_SPAUD") != null) { xwr.WriteAttributeString("AUD_SPAUD", GetStringValue(vDoc, null, "AUD_SPAUD")); }
			if (vDoc.GetValue("NUM_SV") != null) { xwr.WriteAttributeString("NUM_SV", GetStringValue(vDoc, null, "NUM_SV")); }
			if (vDoc.GetValue("DAT_SV") != null) { xwr.WriteAttributeString("DAT_SV", GetStringValue(vDoc, null, "DAT_SV")); }
			// The same renames as in MakeXmlDocQ2040001 apply (NAME_F to S_NAME, EDRPOU_F to
			// S_EDRPOU), but here these two attributes come last in the row.
			if (vDoc.GetValue("NAME_F") != null) { xwr.WriteAttributeString("S_NAME", GetStringValue(vDoc, null, "NAME_F")); }
			if (vDoc.GetValue("EDRPOU_F") != null) { xwr.WriteAttributeString("S_EDRPOU", GetStringValue(vDoc, null, "EDRPOU_F")); }
            // Closes the single z:row, then z:FRAUD and z:root follow, as in the previous method.
            xwr.WriteEndElement();

            xwr.WriteEndElement();
			xwr.WriteEndElement();
			xwr.WriteEndDocument();
        }

        /// <summary>
        /// Формування xml документа
        /// </summary>
        /// <param name="xwr">Файл</param>
        /// <param name="vDoc">Документ для заповнення</param>
        private void MakeXmlDocQ2050001(XmlTextWriter xwr, VisualDocument vDoc)
		{
			// The root element and header attributes, including the Irregconaud schema and the
			// optional AUD_ORDER, match MakeXmlDocQ2040002. The body differs: it is built from the
			// TAB1 table.
			xwr.WriteStartDocument(false);
            xwr.WriteStartElement("z:root");
            xwr.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            xwr.WriteAttributeString("xsi:schemaLocation", "http://nssmc.gov.ua/Schem/Irregconaud Irregconaud.xsd");
            xwr.WriteAttributeString("xmlns:z", "http://nssmc.gov.ua/Schem/Irregconaud");
            if (vDoc.GetValue("EDRPOU_A") != null) { xwr.WriteAttributeString("D_EDRPOU", GetStringValue(vDoc, null, "EDRPOU_A")); }
            if (vDoc.GetValue("NAME_A") != null) { xwr.WriteAttributeString("D_NAME", GetStringValue(vDoc, null, "NAME_A")); }
            if (vDoc.GetValue("REP_DATE") != null) { xwr.WriteAttributeString("REGDATE", GetStringValue(vDoc, null, "REP_DATE")); }
            if (vDoc.GetValue("REGNUM") != null) { xwr.WriteAttributeString("REGNUM", GetStringValue(vDoc, null, "REGNUM")); }
            if (vDoc.GetValue("STAD") != null) { xwr.WriteAttributeString("STD", GetStringValue(vDoc, null, "STAD")); }
            if (vDoc.GetValue("FID") != null) { xwr.WriteAttributeString("FID", GetStringValue(vDoc, null, "FID")); }
            //Додаткові параметри звіту
            if (vDoc.GetValue("AUD_ORDER") != null) { xwr.WriteAttributeString("AUD_ORDER", GetStringValue(vDoc, null, "AUD_ORDER")); }
            xwr.WriteAttributeString("NREG", "true");
            xwr.WriteAttributeString("TTYPE", "021");

            // TAB1 is the repeating table. Each of its rows becomes one z:row element.
            IDocumentTable tab1 = vDoc.GetTable("TAB1");
            // The section is written only when the table has at least one row and the first row's
            // TAB1_A1 is non-empty. The && short-circuit stops GetRow(0) from being called on an
            // empty table. Example: one row whose TAB1_A1 is empty gives a root with no child
            // section. Only row 0's TAB1_A1 is tested; later rows are written whatever it holds,
            // and TAB1_A1 itself never becomes an attribute.
            if (tab1.GetRowCount() > 0 && !string.IsNullOrEmpty(GetStringValue(vDoc, tab1.GetRow(0), "TAB1_A1")))
            {
                xwr.WriteStartElement("z:PRUDENTIAL");
                // GetRowCount is evaluated again on each pass. Rows are written in table order,
                // from index 0 upward.
                for (int ii = 0; ii < tab1.GetRowCount(); ii++)
                {
                    IDocumentRow r = tab1.GetRow(ii);
                    xwr.WriteStartElement("z:row");
                    // These attributes are read with a null row, so every z:row repeats the same
                    // document-level values. With three table rows, S_NAME, NUM_SV and the others
                    // appear identically three times, and only NAM_PRN, DAT_PRN and PER_PRN can
                    // differ between rows.
                    if (vDoc.GetValue("NAME_F") != null) { xwr.WriteAttributeString("S_NAME", GetStringValue(vDoc, null, "NAME_F")); }
                    if (vDoc.GetValue("NUM_SV") != null) { xwr.WriteAttributeString("NUM_SV", GetStringValue(vDoc, null, "NUM_SV")); }
                    if (vDoc.GetValue("DAT_SV") != null) { xwr.WriteAttributeString("DAT_SV", GetStringValue(vDoc, null, "DAT_SV")); }
                    if (vDoc.GetValue("PRIM") != null) { xwr.WriteAttributeString("PRIM", GetStringValue(vDoc, null, "PRIM")); }
                    if (vDoc.GetValue("SUB_SEID") != null) { xwr.WriteAttributeString("SUB_SEID", GetStringValue(vDoc, null, "SUB_SEID")); }
                    if (vDoc.GetValue("NVIM_PRN") != null) { xwr.WriteAttributeString("NVIM_PRN", GetStringValue(vDoc, null, "NVIM_PRN")); }
                    if (vDoc.GetValue("CL_TYPE") != null) { xwr.WriteAttributeString("CL_TYPE", GetStringValue(vDoc, null, "CL_TYPE")); }
                    if (vDoc.GetValue("DU_TYPE") != null) { xwr.WriteAttributeString("DU_TYPE", GetStringValue(vDoc, null, "DU_TYPE")); }
                    if (vDoc.GetValue("KUA_TYPE") != null) { xwr.WriteAttributeString("KUA_TYPE", GetStringValue(vDoc, null, "KUA_TYPE")); }
                    if (vDoc.GetValue("KIF_TYPE") != null) { xwr.WriteAttributeString("KIF_TYPE", GetStringValue(vDoc, null, "KIF_TYPE")); }
                    if (vDoc.GetValue("TB_TYPE") != null) { xwr.WriteAttributeString("TB_TYPE", GetStringValue(vDoc, null, "TB_TYPE")); }
                    if (vDoc.GetValue("IC_TYPE") != null) { xwr.WriteAttributeString("IC_TYPE", GetStringValue(vDoc, null, "IC_TYPE")); }
                    if (vDoc.GetValue("ANPF_TYPE") != null) { xwr.WriteAttributeString("ANPF_TYPE", GetStringValue(vDoc, null, "ANPF_TYPE")); }
                    if (vDoc.GetValue("FON_TYPE") != null) { xwr.WriteAttributeString("FON_TYPE", GetStringValue(vDoc, null, "FON_TYPE")); }
                    if (vDoc.GetValue("ORG_TYPE") != null) { xwr.WriteAttributeString("ORG_TYPE", GetStringValue(vDoc, null, "ORG_TYPE")); }
                    if (vDoc.GetValue("SCD_TYPE") != null) { xwr.WriteAttributeString("SCD_TYPE", GetStringValue(vDoc, null, "SCD_TYPE")); }
                    if (vDoc.GetValue("EDRPOU_F") != null) { xwr.WriteAttributeString("S_EDRPOU", GetStringValue(vDoc, null, "EDRPOU_F")); }
                    if (vDoc.GetValue("OPYS") != null) { xwr.WriteAttributeString("OPYS", GetStringValue(vDoc, null, "OPYS")); }
                    if (vDoc.GetValue("AUD_SPAUD") != null) { xwr.WriteAttributeString("AUD_SPAUD", GetStringValue(vDoc, null, "AUD_SPAUD")); }
                    if (vDoc.GetValue("AUD_SPKL") != null) { xwr.WriteAttributeString("AUD_SPKL", GetStringValue(vDoc, null, "AUD_SPKL")); }
                    if (vDoc.GetValue("EM_TYPE") != null) { xwr.WriteAttributeString("EM_TYPE", GetStringValue(vDoc, null, "EM_TYPE")); }
                    // Table columns use a different guard from the document fields. The attribute
                    // is omitted when the string is null or empty, not only when the raw value is
                    // null. GetStringValue is called twice for each column, once for the test and
                    // once for the write.
                    if (!string.IsNullOrEmpty(GetStringValue(vDoc, r, "TAB1_NAM_PRN"))) { xwr.WriteAttributeString("NAM_PRN", GetStringValue(vDoc, r, "TAB1_NAM_PRN")); }
                    if (!string.IsNullOrEmpty(GetStringValue(vDoc, r, "TAB1_DAT_PRN"))) { xwr.WriteAttributeString("DAT_PRN", GetStringValue(vDoc, r, "TAB1_DAT_PRN")); }
                    if (!string.IsNullOrEmpty(GetStringValue(vDoc, r, "TAB1_PER_PRN"))) { xwr.WriteAttributeString("PER_PRN", GetStringValue(vDoc, r, "TAB1_PER_PRN")); }
                    // Closes this table row's z:row before the next iteration opens a new one.
                    xwr.WriteEndElement();
                }
                // Closes z:PRUDENTIAL. It sits inside the if, so it always pairs with the start
                // element written there.
                xwr.WriteEndElement();
            }
            // Closes z:root whether or not the z:PRUDENTIAL section was written, then ends the
            // document.
            xwr.WriteEndElement();
            xwr.WriteEndDocument();
		}
	}
}

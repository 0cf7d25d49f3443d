/*
 * Turns the field values of a VisualDocument into one of two complete XML filings, and each method
 * writes a whole document to an XmlTextWriter that the caller supplies. Every method writes the
 * XML declaration, then a prefixed root element with its namespace declarations, then header
 * attributes, then fixed sections that each hold a single row element. MakeXmlDocQ2030103 also
 * emits a repeating section built from the TAB1 table. Most attributes come from a scalar field of
 * the same or a related name and appear only when that field is present. Neither method flushes or
 * closes the writer, so the caller owns its lifetime and output.
 */
using System.Xml;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using EvreTix;
using EvreTix.Doc;

namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCIFRSTgrRst : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlPopupOnly, ITabUserPopUp
    {
        /// <summary>
        /// Writes the document with root sections SUB_PSI_P, an optional SUB_PSI_DP and
        /// SUB_PSI_AUD, in that order. The writer must be fresh, because the first call emits the
        /// XML declaration and any earlier output would make that call fail.
        /// </summary>
        private void MakeXmlDocQ2030103(XmlTextWriter xwr, VisualDocument vDoc)
        {
            // Passing false writes the declaration with standalone="no", and this has to be the
            // first write on the writer.
            xwr.WriteStartDocument(false);

            // The prefix is part of the literal element name. The xmlns:xsi and xmlns:z
            // declarations that follow are written as ordinary attributes, so the writer is not
            // asked to manage namespaces.
            xwr.WriteStartElement("z:root");
            xwr.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            xwr.WriteAttributeString("xsi:schemaLocation", "http://nssmc.gov.ua/Schem/IrregPIE_P IrregPIE_P.xsd");
            xwr.WriteAttributeString("xmlns:z", "http://nssmc.gov.ua/Schem/IrregPIE_P");

            // Every optional attribute follows the same pattern: GetValue decides whether the
            // field exists, and GetStringValue supplies the text. A missing field leaves the
            // attribute out entirely rather than writing it empty.
            if (vDoc.GetValue("EDRPOU_F") != null)
            {
                xwr.WriteAttributeString("D_EDRPOU", GetStringValue(vDoc, null, "EDRPOU_F"));
            }

            if (vDoc.GetValue("NAME_F") != null)
            {
                xwr.WriteAttributeString("D_NAME", GetStringValue(vDoc, null, "NAME_F"));
            }
            if (vDoc.GetValue("REP_DATE") != null)
            {
                xwr.WriteAttributeString("REGDATE", GetStringValue(vDoc, null, "REP_DATE"));
            }
            if (vDoc.GetValue("REGNUM") != null)
            {
                xwr.WriteAttributeString("REGNUM", GetStringValue(vDoc, null, "REGNUM"));
            }
            if (vDoc.GetValue("STD") != null)
            {
                xwr.WriteAttributeString("STD", GetStringValue(vDoc, null, "STD"));
            }
            if (vDoc.GetValue("FID") != null)
            {
                xwr.WriteAttributeString("FID", GetStringValue(vDoc, null, "FID"));
            }
            // NREG is written on every call with the constant "true", whatever the document holds.
            xwr.WriteAttributeString("NREG", "true");
            if (vDoc.GetValue("AUD_ORDER") != null)
            {
                xwr.WriteAttributeString("AUD_ORDER", GetStringValue(vDoc, null, "AUD_ORDER"));
            }

                // TTYPE is a fixed "020" with no field behind it, and the second method writes the
                // same constant.
                xwr.WriteAttributeString("TTYPE", "020");

            // The same SUB_SEID field is written again inside the SUB_PSI_P row under its own
            // name, so a change to its source affects both attributes.
            if (vDoc.GetValue("SUB_SEID") != null)
            {
                xwr.WriteAttributeString("F_EDRICI", GetStringValue(vDoc, null, "SUB_SEID"));
            }
            if (vDoc.GetValue("SUB_LEID") != null)
            {
                xwr.WriteAttributeString("F_EDRPOU", GetStringValue(vDoc, null, "SUB_LEID"));
            }

            // Opening this child element closes the root start tag. Every root attribute therefore
            // has to be written above this point, and any WriteAttributeString placed after it
            // lands on the child element instead.
            xwr.WriteStartElement("z:SUB_PSI_P");
            xwr.WriteStartElement("z:row");
            // NAME_F and EDRPOU_F already fed D_NAME and D_EDRPOU on the root, and here they also
            // become SUB_TITLE and SUB_LEID. Renaming either field means updating both places.
            if (vDoc.GetValue("NAME_F") != null)
            {
                xwr.WriteAttributeString("SUB_TITLE", GetStringValue(vDoc, null, "NAME_F"));
            }
            if (vDoc.GetValue("SUB_BRIEF") != null)
            {
                xwr.WriteAttributeString("SUB_BRIEF", GetStringValue(vDoc, null, "SUB_BRIEF"));
            }
            if (vDoc.GetValue("EDRPOU_F") != null)
            {
                xwr.WriteAttributeString("SUB_LEID", GetStringValue(vDoc, null, "EDRPOU_F"));            
            }
            if (vDoc.GetValue("SUB_SEID") != null)
            {
                xwr.WriteAttributeString("SUB_SEID", GetStringValue(vDoc, null, "SUB_SEID"));
            }

            if (vDoc.GetValue("EM_TYPE") != null)
            {
                xwr.WriteAttributeString("EM_TYPE", GetStringValue(vDoc, null, "EM_TYPE"));
            }
            if (vDoc.GetValue("CL_TYPE") != null)
            {
                xwr.WriteAttributeString("CL_TYPE", GetStringValue(vDoc, null, "CL_TYPE"));
            }
            if (vDoc.GetValue("DU_TYPE") != null)
            {
                xwr.WriteAttributeString("DU_TYPE", GetStringValue(vDoc, null, "DU_TYPE"));
            }
            if (vDoc.GetValue("KUA_TYPE") != null)
            {
                xwr.WriteAttributeString("KUA_TYPE", GetStringValue(vDoc, null, "KUA_TYPE"));
            }
            if (vDoc.GetValue("KIF_TYPE") != null)
            {
                xwr.WriteAttributeString("KIF_TYPE", GetStringValue(vDoc, null, "KIF_TYPE"));
            }
            if (vDoc.GetValue("SCD_TYPE") != null)
            {
                xwr.WriteAttributeString("SCD_TYPE", GetStringValue(vDoc, null, "SCD_TYPE"));
            }
            if (vDoc.GetValue("IC_TYPE") != null)
            {
                xwr.WriteAttributeString("IC_TYPE", GetStringValue(vDoc, null, "IC_TYPE"));
            }
            if (vDoc.GetValue("ANPF_TYPE") != null)
            {
                xwr.WriteAttributeString("ANPF_TYPE", GetStringValue(vDoc, null, "ANPF_TYPE"));
            }
            if (vDoc.GetValue("FON_TYPE") != null)
            {
                xwr.WriteAttributeString("FON_TYPE", GetStringValue(vDoc, null, "FON_TYPE"));
            }
            if (vDoc.GetValue("TB_TYPE") != null)
            {
                xwr.WriteAttributeString("TB_TYPE", GetStringValue(vDoc, null, "TB_TYPE"));
            }
            if (vDoc.GetValue("ORG_TYPE") != null)
            {
                xwr.WriteAttributeString("ORG_TYPE", GetStringValue(vDoc, null, "ORG_TYPE"));
            }
            // The first call closes the row element and the second closes SUB_PSI_P. Dropping
            // either one would nest the next section inside this one.
            xwr.WriteEndElement();
            xwr.WriteEndElement();

            // The TAB1 table drives the only repeating section in this file, with one row element
            // per table row.
            IDocumentTable tabDP = vDoc.GetTable("TAB1");
            // Only the first row's TAB1_A1 is tested, and TAB1_A1 itself is never written. For
            // example, with three rows where row 0 has an empty TAB1_A1, the whole section is
            // skipped even if rows 1 and 2 are filled. If row 0 has a value, all three rows are
            // written. The row-count test comes first, so GetRow(0) is never requested on an empty
            // table.
            if (tabDP.GetRowCount() > 0 && !string.IsNullOrEmpty(GetStringValue(vDoc, tabDP.GetRow(0), "TAB1_A1")))
            {
                xwr.WriteStartElement("z:SUB_PSI_DP");
                for (int i = 0; i < tabDP.GetRowCount(); i++)
                {
                    IDocumentRow row = tabDP.GetRow(i);
                    xwr.WriteStartElement("z:row");
                    // Inside the table the test is for an empty string rather than the null checks
                    // used on scalars. A row with both DP_NAME and DP_ID empty still produces an
                    // empty row element.
                    if (!string.IsNullOrEmpty(GetStringValue(vDoc, row, "TAB1_DP_NAME")))
                    {
                        xwr.WriteAttributeString("DP_NAME", GetStringValue(vDoc, row, "TAB1_DP_NAME"));
                    }
                    if (!string.IsNullOrEmpty(GetStringValue(vDoc, row, "TAB1_DP_ID")))
                    {
                        xwr.WriteAttributeString("DP_ID", GetStringValue(vDoc, row, "TAB1_DP_ID"));
                    }
                    xwr.WriteEndElement();
                }
                xwr.WriteEndElement();
            }

            // The audit section is written on every call. If none of its fields exist, it still
            // appears with one row element that has no attributes.
            xwr.WriteStartElement("z:SUB_PSI_AUD");
            xwr.WriteStartElement("z:row");
            if (vDoc.GetValue("AUD_NAME") != null)
            {
                xwr.WriteAttributeString("AUD_NAME", GetStringValue(vDoc, null, "AUD_NAME"));
            }
            if (vDoc.GetValue("AUD_EID") != null)
            {
                xwr.WriteAttributeString("AUD_EID", GetStringValue(vDoc, null, "AUD_EID"));
            }
            if (vDoc.GetValue("AUD_PARTNER") != null)
            {
                xwr.WriteAttributeString("AUD_PARTNER", GetStringValue(vDoc, null, "AUD_PARTNER"));
            }
            if (vDoc.GetValue("AUD_NUM") != null)
            {
                xwr.WriteAttributeString("AUD_NUM", GetStringValue(vDoc, null, "AUD_NUM"));
            }
            if (vDoc.GetValue("AUD_NUMS") != null)
            {
                xwr.WriteAttributeString("AUD_NUMS", GetStringValue(vDoc, null, "AUD_NUMS"));
            }
            if (vDoc.GetValue("AUD_YEARS") != null)
            {
                xwr.WriteAttributeString("AUD_YEARS", GetStringValue(vDoc, null, "AUD_YEARS"));
            }
            // AUD_FORM is placed after AUD_YEARS here but last in the second method, so the two
            // outputs differ in attribute order.
            if (vDoc.GetValue("AUD_FORM") != null)
            {
                xwr.WriteAttributeString("AUD_FORM", GetStringValue(vDoc, null, "AUD_FORM"));
            }
            if (vDoc.GetValue("DES_DATE") != null)
            {
                xwr.WriteAttributeString("DES_DATE", GetStringValue(vDoc, null, "DES_DATE"));
            }
            if (vDoc.GetValue("DES_NUM") != null)
            {
                xwr.WriteAttributeString("DES_NUM", GetStringValue(vDoc, null, "DES_NUM"));
            }
            if (vDoc.GetValue("AUD_DENY") != null)
            {
                xwr.WriteAttributeString("AUD_DENY", GetStringValue(vDoc, null, "AUD_DENY"));
            }
            if (vDoc.GetValue("PRIM") != null)
            {
                xwr.WriteAttributeString("PRIM", GetStringValue(vDoc, null, "PRIM"));
            }
            if (vDoc.GetValue("AUD_DAT") != null)
            {
                xwr.WriteAttributeString("AUD_DAT", GetStringValue(vDoc, null, "AUD_DAT"));
            }
            if (vDoc.GetValue("AUD_NUMP") != null)
            {
                xwr.WriteAttributeString("AUD_NUMP", GetStringValue(vDoc, null, "AUD_NUMP"));
            }
            if (vDoc.GetValue("S_ZVIT") != null)
            {
                xwr.WriteAttributeString("S_ZVIT", GetStringValue(vDoc, null, "S_ZVIT"));
            }
            if (vDoc.GetValue("F_ZVIT") != null)
            {
                xwr.WriteAttributeString("F_ZVIT", GetStringValue(vDoc, null, "F_ZVIT"));
            }
            if (vDoc.GetValue("AUD_SPAUD") != null)
            {
                xwr.WriteAttributeString("AUD_SPAUD", GetStringValue(vDoc, null, "AUD_SPAUD"));
            }
            if (vDoc.GetValue("AUD_SPKL") != null)
            {
                xwr.WriteAttributeString("AUD_SPKL", GetStringValue(vDoc, null, "AUD_SPKL"));
            }
            if (vDoc.GetValue("FIN_NAME") != null)
            {
                xwr.WriteAttributeString("FIN_NAME", GetStringValue(vDoc, null, "FIN_NAME"));
            }
            if (vDoc.GetValue("FIN_NUMP") != null)
            {
                xwr.WriteAttributeString("FIN_NUMP", GetStringValue(vDoc, null, "FIN_NUMP"));
            }
            if (vDoc.GetValue("DESS_DATE") != null)
            {
                xwr.WriteAttributeString("DESS_DATE", GetStringValue(vDoc, null, "DESS_DATE"));
            }
            if (vDoc.GetValue("DESS_NUM") != null)
            {
                xwr.WriteAttributeString("DESS_NUM", GetStringValue(vDoc, null, "DESS_NUM"));
            }
            // OZN_FIN, O_FIN and K_FIN are written only by this method. The second method's audit
            // row has no equivalent.
            if (vDoc.GetValue("OZN_FIN") != null)
            {
                xwr.WriteAttributeString("OZN_FIN", GetStringValue(vDoc, null, "OZN_FIN"));
            }
            if (vDoc.GetValue("O_FIN") != null)
            {
                xwr.WriteAttributeString("O_FIN", GetStringValue(vDoc, null, "O_FIN"));
            }
            if (vDoc.GetValue("K_FIN") != null)
            {
                xwr.WriteAttributeString("K_FIN", GetStringValue(vDoc, null, "K_FIN"));
            }

            // This closes the audit row and then SUB_PSI_AUD.
            xwr.WriteEndElement();
            xwr.WriteEndElement();

            // This closes the root element, which leaves only the document end to write.
            xwr.WriteEndElement();
            // WriteEndDocument also closes any element left open. Buffered text may still sit in
            // the writer, because nothing here calls Flush or Close.
            xwr.WriteEndDocument();
        }

        /// <summary>
        /// Builds the second filing with root sections SUB_UR, SUB_UR_P and SUB_UR_AUD, and it has
        /// no table-driven section. The header logic is the same as in the first method except that
        /// the organisation identity comes from UR_ID and UR_TITLE. The same fresh-writer
        /// requirement applies.
        /// </summary>
        private void MakeXmlDocQ2030203(XmlTextWriter xwr, VisualDocument vDoc)
        {
            // The declaration again uses standalone="no" and has to be the first thing this writer
            // outputs.
            xwr.WriteStartDocument(false);
            xwr.WriteStartElement("z:root");

            xwr.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            xwr.WriteAttributeString("xsi:schemaLocation", "http://nssmc.gov.ua/Schem/IrregPIE_U IrregPIE_U.xsd");
            xwr.WriteAttributeString("xmlns:z", "http://nssmc.gov.ua/Schem/IrregPIE_U");

            // UR_ID fills D_EDRPOU here and UR_ID inside the SUB_UR row, and UR_TITLE likewise
            // fills both D_NAME and UR_TITLE.
            if (vDoc.GetValue("UR_ID") != null)
            {
                xwr.WriteAttributeString("D_EDRPOU", GetStringValue(vDoc, null, "UR_ID"));
            }

            if (vDoc.GetValue("UR_TITLE") != null)
            {
                xwr.WriteAttributeString("D_NAME", GetStringValue(vDoc, null, "UR_TITLE"));
            }
            if (vDoc.GetValue("REP_DATE") != null)
            {
                xwr.WriteAttributeString("REGDATE", GetStringValue(vDoc, null, "REP_DATE"));
            }
            if (vDoc.GetValue("REGNUM") != null)
            {
                xwr.WriteAttributeString("REGNUM", GetStringValue(vDoc, null, "REGNUM"));
            }
            if (vDoc.GetValue("STD") != null)
            {
                xwr.WriteAttributeString("STD", GetStringValue(vDoc, null, "STD"));
            }
            if (vDoc.GetValue("FID") != null)
            {
                xwr.WriteAttributeString("FID", GetStringValue(vDoc, null, "FID"));
            }
            // NREG and TTYPE carry the same fixed values as in the first method.
            xwr.WriteAttributeString("NREG", "true");
            if (vDoc.GetValue("AUD_ORDER") != null)
            {
                xwr.WriteAttributeString("AUD_ORDER", GetStringValue(vDoc, null, "AUD_ORDER"));
            }

            xwr.WriteAttributeString("TTYPE", "020");

            // F_EDRICI and F_EDRPOU still come from SUB_SEID and SUB_LEID, so the root mixes UR_*
            // identity fields with SUB_* fund fields.
            if (vDoc.GetValue("SUB_SEID") != null)
            {
                xwr.WriteAttributeString("F_EDRICI", GetStringValue(vDoc, null, "SUB_SEID"));
            }
            if (vDoc.GetValue("SUB_LEID") != null)
            {
                xwr.WriteAttributeString("F_EDRPOU", GetStringValue(vDoc, null, "SUB_LEID"));
            }

            // The root start tag closes when this element opens, so any new root attribute belongs
            // above this line.
            xwr.WriteStartElement("z:SUB_UR");
            xwr.WriteStartElement("z:row");
            if (vDoc.GetValue("UR_TITLE") != null)
            {
                xwr.WriteAttributeString("UR_TITLE", GetStringValue(vDoc, null, "UR_TITLE"));
            }
            if (vDoc.GetValue("UR_BRIEF") != null)
            {
                xwr.WriteAttributeString("UR_BRIEF", GetStringValue(vDoc, null, "UR_BRIEF"));
            }
            if (vDoc.GetValue("UR_ID") != null)
            {
                xwr.WriteAttributeString("UR_ID", GetStringValue(vDoc, null, "UR_ID"));
            }
            // Of the type flags written by the first method, only KUA_TYPE and ANPF_TYPE are
            // carried into this row.
            if (vDoc.GetValue("KUA_TYPE") != null)
            {
                xwr.WriteAttributeString("KUA_TYPE", GetStringValue(vDoc, null, "KUA_TYPE"));
            }
            if (vDoc.GetValue("ANPF_TYPE") != null)
            {
                xwr.WriteAttributeString("ANPF_TYPE", GetStringValue(vDoc, null, "ANPF_TYPE"));
            }
            xwr.WriteEndElement();
            xwr.WriteEndElement();

            // This row is filled from the SUB_* fields, with the same presence test used
            // throughout. SUB_LEID and SUB_SEID feed both this row and the root F_EDRPOU and
            // F_EDRICI attributes.
            xwr.WriteStartElement("z:SUB_UR_P");
            xwr.WriteStartElement("z:row");
            if (vDoc.GetValue("SUB_TITLE") != null)
            {
                xwr.WriteAttributeString("SUB_TITLE", GetStringValue(vDoc, null, "SUB_TITLE"));
            }
            if (vDoc.GetValue("SUB_BRIEF") != null)
            {
                xwr.WriteAttributeString("SUB_BRIEF", GetStringValue(vDoc, null, "SUB_BRIEF"));
            }
            if (vDoc.GetValue("SUB_LEID") != null)
            {
                xwr.WriteAttributeString("SUB_LEID", GetStringValue(vDoc, null, "SUB_LEID"));
            }
            if (vDoc.GetValue("SUB_SEID") != null)
            {
                xwr.WriteAttributeString("SUB_SEID", GetStringValue(vDoc, null, "SUB_SEID"));
            }
            // OZN_FOND is emitted only here. It is not one of the type flags written in the SUB_UR
            // row.
            if (vDoc.GetValue("OZN_FOND") != null)
            {
                xwr.WriteAttributeString("OZN_FOND", GetStringValue(vDoc, null, "OZN_FOND"));
            }
            xwr.WriteEndElement();
            xwr.WriteEndElement();

            // Like the first method's audit section, this one is written unconditionally and may
            // be an empty row when no audit fields exist.
            xwr.WriteStartElement("z:SUB_UR_AUD");
            xwr.WriteStartElement("z:row");
            if (vDoc.GetValue("AUD_NAME") != null)
            {
                xwr.WriteAttributeString("AUD_NAME", GetStringValue(vDoc, null, "AUD_NAME"));
            }
            if (vDoc.GetValue("AUD_EID") != null)
            {
                xwr.WriteAttributeString("AUD_EID", GetStringValue(vDoc, null, "AUD_EID"));
            }
            if (vDoc.GetValue("AUD_PARTNER") != null)
            {
                xwr.WriteAttributeString("AUD_PARTNER", GetStringValue(vDoc, null, "AUD_PARTNER"));
            }
            if (vDoc.GetValue("AUD_NUM") != null)
            {
                xwr.WriteAttributeString("AUD_NUM", GetStringValue(vDoc, null, "AUD_NUM"));
            }
            if (vDoc.GetValue("AUD_NUMS") != null)
            {
                xwr.WriteAttributeString("AUD_NUMS", GetStringValue(vDoc, null, "AUD_NUMS"));
            }
            if (vDoc.GetValue("AUD_YEARS") != null)
            {
                xwr.WriteAttributeString("AUD_YEARS", GetStringValue(vDoc, null, "AUD_YEARS"));
            }
            if (vDoc.GetValue("DES_DATE") != null)
            {
                xwr.WriteAttributeString("DES_DATE", GetStringValue(vDoc, null, "DES_DATE"));
            }
            if (vDoc.GetValue("DES_NUM") != null)
            {
                xwr.WriteAttributeString("DES_NUM", GetStringValue(vDoc, null, "DES_NUM"));
            }
            if (vDoc.GetValue("AUD_DENY") != null)
            {
                xwr.WriteAttributeString("AUD_DENY", GetStringValue(vDoc, null, "AUD_DENY"));
            }
            if (vDoc.GetValue("PRIM") != null)
            {
                xwr.WriteAttributeString("PRIM", GetStringValue(vDoc, null, "PRIM"));
            }
            if (vDoc.GetValue("AUD_DAT") != null)
            {
                xwr.WriteAttributeString("AUD_DAT", GetStringValue(vDoc, null, "AUD_DAT"));
            }
            if (vDoc.GetValue("AUD_NUMP") != null)
            {
                xwr.WriteAttributeString("AUD_NUMP", GetStringValue(vDoc, null, "AUD_NUMP"));
            }
            if (vDoc.GetValue("S_ZVIT") != null)
            {
                xwr.WriteAttributeString("S_ZVIT", GetStringValue(vDoc, null, "S_ZVIT"));
            }
            if (vDoc.GetValue("F_ZVIT") != null)
            {
                xwr.WriteAttributeString("F_ZVIT", GetStringValue(vDoc, null, "F_ZVIT"));
            }
            if (vDoc.GetValue("AUD_SPAUD") != null)
            {
                xwr.WriteAttributeString("AUD_SPAUD", GetStringValue(vDoc, null, "AUD_SPAUD"));
            }
            if (vDoc.GetValue("AUD_SPKL") != null)
            {
                xwr.WriteAttributeString("AUD_SPKL", GetStringValue(vDoc, null, "AUD_SPKL"));
            }
            if (vDoc.GetValue("FIN_NAME") != null)
            {
                xwr.WriteAttributeString("FIN_NAME", GetStringValue(vDoc, null, "FIN_NAME"));
            }
            if (vDoc.GetValue("FIN_NUMP") != null)
            {
                xwr.WriteAttributeString("FIN_NUMP", GetStringValue(vDoc, null, "FIN_NUMP"));
            }
            if (vDoc.GetValue("DESS_DATE") != null)
            {
                xwr.WriteAttributeString("DESS_DATE", GetStringValue(vDoc, null, "DESS_DATE"));
            }
            if (vDoc.GetValue("DESS_NUM") != null)
            {
                xwr.WriteAttributeString("DESS_NUM", GetStringValue(vDoc, null, "DESS_NUM"));
            }
            // AUD_FORM comes last in this row, unlike the first method, which writes it after
            // AUD_YEARS.
            if (vDoc.GetValue("AUD_FORM") != null)
            {
                xwr.WriteAttributeString("AUD_FORM", GetStringValue(vDoc, null, "AUD_FORM"));
            }

            // This closes the audit row and then SUB_UR_AUD.
            xwr.WriteEndElement();
            xwr.WriteEndElement();

            // This closes the root element. WriteEndDocument then completes the document, and the
            // caller remains responsible for flushing the writer.
            xwr.WriteEndElement();
            xwr.WriteEndDocument();
        }
    }
}

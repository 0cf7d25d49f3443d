/*
 * Serializes the field values of a VisualDocument into one of four flat XML reports, each written
 * through a caller-supplied XmlTextWriter in a single forward pass. Every method writes an XML
 * declaration and a z:root element, then its namespace and schema-location attributes, then header
 * fields copied onto the root. Inside the root it nests one or two section elements, each holding
 * a single z:row that carries the detail fields as attributes. A field reaches the output only
 * when vDoc.GetValue returns non-null for its key; its text comes from GetStringValue, and several
 * keys are renamed on the way out. Two methods target the IrregPIE schema with TTYPE 020, and two
 * target Irregconaud with TTYPE 021.
 */
namespace ZvitDocFlowGUI.Rst.V2
{
	public partial class UCIFRSTgrRst
	{
		/// <summary>
		/// Writes the IrregPIE report with a SUBJECT section and an AUDITOR section, each holding
		/// one row. The writer must be fresh, because XmlTextWriter.WriteStartDocument throws if
		/// anything was already written to it. The method ends the document but does not flush or
		/// close the writer; the caller owns both.
		/// </summary>
		private void MakeXmlDocQ20300(System.Xml.XmlTextWriter xwr, MELVILIA.Document.VisualDocument vDoc)
		{
			// Passing false makes the XML declaration carry standalone="no".
			xwr.WriteStartDocument(false);
			// The z prefix is carried in the element name text, and the matching xmlns:z
			// declaration is written below as an ordinary attribute of this same start tag.
			xwr.WriteStartElement("z:root");
			// All root attributes, namespace declarations included, must be written before the
			// first child element starts. Once z:SUBJECT opens, the root start tag is closed and
			// no more attributes can be added to it.
			xwr.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
			xwr.WriteAttributeString("xsi:schemaLocation", "http://nssmc.gov.ua/Schem/IrregPIE IrregPIE.xsd");
			xwr.WriteAttributeString("xmlns:z", "http://nssmc.gov.ua/Schem/IrregPIE");
			// Each header field follows one pattern: when GetValue returns null for the key, the
			// attribute is left out entirely; otherwise GetStringValue supplies its text.
			if (vDoc.GetValue("D_EDRPOU") != null) xwr.WriteAttributeString("D_EDRPOU", GetStringValue(vDoc, null, "D_EDRPOU"));
			if (vDoc.GetValue("D_NAME") != null) xwr.WriteAttributeString("D_NAME", GetStringValue(vDoc, null, "D_NAME"));
			// The source key REP_DATE is written under the attribute name REGDATE; only the output
			// name changes, and the null test still uses the source key.
			if (vDoc.GetValue("REP_DATE") != null) xwr.WriteAttributeString("REGDATE", GetStringValue(vDoc, null, "REP_DATE"));
			if (vDoc.GetValue("REGNUM") != null) xwr.WriteAttributeString("REGNUM", GetStringValue(vDoc, null, "REGNUM"));
			if (vDoc.GetValue("STD") != null) xwr.WriteAttributeString("STD", GetStringValue(vDoc, null, "STD"));
			if (vDoc.GetValue("FID") != null) xwr.WriteAttributeString("FID", GetStringValue(vDoc, null, "FID"));
			// NREG and TTYPE are fixed literals, written on every call regardless of the
			// document's contents.
			xwr.WriteAttributeString("NREG", "True");
			xwr.WriteAttributeString("TTYPE", "020");
			if (vDoc.GetValue("F_EDRICI") != null) xwr.WriteAttributeString("F_EDRICI", GetStringValue(vDoc, null, "F_EDRICI"));
			if (vDoc.GetValue("F_EDRPOU") != null) xwr.WriteAttributeString("F_EDRPOU", GetStringValue(vDoc, null, "F_EDRPOU"));


			// The SUBJECT section always contains exactly one row. If none of its five keys has a
			// value, the row is still written, as an empty element.
			xwr.WriteStartElement("z:SUBJECT");

			xwr.WriteStartElement("z:row");
			// EDRPOU_F and NAME_F are renamed to SUB_LEID and SUB_TITLE here; the remaining
			// SUBJECT attributes keep their key names.
			if (vDoc.GetValue("EDRPOU_F") != null) xwr.WriteAttributeString("SUB_LEID", GetStringValue(vDoc, null, "EDRPOU_F"));
			if (vDoc.GetValue("NAME_F") != null) xwr.WriteAttributeString("SUB_TITLE", GetStringValue(vDoc, null, "NAME_F"));
			if (vDoc.GetValue("SUB_BRIEF") != null) xwr.WriteAttributeString("SUB_BRIEF", GetStringValue(vDoc, null, "SUB_BRIEF"));
			if (vDoc.GetValue("SUB_SEID") != null) xwr.WriteAttributeString("SUB_SEID", GetStringValue(vDoc, null, "SUB_SEID"));
			if (vDoc.GetValue("FIO_PODP") != null) xwr.WriteAttributeString("FIO_PODP", GetStringValue(vDoc, null, "FIO_PODP"));
			// Closes the row; the next call closes z:SUBJECT, so AUDITOR becomes a sibling of
			// SUBJECT under z:root rather than a child of it.
			xwr.WriteEndElement();

			xwr.WriteEndElement();


			// AUDITOR follows the same one-row pattern as SUBJECT; each of its twelve attributes
			// is written only when its key has a value.
			xwr.WriteStartElement("z:AUDITOR");

			xwr.WriteStartElement("z:row");
			// The ORDERTYPE key is emitted as AUD_ORDER inside the auditor row. The 021 methods
			// instead read a key named AUD_ORDER and place it on the root.
			if (vDoc.GetValue("ORDERTYPE") != null) xwr.WriteAttributeString("AUD_ORDER", GetStringValue(vDoc, null, "ORDERTYPE"));
			if (vDoc.GetValue("AUD_FORM") != null) xwr.WriteAttributeString("AUD_FORM", GetStringValue(vDoc, null, "AUD_FORM"));
			if (vDoc.GetValue("AUD_NAME") != null) xwr.WriteAttributeString("AUD_NAME", GetStringValue(vDoc, null, "AUD_NAME"));
			if (vDoc.GetValue("AUD_EID") != null) xwr.WriteAttributeString("AUD_EID", GetStringValue(vDoc, null, "AUD_EID"));
			if (vDoc.GetValue("AUD_PARTNER") != null) xwr.WriteAttributeString("AUD_PARTNER", GetStringValue(vDoc, null, "AUD_PARTNER"));
			if (vDoc.GetValue("AUD_NUM") != null) xwr.WriteAttributeString("AUD_NUM", GetStringValue(vDoc, null, "AUD_NUM"));
			if (vDoc.GetValue("AUD_NUMS") != null) xwr.WriteAttributeString("AUD_NUMS", GetStringValue(vDoc, null, "AUD_NUMS"));
			if (vDoc.GetValue("AUD_YEARS") != null) xwr.WriteAttributeString("AUD_YEARS", GetStringValue(vDoc, null, "AUD_YEARS"));
			if (vDoc.GetValue("DES_DATE") != null) xwr.WriteAttributeString("DES_DATE", GetStringValue(vDoc, null, "DES_DATE"));
			if (vDoc.GetValue("DES_NUM") != null) xwr.WriteAttributeString("DES_NUM", GetStringValue(vDoc, null, "DES_NUM"));
			if (vDoc.GetValue("AUD_DENY") != null) xwr.WriteAttributeString("AUD_DENY", GetStringValue(vDoc, null, "AUD_DENY"));
			if (vDoc.GetValue("PRIM") != null) xwr.WriteAttributeString("PRIM", GetStringValue(vDoc, null, "PRIM"));
			xwr.WriteEndElement();

			xwr.WriteEndElement();
			// These end-element calls unwind row, AUDITOR, then z:root. Adding or removing one
			// would nest the structure wrongly or close the root early.
			xwr.WriteEndElement();
			// WriteEndDocument closes anything still open and returns the writer to its start
			// state.
			xwr.WriteEndDocument();
		}

		/// <summary>
		/// Produces the same IrregPIE document as MakeXmlDocQ20300, with identical root and SUBJECT
		/// content, and extends the AUDITOR row with four extra fields. Neither method calls the
		/// other, so a change to the shared parts has to be made in both.
		/// </summary>
		private void MakeXmlDocQ2030002(System.Xml.XmlTextWriter xwr, MELVILIA.Document.VisualDocument vDoc)
		{
			xwr.WriteStartDocument(false);
			xwr.WriteStartElement("z:root");
			xwr.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
			xwr.WriteAttributeString("xsi:schemaLocation", "http://nssmc.gov.ua/Schem/IrregPIE IrregPIE.xsd");
			xwr.WriteAttributeString("xmlns:z", "http://nssmc.gov.ua/Schem/IrregPIE");
			if (vDoc.GetValue("D_EDRPOU") != null) xwr.WriteAttributeString("D_EDRPOU", GetStringValue(vDoc, null, "D_EDRPOU"));
			if (vDoc.GetValue("D_NAME") != null) xwr.WriteAttributeString("D_NAME", GetStringValue(vDoc, null, "D_NAME"));
			if (vDoc.GetValue("REP_DATE") != null) xwr.WriteAttributeString("REGDATE", GetStringValue(vDoc, null, "REP_DATE"));
			if (vDoc.GetValue("REGNUM") != null) xwr.WriteAttributeString("REGNUM", GetStringValue(vDoc, null, "REGNUM"));
			if (vDoc.GetValue("STD") != null) xwr.WriteAttributeString("STD", GetStringValue(vDoc, null, "STD"));
			if (vDoc.GetValue("FID") != null) xwr.WriteAttributeString("FID", GetStringValue(vDoc, null, "FID"));
			xwr.WriteAttributeString("NREG", "True");
			xwr.WriteAttributeString("TTYPE", "020");
			if (vDoc.GetValue("F_EDRICI") != null) xwr.WriteAttributeString("F_EDRICI", GetStringValue(vDoc, null, "F_EDRICI"));
			if (vDoc.GetValue("F_EDRPOU") != null) xwr.WriteAttributeString("F_EDRPOU", GetStringValue(vDoc, null, "F_EDRPOU"));


			xwr.WriteStartElement("z:SUBJECT");

			xwr.WriteStartElement("z:row");
			if (vDoc.GetValue("EDRPOU_F") != null) xwr.WriteAttributeString("SUB_LEID", GetStringValue(vDoc, null, "EDRPOU_F"));
			if (vDoc.GetValue("NAME_F") != null) xwr.WriteAttributeString("SUB_TITLE", GetStringValue(vDoc, null, "NAME_F"));
			if (vDoc.GetValue("SUB_BRIEF") != null) xwr.WriteAttributeString("SUB_BRIEF", GetStringValue(vDoc, null, "SUB_BRIEF"));
			if (vDoc.GetValue("SUB_SEID") != null) xwr.WriteAttributeString("SUB_SEID", GetStringValue(vDoc, null, "SUB_SEID"));
			if (vDoc.GetValue("FIO_PODP") != null) xwr.WriteAttributeString("FIO_PODP", GetStringValue(vDoc, null, "FIO_PODP"));
			xwr.WriteEndElement();

			xwr.WriteEndElement();


			xwr.WriteStartElement("z:AUDITOR");

			xwr.WriteStartElement("z:row");
			if (vDoc.GetValue("ORDERTYPE") != null) xwr.WriteAttributeString("AUD_ORDER", GetStringValue(vDoc, null, "ORDERTYPE"));
			if (vDoc.GetValue("AUD_FORM") != null) xwr.WriteAttributeString("AUD_FORM", GetStringValue(vDoc, null, "AUD_FORM"));
			if (vDoc.GetValue("AUD_NAME") != null) xwr.WriteAttributeString("AUD_NAME", GetStringValue(vDoc, null, "AUD_NAME"));
			if (vDoc.GetValue("AUD_EID") != null) xwr.WriteAttributeString("AUD_EID", GetStringValue(vDoc, null, "AUD_EID"));
			if (vDoc.GetValue("AUD_PARTNER") != null) xwr.WriteAttributeString("AUD_PARTNER", GetStringValue(vDoc, null, "AUD_PARTNER"));
			if (vDoc.GetValue("AUD_NUM") != null) xwr.WriteAttributeString("AUD_NUM", GetStringValue(vDoc, null, "AUD_NUM"));
			if (vDoc.GetValue("AUD_NUMS") != null) xwr.WriteAttributeString("AUD_NUMS", GetStringValue(vDoc, null, "AUD_NUMS"));
			if (vDoc.GetValue("AUD_YEARS") != null) xwr.WriteAttributeString("AUD_YEARS", GetStringValue(vDoc, null, "AUD_YEARS"));
			if (vDoc.GetValue("DES_DATE") != null) xwr.WriteAttributeString("DES_DATE", GetStringValue(vDoc, null, "DES_DATE"));
			if (vDoc.GetValue("DES_NUM") != null) xwr.WriteAttributeString("DES_NUM", GetStringValue(vDoc, null, "DES_NUM"));
			if (vDoc.GetValue("AUD_DENY") != null) xwr.WriteAttributeString("AUD_DENY", GetStringValue(vDoc, null, "AUD_DENY"));
			if (vDoc.GetValue("PRIM") != null) xwr.WriteAttributeString("PRIM", GetStringValue(vDoc, null, "PRIM"));
			// AUD_DAT, AUD_NUMP, S_ZVIT and F_ZVIT are the only difference from MakeXmlDocQ20300.
			// They follow PRIM, so they come last in the row.
			if (vDoc.GetValue("AUD_DAT") != null) xwr.WriteAttributeString("AUD_DAT", GetStringValue(vDoc, null, "AUD_DAT"));
			if (vDoc.GetValue("AUD_NUMP") != null) xwr.WriteAttributeString("AUD_NUMP", GetStringValue(vDoc, null, "AUD_NUMP"));
			if (vDoc.GetValue("S_ZVIT") != null) xwr.WriteAttributeString("S_ZVIT", GetStringValue(vDoc, null, "S_ZVIT"));
			if (vDoc.GetValue("F_ZVIT") != null) xwr.WriteAttributeString("F_ZVIT", GetStringValue(vDoc, null, "F_ZVIT"));
			xwr.WriteEndElement();

			xwr.WriteEndElement();
			xwr.WriteEndElement();
			xwr.WriteEndDocument();
		}

		/// <summary>
		/// Writes an Irregconaud report with a single CONCERN section holding one row. The root
		/// reads the identifier and name from EDRPOU_A and NAME_A, and the standard from STAD.
		/// These are still written under the same D_EDRPOU, D_NAME and STD attribute names as in
		/// the IrregPIE methods.
		/// </summary>
		private void MakeXmlDocQ2010003(System.Xml.XmlTextWriter xwr, MELVILIA.Document.VisualDocument vDoc)
		{
			xwr.WriteStartDocument(false);
			xwr.WriteStartElement("z:root");
			xwr.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
			// The schema location pairs the namespace URI with its schema file name, separated by
			// a space; the URI must match the xmlns:z value written next.
			xwr.WriteAttributeString("xsi:schemaLocation", "http://nssmc.gov.ua/Schem/Irregconaud Irregconaud.xsd");
			xwr.WriteAttributeString("xmlns:z", "http://nssmc.gov.ua/Schem/Irregconaud");

			if (vDoc.GetValue("EDRPOU_A") != null) xwr.WriteAttributeString("D_EDRPOU", GetStringValue(vDoc, null, "EDRPOU_A"));
			if (vDoc.GetValue("NAME_A") != null) xwr.WriteAttributeString("D_NAME", GetStringValue(vDoc, null, "NAME_A"));
			if (vDoc.GetValue("REP_DATE") != null) xwr.WriteAttributeString("REGDATE", GetStringValue(vDoc, null, "REP_DATE"));
			if (vDoc.GetValue("REGNUM") != null) xwr.WriteAttributeString("REGNUM", GetStringValue(vDoc, null, "REGNUM"));
			if (vDoc.GetValue("STAD") != null) xwr.WriteAttributeString("STD", GetStringValue(vDoc, null, "STAD"));
			if (vDoc.GetValue("FID") != null) xwr.WriteAttributeString("FID", GetStringValue(vDoc, null, "FID"));
			// AUD_ORDER is a root attribute in this layout and is written before NREG and TTYPE.
			// As a result, the root's attribute order differs from the IrregPIE methods.
			if (vDoc.GetValue("AUD_ORDER") != null) xwr.WriteAttributeString("AUD_ORDER", GetStringValue(vDoc, null, "AUD_ORDER"));


			xwr.WriteAttributeString("NREG", "True");
			// TTYPE is 021 for both Irregconaud methods, against 020 for the IrregPIE ones;
			// nothing here derives it from the document.
			xwr.WriteAttributeString("TTYPE", "021");


			xwr.WriteStartElement("z:CONCERN");

			xwr.WriteStartElement("z:row");
			// All CONCERN fields go onto this one row element. The blank-line groups below are
			// only visual, and none of them creates a sub-element.
			if (vDoc.GetValue("AUD_SPAUD") != null) xwr.WriteAttributeString("AUD_SPAUD", GetStringValue(vDoc, null, "AUD_SPAUD"));
			if (vDoc.GetValue("CLUE_TYPE") != null) xwr.WriteAttributeString("CLUE_TYPE", GetStringValue(vDoc, null, "CLUE_TYPE"));
			if (vDoc.GetValue("CLUE_DATE") != null) xwr.WriteAttributeString("CLUE_DATE", GetStringValue(vDoc, null, "CLUE_DATE"));
			if (vDoc.GetValue("OPYS") != null) xwr.WriteAttributeString("OPYS", GetStringValue(vDoc, null, "OPYS"));
			if (vDoc.GetValue("AUD_SPKL") != null) xwr.WriteAttributeString("AUD_SPKL", GetStringValue(vDoc, null, "AUD_SPKL"));
			if (vDoc.GetValue("PRIM") != null) xwr.WriteAttributeString("PRIM", GetStringValue(vDoc, null, "PRIM"));


			// Each of these flags, from OZN_FIN through the *_TYPE keys, is tested on its own, so
			// any combination of them may appear on the row, including none.
			if (vDoc.GetValue("OZN_FIN") != null) xwr.WriteAttributeString("OZN_FIN", GetStringValue(vDoc, null, "OZN_FIN"));
			if (vDoc.GetValue("O_FIN") != null) xwr.WriteAttributeString("O_FIN", GetStringValue(vDoc, null, "O_FIN"));
			if (vDoc.GetValue("K_FIN") != null) xwr.WriteAttributeString("K_FIN", GetStringValue(vDoc, null, "K_FIN"));
			if (vDoc.GetValue("AUD_REPFID") != null) xwr.WriteAttributeString("AUD_REPFID", GetStringValue(vDoc, null, "AUD_REPFID"));
			if (vDoc.GetValue("EM_TYPE") != null) xwr.WriteAttributeString("EM_TYPE", GetStringValue(vDoc, null, "EM_TYPE"));
			if (vDoc.GetValue("CL_TYPE") != null) xwr.WriteAttributeString("CL_TYPE", GetStringValue(vDoc, null, "CL_TYPE"));
			if (vDoc.GetValue("DU_TYPE") != null) xwr.WriteAttributeString("DU_TYPE", GetStringValue(vDoc, null, "DU_TYPE"));
			if (vDoc.GetValue("KUA_TYPE") != null) xwr.WriteAttributeString("KUA_TYPE", GetStringValue(vDoc, null, "KUA_TYPE"));
			if (vDoc.GetValue("KIF_TYPE") != null) xwr.WriteAttributeString("KIF_TYPE", GetStringValue(vDoc, null, "KIF_TYPE"));
			if (vDoc.GetValue("PIF_TYPE") != null) xwr.WriteAttributeString("PIF_TYPE", GetStringValue(vDoc, null, "PIF_TYPE"));
			if (vDoc.GetValue("TB_TYPE") != null) xwr.WriteAttributeString("TB_TYPE", GetStringValue(vDoc, null, "TB_TYPE"));
			if (vDoc.GetValue("IC_TYPE") != null) xwr.WriteAttributeString("IC_TYPE", GetStringValue(vDoc, null, "IC_TYPE"));
			if (vDoc.GetValue("ANPF_TYPE") != null) xwr.WriteAttributeString("ANPF_TYPE", GetStringValue(vDoc, null, "ANPF_TYPE"));
			if (vDoc.GetValue("FON_TYPE") != null) xwr.WriteAttributeString("FON_TYPE", GetStringValue(vDoc, null, "FON_TYPE"));
			if (vDoc.GetValue("ORG_TYPE") != null) xwr.WriteAttributeString("ORG_TYPE", GetStringValue(vDoc, null, "ORG_TYPE"));
			if (vDoc.GetValue("NPF_TYPE") != null) xwr.WriteAttributeString("NPF_TYPE", GetStringValue(vDoc, null, "NPF_TYPE"));
			if (vDoc.GetValue("SCD_TYPE") != null) xwr.WriteAttributeString("SCD_TYPE", GetStringValue(vDoc, null, "SCD_TYPE"));


			if (vDoc.GetValue("SUB_SEID") != null) xwr.WriteAttributeString("SUB_SEID", GetStringValue(vDoc, null, "SUB_SEID"));
			// NAME_F and EDRPOU_F are written as S_NAME and S_EDRPOU here, not as SUB_TITLE and
			// SUB_LEID as in the IrregPIE SUBJECT row.
			if (vDoc.GetValue("NAME_F") != null) xwr.WriteAttributeString("S_NAME", GetStringValue(vDoc, null, "NAME_F"));
			if (vDoc.GetValue("EDRPOU_F") != null) xwr.WriteAttributeString("S_EDRPOU", GetStringValue(vDoc, null, "EDRPOU_F"));
			if (vDoc.GetValue("NUM_SV") != null) xwr.WriteAttributeString("NUM_SV", GetStringValue(vDoc, null, "NUM_SV"));
			if (vDoc.GetValue("DAT_SV") != null) xwr.WriteAttributeString("DAT_SV", GetStringValue(vDoc, null, "DAT_SV"));


			// Closes row, CONCERN and z:root in that order.
			xwr.WriteEndElement();
			xwr.WriteEndElement();
			xwr.WriteEndElement();
			xwr.WriteEndDocument();
		}

		/// <summary>
		/// Writes the RELATED variant of the Irregconaud report. The root is built exactly as in
		/// MakeXmlDocQ2010003, but the single section is z:RELATED. Its row adds R_NAME and
		/// R_EDRPOU and drops SUB_SEID and all of the *_TYPE flags.
		/// </summary>
		private void MakeXmlDocQ2020003(System.Xml.XmlTextWriter xwr, MELVILIA.Document.VisualDocument vDoc)
		{
			xwr.WriteStartDocument(false);
			xwr.WriteStartElement("z:root");
			xwr.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
			xwr.WriteAttributeString("xsi:schemaLocation", "http://nssmc.gov.ua/Schem/Irregconaud Irregconaud.xsd");
			xwr.WriteAttributeString("xmlns:z", "http://nssmc.gov.ua/Schem/Irregconaud");

			if (vDoc.GetValue("EDRPOU_A") != null) xwr.WriteAttributeString("D_EDRPOU", GetStringValue(vDoc, null, "EDRPOU_A"));
			if (vDoc.GetValue("NAME_A") != null) xwr.WriteAttributeString("D_NAME", GetStringValue(vDoc, null, "NAME_A"));
			if (vDoc.GetValue("REP_DATE") != null) xwr.WriteAttributeString("REGDATE", GetStringValue(vDoc, null, "REP_DATE"));
			if (vDoc.GetValue("REGNUM") != null) xwr.WriteAttributeString("REGNUM", GetStringValue(vDoc, null, "REGNUM"));
			if (vDoc.GetValue("STAD") != null) xwr.WriteAttributeString("STD", GetStringValue(vDoc, null, "STAD"));
			if (vDoc.GetValue("FID") != null) xwr.WriteAttributeString("FID", GetStringValue(vDoc, null, "FID"));
			if (vDoc.GetValue("AUD_ORDER") != null) xwr.WriteAttributeString("AUD_ORDER", GetStringValue(vDoc, null, "AUD_ORDER"));


			xwr.WriteAttributeString("NREG", "True");
			xwr.WriteAttributeString("TTYPE", "021");


			xwr.WriteStartElement("z:RELATED");

			xwr.WriteStartElement("z:row");
			// NAME_R and EDRPOU_R map to R_NAME and R_EDRPOU. Together with the S_ pair that
			// follows, the row carries two name and identifier pairs read from different keys.
			if (vDoc.GetValue("NAME_R") != null) xwr.WriteAttributeString("R_NAME", GetStringValue(vDoc, null, "NAME_R"));
			if (vDoc.GetValue("EDRPOU_R") != null) xwr.WriteAttributeString("R_EDRPOU", GetStringValue(vDoc, null, "EDRPOU_R"));
			if (vDoc.GetValue("NAME_F") != null) xwr.WriteAttributeString("S_NAME", GetStringValue(vDoc, null, "NAME_F"));
			if (vDoc.GetValue("EDRPOU_F") != null) xwr.WriteAttributeString("S_EDRPOU", GetStringValue(vDoc, null, "EDRPOU_F"));
			if (vDoc.GetValue("CLUE_TYPE") != null) xwr.WriteAttributeString("CLUE_TYPE", GetStringValue(vDoc, null, "CLUE_TYPE"));
			if (vDoc.GetValue("CLUE_DATE") != null) xwr.WriteAttributeString("CLUE_DATE", GetStringValue(vDoc, null, "CLUE_DATE"));
			if (vDoc.GetValue("OPYS") != null) xwr.WriteAttributeString("OPYS", GetStringValue(vDoc, null, "OPYS"));
			if (vDoc.GetValue("PRIM") != null) xwr.WriteAttributeString("PRIM", GetStringValue(vDoc, null, "PRIM"));
			// The shared fields appear in a different order than in the CONCERN row; for example,
			// AUD_SPAUD comes late here. This changes the serialized attribute order but not which
			// attributes can appear.
			if (vDoc.GetValue("AUD_SPKL") != null) xwr.WriteAttributeString("AUD_SPKL", GetStringValue(vDoc, null, "AUD_SPKL"));
			if (vDoc.GetValue("OZN_FIN") != null) xwr.WriteAttributeString("OZN_FIN", GetStringValue(vDoc, null, "OZN_FIN"));
			if (vDoc.GetValue("O_FIN") != null) xwr.WriteAttributeString("O_FIN", GetStringValue(vDoc, null, "O_FIN"));
			if (vDoc.GetValue("K_FIN") != null) xwr.WriteAttributeString("K_FIN", GetStringValue(vDoc, null, "K_FIN"));
			if (vDoc.GetValue("AUD_REPFID") != null) xwr.WriteAttributeString("AUD_REPFID", GetStringValue(vDoc, null, "AUD_REPFID"));
			if (vDoc.GetValue("AUD_SPAUD") != null) xwr.WriteAttributeString("AUD_SPAUD", GetStringValue(vDoc, null, "AUD_SPAUD"));
			if (vDoc.GetValue("NUM_SV") != null) xwr.WriteAttributeString("NUM_SV", GetStringValue(vDoc, null, "NUM_SV"));
			if (vDoc.GetValue("DAT_SV") != null) xwr.WriteAttributeString("DAT_SV", GetStringValue(vDoc, null, "DAT_SV"));
			// If none of the sixteen keys has a value, the row is still emitted as an empty z:row,
			// so RELATED always holds exactly one row.
			xwr.WriteEndElement();

			xwr.WriteEndElement();
			xwr.WriteEndElement();
			// The document ends here as in the other methods; flushing and closing remain with the
			// caller.
			xwr.WriteEndDocument();
		}

	}
}

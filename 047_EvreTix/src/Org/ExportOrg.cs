/*
 * Serializes one organization record, with its address rows flagged JUR = 1 and their phone
 * numbers, into a UTF-8 XML document returned as a byte array. ExportToXML loads a typed data set
 * by the given id and writes a single ORG root. It first writes scalar fields from the first ORG
 * row, then the fields of each matching ORGADR row with that address's ORGADRTEL phones nested
 * inside, then more ORG fields. Nearly every value follows one rule: DBNull becomes an empty
 * element and anything else becomes its ToString text. The two date columns are the exception and
 * are formatted as yyyy-MM-dd. The document is built entirely in memory, and nothing outlives the
 * call.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;
using System.Data;
using Infragistics.Win;
using System.Windows.Forms;


namespace EvreTix.Org
{
  /// <summary>
  /// Holds only the static ExportToXML method and declares no fields, so calls share no state
  /// inside this class.
  /// </summary>
  public class ExportOrg
  {
    ///<summary>
    ///Експорт в XML
    ///</summary>
    public static byte[] ExportToXML(long idOrg)
    {
      // Everything below reads orgDS.ORG.Rows[0], so the set must hold at least one ORG row; with
      // none, the row indexer throws IndexOutOfRangeException before any XML is written. Any ORG
      // rows after the first are ignored. ORGADR and ORGADRTEL are read as whole tables with no
      // filter on idOrg here, so the output includes every matching row they hold.
      ZvitData.OrgDS orgDS = ZvitInterface.ObjHelper.GetOrg.GetOrgByCode(idOrg);
      // Collects the writer's output in memory; it is disposed only after the return value has
      // been copied out at the end.
      using (MemoryStream stream = new MemoryStream())
      {
        // No Formatting is set, so the writer's default of none applies and the document comes out
        // on one line without indentation. Encoding.UTF8 makes the underlying stream writer emit
        // the UTF-8 byte-order mark first, so the returned bytes start with it, ahead of a
        // declaration that reports utf-8.
        using (XmlTextWriter writer = new XmlTextWriter(stream, System.Text.Encoding.UTF8))
        {
          // Writes the XML declaration, which must precede any element; the writer throws
          // InvalidOperationException if it is called after content has started.
          writer.WriteStartDocument();
          // Single root for the whole record. Every field, address fields included, is a direct
          // child of it; only the phone entries form a deeper level.
          writer.WriteStartElement("ORG");
          // Pattern used for every field: a DBNull cell becomes an empty string, and
          // WriteElementString still writes it as an empty element. Each ORG element is therefore
          // always present, and a reader cannot tell null from empty text. Other values go through
          // ToString, and the writer escapes characters such as & and <. The column must exist in
          // the table, otherwise the DataRow indexer throws ArgumentException.
          writer.WriteElementString("EDRPOU", ((DataRow)orgDS.ORG.Rows[0])["EDRPOU"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["EDRPOU"].ToString());
          writer.WriteElementString("NAME", ((DataRow)orgDS.ORG.Rows[0])["NAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["NAME"].ToString());
          writer.WriteElementString("SHORTNAME", ((DataRow)orgDS.ORG.Rows[0])["SHORTNAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["SHORTNAME"].ToString());
          writer.WriteElementString("SHORTLAT", ((DataRow)orgDS.ORG.Rows[0])["SHORTLAT"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["SHORTLAT"].ToString());
          writer.WriteElementString("JUR", ((DataRow)orgDS.ORG.Rows[0])["JUR"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["JUR"].ToString());
          // If ISDEPT is a boolean column, ToString yields True or False with a capital letter
          // rather than XML's lowercase true or false; a numeric column gives its digits.
          writer.WriteElementString("ISDEPT", ((DataRow)orgDS.ORG.Rows[0])["ISDEPT"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["ISDEPT"].ToString());
          writer.WriteElementString("DEPT", ((DataRow)orgDS.ORG.Rows[0])["DEPT"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["DEPT"].ToString());
          writer.WriteElementString("HIGHERORGNAME", ((DataRow)orgDS.ORG.Rows[0])["HIGHERORGNAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["HIGHERORGNAME"].ToString());
          writer.WriteElementString("USE_MAIN_NAME", ((DataRow)orgDS.ORG.Rows[0])["USE_MAIN_NAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["USE_MAIN_NAME"].ToString());
          writer.WriteElementString("MAINORGSHORTNAME", ((DataRow)orgDS.ORG.Rows[0])["MAINORGSHORTNAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["MAINORGSHORTNAME"].ToString());
          writer.WriteElementString("ACTIVITYNAME", ((DataRow)orgDS.ORG.Rows[0])["ACTIVITYNAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["ACTIVITYNAME"].ToString());
          writer.WriteElementString("FINANCNAME", ((DataRow)orgDS.ORG.Rows[0])["FINANCNAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["FINANCNAME"].ToString());
          writer.WriteElementString("ADMINNAME", ((DataRow)orgDS.ORG.Rows[0])["ADMINNAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["ADMINNAME"].ToString());
          // ToString on a numeric cell follows the current culture. If STATFUND holds a decimal
          // such as 12.5, a culture with a comma separator writes 12,5. The same applies to
          // GOVPART, RATEVAT, RATEEXCISE or any other numeric column.
          writer.WriteElementString("STATFUND", ((DataRow)orgDS.ORG.Rows[0])["STATFUND"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["STATFUND"].ToString());
          writer.WriteElementString("GOVPART", ((DataRow)orgDS.ORG.Rows[0])["GOVPART"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["GOVPART"].ToString());
          // Dates take a separate path: a non-null value is cast to DateTime, so the column must
          // hold that type or the cast throws InvalidCastException. The custom format keeps only
          // year, month and day and drops any time of day. Null still gives an empty element.
          writer.WriteElementString("REGTAXDATE", ((DataRow)orgDS.ORG.Rows[0])["REGTAXDATE"] != DBNull.Value ? ((DateTime)((DataRow)orgDS.ORG.Rows[0])["REGTAXDATE"]).ToString("yyyy-MM-dd") : "");
          writer.WriteElementString("REGTAXNUM", ((DataRow)orgDS.ORG.Rows[0])["REGTAXNUM"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["REGTAXNUM"].ToString());
          writer.WriteElementString("TAXINSPNUM", ((DataRow)orgDS.ORG.Rows[0])["TAXINSPNUM"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["TAXINSPNUM"].ToString());
          writer.WriteElementString("TAXINSPNAME", ((DataRow)orgDS.ORG.Rows[0])["TAXINSPNAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["TAXINSPNAME"].ToString());
          writer.WriteElementString("ISRATEVAT", ((DataRow)orgDS.ORG.Rows[0])["ISRATEVAT"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["ISRATEVAT"].ToString());
          writer.WriteElementString("ISRATEEXCISE", ((DataRow)orgDS.ORG.Rows[0])["ISRATEEXCISE"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["ISRATEEXCISE"].ToString());
          writer.WriteElementString("INDTAXNUM", ((DataRow)orgDS.ORG.Rows[0])["INDTAXNUM"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["INDTAXNUM"].ToString());
          writer.WriteElementString("CODENDS", ((DataRow)orgDS.ORG.Rows[0])["CODENDS"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["CODENDS"].ToString());
          writer.WriteElementString("ACCNUM_NDS", ((DataRow)orgDS.ORG.Rows[0])["ACCNUM_NDS"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["ACCNUM_NDS"].ToString());
          writer.WriteElementString("RATEVAT", ((DataRow)orgDS.ORG.Rows[0])["RATEVAT"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["RATEVAT"].ToString());
          writer.WriteElementString("RATEEXCISE", ((DataRow)orgDS.ORG.Rows[0])["RATEEXCISE"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["RATEEXCISE"].ToString());
          // Same handling as REGTAXDATE: cast to DateTime, then a four-digit year, two-digit month
          // and two-digit day joined by hyphens.
          writer.WriteElementString("GOVREGDATE", ((DataRow)orgDS.ORG.Rows[0])["GOVREGDATE"] != DBNull.Value ? ((DateTime)((DataRow)orgDS.ORG.Rows[0])["GOVREGDATE"]).ToString("yyyy-MM-dd") : "");
          writer.WriteElementString("GOVREGNUM", ((DataRow)orgDS.ORG.Rows[0])["GOVREGNUM"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["GOVREGNUM"].ToString());
          writer.WriteElementString("GOVREGNAME", ((DataRow)orgDS.ORG.Rows[0])["GOVREGNAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["GOVREGNAME"].ToString());
          writer.WriteElementString("PROPERTYNAME", ((DataRow)orgDS.ORG.Rows[0])["PROPERTYNAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["PROPERTYNAME"].ToString());
          writer.WriteElementString("ORGLEGALNAME", ((DataRow)orgDS.ORG.Rows[0])["ORGLEGALNAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["ORGLEGALNAME"].ToString());
          writer.WriteElementString("EXCISENUM", ((DataRow)orgDS.ORG.Rows[0])["EXCISENUM"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["EXCISENUM"].ToString());
          writer.WriteElementString("EXCISENAME", ((DataRow)orgDS.ORG.Rows[0])["EXCISENAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["EXCISENAME"].ToString());
          writer.WriteElementString("LEADINDTAX", ((DataRow)orgDS.ORG.Rows[0])["LEADINDTAX"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["LEADINDTAX"].ToString());
          writer.WriteElementString("LEADFIO", ((DataRow)orgDS.ORG.Rows[0])["LEADFIO"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["LEADFIO"].ToString());
          writer.WriteElementString("LEADTELW", ((DataRow)orgDS.ORG.Rows[0])["LEADTELW"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["LEADTELW"].ToString());
          writer.WriteElementString("LEADTELH", ((DataRow)orgDS.ORG.Rows[0])["LEADTELH"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["LEADTELH"].ToString());
          writer.WriteElementString("LEADTELADD", ((DataRow)orgDS.ORG.Rows[0])["LEADTELADD"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["LEADTELADD"].ToString());
          writer.WriteElementString("LEADPOS", ((DataRow)orgDS.ORG.Rows[0])["LEADPOS"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["LEADPOS"].ToString());
          writer.WriteElementString("CHIEFACCINDTAX", ((DataRow)orgDS.ORG.Rows[0])["CHIEFACCINDTAX"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["CHIEFACCINDTAX"].ToString());
          writer.WriteElementString("CHIEFACCFIO", ((DataRow)orgDS.ORG.Rows[0])["CHIEFACCFIO"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["CHIEFACCFIO"].ToString());
          writer.WriteElementString("CHIEFACCTELW", ((DataRow)orgDS.ORG.Rows[0])["CHIEFACCTELW"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["CHIEFACCTELW"].ToString());
          writer.WriteElementString("CHIEFACCTELH", ((DataRow)orgDS.ORG.Rows[0])["CHIEFACCTELH"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["CHIEFACCTELH"].ToString());
          writer.WriteElementString("CHIEFACCTELADD", ((DataRow)orgDS.ORG.Rows[0])["CHIEFACCTELADD"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["CHIEFACCTELADD"].ToString());
          writer.WriteElementString("CHIEFACCPOS", ((DataRow)orgDS.ORG.Rows[0])["CHIEFACCPOS"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["CHIEFACCPOS"].ToString());
          writer.WriteElementString("PFUNUM", ((DataRow)orgDS.ORG.Rows[0])["PFUNUM"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["PFUNUM"].ToString());
          writer.WriteElementString("PFUNAME", ((DataRow)orgDS.ORG.Rows[0])["PFUNAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["PFUNAME"].ToString());
          writer.WriteElementString("INSURNUM", ((DataRow)orgDS.ORG.Rows[0])["INSURNUM"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["INSURNUM"].ToString());
          writer.WriteElementString("PLATNAME", ((DataRow)orgDS.ORG.Rows[0])["PLATNAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["PLATNAME"].ToString());
          writer.WriteElementString("OSONAME", ((DataRow)orgDS.ORG.Rows[0])["OSONAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["OSONAME"].ToString());
          writer.WriteElementString("PFUDEPT", ((DataRow)orgDS.ORG.Rows[0])["PFUDEPT"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["PFUDEPT"].ToString());
          writer.WriteElementString("ORG_TYPE_TELDANEX", ((DataRow)orgDS.ORG.Rows[0])["ORG_TYPE_TELDANEX"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["ORG_TYPE_TELDANEX"].ToString());
          writer.WriteElementString("PROF_RISK", ((DataRow)orgDS.ORG.Rows[0])["PROF_RISK"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["PROF_RISK"].ToString());
          writer.WriteElementString("PFUOGUNAME", ((DataRow)orgDS.ORG.Rows[0])["PFUOGUNAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["PFUOGUNAME"].ToString());
          writer.WriteElementString("VUPL_ZP1", ((DataRow)orgDS.ORG.Rows[0])["VUPL_ZP1"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["VUPL_ZP1"].ToString());
          writer.WriteElementString("VUPL_ZP2", ((DataRow)orgDS.ORG.Rows[0])["VUPL_ZP2"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["VUPL_ZP2"].ToString());
          writer.WriteElementString("PFUPILG", ((DataRow)orgDS.ORG.Rows[0])["PFUPILG"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["PFUPILG"].ToString());
          writer.WriteElementString("PFURESP", ((DataRow)orgDS.ORG.Rows[0])["PFURESP"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["PFURESP"].ToString());

          // Scans every ORGADR row and writes only those whose JUR is 1. Address fields go
          // straight under ORG with no wrapping element, so two matching rows produce two runs of
          // COUNTRYNAME, ZIP and the rest, one after the other. No matching row leaves these
          // elements out entirely, unlike the ORG fields, which always appear.
          foreach (DataRow orgadrRow in orgDS.ORGADR.Rows)
          {
            // The DBNull test comes first and short-circuits, because Convert.ToInt32 on DBNull
            // throws InvalidCastException; a row with null JUR is skipped. Convert accepts numeric
            // types and numeric text alike, so a JUR stored as the string 1 also matches.
            if (orgadrRow["JUR"] != DBNull.Value && Convert.ToInt32(orgadrRow["JUR"]) == 1)
            {
              writer.WriteElementString("COUNTRYNAME", orgadrRow["COUNTRYNAME"] == DBNull.Value ?
                                "" : orgadrRow["COUNTRYNAME"].ToString());
              writer.WriteElementString("ZIP", orgadrRow["ZIP"] == DBNull.Value ?
                                "" : orgadrRow["ZIP"].ToString());
              writer.WriteElementString("REGIONNAME", orgadrRow["REGIONNAME"] == DBNull.Value ?
                                "" : orgadrRow["REGIONNAME"].ToString());
              writer.WriteElementString("AREANAME", orgadrRow["AREANAME"] == DBNull.Value ?
                                "" : orgadrRow["AREANAME"].ToString());
              writer.WriteElementString("CITYTYPENAME", orgadrRow["CITYTYPENAME"] == DBNull.Value ?
                                "" : orgadrRow["CITYTYPENAME"].ToString());
              writer.WriteElementString("LOCALITYNAME", orgadrRow["LOCALITYNAME"] == DBNull.Value ?
                                "" : orgadrRow["LOCALITYNAME"].ToString());
              writer.WriteElementString("DISTRICTNAME", orgadrRow["DISTRICTNAME"] == DBNull.Value ?
                                "" : orgadrRow["DISTRICTNAME"].ToString());
              writer.WriteElementString("STREETNAME", orgadrRow["STREETNAME"] == DBNull.Value ?
                                "" : orgadrRow["STREETNAME"].ToString());
              writer.WriteElementString("STREETCATNAME", orgadrRow["STREETCATNAME"] == DBNull.Value ?
                                "" : orgadrRow["STREETCATNAME"].ToString());
              writer.WriteElementString("BUILDFL", orgadrRow["BUILDFL"] == DBNull.Value ?
                                "" : orgadrRow["BUILDFL"].ToString());
              writer.WriteElementString("CORPSNUM", orgadrRow["CORPSNUM"] == DBNull.Value ?
                                "" : orgadrRow["CORPSNUM"].ToString());
              writer.WriteElementString("APARTTYPENAME", orgadrRow["APARTTYPENAME"] == DBNull.Value ?
                                "" : orgadrRow["APARTTYPENAME"].ToString());
              writer.WriteElementString("APARTNUM", orgadrRow["APARTNUM"] == DBNull.Value ?
                                "" : orgadrRow["APARTNUM"].ToString());
              writer.WriteElementString("EMAIL", orgadrRow["EMAIL"] == DBNull.Value ?
                                "" : orgadrRow["EMAIL"].ToString());
              writer.WriteElementString("WWW", orgadrRow["WWW"] == DBNull.Value ?
                                "" : orgadrRow["WWW"].ToString());

              // Key used to find this address's phones. A null CODE becomes 0, so such an address
              // collects any phone row whose ORGADR is 0. Convert.ToInt32 throws OverflowException
              // if the stored code exceeds the int range.
              int orgadrCode = orgadrRow["CODE"] == DBNull.Value ? 0 : Convert.ToInt32(orgadrRow["CODE"]);
              // The whole ORGADRTEL table is scanned once per matching address, and phone elements
              // keep the table's row order. The work grows with the number of matching addresses
              // times the number of phone rows.
              foreach (DataRow orgadrtelRow in orgDS.ORGADRTEL.Rows)
              {
                // Phone rows with a null ORGADR never match and are left out of the output.
                if (orgadrtelRow["ORGADR"] != DBNull.Value && Convert.ToInt32(orgadrtelRow["ORGADR"]) == orgadrCode)
                {
                  // Each matching phone row gets its own ORGADRTEL element holding FAX, TELNUM and
                  // CITYCODE, so an address with three phones yields three sibling ORGADRTEL
                  // elements.
                  writer.WriteStartElement("ORGADRTEL");
                  writer.WriteElementString("FAX", orgadrtelRow["FAX"] == DBNull.Value ?
                                "" : orgadrtelRow["FAX"].ToString());
                  writer.WriteElementString("TELNUM", orgadrtelRow["TELNUM"] == DBNull.Value ?
                                "" : orgadrtelRow["TELNUM"].ToString());
                  writer.WriteElementString("CITYCODE", orgadrtelRow["CITYCODE"] == DBNull.Value ?
                                "" : orgadrtelRow["CITYCODE"].ToString());
                  // Closes the phone element; without it the next phone, ADDADDR and all later
                  // fields would be nested inside this one.
                  writer.WriteEndElement();
                }
              }
              writer.WriteElementString("ADDADDR", orgadrRow["ADDADDR"] == DBNull.Value ?
                                "" : orgadrRow["ADDADDR"].ToString());
            }
          }
          // Returns to the first ORG row for the remaining fields. Element order is fixed by the
          // order of these calls, so KOATYY lands after every address run, and moving a call
          // changes the layout that a position-based reader sees.
          writer.WriteElementString("KOATYY", ((DataRow)orgDS.ORG.Rows[0])["KOATYY"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["KOATYY"].ToString());
          writer.WriteElementString("KOATUUNAME", ((DataRow)orgDS.ORG.Rows[0])["KOATUUNAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["KOATUUNAME"].ToString());
          writer.WriteElementString("WATER", ((DataRow)orgDS.ORG.Rows[0])["WATER"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["WATER"].ToString());
          writer.WriteElementString("ISSUENAME", ((DataRow)orgDS.ORG.Rows[0])["ISSUENAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["ISSUENAME"].ToString());
          writer.WriteElementString("KVEDNUM", ((DataRow)orgDS.ORG.Rows[0])["KVEDNUM"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["KVEDNUM"].ToString());
          writer.WriteElementString("KVEDNAME", ((DataRow)orgDS.ORG.Rows[0])["KVEDNAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["KVEDNAME"].ToString());
          writer.WriteElementString("KVK", ((DataRow)orgDS.ORG.Rows[0])["KVK"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["KVK"].ToString());
          writer.WriteElementString("KVKNAME", ((DataRow)orgDS.ORG.Rows[0])["KVKNAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["KVKNAME"].ToString());
          writer.WriteElementString("KTVK", ((DataRow)orgDS.ORG.Rows[0])["KTVK"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["KTVK"].ToString());
          writer.WriteElementString("KTVKNAME", ((DataRow)orgDS.ORG.Rows[0])["KTVKNAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["KTVKNAME"].ToString());
          writer.WriteElementString("DCZNAME", ((DataRow)orgDS.ORG.Rows[0])["DCZNAME"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["DCZNAME"].ToString());
          writer.WriteElementString("UNEMPNUM", ((DataRow)orgDS.ORG.Rows[0])["UNEMPNUM"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["UNEMPNUM"].ToString());
          writer.WriteElementString("BROSPNUM", ((DataRow)orgDS.ORG.Rows[0])["BROSPNUM"] == DBNull.Value ?
                                          "" : ((DataRow)orgDS.ORG.Rows[0])["BROSPNUM"].ToString());

          // Closes ORG; WriteEndDocument on the next line would also close any element still open,
          // leaving the writer with nothing open.
          writer.WriteEndElement();
          writer.WriteEndDocument();
          // Pushes the writer's buffered characters into the MemoryStream; without it, ToArray
          // could return a truncated document.
          writer.Flush();
          // ToArray copies the whole buffer into a new array regardless of the stream position.
          // The bytes therefore stay valid after both using blocks dispose the writer and the
          // stream on the way out.
          return stream.ToArray();
        }
      }
    }
  }
}

/*
 * Provides the shared machinery for the ECOM XML transforms. It writes RTFDocument values out as
 * XML elements and reads XML elements back into document properties. Both directions first check
 * that the document carries an ECOM transform description whose Name equals the message type. Each
 * EDITransformField links a dot-separated XmlPath, such as "HEAD.POSITION.PRICE", to a
 * PropertyName, and a field takes part only when its PropertyName resolves to a property. Writing
 * runs BeginWriteToXml, then the subclass's WriteFields calls in element order, then
 * EndWriteToXml. Reading runs FromXml, which loads header values and then one table row per
 * matched position node, and WriteConvert and ReadConvert share the text formats for each data
 * type.
 */
using System;
using System.Text;
using MELVILIA.Document.EDI;
using MELVILIA.Document;
using System.IO;
using System.Xml;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using System.Globalization;
using MELVILIA.Config;

namespace EDITransform.ECOM
{
    abstract class ECOMTransformBase
    {
        #region Element names of the messages (each constant is the element name after its prefix)
        protected const String FIELD_ACCEPTEDQUANTITY = "ACCEPTEDQUANTITY";
        protected const String FIELD_AMOUNT = "AMOUNT";
        protected const String FIELD_BUYER = "BUYER";
        protected const String FIELD_BUYERPARTNUMBER = "BUYERPARTNUMBER";
        protected const String FIELD_CAMPAIGNNUMBER = "CAMPAIGNNUMBER";
        protected const String FIELD_CONDITIONSTATUS = "CONDITIONSTATUS";
        protected const String FIELD_DATE = "DATE";
        protected const String FIELD_DELIVERQUANTITY = "DELIVERQUANTITY";
        protected const String FIELD_DELIVERYNOTEDATE = "DELIVERYNOTEDATE";
        protected const String FIELD_DELIVERYNOTENUMBER = "DELIVERYNOTENUMBER";
        protected const String FIELD_DELIVERYPLACE = "DELIVERYPLACE";
        protected const String FIELD_DELTAQUANTITY = "DELTAQUANTITY";
        protected const String FIELD_DESADVDATE = "DESADVDATE";
        protected const String FIELD_DESADVNUMBER = "DESADVNUMBER";
        protected const String FIELD_DESCRIPTION = "DESCRIPTION";
        protected const String FIELD_DOCTYPE = "DOCTYPE";
        protected const String FIELD_EDIINTERCHANGEID = "EDIINTERCHANGEID";
        protected const String FIELD_FINALRECIPIENT = "FINALRECIPIENT";
        protected const String FIELD_INFO = "INFO";
        protected const String FIELD_NUMBER = "NUMBER";
        protected const String FIELD_ORDERDATE = "ORDERDATE";
        protected const String FIELD_ORDERNUMBER = "ORDERNUMBER";
        protected const String FIELD_ORDERQUANTITY = "ORDERQUANTITY";
        protected const String FIELD_PACKAGEID = "PACKAGEID";
        protected const String FIELD_PRICE = "PRICE";
        protected const String FIELD_PRODUCT = "PRODUCT";
        protected const String FIELD_PRODUCTIDBUYER = "PRODUCTIDBUYER";
        protected const String FIELD_PRODUCTIDSUPPLIER = "PRODUCTIDSUPPLIER";
        protected const String FIELD_RECIPIENT = "RECIPIENT";
        protected const String FIELD_RECIPIENTADRESS = "RECIPIENTADRESS";
        protected const String FIELD_RECIPIENTCITY = "RECIPIENTCITY";
        protected const String FIELD_RECIPIENTCODE = "RECIPIENTCODE";
        protected const String FIELD_RECIPIENTCONTACTFACE = "RECIPIENTCONTACTFACE";
        protected const String FIELD_RECIPIENTNAME = "RECIPIENTNAME";
        protected const String FIELD_RECIPIENTPHONE = "RECIPIENTPHONE";
        protected const String FIELD_SENDER = "SENDER";
        protected const String FIELD_SENDERADRESS = "SENDERADRESS";
        protected const String FIELD_SENDERCITY = "SENDERCITY";
        protected const String FIELD_SENDERNAME = "SENDERNAME";
        protected const String FIELD_SENDERPHONE = "SENDERPHONE";
        protected const String FIELD_SUPPLIER = "SUPPLIER";
        protected const String FIELD_SUPPLIERNAME = "SUPPLIERNAME";
        protected const String FIELD_SUPPLIERORDERDATE = "SUPPLIERORDERDATE";
        protected const String FIELD_TRANSPORTID = "TRANSPORTID";
        protected const String TABLENAME_HEAD = "HEAD";
        protected const String TABLENAME_PACKINGSEQUENCE = "PACKINGSEQUENCE";
        protected const String TABLENAME_POSITION = "POSITION";
        protected const String TAG_HEAD = "HEAD";
        protected const String TAG_HIERARCHICALID = "HIERARCHICALID";
        protected const String TAG_PACKINGSEQUENCE = "PACKINGSEQUENCE";
        protected const String TAG_POSITION = "POSITION";
        #endregion

        /// <summary>
        /// Throws EEDIDocNotConfiguredException when the document has no transform, has no ECOM
        /// entry, or has an ECOM entry named differently, for example an ORDER description while
        /// DESADV is being written. It returns with the root element open, so the caller must write
        /// children and call EndWriteToXml before disposing. CloseOutput is false, so disposing the
        /// writer leaves the caller's stream open.
        /// </summary>
        protected XmlWriter BeginWriteToXml(RTFDocument doc, Stream xml, String docType, out EDITransformDoc trnSet)
        {
            if (doc.EDITransform == null ||
                !doc.EDITransform.ProviderDoc.TryGetValue(EDIProviders.ECOM.ToString(), out trnSet) ||
                trnSet.Name != docType)
                throw new MELVILIA.Document.EDI.EEDIDocNotConfiguredException() { EDICode = "ECOM " + docType };

            XmlWriterSettings wrtSettins = new XmlWriterSettings();
            wrtSettins.Encoding = Encoding.UTF8;
            wrtSettins.CloseOutput = false;
            XmlWriter wr = XmlWriter.Create(xml, wrtSettins);
            wr.WriteStartDocument();
            wr.WriteStartElement(docType);

            return wr;
        }

        protected static void EndWriteToXml(XmlWriter wr)
        {
            // Closes the root element that BeginWriteToXml opened. WriteEndDocument then closes
            // any elements still left open.
            wr.WriteEndElement();
            wr.WriteEndDocument();
        }

        /// <summary>
        /// Applies the same configuration check as BeginWriteToXml. The stream must contain XML
        /// whose root element name equals docType, otherwise a plain Exception is thrown.
        /// </summary>
        protected static XmlDocument BeginReadXml(RTFDocument doc, Stream xml, String docType, 
            out EDITransformDoc trnSet)
        {
            if (doc.EDITransform == null ||
                !doc.EDITransform.ProviderDoc.TryGetValue(EDIProviders.ECOM.ToString(), out trnSet) ||
                trnSet.Name != docType)
                throw new MELVILIA.Document.EDI.EEDIDocNotConfiguredException() { EDICode = "ECOM " + docType };

            XmlDocument doc1 = XmlUtils.Load(xml);
            if (doc1.DocumentElement.Name != docType) throw new Exception("Invalid XML document");

            return doc1;
        }

        /// <summary>
        /// Looks only at the first description table whose TableNum equals tabNum, because every
        /// outcome leaves the loop. Both outputs are null when no table has that number, the first
        /// match has an empty PropertyName, or the document has no table under that name.
        /// </summary>
        protected static void FindTable(RTFDocument doc, EDITransformDoc trnSet, 
            Int32 tabNum, out EDITransformTable tab, out IDocumentTable docTab)
        {
            tab = null;
            docTab = null;
            if (trnSet.Tables != null)
                foreach (var trnTab in trnSet.Tables)
                    if (trnTab.TableNum == tabNum)
                    {
                        if (String.IsNullOrEmpty(trnTab.PropertyName)) break;
                        docTab = doc.GetTable(trnTab.PropertyName);
                        if (docTab == null) break;
                        tab = trnTab;
                        return;
                    }
        }

        /// <summary>
        /// For each name, in argument order, it takes the first field whose XmlPath matches exactly
        /// and writes one element named after the last path segment. The caller must therefore
        /// already have the parent elements open. A name with no field, no resolvable property or a
        /// null value writes nothing, and when several fields share an XmlPath only the first one
        /// is used.
        /// </summary>
        protected static void WriteFields(EDITransformDoc trnSet, IDocumentRow doc, XmlWriter wr,
            params String[] names)
        {
            if(names == null || names.Length == 0 || trnSet.Fields == null) return;

            foreach(var fldName in names)
                foreach (var trnFld in trnSet.Fields)
                    if (trnFld.XmlPath == fldName)
                    {
                        if (String.IsNullOrEmpty(trnFld.PropertyName)) break;

                        PropertyInfo pi;
                        // A header row has no DocumentTable, so the property is resolved on the
                        // document; a table row resolves it on its own table.
                        if (doc.DocumentTable == null)
                            pi = doc.Doc.GetPropertyInfoByName(trnFld.PropertyName);
                        else
                            pi = doc.DocumentTable.GetPropertyByName(trnFld.PropertyName);
                        if (pi == null) break;

                        String val = WriteConvert(trnFld, doc.GetValue(pi));
                        // WriteConvert returns null for a null or DBNull value and for an
                        // unhandled data type. In those cases the element is left out rather than
                        // written empty.
                        if (val == null) break;

                        // For example, "HEAD.PACKINGSEQUENCE.POSITION.PRICE" gives the element
                        // name "PRICE", while "NUMBER" has no dot and is used whole.
                        Int32 il = trnFld.XmlPath.LastIndexOf('.');
                        if (il < 0)
                            wr.WriteElementString(trnFld.XmlPath, val);
                        else
                            wr.WriteElementString(trnFld.XmlPath.Substring(il + 1), val);

                        break;
                    }
        }

        /// <summary>
        /// Wraps WriteFields for a single name.
        /// </summary>
        protected static void WriteField(String name, EDITransformDoc trnSet, IDocumentRow doc, XmlWriter wr)
        {
            WriteFields(trnSet, doc, wr, new string[] {name});
        }

        /// <summary>
        /// Formats bool from the value's text: an empty string or "0" gives "0" and anything else
        /// gives "1". Dates use yyyy-MM-dd and times HH:mm, with the hyphen and colon escaped so
        /// they are written literally rather than as culture separators. Decimals use the invariant
        /// culture, so 12.5 is always written as "12.5". The Convert calls throw when the value
        /// cannot be converted.
        /// </summary>
        protected static String WriteConvert(EDITransformField fld, Object val)
        {
            if (val == null || val == DBNull.Value)
                return null;

            switch (fld.DataType)
            {
                case EDIFieldDataType.@bool:
                    String sb = val.ToString();
                    if (sb != "" && sb != "0")
                        return "1";
                    else
                        return "0";
                case EDIFieldDataType.date:
                    return Convert.ToDateTime(val).ToString("yyyy\\-MM\\-dd");
                case EDIFieldDataType.Int64:
                    return Convert.ToInt64(val).ToString();
                case EDIFieldDataType.@decimal:
                    return Convert.ToDecimal(val).ToString(CultureInfo.InvariantCulture);
                case EDIFieldDataType.@string:
                    return val.ToString();
                case EDIFieldDataType.time:
                    return Convert.ToDateTime(val).ToString("HH\\:mm");
                default:
                    return null;
            }
        }

        /// <summary>
        /// First walks every child of the root with an empty prefix, so header fields match full
        /// paths such as "HEAD.BUYER". When table 1 resolves, each node selected by tableXPath that
        /// has children gets a new row from NewRow, and its children are read with tableXmlPath as
        /// the prefix. For example, the prefix "HEAD.POSITION." plus a PRICE element gives
        /// "HEAD.POSITION.PRICE".
        /// </summary>
        protected static void FromXml(RTFDocument doc, Stream xml, String docType, String tableXPath,
            String tableXmlPath)
        {
            EDITransformDoc trnSet;

            XmlDocument xmlDoc = BeginReadXml(doc, xml, docType, out trnSet);
            RLoadData(doc, xmlDoc.DocumentElement.ChildNodes, String.Empty, trnSet);

            XmlNodeList tableN;
            EDITransformTable tabSet;
            IDocumentTable docTab;
            FindTable(doc, trnSet, 1, out tabSet, out docTab);
            if (tabSet != null && docTab != null)
            {
                tableN = xmlDoc.SelectNodes(tableXPath);
                if (tableN != null)
                    foreach (XmlNode subDoc in tableN)
                    {
                        // Skipping position elements that have no children means they add no empty
                        // rows.
                        if (subDoc.ChildNodes == null || subDoc.ChildNodes.Count == 0) continue;
                        RLoadData(docTab.GetRow(docTab.NewRow()), subDoc.ChildNodes, 
                            tableXmlPath, trnSet);
                    }
            }
        }

        /// <summary>
        /// Recursive. It builds each element's dotted path from pfx, descends into its children
        /// with that path plus ".", and then reads the element's own value. Only elements whose
        /// first child has a non-empty Value, meaning a text node, supply a value, because an
        /// element child has a null Value. Text, comment and other non-element nodes are skipped.
        /// </summary>
        protected static void RLoadData(IDocumentRow doc, XmlNodeList nodes, String pfx,
             EDITransformDoc trnSet)
        {
            foreach (XmlNode nd in nodes)
            {
                if (nd.NodeType != XmlNodeType.Element) continue;

                String nName;
                if (String.IsNullOrEmpty(pfx))
                    nName = nd.Name;
                else
                    nName = pfx + nd.Name;

                // For example, <HEAD><BUYER>x</BUYER></HEAD> under an empty prefix visits "HEAD"
                // and then "HEAD.BUYER", and only "HEAD.BUYER" has text to read.
                if (nd.HasChildNodes) RLoadData(doc, nd.ChildNodes, nName + ".", trnSet);

                if (trnSet.Fields != null && nd.FirstChild != null && !String.IsNullOrEmpty(nd.FirstChild.Value))
                    foreach (EDITransformField trnFld in trnSet.Fields)
                        if (trnFld.XmlPath == nName)
                        {
                            if (String.IsNullOrEmpty(trnFld.PropertyName)) break;

                            PropertyInfo pi;
                            if (doc.DocumentTable == null)
                                pi = doc.Doc.GetPropertyInfoByName(trnFld.PropertyName);
                            else
                                pi = doc.DocumentTable.GetPropertyByName(trnFld.PropertyName);
                            if (pi == null) break;

                            ReadConvert(doc, trnFld, pi, nd.FirstChild.Value);

                            break;
                        }
            }
        }

        /// <summary>
        /// Parses the text according to the field's data type and stores it with SetValue. A bool
        /// is stored as Int32 1 for any non-zero number, so "0" gives 0 and "5" gives 1. Malformed
        /// text throws from Parse or ParseExact, and values already set earlier in the same read
        /// stay set. An unhandled data type is silently ignored.
        /// </summary>
        protected static void ReadConvert(IDocumentRow doc, EDITransformField fld, PropertyInfo pi,
            String val)
        {
            switch (fld.DataType)
            {
                case EDIFieldDataType.@bool:
                    doc.SetValue(pi, Int32.Parse(val) == 0 ? (Object)0 : (Object)1);
                    break;
                case EDIFieldDataType.date:
                    doc.SetValue(pi, DateTime.ParseExact(val, "yyyy\\-MM\\-dd", CultureInfo.InvariantCulture));
                    break;
                case EDIFieldDataType.Int64:
                    doc.SetValue(pi, Int64.Parse(val));
                    break;
                case EDIFieldDataType.@decimal:
                    doc.SetValue(pi, Decimal.Parse(val, CultureInfo.InvariantCulture));
                    break;
                case EDIFieldDataType.@string:
                    doc.SetValue(pi, val);
                    break;
                case EDIFieldDataType.time:
                    doc.SetValue(pi, DateTime.ParseExact(val, "HH\\:mm", CultureInfo.InvariantCulture));
                    break;
            }
        }
    }
}

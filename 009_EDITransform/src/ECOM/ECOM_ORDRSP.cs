/*
 * Converts an RTFDocument to and from an ORDRSP XML message. It follows the same layout as ORDER
 * but has no DOCUMENTNAME and no CHARACTERISTIC element: header fields, LIMES, more header fields,
 * then HEAD. HEAD holds the party fields and one POSITION per row of table 1. FromXml reads
 * positions from ORDRSP/HEAD/POSITION using the "HEAD.POSITION." prefix.
 */
using System;
using MELVILIA.Document.EDI;
using MELVILIA.Document;
using System.IO;
using System.Xml;
using MELVILIA.Document.Data;

namespace EDITransform.ECOM
{
    class ECOM_ORDRSP : ECOMTransformBase, IEDITransform
    {
        #region IEDITransform Members

        public void ToXml(RTFDocument doc, Stream xml)
        {
            EDITransformDoc trnSet;
            EDITransformTable docTabSet;
            IDocumentTable ptTab;

            // Throws before writing when the document has no ECOM description named ORDRSP.
            using (XmlWriter wr = BeginWriteToXml(doc, xml, "ORDRSP", out trnSet))
            {
                WriteFields(trnSet, doc, wr, "NUMBER", "DATE", "TIME", "ORDERNUMBER", "ORDERDATE",
                    "DELIVERYDATE", "DELIVERYTIME", "CURRENCY");


                // LIMES is written even when none of its fields is mapped.
                wr.WriteStartElement("LIMES");
                WriteFields(trnSet, doc, wr, "LIMES.LIMESNAME", "LIMES.DATEFROM", "LIMES.TIMEFROM",
                    "LIMES.DATETO", "LIMES.TIMETO");
                wr.WriteEndElement();


                WriteFields(trnSet, doc, wr, "VAT", "ACTION", "TOTALPACKAGES", "TOTALPACKAGESSPACE",
                    "TRANSPORTQUANTITY", "INFO");


                // HEAD stays open around the positions and is closed only after the row loop.
                wr.WriteStartElement("HEAD");

                WriteFields(trnSet, doc, wr, "HEAD.BUYER", "HEAD.BUYERCODE", "HEAD.SUPPLIER",
                    "HEAD.DELIVERYPLACE", "HEAD.FINALRECIPIENT", "HEAD.INVOICEPARTNER", "HEAD.SENDER",
                    "HEAD.RECIPIENT", "HEAD.RECIPIENTCODE", "HEAD.RECIPIENTNAME", "HEAD.RECIPIENTCONTACTFACE",
                    "HEAD.RECIPIENTPHONE", "HEAD.RECIPIENTCITY", "HEAD.RECIPIENTADRESS", "HEAD.EDIINTERCHANGEID");


                // Without a resolvable table 1, no POSITION elements are written.
                FindTable(doc, trnSet, 1, out docTabSet, out ptTab);
                if (docTabSet != null && ptTab != null)
                {
                    Int32 i = 0;
                    IDocumentRow ptRow;
                    // Reads rows from index 0 and stops at the first null returned by GetRow.
                    while ((ptRow = ptTab.GetRow(i++)) != null)
                    {
                        wr.WriteStartElement("POSITION");
                        
                        // ORDRSPUNIT is listed once, so a mapped unit appears once in each
                        // position.
                        WriteFields(trnSet, ptRow, wr, "HEAD.POSITION.POSITIONNUMBER",
                            "HEAD.POSITION.PRODUCT", "HEAD.POSITION.PRODUCTIDBUYER", "HEAD.POSITION.PRODUCTIDSUPPLIER",
                            "HEAD.POSITION.ORDRSPUNIT", "HEAD.POSITION.DESCRIPTION",
                            "HEAD.POSITION.PRICE", "HEAD.POSITION.PRICEWITHVAT", "HEAD.POSITION.VAT",
                            "HEAD.POSITION.PRODUCTTYPE", "HEAD.POSITION.ORDEREDQUANTITY", "HEAD.POSITION.ACCEPTEDQUANTITY",
                            "HEAD.POSITION.INFO", "HEAD.POSITION.CONDITIONSTATUS", "HEAD.POSITION.PACKAGEID");

                        wr.WriteEndElement();
                    }
                }


                wr.WriteEndElement();

                EndWriteToXml(wr);
            }
        }

        public void FromXml(RTFDocument doc, Stream xml)
        {
            FromXml(doc, xml, "ORDRSP", "ORDRSP/HEAD/POSITION", "HEAD.POSITION.");
        }

        #endregion
    }
}

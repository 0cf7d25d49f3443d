/*
 * Converts an RTFDocument to and from a DESADV XML message. ToXml writes mapped header fields
 * under the root, then HEAD with the party fields. Inside HEAD it writes one PACKINGSEQUENCE that
 * holds HIERARCHICALID and one POSITION per row of table 1. Elements appear in the order the names
 * are passed, and unmapped names are skipped. FromXml hands the position XPath and its matching
 * dotted prefix to the base reader.
 */
using System;
using System.IO;
using MELVILIA.Document.EDI;
using MELVILIA.Document;
using System.Xml;
using MELVILIA.Document.Data;

namespace EDITransform.ECOM
{
    class ECOM_DESADV : ECOMTransformBase, IEDITransform
    {
        #region IEDITransform Members

        public void ToXml(RTFDocument doc, Stream xml)
        {
            EDITransformDoc trnSet;
            EDITransformTable docTabSet;
            IDocumentTable ptTab;

            // BeginWriteToXml throws before anything is written when the document has no ECOM
            // description named DESADV.
            using (XmlWriter wr = BeginWriteToXml(doc, xml, "DESADV", out trnSet))
            {
                // TRANSPORTERNAME is listed once, so it is written once when mapped.
                WriteFields(trnSet, doc, wr, "NUMBER", "DATE", "DELIVERYDATE", "DELIVERYTIME",
                    "ORDERNUMBER", "ORDERDATE", "DELIVERYNOTENUMBER", "DELIVERYNOTEDATE",
                    "SUPPLIERORDENUMBER", "SUPPLIERORDERDATE", "TOTALPACKAGES", "INFO", "CAMPAIGNNUMBER",
                    "TRANSPORTQUANTITY", "TRANSPORTMARK", "TRANSPORTID", "TRANSPORTERNAME",
                    "PACKAGEWIGHT");


                // HEAD stays open until the final closes, so PACKINGSEQUENCE and its positions
                // nest inside it, matching paths such as "HEAD.PACKINGSEQUENCE.POSITION.PRICE".
                wr.WriteStartElement("HEAD");

                WriteFields(trnSet, doc, wr, "HEAD.SUPPLIER", "HEAD.SUPPLIERNAME", "HEAD.BUYER", "HEAD.BUYERCODE",
                    "HEAD.DELIVERYPLACE", "HEAD.FINALRECIPIENT", "HEAD.SENDER", "HEAD.SENDERNAME",
                    "HEAD.SENDERPHONE", "HEAD.SENDERCITY", "HEAD.SENDERADRESS", "HEAD.RECIPIENT",
                    "HEAD.EDIINTERCHANGEID");


                wr.WriteStartElement("PACKINGSEQUENCE");

                // A literal value that is written for every message and is not taken from the
                // document.
                wr.WriteElementString("HIERARCHICALID", "1");

                // When table 1 does not resolve, PACKINGSEQUENCE is written holding only
                // HIERARCHICALID.
                FindTable(doc, trnSet, 1, out docTabSet, out ptTab);
                if (docTabSet != null && ptTab != null)
                {
                    Int32 i = 0;
                    IDocumentRow ptRow;
                    // Reads rows from index 0 and stops at the first null returned by GetRow.
                    while ((ptRow = ptTab.GetRow(i++)) != null)
                    {
                        wr.WriteStartElement("POSITION");

                        WriteFields(trnSet, ptRow, wr, "HEAD.PACKINGSEQUENCE.POSITION.POSITIONNUMBER",
                            "HEAD.PACKINGSEQUENCE.POSITION.PRODUCT", "HEAD.PACKINGSEQUENCE.POSITION.PRODUCTIDSUPPLIER",
                            "HEAD.PACKINGSEQUENCE.POSITION.PRODUCTIDBUYER", "HEAD.PACKINGSEQUENCE.POSITION.DELIVEREDQUANTITY",
                            "HEAD.PACKINGSEQUENCE.POSITION.DELIVEREDUNIT", "HEAD.PACKINGSEQUENCE.POSITION.ORDEREDQUANTITY",
                            "HEAD.PACKINGSEQUENCE.POSITION.ORDERUNIT", "HEAD.PACKINGSEQUENCE.POSITION.PARTYNAME",
                            "HEAD.PACKINGSEQUENCE.POSITION.INVOICEDQUANTITY", "HEAD.PACKINGSEQUENCE.POSITION.INVOICEUNIT",
                            "HEAD.PACKINGSEQUENCE.POSITION.AMOUNT", "HEAD.PACKINGSEQUENCE.POSITION.CUSTOMSTARIFFNUMBER",
                            "HEAD.PACKINGSEQUENCE.POSITION.PRICE", "HEAD.PACKINGSEQUENCE.POSITION.DISCOUNT",
                            "HEAD.PACKINGSEQUENCE.POSITION.TAXRATE", "HEAD.PACKINGSEQUENCE.POSITION.CONDITIONSTATUS",
                            "HEAD.PACKINGSEQUENCE.POSITION.DESCRIPTION", "HEAD.PACKINGSEQUENCE.POSITION.PACKAGEID",
                            "HEAD.PACKINGSEQUENCE.POSITION.PARTNUMBER", "HEAD.PACKINGSEQUENCE.POSITION.MINIMUMORDERQUANTITY");

                        wr.WriteEndElement();
                    }
                }

                // The first call closes PACKINGSEQUENCE and the second closes HEAD. EndWriteToXml
                // then closes the root.
                wr.WriteEndElement();
                wr.WriteEndElement();

                EndWriteToXml(wr);
            }
        }

        public void FromXml(RTFDocument doc, Stream xml)
        {
            // The prefix must match the XmlPath prefix of the position fields, so that a PRICE
            // element under POSITION becomes "HEAD.PACKINGSEQUENCE.POSITION.PRICE".
            FromXml(doc, xml, "DESADV", "DESADV/HEAD/PACKINGSEQUENCE/POSITION",
                "HEAD.PACKINGSEQUENCE.POSITION.");
        }

        #endregion
    }
}

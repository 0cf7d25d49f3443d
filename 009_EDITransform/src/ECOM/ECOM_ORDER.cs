/*
 * Converts an RTFDocument to and from an ORDER XML message. ToXml writes a fixed DOCUMENTNAME,
 * header fields, a LIMES group, more header fields, and then HEAD. HEAD holds the party fields,
 * followed by one POSITION per row of table 1, each ending with a CHARACTERISTIC element. Unlike
 * DESADV, positions sit directly inside HEAD with no packing sequence around them. FromXml hands
 * the position XPath and its prefix to the base reader.
 */
using System;
using MELVILIA.Document.EDI;
using MELVILIA.Document;
using System.IO;
using System.Xml;
using MELVILIA.Document.Data;

namespace EDITransform.ECOM
{
    class ECOM_ORDER : ECOMTransformBase, IEDITransform
    {
        #region IEDITransform Members

        public void ToXml(RTFDocument doc, Stream xml)
        {
            EDITransformDoc trnSet;
            EDITransformTable docTabSet;
            IDocumentTable ptTab;

            using (XmlWriter wr = BeginWriteToXml(doc, xml, "ORDER", out trnSet))
            {
                // Constant text that is written first in every ORDER message, whatever the
                // document contains.
                wr.WriteElementString("DOCUMENTNAME", "220");

                WriteFields(trnSet, doc, wr, "NUMBER", "DATE", "PROMO", "DELIVERYDATE", "DELIVERYTIME", "SHIPMENTDATE",
                    "CAMPAIGNNUMBER", "CURRENCY", "TRANSPORTQUANTITY");


                // LIMES is written even when none of its fields is mapped, in which case it is
                // empty.
                wr.WriteStartElement("LIMES");
                WriteFields(trnSet, doc, wr, "LIMES.LIMESNAME", "LIMES.DATEFROM", "LIMES.TIMEFROM",
                    "LIMES.DATETO", "LIMES.TIMETO");
                wr.WriteEndElement();


                // These header-level fields come after LIMES in the output because of the order of
                // the calls.
                WriteFields(trnSet, doc, wr, "VAT", "TRANSPORTATIONTYPES", "TRANSPORTATIONMEANS",
                    "TRANSPORTATIONPAYMENTTYPE", "TRANSPORTATIONROUTE", "BLANKETORDERNUMBER", "INFOCODED",
                    "DOCTYPE", "SUPORDER", "KDKNUM", "ORDRTYPE", "INFO", "EARLIESTDELIVERYDATE", 
                    "LATESTDELIVERYDATE");


                wr.WriteStartElement("HEAD");

                WriteFields(trnSet, doc, wr, "HEAD.SUPPLIER", "HEAD.BUYER", "HEAD.BUYERCODE", "HEAD.DELIVERYPLACE",
                    "HEAD.FINALRECIPIENT", "HEAD.INVOICEPARTNER", "HEAD.SENDER", "HEAD.RECIPIENT",
                    "HEAD.RECIPIENTCODE", "HEAD.RECIPIENTNAME", "HEAD.RECIPIENTCONTACTFACE", "HEAD.RECIPIENTPHONE",
                    "HEAD.RECIPIENTCITY", "HEAD.RECIPIENTADRESS", "HEAD.EDIINTERCHANGEID");


                // Without a resolvable table 1, HEAD contains only the party fields.
                FindTable(doc, trnSet, 1, out docTabSet, out ptTab);
                if (docTabSet != null && ptTab != null)
                {
                    Int32 i = 0;
                    IDocumentRow ptRow;
                    // Reads rows from index 0 and stops at the first null returned by GetRow.
                    while ((ptRow = ptTab.GetRow(i++)) != null)
                    {
                        wr.WriteStartElement("POSITION");

                        WriteFields(trnSet, ptRow, wr, "HEAD.POSITION.POSITIONNUMBER", "HEAD.POSITION.PRODUCT",
                            "HEAD.POSITION.PRODUCTIDSUPPLIER", "HEAD.POSITION.PRODUCTIDBUYER",
                            "HEAD.POSITION.BUYERPARTNUMBER", "HEAD.POSITION.ORDEREDQUANTITY",
                            "HEAD.POSITION.QUANTITYOFCUINTU", "HEAD.POSITION.ORDERUNIT", "HEAD.POSITION.ORDERPRICE",
                            "HEAD.POSITION.PRICEWITHVAT", "HEAD.POSITION.VAT", "HEAD.POSITION.CLAIMEDDELIVERYDATE",
                            "HEAD.POSITION.CLAIMEDDELIVERYTIME", "HEAD.POSITION.INFOCODED", "HEAD.POSITION.MINIMUMORDERQUANTITY",
                            "HEAD.POSITION.INFO", "HEAD.POSITION.CAMPAIGNNUMBER", "HEAD.POSITION.EARLIESTDELIVERYDATE",
                            "HEAD.POSITION.LATESTDELIVERYDATE", "HEAD.POSITION.LATESTDELIVERYTIME", "HEAD.POSITION.CONDITIONSTATUS",
                            "HEAD.POSITION.PACKAGEID");

                        // Every position gets a CHARACTERISTIC element, which stays empty when its
                        // DESCRIPTION field is unmapped or null.
                        wr.WriteStartElement("CHARACTERISTIC");
                        WriteField("HEAD.POSITION.CHARACTERISTIC.DESCRIPTION", trnSet, ptRow, wr);
                        wr.WriteEndElement();

                        wr.WriteEndElement();
                    }
                }
                

                // Closes HEAD; EndWriteToXml then closes the ORDER root.
                wr.WriteEndElement();

                EndWriteToXml(wr);
            }
        }

        public void FromXml(RTFDocument doc, Stream xml)
        {
            // On reading, a DESCRIPTION inside CHARACTERISTIC gets the path
            // "HEAD.POSITION.CHARACTERISTIC.DESCRIPTION", so it matches the field written above.
            FromXml(doc, xml, "ORDER", "ORDER/HEAD/POSITION", "HEAD.POSITION.");
        }

        #endregion
    }
}

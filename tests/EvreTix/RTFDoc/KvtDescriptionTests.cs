/*
 * Tests how a document's receipt operations are turned into journal descriptions, with no server
 * behind them. The first two tests build an in-memory journal and a table of state names, then
 * answer the IReps calls the builder makes with fixed tables and 1251-encoded XML. They check the
 * pairs that GetDescriptions returns: each key is a state name and each value is RTF text. The
 * last test passes an operation row, with RTF already in its DATAFILE, straight to
 * DocPropsHelper.FillOper and reads the box's text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using EvreTix.RTFDoc;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitInterface;
using static ZvitData.DocJournalDS;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// The receipts of a document as its journal shows them (KvtDescriptionBuilder): each receipt operation is
    /// described under its state's name, with the way it came and, for a receipt in XML, what it says.
    /// </summary>
    public class KvtDescriptionTests
    {
        [Fact]
        public void AReceiptIsDescribedByItsWayAndItsXmlText()
        {
            // Two operations: code 11 of type 7, which the names table names, and code 12 of type
            // 3, which has no name; Assert.Single below shows that only the first is described.
            CARDJOURNALOPERDataTable journal = new CARDJOURNALOPERDataTable();
            CARDJOURNALOPERRow receipt = journal.NewCARDJOURNALOPERRow();
            receipt["CODE"] = 11L;
            receipt["OPERTYPE"] = 7;
            receipt["EXCHANGEWAY"] = (int)ExchangeMsgWay.DppFault;
            receipt["RCVTYPE"] = (int)MailAddrType.DirectWay;
            journal.AddCARDJOURNALOPERRow(receipt);
            CARDJOURNALOPERRow other = journal.NewCARDJOURNALOPERRow();
            other["CODE"] = 12L;
            other["OPERTYPE"] = 3;
            journal.AddCARDJOURNALOPERRow(other);
            CARDSENDSTTDataTable names = new CARDSENDSTTDataTable();
            System.Data.DataRow name = names.NewRow();
            name["CODE"] = 7L;
            name["NAME"] = "Receipt 1";
            names.Rows.Add(name);
            // Only GetCardJournalData hands these bytes out, and only for operation 11; every
            // other code gets null.
            byte[] xml = Encoding.GetEncoding(1251).GetBytes("<?xml version=\"1.0\"?><KVT><RESULT>ACCEPTED</RESULT><NUM>42</NUM></KVT>");

            // Each lambda's "a" holds the served call's arguments, so a[0] is the operation code
            // asked for.
            using (new ServedObjects()
                .Serve<IReps>("GetCardJournalWithoutDataLite", a => journal)
                .Serve<IReps>("GetCardSttNames", a => names)
                .Serve<IReps>("GetCardJournalData", a => (long)a[0] == 11L ? xml : null)
                .Serve<IReps>("GetFormCodeByCardCode", a => 5L))
            using (RichTextBox box = new RichTextBox())
            {
                // 100 is the card code given to the builder; of the served stubs, only
                // GetCardJournalData looks at its argument.
                var descriptions = new KvtDescriptionBuilder(box).GetDescriptions(100);

                Assert.Single(descriptions);
                Assert.Equal("Receipt 1", descriptions[0].Key);
                // The value is RTF, so loading it into a second box turns it back into plain text
                // for Contains.
                using (RichTextBox shown = new RichTextBox { Rtf = descriptions[0].Value })
                {
                    // (Mono's rich text box reads the Cyrillic captions back garbled, so only the Latin text is checked.)
                    Assert.Contains("DppFault", shown.Text);
                    // The XML's elements show up as "name: value" pairs, e.g.
                    // <RESULT>ACCEPTED</RESULT> as "RESULT: ACCEPTED".
                    Assert.Contains("RESULT: ACCEPTED", shown.Text);
                    Assert.Contains("NUM: 42", shown.Text);
                }
            }
        }

        /// <summary>A receipt operation with no stored data is passed over; the receipts after it are still described.</summary>
        [Fact]
        public void AReceiptAfterOneWithoutDataIsStillDescribed()
        {
            CARDJOURNALOPERDataTable journal = new CARDJOURNALOPERDataTable();
            // Both operations are of type 7, but only 11 gets data: 10 comes first and is served
            // null, so the one description proves 11 was still read.
            foreach (long code in new[] { 10L, 11L })
            {
                CARDJOURNALOPERRow receipt = journal.NewCARDJOURNALOPERRow();
                receipt["CODE"] = code;
                receipt["OPERTYPE"] = 7;
                journal.AddCARDJOURNALOPERRow(receipt);
            }
            CARDSENDSTTDataTable names = new CARDSENDSTTDataTable();
            System.Data.DataRow name = names.NewRow();
            name["CODE"] = 7L;
            name["NAME"] = "Receipt 1";
            names.Rows.Add(name);
            byte[] xml = Encoding.GetEncoding(1251).GetBytes("<?xml version=\"1.0\"?><KVT><RESULT>ACCEPTED</RESULT></KVT>");

            using (new ServedObjects()
                .Serve<IReps>("GetCardJournalWithoutDataLite", a => journal)
                .Serve<IReps>("GetCardSttNames", a => names)
                .Serve<IReps>("GetCardJournalData", a => (long)a[0] == 11L ? xml : null)
                .Serve<IReps>("GetFormCodeByCardCode", a => 5L))
            using (RichTextBox box = new RichTextBox())
            {
                // Assert.Single also returns the only pair, whose key is then checked.
                Assert.Equal("Receipt 1", Assert.Single(new KvtDescriptionBuilder(box).GetDescriptions(100)).Key);
            }
        }

        /// <summary>A receipt whose text is RTF is shown in the journal's box as that text (DocPropsHelper.FillOper).</summary>
        [Fact]
        public void AnRtfReceiptIsShownAsItsText()
        {
            CARDJOURNALOPERDataTable journal = new CARDJOURNALOPERDataTable();
            CARDJOURNALOPERRow receipt = journal.NewCARDJOURNALOPERRow();
            receipt["CODE"] = 11L;
            receipt["OPERTYPE"] = 7;
            // Here the RTF sits on the row itself rather than coming from a served call.
            receipt.DATAFILE = Encoding.ASCII.GetBytes(@"{\rtf1\ansi Receipt accepted\par}");
            journal.AddCARDJOURNALOPERRow(receipt);
            using (RichTextBox box = new RichTextBox())
            {
                // The cast gives the null its parameter type; 100 is the card code.
                global::EvreTix.Doc.DocProps.DocPropsHelper.FillOper(box, 100, (global::EvreTix.Doc.DocEditParams)null, null, receipt);
                Assert.Contains("Receipt accepted", box.Text);
            }
        }
    }
}

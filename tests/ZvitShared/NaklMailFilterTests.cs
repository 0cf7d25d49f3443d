/*
 * Drives two paths of incoming tax-invoice mail against server interfaces registered on the
 * current environment's provider. The first sends a tax office's final receipt through the whole
 * IncomingMailFilters chain; the second sends a partner's invoice in an EDI container through
 * NaklMailFilter alone. Each test fills a ServerObjects map with ServerCalls objects that answer
 * by member name and keep the calls they get in Calls. It swaps that map in as
 * MELVILIAEnvironment.CurrEnvironment.Provider, initialises the filter with a firm context, calls
 * ProcessMessage, then checks the recorded calls and the data handed over. The old provider is put
 * back in finally, so a failed assertion does not leave the map to later tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MELVILIA.Config;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitInterface.RTFDoc;
using ZvitShared.MailFiltering;
using ZvitShared.Mechanics;

namespace Tests.ZvitShared
{
    /// <summary>
    /// Sharing the CurrentConfig collection keeps xUnit from running these tests in parallel with
    /// the others that change the shared provider.
    /// </summary>
    [Collection("CurrentConfig")]
    public class NaklMailFilterTests
    {
        /// <summary>
        /// The tax office's final receipt on the firm's tax invoice goes through the incoming mail chain to the
        /// invoice it answers: it is journaled on the invoice's card and the registration it tells is kept with it.
        /// </summary>
        [Fact]
        public void TaxOfficeReceiptIsFilteredToItsInvoice()
        {
            // The tax office's name of the invoice's file: office, sender's code, form J1201010, the rest.
            const string fileName = "2650" + "0012345678" + "J1201010" + "1" + "00" + "0000001" + "1" + "12" + "2026" + "2650" + ".XML";
            // The journal's saving gives the rows their codes.
            var reps = new ServerCalls(typeof(IReps), (name, args) =>
            {
                // Only the journal's saving is answered; every other IReps call gets null.
                if (name != "SaveCardJournal")
                    return null;
                // Each row gets CODE 100, and the same table is returned as the saved rows.
                foreach (DocJournalDS.CARDJOURNALOPERRow row in (DocJournalDS.CARDJOURNALOPERDataTable)args[0])
                    row.CODE = 100;
                // Returning the table rather than null hands the rows back with their codes filled
                // in.
                return args[0];
            });
            // INakl answers null to every call; the asserts read only the calls it records.
            var nakl = new ServerCalls(typeof(INakl), (name, args) => null);
            // Only a lookup of exactly this file name finds a card, code 22, which the asserts
            // then expect in SetDPARegInfo and SetNaklSendStatus.
            var rtfs = new ServerCalls(typeof(IRTFs), (name, args) =>
                name == "GetPrimaryDocCardCodeFromJrnByFileName" && (string)args[0] == fileName ? (object)22L : null);
            var server = new ServerObjects();
            server.Objects[typeof(IReps)] = reps;
            server.Objects[typeof(INakl)] = nakl;
            server.Objects[typeof(IRTFs)] = rtfs;
            // These interfaces get objects that answer null to every call, so the provider holds
            // an object for each of them.
            foreach (Type other in new[] { typeof(IGlobalConfig), typeof(global::ZvitDocFlowInterface.Rst.IDFDocs), typeof(IDocCryptCert) })
                server.Objects[other] = new ServerCalls(other, (name, args) => null);
            // The licence's subsystems the corporate filter reads at its start: none.
            foreach (Type lic in new[] { typeof(IGovQry), typeof(global::ZvitInterface.ExeCryptor.IProtect) })
                server.Objects[lic] = new ServerCalls(lic, (name, args) => new List<int>());
            // The answer transport gives an empty list of signing certificates and null for
            // anything else.
            var answers = new ServerCalls(typeof(IMailAnswTransport), (name, args) => name == "get_SignCertList" ? new List<global::ZvitInterface.UniCrypt.UAExtCertInfo>() : null);
            // Kept so that finally can restore the provider whatever the test does.
            var oldProvider = MELVILIAEnvironment.CurrEnvironment.Provider;
            try
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = server;
                var filters = new IncomingMailFilters(null);
                // Init gets firm 3 with its EDRPOU and a bundle holding only its own code;
                // ProcessMessage follows it.
                filters.Init(new AutoProcCtx { FirmCode = 3, FirmEDRPOU = "12345678", FirmName = "Фірма", UserLogin = "Admin",
                    BundledOrgCodes = new List<long> { 3 }, ChildOrgCodes = new List<long>() });
                // FileName and HdrFName both carry the invoice's file name, which is the key of
                // the card lookup; HdrFinFlag "1" is the flag the summary calls final, and
                // HdrSndDate reads 2026-12-10 09:30:00 in yyyyMMddHHmmss form.
                var header = new MailHeader(false, false)
                {
                    { MailHeader.HeaderKeys.FileName, fileName },
                    { MailHeader.HeaderKeys.HdrFName, fileName },
                    { MailHeader.HeaderKeys.HdrFinFlag, "1" },
                    { MailHeader.HeaderKeys.HdrSndDate, "20261210093000" },
                    { MailHeader.HeaderKeys.HdrKvtDateType, "WIN" },
                };
                // The text is encoded in code page 1251 and carries the registration's date and
                // number; 9123456789 is what the asserts expect at the end of SetDPARegInfo.
                byte[] body = Encoding.GetEncoding(1251).GetBytes(
                    "КВИТАНЦІЯ. Податкову накладну зареєстровано в ЄРПН 10.12.2026 09:31:15, реєстраційний номер 9123456789");
                var protocol = new ServerCalls(typeof(IMailReceivePrt), (name, args) => null);

                // The body goes in twice, the message way is the default value, and the last
                // argument is null: no EDI message, unlike the container test below.
                long result = filters.ProcessMessage(null, fileName, default(ExchangeMsgWay), header, body, body,
                    (IMailReceivePrt)protocol.GetTransparentProxy(), (IMailAnswTransport)answers.GetTransparentProxy(), null);

                // Zero is the result the test expects for a message that was filtered.
                Assert.Equal(0, result);
                // The receipt is journaled on the card.
                Assert.Contains(reps.Calls, call => call.StartsWith("SaveCardJournal("));
                // Form J1201010 and card 22 come first and the registration number last; the
                // arguments between them are left unchecked.
                Assert.Contains(nakl.Calls, call => call.StartsWith("SetDPARegInfo(J1201010,22,") && call.EndsWith(",9123456789)"));
                // The send status of card 22 becomes essDPAKvt, with an empty second argument.
                Assert.Contains("SetNaklSendStatus(22,,essDPAKvt)", nakl.Calls);
            }
            finally
            {
                // Restores the provider saved before the swap.
                MELVILIAEnvironment.CurrEnvironment.Provider = oldProvider;
            }
        }

        /// <summary>
        /// A partner's tax invoice in an EDI container, with the tax office's receipt nested in it, is handed to the
        /// import with its packet: the two sides' codes, the invoice's own number and the receipt with the registration it
        /// tells; an import that fails is told in the protocol.
        /// </summary>
        [Fact]
        public void PartnersInvoiceInAContainerIsImportedWithItsPacket()
        {
            // Catches the packet handed to ImportXMLDoc, so the asserts can read its fields.
            NaklPacketData imported = null;
            var reps = new ServerCalls(typeof(IReps), (name, args) =>
            {
                if (name != "ImportXMLDoc")
                    return null;
                // The packet is the twentieth argument of ImportXMLDoc, index 19.
                imported = (NaklPacketData)args[19];
                // The import reports an error with one message; the filter must still return 0 and
                // tell the failure in the protocol.
                return new ZDocImpItem { pImpFilesIsError = 1, ErrorList = new System.Collections.Specialized.StringCollection { "немає бланка" } };
            });
            // Every IOrg call returns a one-row table with EDRPOU 12345678, the value the asserts
            // expect for FIRM_EDRPOU with RootFieldSuda.
            var org = new ServerCalls(typeof(IOrg), (name, args) =>
            {
                var table = new OrgDS.ORGDataTable();
                DataRow row = table.NewRow();
                row["EDRPOU"] = "12345678";
                table.Rows.Add(row);
                return table;
            });
            var server = new ServerObjects();
            server.Objects[typeof(IReps)] = reps;
            server.Objects[typeof(IOrg)] = org;
            foreach (Type other in new[] { typeof(INakl), typeof(IRTFs), typeof(IGlobalConfig), typeof(IDocCryptCert) })
                server.Objects[other] = new ServerCalls(other, (name, args) => null);
            var answers = new ServerCalls(typeof(IMailAnswTransport), (name, args) => name == "get_SignCertList" ? new List<global::ZvitInterface.UniCrypt.UAExtCertInfo>() : null);
            var protocol = new ServerCalls(typeof(IMailReceivePrt), (name, args) => null);
            var oldProvider = MELVILIAEnvironment.CurrEnvironment.Provider;
            try
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = server;
                // The filter is used alone and through IMailProcessor, since Init and
                // ProcessMessage are called through that interface.
                var filter = new global::ZvitShared.MailFiltering.Filters.NaklMailFilter();
                ((IMailProcessor)filter).Init(new AutoProcCtx { FirmCode = 3, FirmEDRPOU = "12345678", FirmName = "Фірма", UserLogin = "Admin",
                    BundledOrgCodes = new List<long> { 3 }, ChildOrgCodes = new List<long>() });
                // The invoice's body is a DECLAR with C_DOC J12; its INV_NUM 15 must come out as
                // the N24 field.
                var invoice = new global::ZvitShared.EDI.EDIMessage.MsgItem(global::ZvitShared.EDI.EDIMessage.MsgItemType.GOV_XML)
                {
                    Body = Encoding.GetEncoding(1251).GetBytes("<DECLAR><DECLARHEAD><C_DOC>J12</C_DOC></DECLARHEAD><DECLARBODY/></DECLAR>"),
                    HeaderItems = new Dictionary<string, string> { { "INV_NUM", "15" } }
                };
                // The nested receipt's OPERTYPE is the number of dsttC14 and FIN is 1; the asserts
                // expect IsFinKvt true, NaklStatus OfGov and DocRegNum 9000000077, the number in
                // its body.
                invoice.NestedItems.Add(new global::ZvitShared.EDI.EDIMessage.MsgItem(global::ZvitShared.EDI.EDIMessage.MsgItemType.GOV_KVT)
                {
                    Body = Encoding.GetEncoding(1251).GetBytes("Зареєстровано 02.12.2026 10:00:00, реєстраційний номер 9000000077"),
                    HeaderItems = new Dictionary<string, string> { { "OPERTYPE", ((int)DocSendStt.dsttC14).ToString() }, { "FIN", "1" } }
                });
                // The container's root holds the invoice, and the invoice holds the receipt.
                var root = new global::ZvitShared.EDI.EDIMessage.MsgItem(global::ZvitShared.EDI.EDIMessage.MsgItemType.MIVENO_XML);
                root.NestedItems.Add(invoice);
                // The sender's EDRPOU 22223333 is the value the asserts expect for FIRM_EDRPOU
                // with RootFieldTuda.
                var header = new MailHeader(false, false)
                {
                    { MailHeader.HeaderKeys.FileName, "INV1.XML" },
                    { MailHeader.HeaderKeys.HDR_FILENAME, "INV1.XML" },
                    { MailHeader.HeaderKeys.EDRPOU, "22223333" },
                    { MailHeader.HeaderKeys.SndrEDRPOU, "22223333" },
                };
                // Sets the header's document type to an EDI container package.
                header.HdrKvtDocType = MailHeader.KvtDocType.doiPackageEDIContainer;

                // The body is null here; the content reaches the filter only through the
                // EDIMessage built from the root.
                long result = ((IMailProcessor)filter).ProcessMessage(null, "INV1.XML", default(ExchangeMsgWay), header, null, null,
                    (IMailReceivePrt)protocol.GetTransparentProxy(), (IMailAnswTransport)answers.GetTransparentProxy(),
                    new global::ZvitShared.EDI.EDIMessage(root));

                Assert.Equal(0, result);
                Assert.NotNull(imported);
                // FIRM_EDRPOU with RootFieldTuda carries the sender's code from the header.
                Assert.Contains(imported.ProvidedFields, f => f.Tag == "FIRM_EDRPOU" && f.RootFieldMoveType == NaklMoveType.RootFieldTuda && (string)f.Value == "22223333");
                // FIRM_EDRPOU with RootFieldSuda carries the code read from IOrg.
                Assert.Contains(imported.ProvidedFields, f => f.Tag == "FIRM_EDRPOU" && f.RootFieldMoveType == NaklMoveType.RootFieldSuda && (string)f.Value == "12345678");
                // The invoice's own number goes in as N24, with UpdateOnlyIfNotNull false.
                Assert.Contains(imported.ProvidedFields, f => f.Tag == "N24" && (string)f.Value == "15" && !f.UpdateOnlyIfNotNull);
                NaklKvtData receipt = Assert.Single(imported.KvtData);
                Assert.True(receipt.IsFinKvt);
                Assert.Equal(NaklStatus.OfGov, receipt.NaklStatus);
                Assert.Equal("9000000077", imported.DocRegNum);
                // The protocol gets text beginning "Отримано документ" even though the import
                // reported an error.
                Assert.Contains(protocol.Calls, call => call.StartsWith("AddText(Отримано документ,"));
            }
            finally
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = oldProvider;
            }
        }
    }
}

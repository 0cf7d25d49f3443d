using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitInterface.DocFlow;
using ZvitInterface.RTFDoc;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>
    /// The primary documents' cards (the published IRTFs) and the document flow's parameters (the published
    /// IDFDocParams) on the PostgreSQL database of db/pg/create.sh.
    /// </summary>
    public class PgRTFsTests
    {
        private const long Org = 900000131;
        private const long Branch = 900000132;
        private const long Card = 900000131;

        public PgRTFsTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgRTFsTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>A card of a primary document: CARD with its RDCARD row (route 2, type 10, sent state 5).</summary>
        private static void MakeCard(IZvData db, DbConnection con)
        {
            db.Execute(con, "DELETE FROM CARD WHERE CODE = @card", "card", Card);
            db.Execute(con, "INSERT INTO CARD (CODE, IDORG, DOCNAME, SENDSTT) VALUES (@card, @org, 'Акт', 5)", "card", Card, "org", Org);
            db.Execute(con, "INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, CHARCODE, NUM, DOCDATE, PEDRPOU) VALUES (@card, @org, 2, 10, 'AKT1', '17', @date, '12345678')",
                "card", Card, "org", Org, "date", new DateTime(2024, 3, 5));
        }

        /// <summary>
        /// A primary document's Дії → Створити податкову накладну на підставі акта links the invoice made to the act
        /// (IRTFs.AddRdcardLink threw NotImplementedException); a document linked to the invoice goes under the act too.
        /// </summary>
        [Fact]
        public void ADocumentMadeOnAnActIsLinkedUnderTheAct()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                MakeCard(db, con);
                db.Execute(con, "DELETE FROM CARD WHERE CODE IN (@a, @b)", "a", Card + 1, "b", Card + 2);
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, DOCNAME) VALUES (@a, @org, 'Податкова накладна'), (@b, @org, 'Акт')", "a", Card + 1, "b", Card + 2, "org", Org);
            }
            IRTFs rtfs = new RTFs();
            rtfs.AddRdcardLink(Card, Card + 1);
            rtfs.AddRdcardLink(Card + 1, Card + 2);
            Assert.Equal(new long[] { Card, Card + 1, Card + 2 }, rtfs.GetLinkedDocsRst(new List<long> { Card + 2 }, null).Select(r => r.CODE));
            Assert.Equal(Card, new Reps().GetIDParentByCardCode(Card + 2));
        }

        /// <summary>
        /// Наступні дії → Перемістити до кошика asks IRTFs.CheckIfNeedDeleteLinkedDoc (it threw NotImplementedException and the
        /// station closed) which documents go to the trash with the card: none for a card without linked documents; the
        /// firm's documents linked under it and not in the trash; none for the document linked under it.
        /// </summary>
        [Fact]
        public void TheDocumentsLinkedUnderACardGoToTheTrashWithIt()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE CODE IN (@a, @b, @c)", "a", Card + 3, "b", Card + 4, "c", Card + 5);
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, DOCNAME, INTRASH) VALUES (@a, @org, 'Акт', 0), (@b, @org, 'Рахунок', 0), (@c, @org, 'Рахунок', 1)",
                    "a", Card + 3, "b", Card + 4, "c", Card + 5, "org", Org);
            }
            IRTFs rtfs = new RTFs();
            List<long> linked;
            Assert.False(rtfs.CheckIfNeedDeleteLinkedDoc(Card + 3, DocSendStt.None, Org, out linked));
            Assert.Empty(linked);

            rtfs.AddRdcardLink(Card + 3, Card + 4);
            rtfs.AddRdcardLink(Card + 3, Card + 5);
            Assert.True(rtfs.CheckIfNeedDeleteLinkedDoc(Card + 3, DocSendStt.None, Org, out linked));
            Assert.Equal(new[] { Card + 4 }, linked);
            Assert.False(rtfs.CheckIfNeedDeleteLinkedDoc(Card + 4, DocSendStt.None, Org, out linked));
            Assert.Empty(linked);
        }

        [Fact]
        public void PrimaryDocumentsCardIsReadAndItsStateAndPlaceKept()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                MakeCard(db, con);
            IRTFs rtfs = new RTFs();

            PrimaryDocInfo doc = Assert.Single(rtfs.ReadRTFDocData(new List<long> { Card, Card + 1 }, 1));
            Assert.Equal("AKT1", doc.CharCode);
            Assert.Equal("12345678", doc.Edrpou);
            Assert.Equal((short)10, doc.SDoc);
            Assert.Equal(-1, doc.CurrentPosition);
            Assert.Equal((RTFDocRoute)2, rtfs.GetDocRoute(Card));
            Assert.Equal((SDoc)10, rtfs.GetSDocType(Card));
            Assert.Equal("Акт №17 від 05.03.2024", rtfs.GetDocName(Card));

            rtfs.SaveNextSendStt(Card, (DocSendStt)3);
            rtfs.UpdateRDCARDField(Card, "SIDESIGN", 1);
            rtfs.SetCurrentPosition(Card, 2);
            var fields = rtfs.GetRDCardFieldsData(Card, "NEXTSIGNSTT", "SIDESIGN");
            Assert.Equal(3, Convert.ToInt32(fields["NEXTSIGNSTT"]));
            Assert.Equal(1, Convert.ToInt32(fields["SIDESIGN"]));
            Assert.Equal(2, rtfs.GetCurrentPosition(Card));
            rtfs.UpdateRDCARDField(Card, "DOC_OUTID", "OUT-131");
            Assert.Equal(Card, rtfs.GetCardCodeByOUTID("OUT-131", Org));
            Assert.Equal(0, rtfs.GetCardCodeByOUTID("OUT-131", Org + 1));
            Assert.Throws<ArgumentException>(() => rtfs.UpdateRDCARDField(Card, "NUM = NULL, IDORG", 1));

            Assert.Equal(PrnQryStt.Unknown, rtfs.GetDocPrnStt(Card));
            rtfs.SaveDocPrnStt(Card, PrnQryStt.Sent);
            Assert.Equal(PrnQryStt.Sent, rtfs.GetDocPrnStt(Card));
            Assert.NotNull(rtfs.GetPQStatusChangeTime(Card));
        }

        /// <summary>
        /// A primary document's view → Друк: the journal of events is told the document's period, template and number
        /// (IRTFs.GetRtfDocShortInfo).
        /// </summary>
        [Fact]
        public void APrintedDocumentIsToldToTheJournal()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                MakeCard(db, con);
            string rcv = null, num = null, charCode = null;
            DateTime date = default(DateTime);
            EPeriodType type = default(EPeriodType);
            new RTFs().GetRtfDocShortInfo(Card, ref rcv, ref num, ref date, ref type, ref charCode);
            Assert.Equal(new object[] { "17", new DateTime(2024, 3, 5), "AKT1" }, new object[] { num, date, charCode });
        }

        [Fact]
        public void StatusGroupOfAnOrganisationNamesTheSendStatesAsTheirBookDoes()
        {
            const int state = 900131;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARDSENDSTT WHERE CODE = @code", "code", state);
                db.Execute(con, "INSERT INTO CARDSENDSTT (CODE, NAME) VALUES (@code, 'Підписано тестом')", "code", state);
            }

            Dictionary<int, RDStatusDescr> names = new RTFs().StatusNames;
            Assert.Equal("Підписано тестом", names[state].Name);
            Assert.Equal("Підписано тестом", RDStatusGroup.GetInstance(Org, names).GetEntry((DocSendStt)state).Caption);
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM CARDSENDSTT WHERE CODE = @code", "code", state);
        }

        [Fact]
        public void DocFlowGivesTheCardsStateByItsTypeTheLimitsAndTheBranches()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                MakeCard(db, con);
                db.Execute(con, "DELETE FROM RISTTORG WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM RDDOCXCHGLIM WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM ORG WHERE CODE IN (@org, @branch) OR ORGMAIN = @org", "org", Org, "branch", Branch);
                db.Execute(con, "INSERT INTO RISTTORG (IDORG, XCHGCODE, SENDSTT, SDOCTYPE, RISTTCODE) VALUES (@org, NULL, 5, -1, @any), (@org, NULL, 5, 10, @own)",
                    "org", Org, "any", (int)RIStatus.NotSend, "own", (int)RIStatus.Delivered);
                db.Execute(con, "INSERT INTO RDDOCXCHGLIM (IDORG, SDOCTYPE, XCHGCODE, HASLIMIT, TIMELIMIT) VALUES (@org, 10, -1, 1, 24), (@org, 10, 3, 1, 48), (@org, 11, 3, 0, 5)", "org", Org);
                db.Execute(con, "INSERT INTO ORG (CODE, SHORTNAME) VALUES (@org, 'Фірма')", "org", Org);
                db.Execute(con, "INSERT INTO ORG (CODE, SHORTNAME, DEPT, ORGMAIN) VALUES (@branch, 'Філія', '2', @org)", "org", Org, "branch", Branch);
            }
            IDFDocParams prms = new DFDocParams();

            Assert.Equal(RIStatus.Delivered, prms.GetDocRiStatus(Card));
            Assert.Equal(RIStatus.No, prms.GetDocRiStatus(Card + 1));
            var limits = prms.GetLimits(Org);
            Assert.Equal(24, limits[(RTFDocRoute)1][(SDoc)10][(DFXchgCode)(-1)]);
            Assert.Equal(48, Assert.Single(limits[(RTFDocRoute)2]).Value[(DFXchgCode)3]);
            Assert.Equal(new Dictionary<int, string> { { (int)Org, "~Фірма" }, { (int)Branch, "2~Філія" } }, prms.GetSprValues("DEPTS", Org));
        }

        /// <summary>
        /// The registers' filters (UCSprComboVert) of authors and partners' groups: the users as login~full name, the
        /// organisation's groups alone.
        /// </summary>
        [Fact]
        public void TheRegistersFiltersListTheUsersAndTheOrganisationsPartnerGroups()
        {
            ZvData.DB.ExecuteNC("INSERT INTO IUSER (RCD, CD, NAME, FIO) VALUES (900000462, 0, 'buh', 'Бухгалтер Іван')");
            ZvData.DB.ExecuteNC("INSERT INTO HBPARTNERGRP (IDORG, NUM, NAME) VALUES (@org, 1, 'Перевізники'), (@other, 1, 'Чужа')", "org", Org, "other", Org + 1);
            try
            {
                IDFDocParams prms = new DFDocParams();
                Assert.Equal("buh~Бухгалтер Іван", prms.GetSprValues("IUSER", Org)[900000462]);
                Assert.Equal(new[] { "Перевізники" }, prms.GetSprValues("HBPARTNERGRP", Org).Values);
            }
            finally
            {
                ZvData.DB.ExecuteNC("DELETE FROM HBPARTNERGRP WHERE IDORG IN (@org, @other)", "org", Org, "other", Org + 1);
                ZvData.DB.ExecuteNC("DELETE FROM IUSER WHERE RCD = 900000462");
            }
        }
    
        /// <summary>
        /// As the document's signature pictures are placed (RtfDocImages): the new pictures kept with the card, a repeat
        /// of the same signer's dropped, the rest read back.
        /// </summary>
        [Fact]
        public void SignaturePicturesAreKeptOnceAndReadBack()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM RDIMAGE WHERE CARDCODE = @card", "card", Card);
            IRTFs rtfs = new RTFs();
            var images = rtfs.GetDocImages(Card);
            Assert.Empty(images);
            foreach (string drfo in new[] { "1111111111", "1111111111", "2222222222" })
            {
                var img = images.NewRDIMAGERow();
                img.CODE = -images.Count - 1;
                img.CARDCODE = (int)Card;
                img.DRFO = drfo;
                img.SIGNSTATE = 1;
                img.IMGDATA = new byte[] { 7 };
                images.AddRDIMAGERow(img);
            }
            rtfs.SaveRDImages(Org, images.GetChanges());
            new Reps().DeleteDuplicateRDIMAGEByCardCode(Card);

            var kept = rtfs.GetDocImages(Card);
            Assert.Equal(new[] { "1111111111", "2222222222" }, new[] { kept[0].DRFO, kept[1].DRFO });
            Assert.Equal(new byte[] { 7 }, kept[1].IMGDATA);
        }

        /// <summary>As the answer to a partner's document is kept until sent (SignHelper, RtfRpl): found by its type, cleared after.</summary>
        [Fact]
        public void AnswerBuiltAndNotSentIsKeptWithItsCardUntilCleared()
        {
            IRTFs rtfs = new RTFs();
            rtfs.ClearUncompletedReplies(Card);
            rtfs.SaveUncompletedReply(new UncompletedReply { CardCode = Card, FileType = OperFileType.RplSign, SignNum = 1, Body = new byte[] { 5 }, FileName = "a.p7s" });
            UncompletedReply kept = rtfs.GetUncompletedReply(Card, OperFileType.RplSign);
            Assert.Equal("a.p7s", kept.FileName);
            Assert.Equal(new byte[] { 5 }, kept.Body);
            Assert.Null(rtfs.GetUncompletedReply(Card, OperFileType.RplCanc));
            Assert.Null(rtfs.GetUncompletedReply(Card, OperFileType.RplSign, 2));
            rtfs.ClearUncompletedReplies(Card);
            Assert.Null(rtfs.GetUncompletedReply(Card, OperFileType.RplSign));
        }

        /// <summary>
        /// The register of primary documents for a month (UCPDRst2's GetGalsaRixCount and GetGalsaRix2): the firm's
        /// card of the part, route and month is listed and counted by its state; another month shows none.
        /// </summary>
        [Fact]
        public void RegisterOfPrimaryDocumentsListsAndCountsTheMonthsCards()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                MakeCard(db, con);
                db.Execute(con, "UPDATE CARD SET INTRASH = 0 WHERE CODE = @card", "card", Card);
                db.Execute(con, "UPDATE RDCARD SET PARTCODE = @part WHERE CARDCODE = @card", "part", (int)RTFDocPart.Primary, "card", Card);
            }
            IRTFs rtfs = new RTFs();
            var prms = new RTFGalsaRixParams { IDOrg = Org, UserID = 1, PartCode = RTFDocPart.Primary, Route = (RTFDocRoute)2,
                DateBeg = new DateTime(2024, 3, 1), DateEnd = new DateTime(2024, 4, 1) };

            var row = Assert.Single(rtfs.GetGalsaRix2(prms, PDRstFilter.All));
            Assert.Equal(Card, row.CARDCODE);
            Assert.Equal("17", row.NUM);
            Assert.Equal("Акт", row.DOCNAME);
            var count = Assert.Single(rtfs.GetGalsaRixCount(prms));
            Assert.Equal(1, count.CNT);
            Assert.Equal(5, count.SENDSTT);
            prms.DateBeg = new DateTime(2024, 4, 1);
            prms.DateEnd = new DateTime(2024, 5, 1);
            Assert.Empty(rtfs.GetGalsaRix2(prms, PDRstFilter.All));
        }

        /// <summary>
        /// Closing a delivered incoming document (UCDoc.TryCloseControl) offers to accept it only for its last version
        /// (IRTFs.CheckLastVer): a card made a former version is not offered.
        /// </summary>
        [Fact]
        public void OnlyTheLastVersionOfADeliveredDocumentIsOfferedToAccept()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                MakeCard(db, con);
            IRTFs rtfs = new RTFs();
            Assert.True(rtfs.CheckLastVer(Card));
            rtfs.UpdateRDCARDField(Card, "ISLASTVER", 0);
            Assert.False(rtfs.CheckLastVer(Card));
        }

        /// <summary>
        /// Реєстр документів документообігу asks the card's sign queue on each row that can be signed (IRTFs.GetSignQueueList):
        /// the organisation's signing set as its parameters save it (ISignSettings.UpdateAllSettings), and whether the
        /// signatures made went through it.
        /// </summary>
        [Fact]
        public void ADocumentsSignQueueIsTheOrganisationsSigningSet()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                MakeCard(db, con);
            var table = new global::ZvitData.SignSetDS.AllSettingsDataTable();
            table.LoadDataRow(new object[] { (int)ZFormPartSubSys.None, "Загальні", 1, (int)DocSignState.Director, "Директор", 1, "1234567890", "Іваненко", "", "", "" }, true);
            table.LoadDataRow(new object[] { (int)ZFormPartSubSys.None, "Загальні", 2, (int)DocSignState.Stamp, "Печатка", 1, "", "", "", "", "" }, true);
            new SignSettings().UpdateAllSettings(Org, table, false);
            bool allSigned;
            SignInfo[] queue = new RTFs().GetSignQueueList(Card, Org, RTFDocumentSignersSide.Sender, out allSigned);
            Assert.Equal(new[] { DocSignState.Director, DocSignState.Stamp }, Array.ConvertAll(queue, q => q.SignState));
            Assert.False(allSigned);
        }

        /// <summary>
        /// Документи товарно-розрахункових систем → Реєстр автоматичної обробки (IRTFs.GetAutoProcRst threw and the station
        /// closed): the firm's documents the automatic processing wrote to the journal of events in the days asked, counted
        /// once each by their send state.
        /// </summary>
        [Fact]
        public void TheAutomaticProcessingsRegisterCountsItsDocumentsBySendState()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                MakeCard(db, con);
                db.Execute(con, "DELETE FROM LOGSEVENT WHERE IDORG = @org", "org", Org);
                db.Execute(con, "INSERT INTO LOGSEVENT (IDORG, EVENTNUM, DATETIME, CARDCODE) VALUES (@org, 1, @a, @card), (@org, 1, @b, @card)",
                    "org", Org, "a", new DateTime(2024, 3, 5, 10, 0, 0), "b", new DateTime(2024, 3, 6, 23, 0, 0), "card", Card);
            }
            var rst = new RTFs().GetAutoProcRst(new DateTime(2024, 3, 1), new DateTime(2024, 3, 6), DFXchgCode.REP, Org);
            Assert.Equal(1L, Assert.Single(rst)["CNT"]);
            Assert.Empty(new RTFs().GetAutoProcRst(new DateTime(2024, 3, 7), new DateTime(2024, 3, 31), DFXchgCode.REP, Org));
        }
}
}

/*
 * Each test builds a Firebird data-layer manager by its type name from the ZvitServerDataFB
 * assembly through Create and runs it against a live database. The static constructor gives that
 * database's connection string once, before the first test. Most tests open a fresh connection
 * through IZvData, delete the rows they are about to touch, insert their own rows with raw SQL,
 * and then call the manager and check what it returns or what lands in the tables. Fixture keys
 * are fixed large numbers, so a rerun's opening deletes clear the previous run's rows, and only
 * some tests clean up in finally. xUnit makes a new instance per test, so the instance constructor
 * clears the ambient transaction before every test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Xunit;
using ZvitInterface;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>
    /// The Firebird data layer on the database that db/fb/create.sh makes, created by name as DataFactory
    /// creates it (global.xml names PostgreSQL for this process, so the layer gets its connection string
    /// through IDBConnect as DataFactory.CheckConnect hands it).
    /// </summary>
    public class FbDataLayerTests
    {
        // Mono's WCF (the WcfChannel tests' service host) can leave an ambient System.Transactions
        // transaction on the test threads, and the providers would enlist in it; each test here starts
        // without one, as a server request does.
        public FbDataLayerTests()
        {
            // Runs before every test, because xUnit creates a new instance of the class for each
            // test method.
            System.Transactions.Transaction.Current = null;
        }

        /// <summary>
        /// Most tests use this organisation code. Org + 1, + 2 and + 3 serve the tests that need a
        /// second firm or one of their own, and the invoice-register test also uses it as its card
        /// and form code.
        /// </summary>
        private const long Org = 900000003;

        /// <summary>
        /// CreateInstance by assembly and type name returns an ObjectHandle, and Unwrap yields the
        /// object. The type name gets the namespace prefix, so "RTFDoc.RTFsDataMgr" becomes
        /// "ZvitServerDataFB.RTFDoc.RTFsDataMgr". The cast throws if the type lacks the interface
        /// asked for.
        /// </summary>
        private static T Create<T>(string type)
        {
            return (T)Activator.CreateInstance("ZvitServerDataFB", "ZvitServerDataFB." + type).Unwrap();
        }

        /// <summary>
        /// A static constructor runs once, before the first test touches the class, so every
        /// manager created afterwards finds the connection string already set.
        /// </summary>
        static FbDataLayerTests()
        {
            Create<IDBConnect>("DBConnect").SetConnectionString(new List<ConnectionStringItem>
            {
                new ConnectionStringItem { Value = "DataSource=localhost;Database=/var/lib/firebird/3.0/data/zvit.fdb;User=ZVIT;Password=zvit;Charset=UTF8" }
            });
        }

        [Fact]
        public void DepartmentsAreSavedWithGeneratorKeysAndCreatedOnce()
        {
            var db = Create<IZvData>("ZvDataMgr");
            // The manager is expected to report the Firebird kind, since the tests' SQL uses
            // Firebird syntax such as UPDATE OR INSERT ... MATCHING.
            Assert.Equal(RDBMS.FB, db.DbKind);
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM HBDEPART WHERE IDORG = @org", "org", Org);

                // The condition 1 = 2 returns no rows but the table's columns, so new rows get
                // exactly the table's schema.
                var table = db.FillTable(con, "SELECT * FROM HBDEPART WHERE 1 = 2");
                // Update gets the table under the database table's name.
                table.TableName = "HBDEPART";
                foreach (var num in new[] { "1", "2" })
                {
                    // A new row's key stands below one until UpdatePrepare draws it from the generator.
                    var row = table.NewRow();
                    // The first row gets 0 and the second -1, both below one, so both are treated
                    // as new and take generator keys.
                    row["CODE"] = -table.Rows.Count;
                    row["IDORG"] = Org;
                    row["NUM"] = num;
                    row["NAME"] = "Відділ " + num;
                    table.Rows.Add(row);
                }
                Assert.True(db.Update(con, table));
                // Keys drawn from the generator in row order are consecutive: if the first row
                // gets 41, the second gets 42.
                Assert.Equal(Convert.ToInt64(table.Rows[0]["CODE"]) + 1, Convert.ToInt64(table.Rows[1]["CODE"]));
            }

            var spr = Create<IZvitSprData>("ZvitSprDataManager");
            // Department 2 already exists, so the call reports true and leaves its stored name;
            // department 3 does not exist, so the call reports false and creates it.
            Assert.True(spr.CheckCreateHBDEPART(Org, "2", "Інша назва"));
            Assert.False(spr.CheckCreateHBDEPART(Org, "3", "Склад"));
            var rows = spr.GetDictionaryRowHBDEPART(Org, "3");
            Assert.Equal("Склад", rows.Rows[0]["NAME"]);
            // The existing department keeps its first name, not the one passed in the check.
            Assert.Equal("Відділ 2", spr.GetDictionaryRowHBDEPART(Org, "2").Rows[0]["NAME"]);
        }
        /// <summary>The registers' filters of authors and partners' groups (UCSprComboVert) and the flow's exchange mode, kept once.</summary>
        [Fact]
        public void TheRegistersFiltersListTheUsersAndTheOrganisationsPartnerGroups()
        {
            var db = Create<IZvData>("ZvDataMgr");
            using (DbConnection con = db.NewConnect())
            {
                // Both organisations' groups are cleared, so the second firm's group tests that
                // the list is narrowed to Org.
                db.Execute(con, "DELETE FROM HBPARTNERGRP WHERE IDORG IN (@org, @other)", "org", Org, "other", Org + 1);
                db.Execute(con, "INSERT INTO IUSER (RCD, CD, NAME, FIO) VALUES (900000463, 0, 'buh', 'Бухгалтер Іван')");
                db.Execute(con, "INSERT INTO HBPARTNERGRP (CODE, IDORG, NUM, NAME) VALUES (900000463, @org, 1, 'Перевізники')", "org", Org);
                db.Execute(con, "INSERT INTO HBPARTNERGRP (CODE, IDORG, NUM, NAME) VALUES (900000464, @other, 1, 'Чужа')", "other", Org + 1);
            }
            var prms = Create<IDFDocParamsData>("DFDocParamsDataMgr");
            // The users' book is keyed by RCD, and each value joins NAME and FIO with a tilde.
            Assert.Equal("buh~Бухгалтер Іван", prms.GetSprValues("IUSER", Org)[900000463]);
            // Only the Org group comes back; the group of Org + 1 is left out.
            Assert.Equal(new[] { "Перевізники" }, prms.GetSprValues("HBPARTNERGRP", Org).Values);
            prms.SaveXchgMode(Org, 1);
            // The second save replaces the first, so one exchange mode is kept per organisation.
            prms.SaveXchgMode(Org, 2);
            Assert.Equal(2, prms.GetXchgMode(Org));
        }

        [Fact]
        public void CorporateSettingsAreWrittenWholeAndReadBack()
        {
            var corp = Create<ICorpParamsData>("CorpParamsDataMgr");
            // The whole settings record is written at once, so AutoCreateAbsentOrg, left unset,
            // must read back as false.
            corp.Params = new CorpParams { UpdateOrgs = true, DuplReps = CorpDuplReps.IGNORE, SendKvt2 = CorpSendKvt2.DontSend };
            var read = corp.Params;
            Assert.False(read.AutoCreateAbsentOrg);
            Assert.True(read.UpdateOrgs);
            Assert.Equal(CorpDuplReps.IGNORE, read.DuplReps);
            Assert.Equal(CorpSendKvt2.DontSend, read.SendKvt2);
        }

        [Fact]
        public void GoodsAreFoundByNameInTheirOrganisationsDefaultGroupAndArticlesKeptUnique()
        {
            var db = Create<IZvData>("ZvDataMgr");
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM HBGOODSGRP WHERE IDORG = @org", "org", Org);

            var goods = Create<IGoodsData>("GoodsDataMgr");
            // The first call creates the organisation's default goods group; the second must find
            // it and return the same code.
            long grp = goods.CheckExistsGoodsGrp(Org);
            Assert.Equal(grp, goods.CheckExistsGoodsGrp(Org));
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "INSERT INTO HBGOODS (GRP, NUM, NAME, PRICE) VALUES (@grp, 'AB-1', 'Папір', 12.5)", "grp", grp);

            // Goods are found by name only inside the organisation's own group, so the same name
            // asked for Org + 1 finds none.
            var found = goods.GetGoodsByName("Папір", Org);
            Assert.Single(found.Rows);
            Assert.Equal(12.5m, Convert.ToDecimal(found.Rows[0]["PRICE"]));
            Assert.Empty(goods.GetGoodsByName("Папір", Org + 1).Rows);
            // The expected answers: the lower-case "ab-1" matches the stored "AB-1", so case does
            // not count. With the flag true the match gives false, with the flag false it gives
            // true, and an absent article with the flag true gives true.
            Assert.False(goods.CheckDuplicateArticul(Org, grp, "ab-1", true));
            Assert.True(goods.CheckDuplicateArticul(Org, grp, "ab-1", false));
            Assert.True(goods.CheckDuplicateArticul(Org, grp, "ab-2", true));
        }

        [Fact]
        public void CertificatesInForceAreFoundBySignerWithTheirKindOfSignature()
        {
            var db = Create<IZvData>("ZvDataMgr");
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CERTIF WHERE EDRPOU = '90000000'");
                db.Execute(con, "DELETE FROM HB_SIGNTYPE WHERE NUM = '9'");
                db.Execute(con, "INSERT INTO HB_SIGNTYPE (NUM, NAME) VALUES ('9', 'Печатка')");
                // Both certificates belong to the same signer and firm. This one runs from a year
                // back to a year ahead, so it is in force today.
                db.Execute(con, "INSERT INTO CERTIF (DRFO, ISNAME, SIGNLEVEL, EDRPOU, SN, DTFROM, DTEND) VALUES ('1234567890', 'Діючий', 9, '90000000', 'A1', @dtfrom, @dtto)",
                    "dtfrom", DateTime.Today.AddYears(-1), "dtto", DateTime.Today.AddYears(1));
                // This certificate ended a year ago, so the search below must leave it out.
                db.Execute(con, "INSERT INTO CERTIF (DRFO, ISNAME, SIGNLEVEL, EDRPOU, SN, DTFROM, DTEND) VALUES ('1234567890', 'Прострочений', 9, '90000000', 'A0', @dtfrom, @dtto)",
                    "dtfrom", DateTime.Today.AddYears(-3), "dtto", DateTime.Today.AddYears(-1));
            }

            // The filter is written in the result's column names, not the table's: the signer's
            // DRFO is matched as NUM and the firm's EDRPOU as ORGEDRPOU.
            var certs = Create<IZvitSprData>("ZvitSprDataManager").GetSprCERTIFbyParam("NUM = '1234567890' AND ORGEDRPOU = '90000000'");
            Assert.Single(certs.Rows);
            Assert.Equal("Діючий", certs.Rows[0]["NAME"]);
            // CTYPENAME comes from the sign-type book, joined through SIGNLEVEL 9 to HB_SIGNTYPE's
            // NUM '9'.
            Assert.Equal("Печатка", certs.Rows[0]["CTYPENAME"]);
        }
        [Fact]
        public void AdministratorRoleOpensItsSubsystemsAndOptionsAreKept()
        {
            const long user = 900000004;
            var db = Create<IZvData>("ZvDataMgr");
            using (DbConnection con = db.NewConnect())
            {
                // Role 1000000001 is given exactly subsystem 3 here, so the user's menu after the
                // role is granted is fully known.
                db.Execute(con, "DELETE FROM REL_USER_ROLE_ORG WHERE IDUSER = @usr", "usr", user);
                db.Execute(con, "DELETE FROM REL_ROLE_SUBSYSTEM WHERE IDROLE = 1000000001");
                db.Execute(con, "INSERT INTO REL_ROLE_SUBSYSTEM (IDROLE, SUBSYSTEM) VALUES (1000000001, 3)");
            }

            var users = Create<IUserData>("UserDataMgr");
            // Before the role is granted, the user has no menu at all in organisation 77.
            Assert.Empty(users.GetMainMenuByLogin(user, 77));
            users.SetUserIDAsAdm(user, 77);
            // After SetUserIDAsAdm the user's menu holds the subsystems of role 1000000001, with
            // the code returned as a string.
            Assert.Equal(new List<string> { "3" }, users.GetMainMenuByLogin(user, 77));

            // Both values are set and read back in turn, so a value that merely kept its default
            // could not pass.
            users.SetAskPwdOpt(1);
            Assert.Equal(1, users.GetAskPwdOpt());
            users.SetAskPwdOpt(0);
            Assert.Equal(0, users.GetAskPwdOpt());
        }
        [Fact]
        public void PostingsOfStateBodiesAreListedByYearWithTheirKindAndReadAndDeleted()
        {
            var db = Create<IZvData>("ZvDataMgr");
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM GOVPOSTING WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM HBGOVPOSTINGTYPE WHERE CODE = 9");
                db.Execute(con, "INSERT INTO HBGOVPOSTINGTYPE (CODE, NAME) VALUES (9, 'Лист ДПС')");
                // The posting is of type 9, which is given a name just above, and carries three
                // bytes of data.
                db.Execute(con, "INSERT INTO GOVPOSTING (FILENAME, IDORG, PTYPE, PDATE, RCVDATE, DATA) VALUES ('lyst.xml', @org, 9, @pdate, @pdate, @data)",
                    "org", Org, "pdate", new DateTime(2024, 5, 2), "data", new byte[] { 7, 8, 9 });
            }

            var posts = Create<IGovPostingData>("GovPostingMgr");
            Assert.True(posts.Exists("lyst.xml"));
            Assert.Equal("Лист ДПС", posts.GetPostingTypeName(9));
            // The year's list names each posting by its type, through PTYPE, in POSTNAME.
            var year = posts.GetPostingRst(2024, Org).GPRST;
            Assert.Single(year.Rows);
            Assert.Equal("Лист ДПС", year.Rows[0]["POSTNAME"]);
            Assert.Empty(posts.GetPostingRst(2023, Org).GPRST.Rows);
            // The period ends on the posting's own date and still finds it, so the end day counts
            // as inside the period.
            Assert.Single(posts.GetByPerWithoutData(new DateTime(2024, 5, 1), new DateTime(2024, 5, 2), Org).GOVPOSTING.Rows);
            Assert.Equal(new byte[] { 7, 8, 9 }, posts.GetData("lyst.xml"));

            // Postings are deleted by file name, just as Exists and GetData look them up.
            posts.DeletePosting("lyst.xml");
            Assert.False(posts.Exists("lyst.xml"));
        }
        [Fact]
        public void TemplateGroupsOfAnOrganisationAreMadeRenamedAndDeletedWithTheirChildren()
        {
            const int org = (int)Org, part = 7;
            var db = Create<IZvData>("ZvDataMgr");
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM RDUSERGRP WHERE ORGCODE = @org", "org", org);

            var rtf = Create<IRTFsDataMgr>("RTFDoc.RTFsDataMgr");
            // A null parent makes a top-level group, and InsertGroup returns the new group's key,
            // which the next call uses as the parent.
            int root = rtf.InsertGroup("Договори", part, null, org, true);
            int child = rtf.InsertGroup("Оренда", part, root, org, true);
            Assert.True(root > 0 && child > 0);
            rtf.UpdateGroupName("Угоди", root, part, org, true);
            var groups = rtf.GetGroups(org, part, false);
            // The rename must leave both the root and its child in place.
            Assert.Equal(2, groups.Rows.Count);
            Assert.Equal("Угоди", groups.Select("CODE = " + root)[0]["NAME"]);
            Assert.Equal(root, Convert.ToInt32(groups.Select("CODE = " + child)[0]["PARENTCODE"]));

            // Deleting the root also takes its child, so nothing is left in the part.
            Assert.True(rtf.DeleteGroupAndAllChildGroupsTemplate(root, part, org, true));
            Assert.Empty(rtf.GetGroups(org, part, false).Rows);
        }
        [Fact]
        public void HolidaysOfEveryYearAndOfOneYearAreFoundInAPeriod()
        {
            var db = Create<IZvData>("ZvDataMgr");
            int year = DateTime.Today.Year;
            using (DbConnection con = db.NewConnect())
            {
                // The whole holidays table is emptied, so only the three rows below exist during
                // the test.
                db.Execute(con, "DELETE FROM CALHOLIDAY");
                // A DBEG of day and month only, with no DEND, stands for a holiday on that day
                // every year.
                db.Execute(con, "INSERT INTO CALHOLIDAY (NAME, DBEG) VALUES ('Травневе', '01.05')");
                // A DBEG and DEND with the year stand for a span in that year only.
                db.Execute(con, "INSERT INTO CALHOLIDAY (NAME, DBEG, DEND) VALUES ('Перенесення', @dbeg, @dend)",
                    "dbeg", "02.05." + year, "dend", "03.05." + year);
                // This holiday falls outside the May window and must not be returned.
                db.Execute(con, "INSERT INTO CALHOLIDAY (NAME, DBEG) VALUES ('Незалежності', '24.08')");
            }

            // The May window is expected to hold two rows: the yearly holiday and the one-year
            // span.
            var may = Create<ICldrData>("CldrDataMgr").GetHolidays(new DateTime(year, 5, 1), new DateTime(year, 5, 31));
            Assert.Equal(2, may.Rows.Count);
            Assert.Equal(new DateTime(year, 5, 3), Convert.ToDateTime(may.Select("NAME = 'Перенесення'")[0]["DEND"]));
            // The yearly holiday's day and month come back as a date in the year asked for.
            Assert.Equal(new DateTime(year, 5, 1), Convert.ToDateTime(may.Select("NAME = 'Травневе'")[0]["DBEG"]));
        }

        /// <summary>The holidays' register (FormHolRegRst through ICldr.UpdateCalHoliday) adds a holiday, then deletes it.</summary>
        [Fact]
        public void AHolidayAddedAndThenDeletedIsKept()
        {
            var db = Create<IZvData>("ZvDataMgr");
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM CALHOLIDAY");
            var calendar = Create<ICldrData>("CldrDataMgr");

            var holidays = calendar.GetCalHoliday();
            // A row in the holidays table's column order: the name, the day and month, an empty
            // end, and two numeric columns.
            holidays.Rows.Add("Свято 0854", "24.08", "", 1m, 1m);
            // GetChanges hands over only the added row, and the reread then shows it stored.
            calendar.UpdateCalHoliday(holidays.GetChanges());
            holidays = calendar.GetCalHoliday();
            Assert.Equal("24.08", Assert.Single(holidays).DBEG);

            // Delete marks the stored row as deleted, and GetChanges then carries just that
            // deletion.
            holidays[0].Delete();
            calendar.UpdateCalHoliday(holidays.GetChanges());
            Assert.Empty(calendar.GetCalHoliday());
        }

        [Fact]
        public void ReferencesOfForm899AreGatheredIntoTheSourcesOfTheirYear()
        {
            var db = Create<IZvData>("ZvDataMgr");
            var perDate = new DateTime(2026, 12, 1);
            long card;
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM FSPP_SRC WHERE IDORG = @org", "org", Org);
                // UPDATE OR INSERT ... MATCHING makes sure form 899 exists without failing when a
                // previous run has already made it.
                db.Execute(con, "UPDATE OR INSERT INTO FORM (CODE, CHARCODE) VALUES (899, 'J0510108') MATCHING (CODE)");
                // The card's key is drawn from the generator first, so the header and lines below
                // can point at it.
                card = db.Gen_Id(con, "GEN_CARD_ID");
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, FORM) VALUES (@code, @org, 5, @pd, 899)",
                    "code", card, "org", Org, "pd", perDate);
            }

            // The import saves a reference as its header and lines in new tables of the data set.
            var pfu = Create<IPFUData>("TELDANEXDataMgr");
            var main = new global::ZvitData.PFUDS.FSPP_MAINDataTable();
            var lines = new global::ZvitData.PFUDS.FSPP_TAB1DataTable();
            var head = main.NewRow();
            head["CARDCODE"] = card;
            main.Rows.Add(head);
            var line = lines.NewRow();
            line["CARDCODE"] = card;
            line["TAB1_A2"] = "АБ";
            line["TAB1_A3"] = "123456";
            line["TAB1_A4"] = "7";
            line["TAB1_A5"] = "1";
            line["TAB1_SPRTYPE"] = "2";
            lines.Rows.Add(line);
            // Header and lines are saved together, and the reread shows the line stored under the
            // card.
            pfu.UpdateFSPP(main, lines);
            Assert.Equal("123456", pfu.GetFSPP_TAB1(card)[0]["TAB1_A3"]);

            // The year's gathering takes the reference into the sources and drops the card that no batch holds.
            pfu.UpdateFSPP_SRC(Org, 5, perDate);
            var src = pfu.GetFSPP_SRC(Org, 2026);
            Assert.Single(src.Rows);
            // The four parts "АБ", "123456", "7" and "1" join to "АБ12345671", so each part must
            // keep its own text.
            Assert.Equal("АБ1234567" + "1", string.Concat(src[0]["TAB1_A2"], src[0]["TAB1_A3"], src[0]["TAB1_A4"], src[0]["TAB1_A5"]));
            // The line type given as the string "2" comes back from the sources as the number 2.
            Assert.Equal(2, src[0]["TAB1_SPRTYPE"]);
            // After the gathering the card's own lines are gone.
            Assert.Empty(pfu.GetFSPP_TAB1(card).Rows);
        }

        /// <summary>The individual data (FINDANI of form 946) of one period and then of another, after one card's data were
        /// read (GetFINDANIByCardCode): each list holds its own period's rows.</summary>
        [Fact]
        public void TheIndividualDataOfEachPeriodAskedForAreListed()
        {
            var db = Create<IZvData>("ZvDataMgr");
            // Two periods a year apart, each with one card and one person, so each period's list
            // must hold exactly its own row.
            var periods = new[] { new DateTime(2025, 12, 1), new DateTime(2026, 12, 1) };
            var cards = new long[2];
            using (DbConnection con = db.NewConnect())
            {
                for (int i = 0; i < cards.Length; i++)
                {
                    cards[i] = db.Gen_Id(con, "GEN_CARD_ID");
                    db.Execute(con, "INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, FORM) VALUES (@code, @org, 5, @pd, 946)",
                        "code", cards[i], "org", Org, "pd", periods[i]);
                    // The tax number is padded to ten digits: card 0 gets "0000000001" and card 1
                    // gets "0000000002".
                    db.Execute(con, "INSERT INTO FINDANI (CARDCODE, KPU_INN) VALUES (@card, @inn)", "card", cards[i], "inn", (i + 1).ToString().PadLeft(10, '0'));
                }
            }
            try
            {
                var pfu = Create<IPFUData>("TELDANEXDataMgr");
                // Reading one card's data first must not leave its filter on the per-period reads
                // that follow.
                Assert.Single(pfu.GetFINDANIByCardCode(cards[1]).Rows);
                Assert.Equal("0000000001", Assert.Single(pfu.GetFINDANI(Org, 5, periods[0]).Rows.Cast<DataRow>())["KPU_INN"]);
                Assert.Equal("0000000002", Assert.Single(pfu.GetFINDANI(Org, 5, periods[1]).Rows.Cast<DataRow>())["KPU_INN"]);
            }
            finally
            {
                // Cleanup deletes FINDANI before CARD, children before their card, for both cards.
                using (DbConnection con = db.NewConnect())
                    foreach (long card in cards)
                    {
                        db.Execute(con, "DELETE FROM FINDANI WHERE CARDCODE = @card", "card", card);
                        db.Execute(con, "DELETE FROM CARD WHERE CODE = @card", "card", card);
                    }
            }
        }

        /// <summary>A reference's header read by its card (GetFSPP_MAINByCardCode) leaves the list of all headers
        /// (GetFSPP_MAIN) whole.</summary>
        [Fact]
        public void AReferencesHeaderReadByItsCardLeavesTheListOfAllHeadersWhole()
        {
            var db = Create<IZvData>("ZvDataMgr");
            var cards = new long[2];
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "UPDATE OR INSERT INTO FORM (CODE, CHARCODE) VALUES (899, 'J0510108') MATCHING (CODE)");
                for (int i = 0; i < cards.Length; i++)
                {
                    cards[i] = db.Gen_Id(con, "GEN_CARD_ID");
                    db.Execute(con, "INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, FORM) VALUES (@code, @org, 5, @pd, 899)",
                        "code", cards[i], "org", Org, "pd", new DateTime(2026, 12, 1));
                    db.Execute(con, "INSERT INTO FSPP_MAIN (CARDCODE) VALUES (@card)", "card", cards[i]);
                }
            }
            try
            {
                var pfu = Create<IPFUData>("TELDANEXDataMgr");
                // Reading one header by its card must leave the next full read returning both
                // cards' headers.
                Assert.Single(pfu.GetFSPP_MAINByCardCode(cards[0]).Rows);
                var all = pfu.GetFSPP_MAIN().Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["CARDCODE"])).ToList();
                Assert.Contains(cards[0], all);
                Assert.Contains(cards[1], all);
            }
            finally
            {
                using (DbConnection con = db.NewConnect())
                    foreach (long card in cards)
                    {
                        // Headers are deleted before their cards.
                        db.Execute(con, "DELETE FROM FSPP_MAIN WHERE CARDCODE = @card", "card", card);
                        db.Execute(con, "DELETE FROM CARD WHERE CODE = @card", "card", card);
                    }
            }
        }

        [Fact]
        public void PersonsBookFindsAPersonWithTheNamesOfItsBooksAndMarksAndRemovesAnOrganisationsPersons()
        {
            var db = Create<IZvData>("ZvDataMgr");
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM PHYSPERSONS WHERE IDORG = @org", "org", Org);
                // The tax office and document books give the person's code its names, and MATCHING
                // keeps a rerun from failing.
                db.Execute(con, "UPDATE OR INSERT INTO HBTAXINSP (NUM, NAME) VALUES ('9901', 'ДПІ у Печерському районі') MATCHING (NUM)");
                db.Execute(con, "UPDATE OR INSERT INTO HBDOCS (CODE, NAME) VALUES (9901, 'Паспорт') MATCHING (CODE)");
                // This person has no PFU mark (SPFU is not given); the second person has mark 2.
                db.Execute(con, "INSERT INTO PHYSPERSONS (IDORG, NUM, NAME, TAXINSPNUM, DOCCODE, NOTUSED) VALUES (@org, '1234567890', 'Коваль Ганна', '9901', 9901, 0)", "org", Org);
                db.Execute(con, "INSERT INTO PHYSPERSONS (IDORG, NUM, NAME, NOTUSED, SPFU) VALUES (@org, '2222222222', 'Бондар Іван', 0, 2)", "org", Org);
            }

            // The type that the embedded ifaces.xml names for IPersonSprData.
            using (var persons = Create<IPersonSprData>("PersonSprDataMgr"))
            {
                var found = persons.GetPersonByINNAndIDORG(Org, "1234567890");
                Assert.Single(found.Rows);
                // The lookup by tax number within the organisation joins in the tax office's and
                // document's names.
                Assert.Equal("ДПІ у Печерському районі", found.Rows[0]["TAXINSPNAME"]);
                Assert.Equal("Паспорт", found.Rows[0]["DOCNAME"]);
                // The unset mark comes back as 0, not as null.
                Assert.Equal(0, Convert.ToInt32(found.Rows[0]["SPFU"]));

                // Only the person whose PFU mark is unset is listed; once marked, none is.
                var unset = persons.GetPhysPersonsSPFUIsNull(Org);
                Assert.Single(unset.Rows);
                Assert.Equal("1234567890", unset.Rows[0]["NUM"]);
                // Marking the first person leaves no one without a mark, since the second was
                // already marked 2.
                persons.UpdatePhysPersonsSPFU(Org, "1234567890", 1);
                Assert.Empty(persons.GetPhysPersonsSPFUIsNull(Org).Rows);

                Assert.True(persons.ExistsPersonsByOrg(Org));
                // Deletes every person of the organisation, which ExistsPersonsByOrg then
                // confirms.
                persons.DeletePersByIdOrg(Org);
                Assert.False(persons.ExistsPersonsByOrg(Org));
            }
        }

        [Fact]
        public void OrganisationIsFoundByItsEdrpouWithItsAddressesFoundersAndLicences()
        {
            var db = Create<IZvData>("ZvDataMgr");
            using (DbConnection con = db.NewConnect())
            {
                // Each entry is a table with its condition, deleted in this order with children
                // before ORG. The org parameter is passed to every statement, even those that do
                // not name it.
                foreach (var table in new[] { "ORGADR WHERE CODE IN (900000003, 900000004)", "ORGFND WHERE ORG = @org", "HBLICCON WHERE CODE = 900000003",
                    "HBLICENSE WHERE IDORG = @org", "HBCURRENCY WHERE CODE = 900000003", "ORG WHERE CODE = @org" })
                    db.Execute(con, "DELETE FROM " + table, "org", Org);
                db.Execute(con, "INSERT INTO ORG (CODE, EDRPOU, NAME, SHORTNAME) VALUES (@org, '90000003', 'Тест', 'Т')", "org", Org);
                // The firm's own address links by ORG; the founder's address below links by ORGFND
                // instead and comes back in the separate ORGADRFND table.
                db.Execute(con, "INSERT INTO ORGADR (CODE, ORG, ZIP) VALUES (900000003, @org, '01001')", "org", Org);
                db.Execute(con, "INSERT INTO HBCURRENCY (CODE, NUM, NAME) VALUES (900000003, 980, 'Гривня')");
                // The founder's CURR holds 980, which matches HBCURRENCY.NUM, not its CODE, and so
                // gives CURRNAME.
                db.Execute(con, "INSERT INTO ORGFND (CODE, ORG, NAME, CURR) VALUES (900000003, @org, 'Засновник', 980)", "org", Org);
                db.Execute(con, "INSERT INTO ORGADR (CODE, ORGFND, ZIP) VALUES (900000004, 900000003, '02002')");
                db.Execute(con, "INSERT INTO HBLICENSE (CODE, IDORG, NUM) VALUES (900000003, @org, 'Л-1')", "org", Org);
                db.Execute(con, "INSERT INTO HBLICCON (CODE, IDLICENSE, IDKVED) VALUES (900000003, 900000003, 7)");
            }

            var orgs = Create<IOrgData>("OrgDataMgr");
            // The organisation has no department, so a lookup by EDRPOU with department "1" finds
            // nothing, and one with null finds it.
            Assert.Empty(orgs.GetOrgByED("90000003", "1").ORG.Rows);
            var org = orgs.GetOrgByED("90000003", null);
            Assert.Equal(Org, org.ORG[0].CODE);
            Assert.Equal("01001", org.ORGADR.Rows[0]["ZIP"]);
            Assert.Equal("02002", org.ORGADRFND.Rows[0]["ZIP"]);
            Assert.Equal("Гривня", org.ORGFND.Rows[0]["CURRNAME"]);
            // The licence's activity code arrives through HBLICCON, linked to the licence by
            // IDLICENSE.
            Assert.Equal(7L, Convert.ToInt64(org.HBLICCON.Rows[0]["IDKVED"]));
        }

        /// <summary>The register of tax invoices on Firebird, as its view loads and saves it (DocNaklRst): the period's
        /// register in its portion with its incoming line; a line added and saved takes a generator key and reads back.</summary>
        [Fact]
        public void InvoiceRegistersLinesAreReadAndSaved()
        {
            var db = Create<IZvData>("ZvDataMgr");
            var period = new DateTime(2026, 3, 1);
            using (DbConnection con = db.NewConnect())
            {
                // Org stands as the card, the form and the organisation alike, so these deletes
                // clear the previous run before the form is made again.
                db.Execute(con, "DELETE FROM FJ1201501_TAB2 WHERE CARDCODE = @card", "card", Org);
                db.Execute(con, "DELETE FROM FJ1201501_MAIN WHERE CARDCODE = @card", "card", Org);
                db.Execute(con, "DELETE FROM CARD WHERE CODE = @card", "card", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Org);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J1201508', 'Реєстр')", "form", Org);
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, FORM, MOVETYPE) VALUES (@card, @org, @type, @date, @form, 0)",
                    "card", Org, "org", Org, "type", (int)EPeriodType.Month, "date", period, "form", Org);
                db.Execute(con, "INSERT INTO FJ1201501_MAIN (CARDCODE, RSTTYPE, RECNO, HNP) VALUES (@card, 24, 0, 1)", "card", Org);
                // The stored line has key -5; the line added below gets its key from the generator
                // when saved.
                db.Execute(con, "INSERT INTO FJ1201501_TAB2 (CODE, CARDCODE, RECNO, TAB2_A1, TAB2_A4) VALUES (-5, @card, 1, '1', 'ТОВ Постачальник')", "card", Org);
            }
            var nakl = Create<INaklData>("NaklDataMgr");
            // RstType 24 matches the register's RSTTYPE, and portion 1 is the period's first
            // portion.
            var prm = new DocNaklRstParam { IDOrg = Org, PerType = EPeriodType.Month, PerDate = period, RstType = (NaklGalsaRixType)24,
                PortionRNN = new RNNPortionVal { Type = RNNPortionType.NumberInPeriod, PortionNum = 1 } };
            global::ZvitData.NaklDS ds = nakl.GetDocNaklRstData(prm, false);
            Assert.Equal(Org, Assert.Single(ds.FJ1201501_MAIN).CARDCODE);
            Assert.Equal("ТОВ Постачальник", Assert.Single(ds.FJ1201501_TAB2).TAB2_A4);

            global::ZvitData.NaklDS.FJ1201501_TAB2Row added = ds.FJ1201501_TAB2.NewFJ1201501_TAB2Row();
            added.CARDCODE = Org;
            added.RECNO = 2;
            added.TAB2_A1 = "2";
            added.TAB2_A7 = 20.5;
            ds.FJ1201501_TAB2.AddFJ1201501_TAB2Row(added);
            // The added line has no CODE set before the save.
            nakl.SaveDocNaklRstData(ds);

            ds = nakl.GetDocNaklRstData(prm, false);
            Assert.Equal(new[] { "1", "2" }, ds.FJ1201501_TAB2.Select(r => r.TAB2_A1).ToArray());
            Assert.True(ds.FJ1201501_TAB2[1].CODE > 0);
            Assert.Equal(20.5, ds.FJ1201501_TAB2[1].TAB2_A7);
        }

        /// <summary>The register's (RSTTYPE 24) and the invoice's forms and cards of the firm's period, the register's MAIN.</summary>
        private static void RegisterAndInvoice(IZvData db, DbConnection con, long firm, long rst, long invoice, DateTime period)
        {
            // The cards and forms are deleted and made again, so a rerun starts from the same
            // rows. Each card's FORM is its own code, so the register and the invoice each have
            // their own form.
            db.Execute(con, "DELETE FROM CARD WHERE CODE IN (@rst, @inv)", "rst", rst, "inv", invoice);
            db.Execute(con, "DELETE FROM FORM WHERE CODE IN (@rst, @inv)", "rst", rst, "inv", invoice);
            db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J1201508', 'Реєстр')", "form", rst);
            db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J1201002', 'Податкова накладна')", "form", invoice);
            foreach (long card in new[] { rst, invoice })
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, FORM, MOVETYPE) VALUES (@card, @org, @type, @date, @card, 0)",
                    "card", card, "org", firm, "type", (int)EPeriodType.Month, "date", period);
            db.Execute(con, "INSERT INTO FJ1201501_MAIN (CARDCODE, RSTTYPE, RECNO, HNP) VALUES (@card, 24, 0, 1)", "card", rst);
        }

        /// <summary>INaklData2.AddNakl of the invoice into the register's portion 1, the forms' character codes as the server's Reps reads them from FORM.</summary>
        private static int AddNakl(IZvData db, long invoice, long rst)
        {
            // For the length of AddNakl, IReps.GetCHARCODEByFormCode is answered from the FORM
            // table, with a[0] as the form code. The served object is disposed when the using
            // block ends, after AddNakl has returned.
            using (new Tests.ZvitCorpGUI.ServedObjects().Serve<IReps>("GetCHARCODEByFormCode", a =>
            {
                using (DbConnection con = db.NewConnect())
                    return db.ExecuteScalar(con, "SELECT CHARCODE FROM FORM WHERE CODE = @code", "code", a[0]);
            }))
                return Create<INaklData2>("NaklData2Mgr").AddNakl(invoice, rst, true, "", new RNNPortionVal { Type = RNNPortionType.NumberInPeriod, PortionNum = 1 });
        }

        /// <summary>A new tax invoice entered as the register's next issued line on Firebird (INaklData2.AddNakl, as the
        /// register's tool "new tax invoice" has the server's Nakl call it, NaklAddTests on PostgreSQL): the line's number
        /// follows the register's highest (DIGITS_ONLY), and the line is filled from the invoice, which knows it.</summary>
        [Fact]
        public void NewInvoiceIsEnteredAsTheRegistersNextIssuedLine()
        {
            var db = Create<IZvData>("ZvDataMgr");
            var period = new DateTime(2026, 3, 1);
            const long firm = 900000517, rst = 900000518, invoice = 900000519;
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM FJ1201501_TAB2 WHERE CARDCODE = @card", "card", rst);
                db.Execute(con, "DELETE FROM FJ1201501_MAIN WHERE CARDCODE = @card", "card", rst);
                RegisterAndInvoice(db, con, firm, rst, invoice, period);
                // The register's only line is numbered "N 1"; counting its digits only, the new
                // line's number is expected to be "2".
                db.Execute(con, "INSERT INTO FJ1201501_TAB2 (CODE, CARDCODE, RECNO, TAB2_A1, TAB2_A4) VALUES (-6, @card, 1, 'N 1', 'ТОВ Покупець')", "card", rst);
                // The invoice is an issued one (NAKL_TYPE 1), dated four days into the period, and
                // N3 holds its buyer's name.
                db.Execute(con, "INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, NAKL_TYPE, RSTTYPE, N11, N3) VALUES (@card, @org, 1, 24, @date, 'ТОВ Інший')",
                    "card", invoice, "org", firm, "date", period.AddDays(4));
            }
            Assert.Equal(1, AddNakl(db, invoice, rst));

            DataTable line;
            using (DbConnection con = db.NewConnect())
                line = db.FillTable(con, "SELECT T.CODE, T.TAB2_A1, T.NAKLTYPE, T.TAB2_A2, T.TAB2_A4, M.RSTCODE FROM FJ1201501_TAB2 T JOIN FJ1201002_MAIN M ON M.CARDCODE = T.NAKLCODE " +
                    "WHERE T.CARDCODE = @rst AND T.NAKLCODE = @inv", "rst", rst, "inv", invoice);
            DataRow row = Assert.Single(line.Rows.Cast<DataRow>());
            Assert.Equal("2", row["TAB2_A1"]); // after the register's line 1
            Assert.Equal(1, Convert.ToInt32(row["NAKLTYPE"]));
            // The invoice now points at the register line that holds it.
            Assert.Equal(row["CODE"], row["RSTCODE"]);
            Assert.Equal(period.AddDays(4), Convert.ToDateTime(row["TAB2_A2"]));
            // The line's name comes from the invoice's N3, not from the register's existing line.
            Assert.Equal("ТОВ Інший", row["TAB2_A4"]);
        }

        /// <summary>A received tax invoice (NAKL_TYPE 0) entered as the register's received line on Firebird (INaklData2.AddNakl,
        /// as the register's import of absent documents has the server's Nakl call it, NaklAddTests on PostgreSQL): the line
        /// in FJ1201501_TAB1, filled from the invoice (seller, date, sums), which knows it.</summary>
        [Fact]
        public void ReceivedInvoiceIsEnteredAsTheRegistersReceivedLine()
        {
            var db = Create<IZvData>("ZvDataMgr");
            var period = new DateTime(2026, 3, 1);
            const long firm = 900000520, rst = 900000521, invoice = 900000522;
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM FJ1201501_TAB1 WHERE CARDCODE = @card", "card", rst);
                db.Execute(con, "DELETE FROM FJ1201501_MAIN WHERE CARDCODE = @card", "card", rst);
                db.Execute(con, "DELETE FROM FJ1201002_MAIN WHERE CARDCODE = @inv", "inv", invoice);
                RegisterAndInvoice(db, con, firm, rst, invoice, period);
                // A received invoice (NAKL_TYPE 0) with its seller, tax number and two sums, 500
                // and 100.
                db.Execute(con, "INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, NAKL_TYPE, RSTTYPE, N11, FIRM_NAME, FIRM_INN, A5_7, A6_7) VALUES (@card, @org, 0, 24, @date, 'ТОВ Постачальник', '987654321098', 500, 100)",
                    "card", invoice, "org", firm, "date", period.AddDays(2));
            }
            Assert.Equal(1, AddNakl(db, invoice, rst));

            DataTable line;
            using (DbConnection con = db.NewConnect())
                line = db.FillTable(con, "SELECT T.CODE, T.TAB1_A1, T.TAB1_DTVP, T.TAB1_A4, T.TAB1_A6, M.RSTCODE FROM FJ1201501_TAB1 T JOIN FJ1201002_MAIN M ON M.CARDCODE = T.NAKLCODE " +
                    "WHERE T.CARDCODE = @rst AND T.NAKLCODE = @inv", "rst", rst, "inv", invoice);
            DataRow row = Assert.Single(line.Rows.Cast<DataRow>());
            // As the register's first received line it is numbered "1".
            Assert.Equal("1", row["TAB1_A1"]);
            Assert.Equal(row["CODE"], row["RSTCODE"]);
            Assert.Equal(period.AddDays(2), Convert.ToDateTime(row["TAB1_DTVP"]));
            Assert.Equal("ТОВ Постачальник", row["TAB1_A4"]);
            // The total is the sum of the invoice's two sums: 500 + 100 = 600.
            Assert.Equal(600.0, Convert.ToDouble(row["TAB1_A6"]));
            // Cleanup runs only when every assertion passed; otherwise the opening deletes of the
            // next run clear the rows.
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM FJ1201501_TAB1 WHERE CARDCODE = @card", "card", rst);
                db.Execute(con, "DELETE FROM FJ1201501_MAIN WHERE CARDCODE = @card", "card", rst);
                db.Execute(con, "DELETE FROM FJ1201002_MAIN WHERE CARDCODE = @inv", "inv", invoice);
                db.Execute(con, "DELETE FROM CARD WHERE CODE IN (@rst, @inv)", "rst", rst, "inv", invoice);
                db.Execute(con, "DELETE FROM FORM WHERE CODE IN (@rst, @inv)", "rst", rst, "inv", invoice);
            }
        }

        /// <summary>A received correction (Appendix 2, NAKL_TYPE 0) entered as the register's received line on Firebird (INaklData2.AddNakl,
        /// NaklAddTests on PostgreSQL): the line in FJ1201501_TAB1 filled by the correction's rules (its sums by its PKRED over
        /// its lines, which name the correction's shares N19/N20 and its lines' TAB1_A9..A15), marked a correction.</summary>
        [Fact]
        public void ReceivedCorrectionIsEnteredAsTheRegistersReceivedLine()
        {
            var db = Create<IZvData>("ZvDataMgr");
            var period = new DateTime(2026, 3, 1);
            const long firm = 900000523, rst = 900000524, correction = 900000525;
            // The same cleanup runs before the test and at its end, children first: register
            // lines, register MAIN, correction lines, correction MAIN, cards, forms.
            Action clean = () =>
            {
                using (DbConnection con = db.NewConnect())
                {
                    db.Execute(con, "DELETE FROM FJ1201501_TAB1 WHERE CARDCODE = @card", "card", rst);
                    db.Execute(con, "DELETE FROM FJ1201501_MAIN WHERE CARDCODE = @card", "card", rst);
                    db.Execute(con, "DELETE FROM FJ1201202_TAB1 WHERE CARDCODE = @corr", "corr", correction);
                    db.Execute(con, "DELETE FROM FJ1201202_MAIN WHERE CARDCODE = @corr", "corr", correction);
                    db.Execute(con, "DELETE FROM CARD WHERE CODE IN (@rst, @corr)", "rst", rst, "corr", correction);
                    db.Execute(con, "DELETE FROM FORM WHERE CODE IN (@rst, @corr)", "rst", rst, "corr", correction);
                }
            };
            clean();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J1201508', 'Реєстр')", "form", rst);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J1201202', 'Розрахунок коригування')", "form", correction);
                foreach (long card in new[] { rst, correction })
                    db.Execute(con, "INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, FORM, MOVETYPE) VALUES (@card, @org, @type, @date, @card, 0)",
                        "card", card, "org", firm, "type", (int)EPeriodType.Month, "date", period);
                db.Execute(con, "INSERT INTO FJ1201501_MAIN (CARDCODE, RSTTYPE, RECNO, HNP) VALUES (@card, 24, 0, 1)", "card", rst);
                // The correction's shares are -100 and -20, and PKRED 13 is expected to come
                // through to the register line unchanged.
                db.Execute(con, "INSERT INTO FJ1201202_MAIN (CARDCODE, IDORG, NAKL_TYPE, RSTTYPE, N15, FIRM_NAME, FIRM_INN, PKRED, A1_9, A2_9) VALUES (@card, @org, 0, 24, @date, 'ТОВ Постачальник', '987654321098', 13, -100, -20)",
                    "card", correction, "org", firm, "date", period.AddDays(3));
                // The correction's one line has a base of -100 and a TAB1_A13 of -1.
                db.Execute(con, "INSERT INTO FJ1201202_TAB1 (CARDCODE, RECNO, TAB1_A9, TAB1_A13) VALUES (@card, 1, -100, -1)", "card", correction);
            }
            // The same served form-code lookup as in AddNakl, written inline here.
            using (new Tests.ZvitCorpGUI.ServedObjects().Serve<IReps>("GetCHARCODEByFormCode", a =>
            {
                using (DbConnection con = db.NewConnect())
                    return db.ExecuteScalar(con, "SELECT CHARCODE FROM FORM WHERE CODE = @code", "code", a[0]);
            }))
                Assert.Equal(1, Create<INaklData2>("NaklData2Mgr").AddNakl(correction, rst, true, "", new RNNPortionVal { Type = RNNPortionType.NumberInPeriod, PortionNum = 1 }));

            DataTable line;
            using (DbConnection con = db.NewConnect())
                line = db.FillTable(con, "SELECT T.CODE, T.NAKLTYPE, T.TAB1_KOR, T.PKRED, T.TAB1_A4, T.TAB1_A7, T.TAB1_A8, T.TAB1_A6, M.RSTCODE FROM FJ1201501_TAB1 T JOIN FJ1201202_MAIN M ON M.CARDCODE = T.NAKLCODE " +
                    "WHERE T.CARDCODE = @rst AND T.NAKLCODE = @corr", "rst", rst, "corr", correction);
            DataRow row = Assert.Single(line.Rows.Cast<DataRow>());
            // The line is marked a correction (NAKLTYPE 2) with TAB1_KOR 1, even though the
            // correction itself has NAKL_TYPE 0.
            Assert.Equal(2, Convert.ToInt32(row["NAKLTYPE"])); // a correction
            Assert.Equal(1, Convert.ToInt32(row["TAB1_KOR"]));
            Assert.Equal(13, Convert.ToInt32(row["PKRED"]));
            Assert.Equal(row["CODE"], row["RSTCODE"]);
            Assert.Equal("ТОВ Постачальник", row["TAB1_A4"]);
            Assert.Equal(-100.0, Convert.ToDouble(row["TAB1_A7"]));
            // The VAT is the correction's -20 plus its line's TAB1_A13 of -1, which gives -21.
            Assert.Equal(-21.0, Convert.ToDouble(row["TAB1_A8"])); // its VAT with its lines' TAB1_A13
            // The total is the base plus the VAT: -100 + -21 = -121.
            Assert.Equal(-121.0, Convert.ToDouble(row["TAB1_A6"]));
            clean();
        }

        /// <summary>The journal of events on Firebird, as the automatic processing saves its log and the journal's period
        /// filter reads it back (the published IJournalEvents over IJournalEventsData), and as a card's records go with it.</summary>
        [Fact]
        public void JournalRecordsAreReadByUserKindAndPeriodAndDeletedWithTheirCard()
        {
            var journal = Create<IJournalEventsData>("JournalEventsMgr");
            // Removes any events left for this code by a previous run.
            journal.DeleteEventsByCode(Org);
            var day = new DateTime(2026, 3, 4, 10, 0, 0);
            // One event of user 7 in the morning and one of user 8 five hours later, on the same
            // day and of different kinds.
            journal.SaveEvent(Org, 7, (int)LogEnum.AutomaticProcessEnum, day, "$start", "", Org, null, 2, "station");
            journal.SaveEvent(Org, 8, (int)LogEnum.DocumentProcessing, day.AddHours(5), "other", null, Org, null, 0, null);
            // The filter's start and end are the same date, and that one day must cover both the
            // 10:00 and the 15:00 events.
            var lcr = new LogLoadCriteria { OrgCode = Org, IdUser = 7, MinJrnCode = -1, dtFltBeg = day.Date, dtFltEnd = day.Date,
                EventTypes = new List<LogEnum> { LogEnum.AutomaticProcessEnum, LogEnum.DocumentProcessing } };

            // With user 7 set, only that user's event passes, even though both kinds are asked
            // for.
            DataRow row = Assert.Single(journal.GetUserJournalLogsExt(lcr).Rows.Cast<DataRow>());
            Assert.Equal("$start", row["TEXT"]);
            Assert.Equal("station", row["MACHINENAME"]);
            // int.MinValue drops the user filter, so user 8's DocumentProcessing event is found.
            lcr.IdUser = int.MinValue;
            lcr.EventTypes = new List<LogEnum> { LogEnum.DocumentProcessing };
            Assert.Equal("other", Assert.Single(journal.GetUserJournalLogsExt(lcr).Rows.Cast<DataRow>())["TEXT"]);
            // A filter on the next day finds nothing.
            lcr.dtFltBeg = lcr.dtFltEnd = day.Date.AddDays(1);
            Assert.Empty(journal.GetUserJournalLogsExt(lcr).Rows);

            journal.DeleteEventsByCode(Org);
            lcr.dtFltBeg = day.Date;
            // With no kinds given the list is still empty, so it is the deletion, not the kind
            // filter, that emptied it.
            lcr.EventTypes = null;
            Assert.Empty(journal.GetUserJournalLogsExt(lcr).Rows);
        }

        /// <summary>The files for signing on Firebird (the published ISignFile over ISignFileData): a folder made and renamed,
        /// a package with its file kept in it, their keys taken back through RETURNING;
        /// the file signed, the package sent, answered, moved and deleted.</summary>
        [Fact]
        public void FilesForSigningAreKeptInFoldersAndReadBack()
        {
            var db = Create<IZvData>("ZvDataMgr");
            using (DbConnection con = db.NewConnect())
            {
                // Files are deleted before their packages and packages before folders; the files
                // are found through their packages' organisation.
                db.Execute(con, "DELETE FROM SIGNFILE_D WHERE SIGNFILE_M_ID IN (SELECT SIGNFILE_M_ID FROM SIGNFILE_M WHERE IDORG = @org)", "org", Org);
                db.Execute(con, "DELETE FROM SIGNFILE_M WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM SIGNFILE_FOLDER WHERE IDORG = @org", "org", Org);
            }

            var sign = Create<ISignFileData>("SignFileMrg");
            // Parent 0 makes a top-level folder, and the returned key is used for the rename and
            // the package below.
            long folder = sign.AppendFolder(Org, 0, "Вхідні");
            sign.UpdateFolder(folder, "Договори");
            Assert.Equal("Договори", Assert.Single(sign.GetSignFileFolders(Org).SIGNFILE_FOLDER.Rows.Cast<DataRow>())["FOLDERNAME"]);

            int package = sign.AddFile_M(Org, "Договір 1", new DateTime(2024, 5, 2), folder);
            var bytes = new byte[] { 1, 2, 3, 250 };
            int file = sign.AddFile_D(package, "dogovir.pdf", bytes, 1);
            // The file's bytes come back exactly as stored, including the value 250 above 127.
            Assert.Equal(bytes, sign.LoadByteFile(file));

            // Loading by folder returns the folder's packages together with their files; a null
            // folder stands for the root, which is still empty.
            var loaded = sign.GetSIGNFILE_LOAD(Org, 1, folder);
            Assert.Single(loaded.SIGNFILE_M.Rows);
            Assert.Equal("dogovir.pdf", loaded.SIGNFILE_D.Rows[0]["FILENAME"]);
            Assert.Empty(sign.GetSIGNFILE_LOAD(Org, 1, null).SIGNFILE_M.Rows);

            // Signed, sent and answered by the message's id (UCSignFile), then moved to the root.
            sign.UpdateSign(file, new byte[] { 4, 5 }, 2);
            // After signing, LoadByteFile returns the signed bytes in place of the original ones.
            Assert.Equal(new byte[] { 4, 5 }, sign.LoadByteFile(file));
            Assert.Equal("dogovir.pdf", Assert.Single(sign.SaveList(package).Rows.Cast<DataRow>())["FILENAME"]);
            sign.AddOper(package, "MSG-1", 0, "Надіслано");
            // Package 0 with the same message ID ties the receipt to the package that was sent
            // under that ID.
            sign.AddOper(0, "MSG-1", 1, "Квитанція");
            // The operations come back in the order they were added.
            Assert.Equal(new[] { "Надіслано", "Квитанція" }, sign.GetSignOper(package, 1).Rows.Cast<DataRow>().Select(r => (string)r["TEXT_OP"]).ToArray());
            sign.MoveToFolder(package, null);
            // After the move the package is listed under the root.
            Assert.Single(sign.GetSIGNFILE_LOAD(Org, 1, null).SIGNFILE_M.Rows);
            // Deleting the now-empty folder leaves the package, which has moved to the root.
            sign.DelFolder(folder);
            Assert.Empty(sign.GetSignFileFolders(Org).SIGNFILE_FOLDER.Rows);
            sign.Delete(package);
            Assert.Empty(sign.GetSIGNFILE_LOAD(Org, 1, null).SIGNFILE_M.Rows);
        }

        /// <summary>The departments' book on Firebird (the published IDepartment over IDepartmetData): departments under
        /// departments, each telling whether one lies under it, keyed from GEN_HBDEPART_ID, changed and deleted.</summary>
        [Fact]
        public void DepartmentsUnderDepartmentsAreStoredChangedAndDeleted()
        {
            // A firm of its own, so the department test above on Org is not disturbed.
            const long org = Org + 1;
            var db = Create<IZvData>("ZvDataMgr");
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM HBDEPART WHERE IDORG = @org", "org", org);
            using (var book = Create<IDepartmetData>("DepartmentMgr"))
            {
                // Saves one new department of the firm under depCode; a DBNull depCode makes it a
                // top-level department.
                Action<object, string> add = (depCode, num) =>
                {
                    var table = new global::ZvitData.DepartmentDS.HBDEPARTDataTable();
                    DataRow row = table.NewRow();
                    row["IDORG"] = org;
                    row["DEPCODE"] = depCode;
                    row["NUM"] = num;
                    row["NAME"] = "Відділ " + num;
                    table.Rows.Add(row);
                    book.UpdateDept(table);
                };
                add(DBNull.Value, "02");
                var top = book.GetDepartmentsByIDOrgAndDepCode(org, null);
                // EXS is null while no department lies under this one.
                Assert.True(Assert.Single(top).IsEXSNull());
                add(top[0].CODE, "021");
                // With a child added, the top department's EXS is no longer null.
                Assert.False(book.GetDepartmentsByIDOrgAndDepCode(org, null)[0].IsEXSNull());
                // Reports true because the number 021 is already taken in the firm.
                Assert.True(book.CheckDublicate(org, "021"));

                var under = book.GetDepartmentsByIDOrgAndDepCode(org, top[0].CODE);
                under[0].NAME = "Готова продукція";
                // Saving the typed table after the edit writes the changed name back.
                book.UpdateDept(under);
                under = book.GetDepartmentsByIDOrgAndDepCode(org, top[0].CODE);
                Assert.Equal("Готова продукція", Assert.Single(under).NAME);
                under[0].Delete();
                // Deleting the row in the table and saving the table removes the department from
                // the database.
                book.UpdateDept(under);
                Assert.Empty(book.GetDepartmentsByIDOrgAndDepCode(org, top[0].CODE));
            }
        }

        /// <summary>A reference book on Firebird as the published IRefBook changes it through IZvitSprData (the banks' book
        /// of config/ZVITSPR.XML): a row added with its key from GEN_HBBANK_ID, listed with the book's rows, read by its number, changed and
        /// deleted.</summary>
        [Fact]
        public void ReferenceBooksRowIsAddedReadChangedAndDeleted()
        {
            var db = Create<IZvData>("ZvDataMgr");
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM HBBANK WHERE NUM = '999999'");
            // The banks' book is described by config entry 1, and that description guides every
            // call below.
            var desc = new global::ZvitPublishedObjects.Server.RefBook().GetZvitSprConfigById(1);
            var spr = Create<IZvitSprData>("ZvitSprDataManager");

            var banks = new DataTable("HBBANK");
            banks.Columns.Add("CODE", typeof(long));
            banks.Columns.Add("NUM", typeof(string));
            banks.Columns.Add("NAME", typeof(string));
            banks.Columns.Add("IKOD", typeof(string)); // the bank's code, a field of the book
            // Rows.Add with three values fills CODE, NUM and NAME and leaves IKOD null; the -1 in
            // CODE marks the row as new.
            banks.Rows.Add(-1L, "999999", "Тестовий банк");
            // InsertRow returns the key the row got from the generator, which the lookup by number
            // must match.
            long code = spr.InsertRow(desc, banks, 0);
            Assert.Equal(code, Convert.ToInt64(spr.GetRecordDirect("HBBANK", "NUM", "999999").Rows[0]["CODE"]));
            Assert.Single(spr.GetDictionaryFromDB(desc, new List<ZvitSprDesc>(), null, 0, true, false, false).Select("NUM = '999999'"));

            // The row carries its real key before UpdateRow, which also gets that key as a string.
            banks.Rows[0]["CODE"] = code;
            banks.Rows[0]["NAME"] = "Перейменований банк";
            spr.UpdateRow(0, code.ToString(), desc, banks);
            Assert.Equal("Перейменований банк", spr.GetRecordDirectByParams("HBBANK", new Dictionary<string, object> { { "CODE", code } }).Rows[0]["NAME"]);

            spr.DeleteRow(0, code.ToString(), desc);
            // With no row left, the lookup is expected to return null rather than an empty table.
            Assert.Null(spr.GetRecordDirect("HBBANK", "NUM", "999999"));
        }

        /// <summary>The organisations of a folder on Firebird, as the log-in and the organisations' tree list them
        /// (IOrg.GetOrgList over IOrgData.GetFolderOrgsList): all for an administrator, and for a user without those that
        /// every role of the user hides in the subsystem; an organisation's code by its EDRPOU and department (IOrg.GetOrgCode).</summary>
        [Fact]
        public void OrganisationsOfAFolderAreListedAndNarrowedByTheUsersRoles()
        {
            // Folder, first organisation and user share one number, each in its own table.
            const long folder = 900000005, first = 900000005, second = 900000006, user = 900000005, subsys = 7;
            var db = Create<IZvData>("ZvDataMgr");
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM ORG WHERE IDFOLDER = @folder", "folder", (double)folder);
                db.Execute(con, "DELETE FROM REL_USER_ROLE_ORG WHERE IDUSER = @usr", "usr", user);
                db.Execute(con, "DELETE FROM ROLESUBSYSTEM_SETTINGS WHERE IDROLE = 5 AND IDSUBSYSTEM = @subsys", "subsys", subsys);
                db.Execute(con, "INSERT INTO ORG (CODE, EDRPOU, NAME, SHORTNAME, IDFOLDER) VALUES (@code, '90000005', 'Бета', 'Б', @folder)", "code", first, "folder", (double)folder);
                db.Execute(con, "INSERT INTO ORG (CODE, EDRPOU, NAME, SHORTNAME, IDFOLDER) VALUES (@code, '90000006', 'Альфа', 'А', @folder)", "code", second, "folder", (double)folder);
            }

            var orgs = Create<IOrgData>("OrgDataMgr");
            // With the administrator flag, both organisations are listed. The first, short name
            // "Б", comes before the second, "А", so the list is not sorted by short name.
            var all = orgs.GetFolderOrgsList(folder, user, first, subsys, true).OrgShortList;
            Assert.Equal(new[] { first, second }, new[] { all[0].CODE, all[1].CODE });
            Assert.Equal("А", all[1].SHORTNAME);
            Assert.Equal(second, orgs.GetOrgCode("90000006", null));
            // The organisation has no department, so a lookup with department "1" returns 0.
            Assert.Equal(0, orgs.GetOrgCode("90000006", "1"));

            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "INSERT INTO REL_USER_ROLE_ORG (IDUSER, IDROLE, IDORG) VALUES (@usr, 5, @org)", "usr", user, "org", first);
                // Role 5 hides the second organisation in the subsystem, and the user holds role 5
                // only in the first.
                db.Execute(con, "INSERT INTO ROLESUBSYSTEM_SETTINGS (IDROLE, IDSUBSYSTEM, IDSV) VALUES (5, @subsys, @org)", "subsys", subsys, "org", second);
            }
            // Without the administrator flag, the hidden organisation drops out and only the first
            // is left.
            Assert.Equal(first, Assert.Single(orgs.GetFolderOrgsList(folder, user, first, subsys, false).OrgShortList).CODE);
        }

        /// <summary>A user's roles on Firebird, as the user's card (UCAdmUser, FormEditUser) replaces and reads them through the
        /// published IUser: by name, the administrator's role marking the user (IUSER.CD -1); then the user's work group and the role's access to
        /// the templates of contracts.</summary>
        [Fact]
        public void UsersRolesAreReplacedAndReadByName()
        {
            const long user = 900000006;
            var db = Create<IZvData>("ZvDataMgr");
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM IUSER WHERE RCD = @usr", "usr", user);
                db.Execute(con, "INSERT INTO IUSER (RCD, CD, NAME) VALUES (@usr, 0, 'fb.roles')", "usr", user);
                db.Execute(con, "UPDATE OR INSERT INTO ROLES (CODE, NAME) VALUES (900000006, 'Бухгалтер') MATCHING (CODE)");
            }

            var users = Create<IUserData>("UserDataMgr");
            // The list includes role 1000000001, which makes the user an administrator.
            Assert.True(users.SetRoleOfTheUser(user.ToString(), new List<int> { 900000006, 1000000001 }));
            var roles = users.GetRoleOfTheUser(user.ToString());
            // The codes come back in ascending order whatever order they were given in.
            Assert.Equal(new[] { 1000000001, 900000006 }, roles.Codes.ToArray());
            // Names follow the codes' order, so Names[1] belongs to 900000006.
            Assert.Equal("Бухгалтер", roles.Names[1]);
            using (DbConnection con = db.NewConnect())
                Assert.Equal(-1, Convert.ToInt32(db.ExecuteScalar(con, "SELECT CD FROM IUSER WHERE RCD = @usr", "usr", user)));

            // Setting roles replaces the whole list, so only 900000006 is left.
            Assert.True(users.SetRoleOfTheUser(user.ToString(), new List<int> { 900000006 }));
            Assert.Equal(new[] { 900000006 }, users.GetRoleOfTheUser(user.ToString()).Codes.ToArray());
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM RELATIONS_ROLEUSER WHERE IDUSER = @usr", "usr", user);
                db.Execute(con, "DELETE FROM ROLES WHERE CODE = 900000006");
                // A work group is deleted only without users (FormSelWorkGroup).
                db.Execute(con, "DELETE FROM WORKGROUPS WHERE CODE = 900000006");
                db.Execute(con, "INSERT INTO WORKGROUPS (CODE, NAME) VALUES (900000006, 'Бухгалтерія')");
                db.Execute(con, "UPDATE IUSER SET IDWG = 900000006 WHERE RCD = @usr", "usr", user);
            }
            // The work group still has a user, so deleting it is refused.
            Assert.False(users.DeleteWorkgroup(900000006));
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM IUSER WHERE RCD = @usr", "usr", user);
            // With its user gone, the work group can be deleted.
            Assert.True(users.DeleteWorkgroup(900000006));

            // The role's access to the templates of contracts (FormEditUserRole): one row of the role, none for No.
            users.SetAccessToTmplDog("900000006", DogAccessToTmpl.Create | DogAccessToTmpl.Edit);
            // The second call replaces the first, so the role keeps one row with Edit only.
            users.SetAccessToTmplDog("900000006", DogAccessToTmpl.Edit);
            using (DbConnection con = db.NewConnect())
                Assert.Equal((int)DogAccessToTmpl.Edit, Convert.ToInt32(db.ExecuteScalar(con, "SELECT ACCESS FROM DOGTMPLACCESS WHERE IDROLE = 900000006")));
            // No removes the role's row altogether, rather than storing zero.
            users.SetAccessToTmplDog("900000006", DogAccessToTmpl.No);
            using (DbConnection con = db.NewConnect())
                Assert.Equal(0, Convert.ToInt32(db.ExecuteScalar(con, "SELECT COUNT(*) FROM DOGTMPLACCESS WHERE IDROLE = 900000006")));
        }
        /// <summary>A role's subsystems on Firebird, as the roles' editor saves them (ICachedRolesManager over
        /// IRoleSubSystemsData) and the registers' access check reads them for a user of the role in an organisation.</summary>
        [Fact]
        public void RolesBannedSubsystemIsRefusedToItsUserAndItsSettingsRead()
        {
            const long role = 900000007, user = 900000007;
            var db = Create<IZvData>("ZvDataMgr");
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM REL_USER_ROLE_ORG WHERE IDUSER = @usr", "usr", user);
                // The user holds the role in Org, which is how the availability checks below reach
                // the role's subsystems.
                db.Execute(con, "INSERT INTO REL_USER_ROLE_ORG (IDUSER, IDROLE, IDORG) VALUES (@usr, @role, @org)", "usr", user, "role", role, "org", Org);
            }
            var data = Create<IRoleSubSystemsData>("RoleSubSystemsDataMgr");
            var saved = new global::ZvitInterface.Adm.Role(role);
            saved.BannedSubSystems.Add(SubSystems.BankSt);
            var settings = new global::ZvitInterface.Adm.RoleSubSystemSettings(role, SubSystems.DocFlow);
            // The settings are given out of order as 3 and 1, and read back sorted as 1 and 3.
            settings.Settings.AddRange(new[] { 3, 1 });
            saved.RoleSubSystemSettings.Add(settings);
            data.SaveRoleSubSystems(saved);

            var read = new global::ZvitInterface.Adm.Role(role);
            data.ReadRoleSubSystems(read);
            Assert.Equal(SubSystems.BankSt, Assert.Single(read.BannedSubSystems));
            Assert.Equal(new[] { 1, 3 }, Assert.Single(read.RoleSubSystemSettings).Settings.ToArray());
            // A banned subsystem reports IsAvailable false; the ?? true makes a null answer fail
            // the test.
            Assert.False(data.GetSubSystemSettings(user, Org, (long)SubSystems.BankSt).IsAvailable ?? true);
            // A subsystem that is not banned but has settings reports IsAvailable null and holds
            // its two settings.
            Assert.Null(data.GetSubSystemSettings(user, Org, (long)SubSystems.DocFlow).IsAvailable);
            Assert.Equal(2, data.GetSubSystemSettings(user, Org, (long)SubSystems.DocFlow).Count);

            // Deleting the role's DocFlow settings reports true, and the user then gets none.
            Assert.True(data.DeleteSubSystemSettings(role, (long)SubSystems.DocFlow));
            Assert.Empty(data.GetSubSystemSettings(user, Org, (long)SubSystems.DocFlow));
        }

        /// <summary>The signing rules of primary documents on Firebird (the published IRTFSignSettings over ISignsMatrixData):
        /// a rule saved with its steps, signers and conditions, read back, two rules' priorities exchanged, a rule deleted.</summary>
        [Fact]
        public void SigningRulesAreSavedReadReorderedAndDeleted()
        {
            var rules = Create<ISignsMatrixData>("SignsMatrixDataMgr");
            // Clears every rule left for Org, so the list below holds only the two rules made
            // here.
            foreach (var old in rules.GetSignsMatrices(Org))
                rules.DeleteSignsMatrix(Org, old.Code);
            // A negative Code marks a new rule; SaveSignsMatrix returns the key it was stored
            // under.
            int incoming = rules.SaveSignsMatrix(new global::ZvitInterface.RTFDoc.HBSignsMatrix { Code = -1, Org = (int)Org, Name = "Вхідні", Priority = 1,
                Route = global::ZvitInterface.RTFDoc.RTFDocRoute.dsrIn, UseAuto = 1 });
            var rule = new global::ZvitInterface.RTFDoc.HBSignsMatrix { Code = -2, Org = (int)Org, Name = "Вихідні", Priority = 2,
                Route = global::ZvitInterface.RTFDoc.RTFDocRoute.dsrOut, UseAuto = 1, AutoSign = 1,
                Signs = new List<global::ZvitInterface.RTFDoc.HBOrgSignsMatrix> { new global::ZvitInterface.RTFDoc.HBOrgSignsMatrix { SignerCode = (int)DocSignState.Director,
                    Signers = new List<global::ZvitInterface.RTFDoc.HBSignsDrfoMatrix> { new global::ZvitInterface.RTFDoc.HBSignsDrfoMatrix { SignerDrfo = "1234567890", SignerName = "Іваненко" } } } },
                Partners = { new global::ZvitInterface.RTFDoc.HBMatrixPartner { Edrpou = "12345678" } },
                Sums = { new global::ZvitInterface.RTFDoc.HBMatrixSum { MinSum = 100 } } };
            // The steps, signers, partner and sum condition are all saved with the rule and read
            // back in full below.
            int outgoing = rules.SaveSignsMatrix(rule);

            var read = rules.GetSignsMatrix(Org, outgoing);
            Assert.Equal("1234567890", Assert.Single(Assert.Single(read.Signs).Signers).SignerDrfo);
            Assert.Equal("12345678", Assert.Single(read.Partners).Edrpou);
            Assert.Equal(100m, Assert.Single(read.Sums).MinSum);
            rules.ExchangePriority(Org, incoming, outgoing);
            // The rules are listed by priority, so after the exchange the outgoing rule comes
            // first.
            Assert.Equal(new[] { outgoing, incoming }, rules.GetSignsMatrices(Org).Select(m => m.Code).ToArray());
            rules.DeleteSignsMatrix(Org, outgoing);
            // A deleted rule reads as null, and only the incoming rule is left.
            Assert.Null(rules.GetSignsMatrix(Org, outgoing));
            Assert.Equal(incoming, Assert.Single(rules.GetSignsMatrices(Org)).Code);
        }

        /// <summary>The signing sets of an organisation on Firebird, as the firm's parameters save them and read them back
        /// (the published ISignSettings over ISignSettingsData): in their area, stage and written order.</summary>
        [Fact]
        public void SigningSetsAreWrittenWholeAndReadInOrder()
        {
            var table = new global::ZvitData.SignSetDS.AllSettingsDataTable();
            // LoadDataRow with acceptChanges true leaves the rows unchanged, so the three rows
            // read back prove the table is written whole, not only its changes.
            table.LoadDataRow(new object[] { (int)ZFormPartSubSys.Excise, "Акциз", 2, (int)DocSignState.Stamp, "Печатка", 1, "", "", "", "", "" }, true);
            table.LoadDataRow(new object[] { (int)ZFormPartSubSys.Excise, "Акциз", 1, (int)DocSignState.Director, "Директор", 1, "1234567890", "Іваненко", "", "", "2" }, true);
            table.LoadDataRow(new object[] { (int)ZFormPartSubSys.Excise, "Акциз", 1, (int)DocSignState.Director, "Директор", 1, "0987654321", "Петренко", "", "", "" }, true);
            var sets = Create<ISignSettingsData>("SignSettingsMgr");
            sets.UpdateAllSettings(Org, table);
            var read = sets.GetAllSettings(Org);
            // The two stage-1 signers come first in the order they were written, then the stage-2
            // stamp, although the stamp was loaded first.
            Assert.Equal(new[] { "1234567890", "0987654321", "" }, read.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["SIGNERDRFO"])).ToArray());

            // Delete marks the row deleted; after the whole table is written again, two rows
            // remain.
            table.Rows[0].Delete();
            sets.UpdateAllSettings(Org, table);
            Assert.Equal(2, sets.GetAllSettings(Org).Count);
        }
        /// <summary>The partners' book on Firebird (the published IPartner over IPartnerData): the firm's group of the
        /// partners made automatically, made once, and a partner found by its individual tax number with its department.</summary>
        [Fact]
        public void PartnersGroupIsMadeOnceAndAPartnerFoundByItsTaxNumber()
        {
            // A firm of its own, so its partners' group is made fresh by the first check.
            const long org = Org + 2;
            var db = Create<IZvData>("ZvDataMgr");
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM HBPARTNER WHERE IDPARTNERGRP IN (SELECT CODE FROM HBPARTNERGRP WHERE IDORG = @org)", "org", org);
                db.Execute(con, "DELETE FROM HBPARTNERGRP WHERE IDORG = @org", "org", org);
            }
            using (var partners = Create<IPartnerData>("PartnerDataMgr"))
            {
                long grp = partners.CheckExistsPartnerGrp(org);
                // The second check finds the group the first one made and returns the same code.
                Assert.Equal(grp, partners.CheckExistsPartnerGrp(org));
                using (DbConnection con = db.NewConnect())
                    db.Execute(con, "INSERT INTO HBPARTNER (IDPARTNERGRP, NUM, DEPT, INDTAXNUM) VALUES (@grp, '87654321', '3', '876543210123')", "grp", grp);

                string dept;
                // The partner is found by its tax number within the firm's group, and the out
                // parameter returns its department.
                Assert.Equal("87654321", partners.GetEdrpouByIPN("876543210123", org, out dept));
                Assert.Equal("3", dept);
                Assert.True(partners.CheckPartnerDSByIPN("876543210123", org, "3"));
                // The same tax number with another department does not match.
                Assert.False(partners.CheckPartnerDSByIPN("876543210123", org, "4"));
                // Another firm has no such partner, and the answer is an empty string.
                Assert.Equal(string.Empty, partners.GetEdrpouByIPN("876543210123", org + 1, out dept));
            }
        }
        /// <summary>A register's partners imported on Firebird (IPartnerData.ImportPartnerRstAdr, whose map
        /// ImportPartnerRstAdrTel relinks the phones by): an address not yet stored, of a negative code, is stored for its
        /// partner and mapped from its own code.</summary>
        [Fact]
        public void ImportedNewAddressIsMappedFromItsOwnCode()
        {
            const long org = Org + 3;
            var db = Create<IZvData>("ZvDataMgr");
            using (var partners = Create<IPartnerData>("PartnerDataMgr"))
            {
                long code;
                using (DbConnection con = db.NewConnect())
                {
                    db.Execute(con, "DELETE FROM HBPARTNERADR WHERE IDPARTNER IN (SELECT P.CODE FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org)", "org", org);
                    db.Execute(con, "DELETE FROM HBPARTNER WHERE IDPARTNERGRP IN (SELECT CODE FROM HBPARTNERGRP WHERE IDORG = @org)", "org", org);
                    // The firm's group is made or found first, and the partner is stored in it to
                    // get a real key.
                    long grp = partners.CheckExistsPartnerGrp(org);
                    db.Execute(con, "INSERT INTO HBPARTNER (IDPARTNERGRP, NUM) VALUES (@grp, '66666666')", "grp", grp);
                    code = Convert.ToInt64(db.ExecuteScalar(con, "SELECT CODE FROM HBPARTNER WHERE IDPARTNERGRP = @grp", "grp", grp));
                }
                var imported = new global::ZvitData.PartnerDS();
                global::ZvitData.PartnerDS.HBPARTNERADRRow adr = imported.HBPARTNERADR.NewHBPARTNERADRRow();
                // A negative code marks the address as not yet stored; 7 is the partner's code in
                // the imported data, which the dictionary maps to the stored partner.
                adr.CODE = -3;
                adr.IDPARTNER = 7;
                adr.JUR = 1;
                adr.ZIP = "01001";
                imported.HBPARTNERADR.AddHBPARTNERADRRow(adr);

                // The result maps each imported address code to the key it got, here -3 to the new
                // row's key.
                Dictionary<long, long> map = partners.ImportPartnerRstAdr(imported.HBPARTNERADR, new Dictionary<long, long> { { 7, code } });

                using (DbConnection con = db.NewConnect())
                    Assert.Equal(Convert.ToInt64(db.ExecuteScalar(con, "SELECT CODE FROM HBPARTNERADR WHERE IDPARTNER = @code", "code", code)), map[-3]);
                // Only the one imported address is mapped.
                Assert.Single(map);
            }
        }
        /// <summary>The document search on Firebird (the published ISearch over ISearchDocData): a primary document counted
        /// and found by its partner's name in the period, and not by a sum it does not reach.</summary>
        [Fact]
        public void APrimaryDocumentIsCountedAndFoundByItsPartnersName()
        {
            const long card = 900000008;
            const int docType = 900008;
            var db = Create<IZvData>("ZvDataMgr");
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM RDCARD WHERE CARDCODE = @card", "card", card);
                db.Execute(con, "DELETE FROM CARD WHERE CODE = @card", "card", card);
                db.Execute(con, "DELETE FROM HBSDOC WHERE CODE = @type", "type", docType);
                db.Execute(con, "INSERT INTO HBSDOC (CODE, NAME) VALUES (@type, 'Акт')", "type", docType);
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, INTRASH, DOCNAME) VALUES (@card, @org, 0, 'Акт робіт')", "card", card, "org", Org);
                // A primary document dated in the period with a sum of 1200, issued to a partner
                // named "Будівельник".
                db.Execute(con, "INSERT INTO RDCARD (CARDCODE, ROUTE, SDOCTYPE, DOCDATE, NUM, DOCSUM, PEDRPOU, PNAME) VALUES (@card, 2, @type, @date, '17', 1200, '30000000', 'Будівельник')",
                    "card", card, "type", docType, "date", new DateTime(2026, 3, 5));
            }
            var search = Create<ISearchDocData>("SearchDocMrg");
            var types = new List<int> { docType };
            DateTime beg = new DateTime(2026, 3, 1), end = new DateTime(2026, 4, 1);

            // The lower-case pattern "будів*" with its star finds the partner's capitalised name,
            // so the match ignores case and takes a prefix.
            Assert.Equal(1, search.GetSearchDocCount(Org, beg, end, "будів*", "", "", "", types, "", null, false, "", null));
            Assert.Equal("Будівельник", Assert.Single(search.GetSearchDoc(Org, beg, end, "будів*", "", "", "", types, "", null, false, "", null))["PNAME"]);
            // With the sum 1000 and the comparison "<", the document's 1200 does not qualify, so
            // the count is 0.
            Assert.Equal(0, search.GetSearchDocCount(Org, beg, end, "", "", "", "", types, "", 1000m, false, "<", null));
        }
        /// <summary>A document's card on Firebird, as the layer's managers make it (RepDataMgr.CreateDocument, which
        /// NaklData2Mgr.AddNakl and MonthPersDataMgr call for a new register or report): its key from GEN_CARD_ID, its
        /// organisation, form and period, a new DOCID; then deleted.</summary>
        [Fact]
        public void DocumentsCardIsMadeWithItsGeneratorKeyAndDeleted()
        {
            var db = Create<IZvData>("ZvDataMgr");
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "UPDATE OR INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (900000009, 'T0009', 'Звіт') MATCHING (CODE)");
            // RepDataMgr is constructed directly rather than through Create, because
            // CreateDocument and DeleteDocument are called on the class.
            var reps = new global::ZvitServerDataFB.RepDataMgr();
            long card = reps.CreateDocument(new DocCrtParam { IDOrg = Org, FormCode = 900000009, PerType = EPeriodType.Quarter, PerDate = new DateTime(2026, 3, 1), CrtUserId = 1 });
            using (DbConnection con = db.NewConnect())
            {
                DataRow row = Assert.Single(db.FillTable(con, "SELECT IDORG, FORM, PERTYPE, PERDATE, DOCID FROM CARD WHERE CODE = @card", "card", card).Rows.Cast<DataRow>());
                Assert.Equal(new object[] { Org, 900000009L, (int)EPeriodType.Quarter, new DateTime(2026, 3, 1) },
                    new object[] { Convert.ToInt64(row["IDORG"]), Convert.ToInt64(row["FORM"]), Convert.ToInt32(row["PERTYPE"]), row["PERDATE"] });
                // 36 characters is the length of a GUID in its hyphenated text form.
                Assert.Equal(36, row["DOCID"].ToString().Length);
            }
            Assert.True(reps.DeleteDocument(card));
            // The card is already gone, so a second delete reports false.
            Assert.False(reps.DeleteDocument(card));
        }
        /// <summary>The register of tax invoices' first save on Firebird (DocNaklRst.DocSave, Додати накладну 1 of a fresh
        /// install): its card, of the shipped register form 11249, made and given its tax office's number as the card's notes
        /// (IRepData.SaveCardNotesData, which threw NotImplementedException in the station's box).</summary>
        [Fact]
        public void TheTaxInvoicesRegistersCardKeepsItsTaxOfficesNumber()
        {
            var reps = new global::ZvitServerDataFB.RepDataMgr();
            // Form 11249 is not inserted here; the test expects it to ship with the database.
            long card = reps.CreateDocument(new DocCrtParam { IDOrg = Org, FormCode = 11249, PerType = EPeriodType.Month, PerDate = new DateTime(2026, 11, 1), CrtUserId = 1, Flags = 1, CtrlSum = -1 });
            try
            {
                // The tax office's number is stored in the card's NOTES, as the query below reads
                // it.
                reps.SaveCardNotesData("2650", card);
                var db = Create<IZvData>("ZvDataMgr");
                using (DbConnection con = db.NewConnect())
                    Assert.Equal("2650", db.ExecuteScalar(con, "SELECT NOTES FROM CARD WHERE CODE = @card", "card", card));
            }
            finally
            {
                // The card is deleted even when an assertion fails, so reruns do not pile up
                // cards.
                reps.DeleteDocument(card);
            }
        }
        /// <summary>The templates' choice on Firebird (IRTFTmpl.GetTemplatesWithAccessCheck over IRTFsDataMgr, as
        /// FormSelectRTFTmpl and FormSelectTemplates ask it): the firm's templates of the part and the common ones it has no
        /// copy of, of every type (SDoc.Undefined, as the server's overload without a type passes) or of one; a user whose
        /// role bars a type (ACCESSTOFORMS, group SDOCTYPE + 30000) does not get its templates.</summary>
        [Fact]
        public void TemplatesOfThePartAreOfferedWithTheUsersAccess()
        {
            const int firm = 900000010, user = 900000010, role = 900000010, grp = 900000010;
            var db = Create<IZvData>("ZvDataMgr");
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM RDUSERTMPL WHERE CODE BETWEEN 900000010 AND 900000013");
                db.Execute(con, "DELETE FROM IUSER WHERE RCD = @usr", "usr", user);
                db.Execute(con, "DELETE FROM RELATIONS_ROLEUSER WHERE IDUSER = @usr", "usr", user);
                db.Execute(con, "DELETE FROM ACCESSTOFORMS WHERE IDORG = @firm", "firm", firm);
                // Four templates are stored. Template 900000010 is the firm's own body template of
                // type 10. Template 900000011 is a common one with the same CHARCODE, so the
                // firm's copy hides it. Template 900000012 is a common type-11 template. Template
                // 900000013 is in another part.
                const string insert = "INSERT INTO RDUSERTMPL (CODE, CHARCODE, NAME, PARTCODE, ORGCODE, IDGRP, SDOCTYPE) VALUES (@code, @charcode, 'Шаблон', @part, @org, @grp, @sdoc)";
                db.Execute(con, insert, "code", 900000010, "charcode", "ACT900", "part", (int)global::ZvitInterface.RTFDoc.RTFDocPart.Body, "org", firm, "grp", grp, "sdoc", 10);
                db.Execute(con, insert, "code", 900000011, "charcode", "ACT900", "part", (int)global::ZvitInterface.RTFDoc.RTFDocPart.Body, "org", -1, "grp", grp, "sdoc", 10);
                db.Execute(con, insert, "code", 900000012, "charcode", "INV900", "part", (int)global::ZvitInterface.RTFDoc.RTFDocPart.Body, "org", -1, "grp", grp, "sdoc", 11);
                db.Execute(con, insert, "code", 900000013, "charcode", "DOG900", "part", (int)global::ZvitInterface.RTFDoc.RTFDocPart.OUR_CONTRACT, "org", firm, "grp", grp, "sdoc", 10);
                db.Execute(con, "INSERT INTO IUSER (RCD, CD, NAME) VALUES (@usr, 0, 'fb.tmpl')", "usr", user);
                db.Execute(con, "INSERT INTO RELATIONS_ROLEUSER (IDUSER, IDROLE) VALUES (@usr, @role)", "usr", user, "role", role);
                // Group 30011 is 30000 + 11, so the role is barred from templates of type 11.
                db.Execute(con, "INSERT INTO ACCESSTOFORMS (IDORG, IDROLE, IDGROUP) VALUES (@firm, @role, 30011)", "firm", firm, "role", role);
            }
            var rtf = Create<IRTFsDataMgr>("RTFDoc.RTFsDataMgr");
            // Offers the firm's body templates to user usr for type type, as sorted keys, so the
            // assertions do not depend on the query's order.
            Func<int, SDoc, int[]> offered = (usr, type) => rtf.GetTemplatesWithAccessCheck(firm, global::ZvitInterface.RTFDoc.RTFDocPart.Body, usr, 0, type, "90000010")
                .Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["CODE"])).OrderBy(c => c).ToArray();

            // User 0 gets no role check: the firm's template and the common type-11 one are
            // offered, and the common ACT900 the firm has a copy of is not.
            Assert.Equal(new[] { 900000010, 900000012 }, offered(0, SDoc.Undefined));
            Assert.Equal(new[] { 900000012 }, offered(0, (SDoc)11));
            // The user whose role bars type 11 loses template 900000012 and keeps only the firm's
            // type-10 template.
            Assert.Equal(new[] { 900000010 }, offered(user, SDoc.Undefined));
        }

        /// <summary>A tax inspection added on Firebird, as the books' list (UCZvitSpr) adds it: the book is keyed by the
        /// code (NUM) the user types, so the row is stored under that code, letters too (no generator of its own).</summary>
        [Fact]
        public void TaxInspectionIsAddedUnderItsTypedCode()
        {
            var db = Create<IZvData>("ZvDataMgr");
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM HBTAXINSP WHERE NUM = '26a50'");
            var insps = new DataTable("HBTAXINSP");
            insps.Columns.Add("NUM", typeof(string));
            insps.Columns.Add("NAME", typeof(string));
            insps.Rows.Add("26a50", "ДПІ у Печерському районі");
            var spr = Create<IZvitSprData>("ZvitSprDataManager");
            // Config entry 8 describes the tax inspections' book; the row has no CODE, so it is
            // stored under the typed NUM "26a50", letters included.
            spr.InsertRow(new global::ZvitPublishedObjects.Server.RefBook().GetZvitSprConfigById(8), insps, 0);
            Assert.Equal("ДПІ у Печерському районі", spr.GetRecordDirect("HBTAXINSP", "NUM", "26a50").Rows[0]["NAME"]);
        }

        /// <summary>A tax inspection changed (its typed code too, as on PostgreSQL) and deleted on Firebird, as the books' list (UCRefBookList) does it: by the book's key NUM (the book has no CODE).</summary>
        [Fact]
        public void TaxInspectionIsChangedAndDeletedByItsCode()
        {
            var db = Create<IZvData>("ZvDataMgr");
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM HBTAXINSP WHERE NUM IN ('2651', '26517')");
                db.Execute(con, "INSERT INTO HBTAXINSP (NUM, NAME) VALUES ('2651', 'ДПІ')");
            }
            var insps = new DataTable("HBTAXINSP");
            insps.Columns.Add("NUM", typeof(string));
            insps.Columns.Add("NAME", typeof(string));
            insps.Rows.Add("26517", "ДПІ у Шевченківському районі");
            var spr = Create<IZvitSprData>("ZvitSprDataManager");
            ZvitSprDesc desc = new global::ZvitPublishedObjects.Server.RefBook().GetZvitSprConfigById(8);
            // The row is found by its old code "2651" and takes the new code "26517", which comes
            // back as the number 26517.
            Assert.Equal(26517L, spr.UpdateRow(0, "2651", desc, insps));
            Assert.Equal("ДПІ у Шевченківському районі", spr.GetRecordDirect("HBTAXINSP", "NUM", "26517").Rows[0]["NAME"]);
            spr.DeleteRow(0, "26517", desc);
            // Deleting by the new code leaves no row, and the lookup returns null.
            Assert.Null(spr.GetRecordDirect("HBTAXINSP", "NUM", "26517"));
        }

        /// <summary>An upgrade from a database sent as bytes on Firebird (UpgFromPrevManager.Init writes it into the temp
        /// folder, TEMP): closing it deletes that file and leaves the folder and the other files in it.</summary>
        [Fact]
        public void ClosingAnUpgradeFromBytesKeepsTheTempFolderAndItsOtherFiles()
        {
            string temp = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString());
            System.IO.Directory.CreateDirectory(temp);
            string other = System.IO.Path.Combine(temp, "other.txt");
            System.IO.File.WriteAllText(other, "kept");
            // TEMP is redirected to a fresh folder, so the upgrade's file lands where the test can
            // count the files, and the old value is restored in finally.
            string oldTemp = Environment.GetEnvironmentVariable("TEMP");
            Environment.SetEnvironmentVariable("TEMP", temp);
            try
            {
                object upgrade = Create<IUpgFromPrev>("UpgFromPrevManager");
                // Init is found through reflection by its exact parameter types, which picks the
                // overload that takes bytes, an extension, a stream and a mode.
                Assert.True((bool)upgrade.GetType().GetMethod("Init", new[] { typeof(byte[]), typeof(string), typeof(System.IO.Stream), typeof(UpgMode) })
                    .Invoke(upgrade, new object[] { new byte[] { 1, 2, 3 }, ".FDB", null, UpgMode.restore }));
                // The folder now holds the other file and the database written from the bytes.
                Assert.Equal(2, System.IO.Directory.GetFiles(temp).Length);
                upgrade.GetType().GetMethod("CloseConnection").Invoke(upgrade, null);
                // Closing deletes only the file Init wrote; the folder and the other file stay.
                Assert.Equal(new[] { other }, System.IO.Directory.GetFiles(temp));
            }
            finally
            {
                Environment.SetEnvironmentVariable("TEMP", oldTemp);
                if (System.IO.Directory.Exists(temp))
                    System.IO.Directory.Delete(temp, true);
            }
        }

        /// <summary>An update's script with a file on Firebird (IUpdaterUtils.RunSQLBlob): the file's bytes go where the
        /// script names them (:h, offset, '_', length), and a colon of the script's own text (a time) stays text.</summary>
        [Fact]
        public void UpdateScriptPutsItsFileIntoTheBaseBesideATimeInItsText()
        {
            var db = Create<IZvData>("ZvDataMgr");
            const long org = 900000051;
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM SIGNFILE_D WHERE SIGNFILE_M_ID = @id", "id", org);
                db.Execute(con, "DELETE FROM SIGNFILE_M WHERE SIGNFILE_M_ID = @id", "id", org);
            }

            // The placeholder names offset 1 and length 3 into the bytes, so of 9, 1, 2, 3 the
            // file gets 1, 2, 3. The colons of the time inside the quoted text are not
            // placeholders.
            string error = Create<IUpdaterUtils>("UpdaterUtilsMgr").RunSQLBlob(
                "INSERT INTO SIGNFILE_M (SIGNFILE_M_ID, IDORG, NAME, LOADDATE) VALUES (900000051, 900000051, 'Наказ', '2024-03-01 12:30:00');\n" +
                "INSERT INTO SIGNFILE_D (SIGNFILE_M_ID, FILENAME, FILEDATA) VALUES (900000051, 'nakaz.pdf', :h00000001_00000003);\n",
                new byte[] { 9, 1, 2, 3 });

            // An empty string is RunSQLBlob's answer when every statement ran.
            Assert.Equal(string.Empty, error);
            using (DbConnection con = db.NewConnect())
            {
                DataTable file = db.FillTable(con, "SELECT D.FILEDATA, M.LOADDATE FROM SIGNFILE_D D JOIN SIGNFILE_M M ON M.SIGNFILE_M_ID = D.SIGNFILE_M_ID WHERE M.SIGNFILE_M_ID = @id", "id", org);
                Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])file.Rows[0]["FILEDATA"]);
                // The time keeps its hour and minute, so the colon in the script's text was not
                // taken as a placeholder.
                Assert.Equal(new DateTime(2024, 3, 1, 12, 30, 0), Convert.ToDateTime(file.Rows[0]["LOADDATE"]));
            }
        }
    }
}

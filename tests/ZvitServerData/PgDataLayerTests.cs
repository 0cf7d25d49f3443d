/*
 * Tests the data layer that DataFactory returns for a PostgreSQL database, one feature per test.
 * The features range from organisations, users and roles to documents, reference books, signed
 * files and update statements. SingleDbStartupConnect is registered in the static constructor as
 * the IStartupConnect that DataFactory resolves, and Db also asserts that the engine is PG. Each
 * test first deletes its own rows by fixed codes and seeds what it needs through IZvData's raw
 * SQL. It then checks what the published data interfaces return.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using MELVILIA.Config;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>
    /// The server's single-database start as DataFactory asks for it (IsMultiDB false).
    /// </summary>
    public class SingleDbStartupConnect : IStartupConnect
    {
        /// <summary>
        /// Plain auto-properties that DataFactory may read or set; IsMultiDB stays false unless
        /// something sets it.
        /// </summary>
        public bool AvoidReadConnections { get; set; }
        public bool Connected { get; set; }
        public bool IsMultiDB { get; set; }
        public bool isGlobalFB { get; set; }
        /// <summary>
        /// Always null here.
        /// </summary>
        public ConnectionInfo CurrentConnect { get { return null; } }
        /// <summary>
        /// Only flags Connected; the argument is ignored.
        /// </summary>
        public void Connect(object selected) { Connected = true; }
    }

    /// <summary>
    /// The data layer that global.xml names (ConnectionType PG, database zvit on localhost, made by
    /// db/pg/create.sh), reached through DataFactory as the server reaches it.
    /// </summary>
    public class PgDataLayerTests
    {
        // Mono's WCF (the WcfChannel tests' service host) can leave an ambient System.Transactions
        // transaction on the test threads, and the providers would enlist in it; each test here starts
        // without one, as a server request does.
        public PgDataLayerTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        // Codes of this test's rows, far above what the sequences hand out.
        private const long User = 900000001, Folder = 900000002, SubSys = 7;

        /// <summary>
        /// Runs once before any test and registers the single-database start that DataFactory uses.
        /// </summary>
        static PgDataLayerTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>
        /// Fails the test at once if global.xml points at another engine, since the SQL in these
        /// tests is PostgreSQL's.
        /// </summary>
        private static IZvData Db()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            Assert.Equal(RDBMS.PG, db.DbKind);
            return db;
        }

        [Fact]
        public void OrganisationsAreSavedWithKeysAndListedByFolderAndRoleSettings()
        {
            var db = Db();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM ORG WHERE IDFOLDER = @folder", "folder", (double)Folder);
                db.Execute(con, "DELETE FROM REL_USER_ROLE_ORG WHERE IDUSER = @user", "user", User);
                db.Execute(con, "DELETE FROM ROLESUBSYSTEM_SETTINGS WHERE IDSUBSYSTEM = @subsys", "subsys", SubSys);

                var ds = new OrgDS();
                // Beta is added before Alpha. EDRPOU is 1234567 plus the name's length: Beta gives
                // 12345674 and Alpha 12345675.
                foreach (var name in new[] { "Beta", "Alpha" })
                {
                    var row = ds.ORG.NewORGRow();
                    row.NAME = name;
                    row.EDRPOU = "1234567" + name.Length;
                    row.IDFOLDER = Folder;
                    ds.ORG.Rows.Add(row);
                }
                // Update is expected to insert both rows and write the generated CODE back into
                // them.
                Assert.True(db.Update(con, ds.ORG));
                long first = ds.ORG[0].CODE, second = ds.ORG[1].CODE;
                // Codes are expected to follow insert order: Beta first, Alpha at Beta's code + 1.
                Assert.True(first > 0 && second == first + 1);

                var orgs = DataFactory.GetZInterface<IOrgData>();
                var all = orgs.GetFolderOrgsList(Folder, User, first, SubSys, true).OrgShortList;
                // The list comes in code order, not by name, so Alpha, inserted second, is second.
                Assert.Equal(new[] { first, second }, new[] { all[0].CODE, all[1].CODE });
                Assert.Equal("Alpha", all[1].SHORTNAME);

                // A user whose only role in the organisation hides the second one sees the first alone.
                db.Execute(con, "INSERT INTO REL_USER_ROLE_ORG (IDUSER, IDROLE, IDORG) VALUES (@user, 5, @org)", "user", User, "org", first);
                // This setting ties role 5 in this subsystem to the second organisation as IDSV;
                // the asserts below expect it to hide that organisation from the user.
                db.Execute(con, "INSERT INTO ROLESUBSYSTEM_SETTINGS (IDROLE, IDSUBSYSTEM, IDSV) VALUES (5, @subsys, @org)", "subsys", SubSys, "org", second);
                // With the last argument false, the list is expected to honour the role settings;
                // with true, as above, both organisations were listed.
                var seen = orgs.GetFolderOrgsList(Folder, User, first, SubSys, false).OrgShortList;
                Assert.Single(seen);
                Assert.Equal(first, seen[0].CODE);
            }
        }

        [Fact]
        public void AdministratorRoleOpensItsSubsystemsAndOptionsAreKept()
        {
            var db = Db();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM REL_USER_ROLE_ORG WHERE IDUSER = @user", "user", User + 1);
                // Role 1000000001 is given subsystems 3 and 4; the asserts expect SetUserIDAsAdm
                // to open these for the user.
                db.Execute(con, "DELETE FROM REL_ROLE_SUBSYSTEM WHERE IDROLE = 1000000001");
                db.Execute(con, "INSERT INTO REL_ROLE_SUBSYSTEM (IDROLE, SUBSYSTEM) VALUES (1000000001, 3), (1000000001, 4)");
            }

            var users = DataFactory.GetZInterface<IUserData>();
            // Before the call, the user has no menu entries for 77.
            Assert.Empty(users.GetMainMenuByLogin(User + 1, 77));
            users.SetUserIDAsAdm(User + 1, 77);
            var menu = users.GetMainMenuByLogin(User + 1, 77);
            // Sorted, so the assert does not depend on the order the entries are returned in.
            menu.Sort();
            Assert.Equal(new List<string> { "3", "4" }, menu);

            // Writes 1 and then 0, reading each back, so a stored value left from an earlier run
            // cannot pass by chance.
            users.SetAskPwdOpt(1);
            Assert.Equal(1, users.GetAskPwdOpt());
            users.SetAskPwdOpt(0);
            Assert.Equal(0, users.GetAskPwdOpt());
        }
    
        [Fact]
        public void DepartmentIsCreatedOnceAndFoundByItsNumber()
        {
            var db = Db();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM HBDEPART WHERE IDORG = @org", "org", Folder);
            }

            var spr = DataFactory.GetZInterface<IZvitSprData>();
            // false means the department was absent and is now created. The second call with the
            // same number returns true and keeps the first name.
            Assert.False(spr.CheckCreateHBDEPART(Folder, "12", "Бухгалтерія"));
            Assert.True(spr.CheckCreateHBDEPART(Folder, "12", "Інша назва"));
            var rows = spr.GetDictionaryRowHBDEPART(Folder, "12");
            Assert.Single(rows.Rows);
            Assert.Equal("Бухгалтерія", rows.Rows[0]["name"]);

            // Looked up by number alone, with no organisation argument. The comment that automatic
            // creation wrote is expected.
            var found = spr.GetRecordDirect("HBDEPART", "NUM", "12");
            Assert.Equal("Створено автоматично", found.Rows[0]["COMMENT"]);
            // A number with no department gives null rather than an empty table.
            Assert.Null(spr.GetRecordDirect("HBDEPART", "NUM", "13"));
        }

        [Fact]
        public void FilesForSigningAreKeptInFoldersAndReadBack()
        {
            var db = Db();
            using (DbConnection con = db.NewConnect())
            {
                // Files go before the folders they belong to.
                db.Execute(con, "DELETE FROM SIGNFILE_M WHERE IDORG = @org", "org", Folder);
                db.Execute(con, "DELETE FROM SIGNFILE_FOLDER WHERE IDORG = @org", "org", Folder);
            }

            var sign = DataFactory.GetZInterface<ISignFileData>();
            // Returns the new folder's key, used both for the rename and as the package's folder.
            long folder = sign.AppendFolder(Folder, 0, "Вхідні");
            sign.UpdateFolder(folder, "Договори");
            var folders = sign.GetSignFileFolders(Folder).SIGNFILE_FOLDER;
            Assert.Single(folders.Rows);
            Assert.Equal("Договори", folders.Rows[0]["FOLDERNAME"]);

            int package = sign.AddFile_M(Folder, "Договір 1", new DateTime(2024, 5, 2), folder);
            // 250 lies above 127, so the round trip also covers bytes outside the signed range.
            var bytes = new byte[] { 1, 2, 3, 250 };
            int file = sign.AddFile_D(package, "dogovir.pdf", bytes, 1);
            Assert.Equal(bytes, sign.LoadByteFile(file));

            // Loads the folder's packages together with their files, so the file name is read from
            // SIGNFILE_D.
            var loaded = sign.GetSIGNFILE_LOAD(Folder, User, folder);
            Assert.Single(loaded.SIGNFILE_M.Rows);
            Assert.Equal("dogovir.pdf", loaded.SIGNFILE_D.Rows[0]["FILENAME"]);
        }
        [Fact]
        public void DocumentIsCreatedListedByFormAndPeriodMarkedAndDeleted()
        {
            var db = Db();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Folder);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Folder);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'T0001', 'Тестова форма')", "form", Folder);
            }

            var reps = DataFactory.GetZInterface<IRepData>();
            var period = new DateTime(2024, 3, 1);
            // CreateDocument returns the new card's code, which every later call below uses.
            long card = reps.CreateDocument(new DocCrtParam
            {
                IDOrg = Folder, OrgEDRPOU = "12345678", FormCode = Folder, PerType = EPeriodType.Month, PerDate = period, CrtUserId = 1
            });
            var docs = reps.DocDataSetParam("T0001", (int)EPeriodType.Month, period, Folder, false);
            Assert.Single(docs.Rows);
            Assert.Equal(card, Convert.ToInt64(docs.Rows[0]["CODE"]));
            Assert.Equal("Тестова форма", docs.Rows[0]["NAME"]);

            reps.SaveExchangeDocId("EX-" + card, card);
            Assert.Equal("EX-" + card, reps.GetExchangeDocId(card));
            Assert.True(reps.ExistsExchDocId("EX-" + card));

            reps.SaveConsStatus(ConsolidateStatus.All, card);
            Assert.Equal(ConsolidateStatus.All, reps.GetDocConsStatus(card));
            reps.SetCardDeleted(card, true);
            // With null as the last argument, the card marked deleted is still listed, with
            // DELETED 1.
            Assert.Equal(1, Convert.ToInt32(reps.DocDataSetParam("T0001", (int)EPeriodType.Month, period, Folder, null).Rows[0]["DELETED"]));

            // DeleteDocument removes the card outright, unlike SetCardDeleted, so even the null
            // listing comes back empty.
            Assert.True(reps.DeleteDocument(card));
            Assert.Empty(reps.DocDataSetParam("T0001", (int)EPeriodType.Month, period, Folder, null).Rows);
        }

        [Fact]
        public void CorporateSettingsAreWrittenWholeAndReadBack()
        {
            var corp = DataFactory.GetZInterface<ICorpParamsData>();
            // The setter writes the whole object. UpdateOrgs, left at false, is expected to read
            // back false.
            corp.Params = new CorpParams { AutoCreateAbsentOrg = true, DuplReps = CorpDuplReps.Duplicate, SendKvt2 = CorpSendKvt2.Send };
            var read = corp.Params;
            Assert.True(read.AutoCreateAbsentOrg);
            Assert.False(read.UpdateOrgs);
            Assert.Equal(CorpDuplReps.Duplicate, read.DuplReps);
            Assert.Equal(CorpSendKvt2.Send, read.SendKvt2);
        }

        [Fact]
        public void GoodsAreFoundByNameInTheirOrganisationsDefaultGroupAndArticlesKeptUnique()
        {
            var db = Db();
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM HBGOODSGRP WHERE IDORG = @org", "org", Folder);

            var goods = DataFactory.GetZInterface<IGoodsData>();
            // The first call makes the organisation's default group; the second returns the same
            // key.
            long grp = goods.CheckExistsGoodsGrp(Folder);
            Assert.Equal(grp, goods.CheckExistsGoodsGrp(Folder));
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "INSERT INTO HBGOODS (GRP, NUM, NAME, PRICE) VALUES (@grp, 'AB-1', 'Папір', 12.5)", "grp", grp);

            var found = goods.GetGoodsByName("Папір", Folder);
            Assert.Single(found.Rows);
            Assert.Equal(12.5m, Convert.ToDecimal(found.Rows[0]["PRICE"]));
            // The same name in another organisation finds nothing.
            Assert.Empty(goods.GetGoodsByName("Папір", Folder + 1).Rows);
            // With the last argument true, 'ab-1' gives false and 'ab-2' gives true; with false,
            // 'ab-1' gives true. The stored article is 'AB-1'.
            Assert.False(goods.CheckDuplicateArticul(Folder, grp, "ab-1", true));
            Assert.True(goods.CheckDuplicateArticul(Folder, grp, "ab-1", false));
            Assert.True(goods.CheckDuplicateArticul(Folder, grp, "ab-2", true));
        }

        [Fact]
        public void CertificatesInForceAreFoundBySignerWithTheirKindOfSignature()
        {
            var db = Db();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CERTIF WHERE EDRPOU = '90000000'");
                db.Execute(con, "DELETE FROM HB_SIGNTYPE WHERE NUM = '9'");
                db.Execute(con, "INSERT INTO HB_SIGNTYPE (NUM, NAME) VALUES ('9', 'Печатка')");
                // One certificate runs from a year ago to a year ahead and so is in force today;
                // the second ended a year ago.
                db.Execute(con, "INSERT INTO CERTIF (DRFO, ISNAME, SIGNLEVEL, EDRPOU, SN, DTFROM, DTEND) VALUES ('1234567890', 'Діючий', 9, '90000000', 'A1', @from, @to)",
                    "from", DateTime.Today.AddYears(-1), "to", DateTime.Today.AddYears(1));
                db.Execute(con, "INSERT INTO CERTIF (DRFO, ISNAME, SIGNLEVEL, EDRPOU, SN, DTFROM, DTEND) VALUES ('1234567890', 'Прострочений', 9, '90000000', 'A0', @from, @to)",
                    "from", DateTime.Today.AddYears(-3), "to", DateTime.Today.AddYears(-1));
            }

            // The filter uses the result's column names NUM and ORGEDRPOU, not CERTIF's DRFO and
            // EDRPOU.
            var certs = DataFactory.GetZInterface<IZvitSprData>().GetSprCERTIFbyParam("NUM = '1234567890' AND ORGEDRPOU = '90000000'");
            Assert.Single(certs.Rows);
            Assert.Equal("Діючий", certs.Rows[0]["NAME"]);
            // CTYPENAME comes from HB_SIGNTYPE, matching SIGNLEVEL 9 to NUM '9'.
            Assert.Equal("Печатка", certs.Rows[0]["CTYPENAME"]);
        }
        [Fact]
        public void PostingsOfStateBodiesAreListedByYearWithTheirKindAndReadAndDeleted()
        {
            var db = Db();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM GOVPOSTING WHERE IDORG = @org", "org", Folder);
                db.Execute(con, "DELETE FROM HBGOVPOSTINGTYPE WHERE CODE = 9");
                db.Execute(con, "INSERT INTO HBGOVPOSTINGTYPE (CODE, NAME) VALUES (9, 'Лист ДПС')");
                // Published and received on the same day, with three bytes of data.
                db.Execute(con, "INSERT INTO GOVPOSTING (FILENAME, IDORG, PTYPE, PDATE, RCVDATE, DATA) VALUES ('lyst.xml', @org, 9, @pdate, @pdate, @data)",
                    "org", Folder, "pdate", new DateTime(2024, 5, 2), "data", new byte[] { 7, 8, 9 });
            }

            var posts = DataFactory.GetZInterface<IGovPostingData>();
            Assert.True(posts.Exists("lyst.xml"));
            Assert.Equal("Лист ДПС", posts.GetPostingTypeName(9));
            // Listed by the posting's year, so the same organisation's 2023 list is empty.
            var year = posts.GetPostingRst(2024, Folder).GPRST;
            Assert.Single(year.Rows);
            Assert.Equal("Лист ДПС", year.Rows[0]["POSTNAME"]);
            Assert.Empty(posts.GetPostingRst(2023, Folder).GPRST.Rows);
            // The period ends on the seeded day and still includes it. These rows come without
            // DATA, which GetData returns by file name.
            Assert.Single(posts.GetByPerWithoutData(new DateTime(2024, 5, 1), new DateTime(2024, 5, 2), Folder).GOVPOSTING.Rows);
            Assert.Equal(new byte[] { 7, 8, 9 }, posts.GetData("lyst.xml"));

            posts.DeletePosting("lyst.xml");
            Assert.False(posts.Exists("lyst.xml"));
        }
        [Fact]
        public void TemplateGroupsOfAnOrganisationAreMadeRenamedAndDeletedWithTheirChildren()
        {
            // Folder narrowed to int, as the template interface takes it.
            const int org = (int)Folder, part = 7;
            var db = Db();
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM RDUSERGRP WHERE ORGCODE = @org", "org", org);

            var rtf = DataFactory.GetZInterface<IRTFsDataMgr>();
            // A null parent makes a root group; the child then names the root as its parent.
            int root = rtf.InsertGroup("Договори", part, null, org, true);
            int child = rtf.InsertGroup("Оренда", part, root, org, true);
            Assert.True(root > 0 && child > 0);
            rtf.UpdateGroupName("Угоди", root, part, org, true);
            var groups = rtf.GetGroups(org, part, false);
            Assert.Equal(2, groups.Rows.Count);
            Assert.Equal("Угоди", groups.Select("CODE = " + root)[0]["NAME"]);
            Assert.Equal(root, Convert.ToInt32(groups.Select("CODE = " + child)[0]["PARENTCODE"]));

            // Deleting the root is expected to take the child with it.
            Assert.True(rtf.DeleteGroupAndAllChildGroupsTemplate(root, part, org, true));
            Assert.Empty(rtf.GetGroups(org, part, false).Rows);
        }
        [Fact]
        public void HolidaysOfEveryYearAndOfOneYearAreFoundInAPeriod()
        {
            var db = Db();
            int year = DateTime.Today.Year;
            using (DbConnection con = db.NewConnect())
            {
                // Deletes every holiday, not just this test's, since the period query would also
                // see any others.
                db.Execute(con, "DELETE FROM CALHOLIDAY");
                // A DBEG of day and month alone recurs every year; with a year appended, the
                // holiday holds for that year only.
                db.Execute(con, "INSERT INTO CALHOLIDAY (NAME, DBEG) VALUES ('Травневе', '01.05')");
                db.Execute(con, "INSERT INTO CALHOLIDAY (NAME, DBEG, DEND) VALUES ('Перенесення', @dbeg, @dend)",
                    "dbeg", "02.05." + year, "dend", "03.05." + year);
                db.Execute(con, "INSERT INTO CALHOLIDAY (NAME, DBEG) VALUES ('Незалежності', '24.08')");
            }

            // The May query finds the recurring holiday and the one-year holiday; the August one
            // lies outside the period.
            var may = DataFactory.GetZInterface<ICldrData>().GetHolidays(new DateTime(year, 5, 1), new DateTime(year, 5, 31));
            Assert.Equal(2, may.Rows.Count);
            // DEND comes back as a date in this year.
            Assert.Equal(new DateTime(year, 5, 3), Convert.ToDateTime(may.Select("NAME = 'Перенесення'")[0]["DEND"]));
            Assert.Equal(new DateTime(year, 5, 1), Convert.ToDateTime(may.Select("NAME = 'Травневе'")[0]["DBEG"]));
        }
        [Fact]
        public void DocumentJournalTellsTheFormOfASentFile()
        {
            var db = Db();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Folder + 1);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Folder + 1);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'T0002', 'Звіт')", "form", Folder + 1);
            }
            var reps = DataFactory.GetZInterface<IRepData>();
            long card = reps.CreateDocument(new DocCrtParam
            {
                IDOrg = Folder + 1, FormCode = Folder + 1, PerType = EPeriodType.Quarter, PerDate = new DateTime(2024, 3, 1), CrtUserId = 1
            });
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "INSERT INTO CARDJOURNALOPER (CARDCODE, FILENAME, OPERTYPE, OPERDATE) VALUES (@card, 'zvit-1.xml', 1, @dt)",
                    "card", card, "dt", DateTime.Now);

            // The card is found by the journal's file name and its FORM is returned; an unknown
            // file gives -1.
            Assert.Equal(Folder + 1, reps.GetFormCodeByFileNameFromCardJrnl("zvit-1.xml"));
            Assert.Equal(-1, reps.GetFormCodeByFileNameFromCardJrnl("inshyi.xml"));
        }
        /// <summary>A manager its caller keeps saves table 6 of the monthly personification twice: the adapter that its
        /// first save disposed is built again.</summary>
        [Fact]
        public void TableSixIsSavedTwiceByOneManager()
        {
            var db = Db();
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM FP0406B01_TAB1 WHERE TAB1_NUMIDENT = '0854085408'");
            var rows = new global::ZvitData.MonthPers.FP0406B01_TAB1DataTable();
            // One manager serves both saves and is disposed when the using ends.
            using (var data = DataFactory.GetZInterface<IMonthPersData>())
            {
                foreach (string name in new[] { "Петренко", "Коваль" })
                {
                    System.Data.DataRow row = rows.NewRow();
                    row["TAB1_NUMIDENT"] = "0854085408";
                    row["TAB1_LN"] = name;
                    rows.Rows.Add(row);
                    // Saved on each pass: the first save sends the first row and the second save
                    // the added one, so two rows are expected.
                    data.UpdateFP0406B01_TAB1(rows);
                }
            }

            using (DbConnection con = db.NewConnect())
                Assert.Equal(2, db.FillTable(con, "SELECT TAB1_LN FROM FP0406B01_TAB1 WHERE TAB1_NUMIDENT = '0854085408'").Rows.Count);
        }

        /// <summary>The individual data's import finds a person's card whose rate type and first base (N12, A14) were left
        /// empty (null) by the empty fields it reads, and so makes no second card.</summary>
        [Fact]
        public void IndividualCardWithEmptyRateTypeAndBaseIsFoundByEmptyFields()
        {
            const long org = 900000044;
            var db = Db();
            var perDate = new DateTime(2015, 12, 1);
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM FINDANI WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", org);
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", org);
                // a form of its own: the form 946 that other tests make and delete
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) SELECT @org, 'T0044', 'ІНДАНІ' WHERE NOT EXISTS (SELECT 1 FROM FORM WHERE CODE = @org)", "org", (int)org);
                // RETURNING CODE gives the card key. Its FINDANI row sets only KPU_INN and leaves
                // the other fields null.
                long card = Convert.ToInt64(db.ExecuteScalar(con, "INSERT INTO CARD (IDORG, PERTYPE, PERDATE, FORM, CRTDATE) VALUES (@org, 6, @perdate, @org, @perdate) RETURNING CODE",
                    "org", org, "perdate", perDate));
                db.Execute(con, "INSERT INTO FINDANI (CARDCODE, KPU_INN) VALUES (@card, '2854085408')", "card", card);
            }
            using (var pfu = DataFactory.GetZInterface<IPFUData>())
                Assert.Single(pfu.FindIndQuery((int)org, perDate, org, "2854085408", "", "").Rows);
        }

        /// <summary>The organisation's users come as the chosen ones and every other user as the rest; the chosen ones saved back unchanged stay its users.</summary>
        [Fact]
        public void OrganisationsUsersAreTheChosenOnesAndStayItsUsersWhenSavedBack()
        {
            const long org = 900000993, member = 900000991, other = 900000992;
            var db = Db();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM IUSERORG WHERE IDORG = @org", "org", org);
                db.Execute(con, "DELETE FROM IUSER WHERE RCD IN (@member, @other)", "member", member, "other", other);
                db.Execute(con, "INSERT INTO IUSER (RCD, NAME, FIO) VALUES (@member, 'member-993', 'Член'), (@other, 'other-993', 'Інший')",
                    "member", member, "other", other);
                db.Execute(con, "INSERT INTO IUSERORG (IDIUSER, IDORG) VALUES (@member, @org)", "member", member, "org", org);
            }

            var users = DataFactory.GetZInterface<IAccUserData>();
            // all receives the users who are not chosen, and chosen receives the organisation's
            // own users.
            users.GetOrgUsersSel(org, out AccUserDS.IUSERDataTable all, out AccUserDS.IUSERDataTable chosen);
            Assert.Equal(member, Assert.Single(chosen).CODE);
            Assert.Contains(all, u => u.CODE == other);
            Assert.DoesNotContain(all, u => u.CODE == member);

            // Saving the chosen table back unchanged is expected to leave the membership as it
            // was.
            users.SaveOrgUsersSel(org, chosen);
            Assert.Equal(member, Assert.Single(users.GetOrgUsers(org)).CODE);
        }

        /// <summary>A restored organisation's documents of code 2 on PostgreSQL (IBackupData.ConvertNotCalssIfCard): the
        /// document of code 1 that has one of code 2 for the same form and period goes, and that one takes code 1.</summary>
        [Fact]
        public void DocumentsOfCodeTwoTakeThePlaceOfTheirDocumentsOfCodeOne()
        {
            var db = Db();
            const long org = 900000041;
            long kept;
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", org);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'T0041', 'Тестова форма')", "form", org);
                // Two cards with the same form, period type and date: IDREPCODE 1 here and 2 next.
                db.Execute(con, "INSERT INTO CARD (IDORG, PERTYPE, PERDATE, FORM, IDREPCODE) VALUES (@org, 1, @date, @form, 1)",
                    "org", org, "date", new DateTime(2024, 3, 1), "form", org);
                db.Execute(con, "INSERT INTO CARD (IDORG, PERTYPE, PERDATE, FORM, IDREPCODE) VALUES (@org, 1, @date, @form, 2)",
                    "org", org, "date", new DateTime(2024, 3, 1), "form", org);
                // The card with IDREPCODE 2 is the one expected to survive.
                kept = Convert.ToInt64(db.FillTable(con, "SELECT CODE FROM CARD WHERE IDORG = @org AND IDREPCODE = 2", "org", org).Rows[0][0]);
            }

            // Expected to delete the code 1 card and set the surviving card's IDREPCODE to 1.
            DataFactory.GetZInterface<IBackupData>().ConvertNotCalssIfCard(org);

            using (DbConnection con = db.NewConnect())
            {
                var cards = db.FillTable(con, "SELECT CODE, IDREPCODE FROM CARD WHERE IDORG = @org", "org", org);
                Assert.Single(cards.Rows);
                Assert.Equal(kept, Convert.ToInt64(cards.Rows[0]["CODE"]));
                Assert.Equal(1, Convert.ToInt32(cards.Rows[0]["IDREPCODE"]));
            }
        }

        /// <summary>A restored document of a code above 1 with no parent on PostgreSQL (IBackupData.UpdateClassifIDParent
        /// with no list): it gets as its parent the document of code 1 of the same form, period and movement.</summary>
        [Fact]
        public void DocumentsWithNoParentGetTheirDocumentOfCodeOneAsParent()
        {
            var db = Db();
            const long org = 900000042;
            long parent, child;
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", org);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'T0042', 'Тестова форма')", "form", org);
                db.Execute(con, "INSERT INTO CARD (IDORG, PERTYPE, PERDATE, FORM, MOVETYPE, IDREPCODE) VALUES (@org, 1, @date, @form, 0, 1)",
                    "org", org, "date", new DateTime(2024, 3, 1), "form", org);
                // The card with IDREPCODE 3 shares the form, period and MOVETYPE 0 with the code 1
                // card, and has no IDPARENT.
                db.Execute(con, "INSERT INTO CARD (IDORG, PERTYPE, PERDATE, FORM, MOVETYPE, IDREPCODE) VALUES (@org, 1, @date, @form, 0, 3)",
                    "org", org, "date", new DateTime(2024, 3, 1), "form", org);
                // Both keys are read back, since the database generated them.
                parent = Convert.ToInt64(db.FillTable(con, "SELECT CODE FROM CARD WHERE IDORG = @org AND IDREPCODE = 1", "org", org).Rows[0][0]);
                child = Convert.ToInt64(db.FillTable(con, "SELECT CODE FROM CARD WHERE IDORG = @org AND IDREPCODE = 3", "org", org).Rows[0][0]);
            }

            DataFactory.GetZInterface<IBackupData>().UpdateClassifIDParent(null);

            using (DbConnection con = db.NewConnect())
                Assert.Equal(parent, Convert.ToInt64(db.FillTable(con, "SELECT IDPARENT FROM CARD WHERE CODE = @code", "code", child).Rows[0][0]));
        }

        /// <summary>An update's statement with a file on PostgreSQL (IUpdaterUtils.RunSQLBlob): the file's bytes go where
        /// the statement names them (:h, offset, '_', length), and a cast of the statement's own (::) stays as written.</summary>
        [Fact]
        public void UpdateStatementPutsItsFileIntoTheBaseBesideACast()
        {
            var db = Db();
            const long id = 900000051;
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM SIGNFILE_M WHERE SIGNFILE_M_ID = @id", "id", id);
                db.Execute(con, "INSERT INTO SIGNFILE_M (SIGNFILE_M_ID, IDORG, NAME) VALUES (@id, @id, 'Наказ')", "id", id);
            }

            // The name :h00000001_00000003 means offset 1 and length 3, so of the bytes 9, 1, 2, 3
            // only 1, 2, 3 go in. The ::varchar cast must be left as written.
            string error = DataFactory.GetZInterface<IUpdaterUtils>().RunSQLBlob(
                "INSERT INTO SIGNFILE_D (SIGNFILE_D_ID, SIGNFILE_M_ID, FILENAME, FILEDATA) VALUES (900000051, 900000051, 'nakaz.pdf'::varchar, :h00000001_00000003)",
                new byte[] { 9, 1, 2, 3 });

            // An empty string means the statement ran without error.
            Assert.Equal(string.Empty, error);
            using (DbConnection con = db.NewConnect())
                Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])db.FillTable(con, "SELECT FILEDATA FROM SIGNFILE_D WHERE SIGNFILE_M_ID = @id", "id", id).Rows[0][0]);
        }

        /// <summary>An update's statement that the base refuses (IUpdaterUtils.RunSQL) throws the base's own error, also where
        /// that error quotes a value holding "line" and commas.</summary>
        [Fact]
        public void UpdateStatementThatTheBaseRefusesThrowsTheBaseError()
        {
            // IDORG receives text that holds "line" and commas. The driver's PostgresException is
            // expected to come through as it is.
            var ex = Assert.Throws<Npgsql.PostgresException>(() => DataFactory.GetZInterface<IUpdaterUtils>().RunSQL(
                "INSERT INTO SIGNFILE_M (SIGNFILE_M_ID, IDORG, NAME) VALUES (900000052, 'line two, three', 'Наказ')"));
            // 22P02 is PostgreSQL's code for invalid text representation, raised here when the
            // text is cast to the key column.
            Assert.Equal("22P02", ex.SqlState);
        }
    }
}

/*
 * Integration tests that drive the partner book through the Partner implementation of IPartner,
 * and through IPartnerData and the DBF import classes, against a live database obtained from
 * DataFactory. Most tests first delete the partners and groups stored under their own organisation
 * code, which is Org plus an offset. Separate codes keep the tests from sharing rows, and the
 * deletes let a test run again on a filled database. Rows are seeded either with raw SQL through
 * IZvData or ZvData.DB.ExecuteNC, or with DataSetUpdate of a PartnerDS whose new rows carry
 * negative codes. The results are then checked through the interface's read methods. The static
 * constructor registers the startup connection type once, and the instance constructor clears the
 * ambient transaction before each test.
 */
using System.Data.Common;
using System.Linq;
using MELVILIA.Config;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>The partner book (the published IPartner) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgPartnerTests
    {
        /// <summary>
        /// Base organisation code. Each test adds its own offset (0, 1, 4, 5, 7 and so on), so its
        /// cleanup DELETEs remove only rows seeded under that code, and tests can run in any order.
        /// </summary>
        private const long Org = 900000133;

        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one. Setting
        /// Transaction.Current to null means connections the test opens are not enlisted in an
        /// ambient transaction left on the thread.
        /// </summary>
        public PgPartnerTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        /// <summary>
        /// Runs once, before the first test touches the class. It registers SingleDbStartupConnect
        /// as the type for IStartupConnect in the environment's provider, ahead of every
        /// DataFactory call made in the tests.
        /// </summary>
        static PgPartnerTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>
        /// As the mail's sender check does (CheckUpdate.CheckUpdatePartner): a partner added to the firm's group of
        /// those created automatically is found by its EDRPOU and department, its empty name filled and written back.
        /// </summary>
        [Fact]
        public void PartnerIsAddedFoundByItsEdrpouAndItsNameWrittenBack()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            // The cleanup connection is disposed before any Partner call, so the later calls see
            // the deletes on their own connections.
            using (DbConnection con = db.NewConnect())
            {
                // Partners must be deleted before groups: the subquery finds the org's partners
                // through HBPARTNERGRP, so deleting the groups first would leave those partners
                // unreachable.
                db.Execute(con, "DELETE FROM HBPARTNER WHERE IDPARTNERGRP IN (SELECT CODE FROM HBPARTNERGRP WHERE IDORG = @org)", "org", Org);
                db.Execute(con, "DELETE FROM HBPARTNERGRP WHERE IDORG = @org", "org", Org);
            }
            IPartner partner = new Partner();
            long grp = partner.CheckExistsPartnerGrp(Org);
            Assert.Equal(grp, partner.CheckExistsPartnerGrp(Org));

            var ds = new PartnerDS();
            PartnerDS.HBPARTNERRow added = ds.HBPARTNER.NewHBPARTNERRow();
            // A negative CODE marks the row as new. After DataSetUpdate the test expects the
            // generated positive key to be written back into this same row object.
            added.CODE = -1;
            added.IDPARTNERGRP = grp;
            added.NUM = "87654321";
            added.DEPT = "3";
            ds.HBPARTNER.AddHBPARTNERRow(added);
            partner.DataSetUpdate(ds);
            Assert.True(added.CODE > 0);

            // The partner was stored with department "3", so a lookup with a null department must
            // not match it, and 0 stands for "not found".
            Assert.Equal(0, partner.GetPartnerCodeByEDRPOU("87654321", null, Org));
            Assert.Equal(added.CODE, partner.GetPartnerCodeByEDRPOU("87654321", "3", Org));
            // The single-partner set comes back in HBPARTNERONE. NAME was never set, so it must
            // read as null; filling it and calling DataSetUpdate writes the change back.
            PartnerDS one = partner.GetPartnerDSByEDRPOU("87654321", "3", Org);
            Assert.True(Assert.Single(one.HBPARTNERONE).IsNAMENull());
            one.HBPARTNERONE[0].NAME = "ТОВ Партнер";
            partner.DataSetUpdate(one);

            // Reading the whole book must show exactly one group, which is the same code that
            // CheckExistsPartnerGrp returned, and one partner carrying the name written through
            // HBPARTNERONE.
            PartnerDS book = partner.GetPartnerDS(Org);
            Assert.Equal(grp, Assert.Single(book.HBPARTNERGRP).CODE);
            Assert.Equal("ТОВ Партнер", Assert.Single(book.HBPARTNER).NAME);

            // The certificate state is set by org and EDRPOU but read back by code. CERTSTATE
            // holds the enum's numeric value, hence the cast.
            partner.SetPartnerCertActual(Org, "87654321");
            Assert.Equal((int)PartnerCertState.HasActualCert, Assert.Single(partner.GetPartnerDSByCode(added.CODE).HBPARTNERONE).CERTSTATE);
        }

        /// <summary>
        /// As the partner list (UCPartnerRst) moves a partner to another group and deletes one, and the automatic sending
        /// to partners (PrimarySendToContProcItem.PreStart) reads the ends of the licences known, by EDRPOU.
        /// </summary>
        [Fact]
        public void PartnerIsMovedAndDeletedAndTheKnownLicencesRead()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            // These four codes are taken from RETURNING CODE, so the assertions below can refer to
            // rows seeded by raw SQL.
            long from, to, moved, deleted;
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM HBPARTNER WHERE IDPARTNERGRP IN (SELECT CODE FROM HBPARTNERGRP WHERE IDORG = @org)", "org", Org + 1);
                db.Execute(con, "DELETE FROM HBPARTNERGRP WHERE IDORG = @org", "org", Org + 1);
                // In PostgreSQL, RETURNING CODE makes ExecuteScalar yield the generated key as an
                // object, which Convert.ToInt64 turns into a long.
                from = System.Convert.ToInt64(db.ExecuteScalar(con, "INSERT INTO HBPARTNERGRP (IDORG, NUM, NAME) VALUES (@org, 1, 'Перша') RETURNING CODE", "org", Org + 1));
                to = System.Convert.ToInt64(db.ExecuteScalar(con, "INSERT INTO HBPARTNERGRP (IDORG, NUM, NAME) VALUES (@org, 2, 'Друга') RETURNING CODE", "org", Org + 1));
                moved = System.Convert.ToInt64(db.ExecuteScalar(con, "INSERT INTO HBPARTNER (IDPARTNERGRP, NUM, LASTLICDATE) VALUES (@grp, '11111111', @d) RETURNING CODE", "grp", from, "d", new System.DateTime(2030, 1, 1)));
                deleted = System.Convert.ToInt64(db.ExecuteScalar(con, "INSERT INTO HBPARTNER (IDPARTNERGRP, NUM, LASTLICDATE) VALUES (@grp, '22222222', @d) RETURNING CODE", "grp", from, "d", System.DateTime.MinValue));
                db.Execute(con, "INSERT INTO HBPARTNER (IDPARTNERGRP, NUM) VALUES (@grp, '33333333')", "grp", from);
            }
            IPartner partner = new Partner();
            // The states are keyed by EDRPOU. Only two entries are expected, so the partner with
            // no LASTLICDATE, '33333333', must be left out.
            var states = partner.GetPartnerLicStates(Org + 1);
            Assert.Equal(2, states.Count);
            Assert.Equal(new System.DateTime(2030, 1, 1), states["11111111"]);
            // The minimum date is checked loosely: any value within a year of DateTime.MinValue
            // passes, not only exact equality.
            Assert.True(states["22222222"] < System.DateTime.MinValue.AddYears(1));

            // Moves the chosen partner codes into the group `to` within org Org+1.
            partner.ExecPartnerAction(Org + 1, to, new System.Collections.Generic.List<long> { moved }, PartnerAction.MOVE_PARTNER_GROUP);
            partner.ExecPartnerAction(Org, -1, new System.Collections.Generic.List<long> { deleted }, PartnerAction.Delete);
            Assert.Equal(to, partner.GetPartnerDSByCode(moved).HBPARTNERONE[0].IDPARTNERGRP);
            Assert.Single(partner.GetPartnerDSByCode(deleted).HBPARTNERONE);
            partner.ExecPartnerAction(Org + 1, -1, new System.Collections.Generic.List<long> { deleted }, PartnerAction.Delete);
            Assert.Empty(partner.GetPartnerDSByCode(deleted).HBPARTNERONE);

            // The group `from` now holds only '33333333', since '11111111' was moved and
            // '22222222' deleted. Clearing it must leave just the moved partner in the org's book.
            // The cast narrows the long group code to the int the method takes.
            partner.ClearPartnerGroup((int)from);
            Assert.Single(partner.GetPartnerDS(Org + 1).HBPARTNER);
        }
        /// <summary>
        /// As the invoices' import and the sending to partners find a partner by its individual tax number
        /// (IPartner.GetEdrpouByIPN, CheckPartnerDSByIPN): its EDRPOU and department, in the firm's groups only.
        /// </summary>
        [Fact]
        public void PartnerIsFoundByItsTaxNumberWithItsDepartment()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            // Partner is created before the connection because CheckExistsPartnerGrp is called
            // inside the insert's parameter list, to get the org's group.
            IPartner partner = new Partner();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM HBPARTNER WHERE IDPARTNERGRP IN (SELECT CODE FROM HBPARTNERGRP WHERE IDORG = @org)", "org", Org + 5);
                db.Execute(con, "DELETE FROM HBPARTNERGRP WHERE IDORG = @org", "org", Org + 5);
                // One partner carries EDRPOU, department and individual tax number, so the lookups
                // below can be checked against all three.
                db.Execute(con, "INSERT INTO HBPARTNER (IDPARTNERGRP, NUM, DEPT, INDTAXNUM) VALUES (@grp, '87654321', '3', '876543210123')",
                    "grp", partner.CheckExistsPartnerGrp(Org + 5));
            }

            string dept;
            // The EDRPOU is the return value and the department comes back through the out
            // parameter.
            Assert.Equal("87654321", partner.GetEdrpouByIPN("876543210123", Org + 5, out dept));
            Assert.Equal("3", dept);
            // The check by tax number also compares the department: "3" matches the stored row and
            // "4" must not.
            Assert.True(partner.CheckPartnerDSByIPN("876543210123", Org + 5, "3"));
            Assert.False(partner.CheckPartnerDSByIPN("876543210123", Org + 5, "4"));
            // The same tax number under Org+6, which has no such partner, must give an empty
            // string, so the lookup stays within the org's groups.
            Assert.Equal(string.Empty, partner.GetEdrpouByIPN("876543210123", Org + 6, out dept));
        }

        /// <summary>
        /// As the partner's card saves a changed ban of its document flow (UCPartner.SaveData: the event, then DataSetUpdate) and
        /// the list's Заборонити документообіг з контрагентами sets it for the chosen (UCPartnerRst: the event, then
        /// UpdatePartnerColumn): the partner is banned and both events are in its history.
        /// </summary>
        [Fact]
        public void PartnersDocumentFlowIsForbiddenAndTheEventsKept()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            IPartner partner = new Partner();
            long code;
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM HBPARTNER WHERE IDPARTNERGRP IN (SELECT CODE FROM HBPARTNERGRP WHERE IDORG = @org)", "org", Org + 7);
                db.Execute(con, "DELETE FROM HBPARTNERGRP WHERE IDORG = @org", "org", Org + 7);
                db.Execute(con, "INSERT INTO HBPARTNER (IDPARTNERGRP, NUM, NAME) VALUES (@grp, '87654321', 'ТОВ Партнер')", "grp", partner.CheckExistsPartnerGrp(Org + 7));
                code = partner.GetPartnerCodeByEDRPOU("87654321", null, Org + 7);
            }
            PartnerDS card = partner.GetPartnerDSByCode(code);
            card.HBPARTNERONE[0].NAME = "ТОВ Партнер 2";
            // The card's order is followed: the history event is saved first, then DataSetUpdate
            // writes the changed name together with DFDENIED 0.
            card.HBPARTNERONE[0].DFDENIED = 0;
            partner.SavePartnerHistoryEvent(code, PartnerEventKind.DFDeniedUnbloked);
            partner.DataSetUpdate(card);

            partner.SavePartnerHistoryEvent(code, PartnerEventKind.SetPartnerDfDenied);
            // Writes value 1 into column DFDENIED for each code key of the dictionary. The type
            // argument names the column's type, short here.
            partner.UpdatePartnerColumn(new System.Collections.Generic.Dictionary<long, object> { { code, 1 } }, "DFDENIED", typeof(short));

            PartnerDS.HBPARTNERONERow saved = partner.GetPartnerDSByCode(code).HBPARTNERONE[0];
            // Name and flag are compared together. The name comes from DataSetUpdate and the flag
            // from UpdatePartnerColumn, so the test shows the column update left the renamed row
            // intact.
            Assert.Equal(new object[] { "ТОВ Партнер 2", 1 }, new object[] { saved.NAME, saved.DFDENIED });
            // History is read by org and ordered by CODE to get insertion order. EVENTKIND is
            // expected to hold each enum member's name as a string.
            using (IPartnerData data = DataFactory.GetZInterface<IPartnerData>())
                Assert.Equal(new[] { "DFDeniedUnbloked", "SetPartnerDfDenied" },
                    data.GetPartnerHistoryByIdOrg(Org + 7).OrderBy(h => h.CODE).Select(h => h.EVENTKIND).ToArray());
        }
        /// <summary>
        /// The partner's card → Історія → Додати запис, Зберегти (UCPartner: DataSetUpdate of its set): the record comes back
        /// when the card opens again, beside the ban of its document flow; the ban's protocol takes no record for an event.
        /// </summary>
        [Fact]
        public void PartnersHistoryRecordIsSavedWithItsCard()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            IPartner partner = new Partner();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM HBPARTNER WHERE IDPARTNERGRP IN (SELECT CODE FROM HBPARTNERGRP WHERE IDORG = @org)", "org", Org + 4);
                db.Execute(con, "DELETE FROM HBPARTNERGRP WHERE IDORG = @org", "org", Org + 4);
                db.Execute(con, "INSERT INTO HBPARTNER (IDPARTNERGRP, NUM, NAME) VALUES (@grp, '87654321', 'ТОВ Партнер')", "grp", partner.CheckExistsPartnerGrp(Org + 4));
            }
            long code = partner.GetPartnerCodeByEDRPOU("87654321", null, Org + 4);
            // An event is stored before the card opens, so the card's history already holds an
            // event row when the manual record is added.
            partner.SavePartnerHistoryEvent(code, PartnerEventKind.SetPartnerDfDenied);
            PartnerDS card = partner.GetPartnerDSByCode(code);
            // Code -1 marks the record as new and it is tied to the partner's code. Its timestamp
            // is set one second ahead, later than the event just saved.
            card.HBPARTNERHISTORY.AddHBPARTNERHISTORYRow(-1, "Н-1", code, "Стара назва", null, System.DateTime.Now.AddSeconds(1), null);
            partner.DataSetUpdate(card);

            // Event rows have EVENTKIND and no NUM, while manual records are the reverse. Each row
            // therefore renders either as "kind|" or as "|num text". The event is expected first.
            Assert.Equal(new[] { "SetPartnerDfDenied|", "|Н-1 Стара назва" }, partner.GetPartnerDSByCode(code).HBPARTNERHISTORY
                .Select(h => (h.IsEVENTKINDNull() ? "" : h.EVENTKIND) + "|" + (h.IsNUMNull() ? "" : h.NUM + " " + h.HISTORYTEXT)).ToArray());
            Assert.True(((System.Data.DataRow)Assert.Single(partner.GetPartnerDfHistory(Org + 4, System.DateTime.MinValue, System.DateTime.MinValue).PARTNDFHIST.Rows)).IsNull("DTEND"));
        }

        /// <summary>
        /// Контрагенти → Протокол заборони на відправку (UCPartnerDFRep): each ban of the firm's partners from the event that set it
        /// to the one that lifted it, those of the period chosen.
        /// </summary>
        [Fact]
        public void PartnersBansAreListedInTheProtocol()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            IPartner partner = new Partner();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM HBPARTNER WHERE IDPARTNERGRP IN (SELECT CODE FROM HBPARTNERGRP WHERE IDORG = @org)", "org", Org + 9);
                db.Execute(con, "DELETE FROM HBPARTNERGRP WHERE IDORG = @org", "org", Org + 9);
                db.Execute(con, "INSERT INTO HBPARTNER (IDPARTNERGRP, NUM, NAME, DEPT) VALUES (@grp, '87654321', 'ТОВ Партнер', '2')", "grp", partner.CheckExistsPartnerGrp(Org + 9));
            }
            long code = partner.GetPartnerCodeByEDRPOU("87654321", "2", Org + 9);
            // Three events in order: a ban set, that ban cleared, then DFDeniedEdRPOUUnbloked.
            foreach (PartnerEventKind kind in new[] { PartnerEventKind.SetPartnerDfDenied, PartnerEventKind.ClearPartnerDfDenied, PartnerEventKind.DFDeniedEdRPOUUnbloked })
                partner.SavePartnerHistoryEvent(code, kind);

            // Each protocol row gives EDRPOU, SHORTNAME (from the partner's NAME), DEPTCODE and
            // whether the ban is still open. Two rows are expected: the first closed by the clear,
            // the second open.
            var bans = partner.GetPartnerDfHistory(Org + 9, System.DateTime.MinValue, System.DateTime.MinValue).PARTNDFHIST.Rows.Cast<System.Data.DataRow>()
                .Select(r => new object[] { r["EDRPOU"], r["SHORTNAME"], r["DEPTCODE"], r.IsNull("DTEND") }).ToArray();
            Assert.Equal(new[] { new object[] { "87654321", "ТОВ Партнер", "2", false }, new object[] { "87654321", "ТОВ Партнер", "2", true } }, bans);
            // from tomorrow: only the ban still in force
            Assert.Single(partner.GetPartnerDfHistory(Org + 9, System.DateTime.Today.AddDays(1), System.DateTime.MinValue).PARTNDFHIST.Rows);
        }

        /// <summary>
        /// Контрагенти → Експорт в DBF (PartnerExportHelper.ExportToDBF) of all the firm's partners, their addresses beside them;
        /// Експорт в XML of the chosen ones.
        /// </summary>
        [Fact]
        public void PartnersAreExportedToDbfAndXml()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            IPartner partner = new Partner();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM HBPARTNER WHERE IDPARTNERGRP IN (SELECT CODE FROM HBPARTNERGRP WHERE IDORG = @org)", "org", Org + 10);
                db.Execute(con, "DELETE FROM HBPARTNERGRP WHERE IDORG = @org", "org", Org + 10);
                db.Execute(con, "INSERT INTO HBPARTNER (IDPARTNERGRP, NUM, NAME) VALUES (@grp, '87654321', 'ТОВ Партнер'), (@grp, '12345678', 'ТОВ Інший')", "grp", partner.CheckExistsPartnerGrp(Org + 10));
            }
            long code = partner.GetPartnerCodeByEDRPOU("87654321", null, Org + 10);
            // Only the first partner gets an address, so PARTNADR.DBF must contain exactly one
            // row.
            ZvData.DB.ExecuteNC("INSERT INTO HBPARTNERADR (IDPARTNER, JUR, ZIP) VALUES (@code, 1, '01001')", "code", code);

            // With the fourth argument true and an empty code list, the DBF export covers every
            // partner of the org. It yields three files, in this order.
            ZSprExportResult dbf = partner.Export(PartnerExpType.DBF, Org + 10, "11111111", true, new System.Collections.Generic.List<long>(), false);
            Assert.Equal(new[] { "PARTNER.DBF", "PARTNADR.DBF", "PARTNBNK.DBF" }, dbf.ExportItems.Select(i => i.FileName).ToArray());
            // A fresh folder under the temp path gives the written files unique paths, because the
            // DBF reader takes a file path, not bytes.
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString());
            System.IO.Directory.CreateDirectory(dir);
            foreach (ZSprExportItem item in dbf.ExportItems)
                System.IO.File.WriteAllBytes(System.IO.Path.Combine(dir, item.FileName), item.FileBody);
            // DBF character fields come back padded, so names are trimmed before comparing. Rows
            // are expected in seeding order.
            var names = global::ZvitInterface.DBF.TDBFImport.GetDataTable(System.IO.Path.Combine(dir, "PARTNER.DBF"), CodePage.CP_Unknown).Rows.Cast<System.Data.DataRow>().Select(r => ((string)r["NAME"]).Trim());
            Assert.Equal(new[] { "ТОВ Партнер", "ТОВ Інший" }, names.ToArray());
            Assert.Equal("01001", ((string)Assert.Single(global::ZvitInterface.DBF.TDBFImport.GetDataTable(System.IO.Path.Combine(dir, "PARTNADR.DBF"), CodePage.CP_Unknown).Rows.Cast<System.Data.DataRow>())["ZIP"]).Trim());
            System.IO.Directory.Delete(dir, true);

            // With the fourth argument false and one code in the list, the XML export must hold
            // only that partner, in a single file.
            ZSprExportItem xml = Assert.Single(partner.Export(PartnerExpType.XML, Org + 10, "11111111", false, new System.Collections.Generic.List<long> { code }, false).ExportItems);
            var read = new System.Data.DataSet();
            // The XML body is read back with DataSet.ReadXml, and the partners are expected in a
            // table named PARTNER.
            read.ReadXml(new System.IO.MemoryStream(xml.FileBody));
            Assert.Equal("ТОВ Партнер", Assert.Single(read.Tables["PARTNER"].Rows.Cast<System.Data.DataRow>())["NAME"]);
        }

        /// <summary>
        /// Монітор статусів документів (UCDFMon.SetPartnerDFStates) asks the exchange's state of its rows' partners by EDRPOU
        /// (GetDFStatuses), and the partners' list opened with chosen codes reads them (UCPartnerRst: GetPartnerByCodes).
        /// </summary>
        [Fact]
        public void PartnersStatesAndRowsAreReadByTheirCodes()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            IPartner partner = new Partner();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM HBPARTNER WHERE IDPARTNERGRP IN (SELECT CODE FROM HBPARTNERGRP WHERE IDORG = @org)", "org", Org + 8);
                db.Execute(con, "DELETE FROM HBPARTNERGRP WHERE IDORG = @org", "org", Org + 8);
                db.Execute(con, "INSERT INTO HBPARTNER (IDPARTNERGRP, NUM, NAME) VALUES (@grp, '87654321', 'ТОВ Партнер')", "grp", partner.CheckExistsPartnerGrp(Org + 8));
            }
            // Marks the seeded partner's certificate as actual, so GetDFStatuses has a known state
            // to report.
            partner.SetPartnerCertActual(Org + 8, "87654321");
            var states = new System.Collections.Generic.Dictionary<string, PartnerCertState> { { "87654321", PartnerCertState.Unknown }, { "11111111", PartnerCertState.Unknown } };
            // The dictionary is filled in place. A known EDRPOU gets HasActualCert, while an
            // EDRPOU with no partner in the org keeps the Unknown it was given.
            partner.GetDFStatuses(states, Org + 8);
            Assert.Equal(new[] { PartnerCertState.HasActualCert, PartnerCertState.Unknown }, new[] { states["87654321"], states["11111111"] });

            long code = partner.GetPartnerCodeByEDRPOU("87654321", null, Org + 8);
            // Reading by a list of codes must return one row carrying the partner's name.
            Assert.Equal("ТОВ Партнер", Assert.Single(partner.GetPartnerByCodes(new System.Collections.Generic.List<long> { code })).NAME);
        }

        /// <summary>
        /// Контрагенти → Експорт в DBF, the partner deleted, then Імпорт з DBF (PartnerImp.ImportDBFTables uploads the files as
        /// DocManager.GoFilesOnServer does, under random server names; no group active in the list) brings it back into the firm's group
        /// of those created automatically, with its address.
        /// </summary>
        [Fact]
        public void PartnersExportedToDbfAreImportedBack()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            IPartner partner = new Partner();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM HBPARTNER WHERE IDPARTNERGRP IN (SELECT CODE FROM HBPARTNERGRP WHERE IDORG = @org)", "org", Org + 11);
                db.Execute(con, "DELETE FROM HBPARTNERGRP WHERE IDORG = @org", "org", Org + 11);
            }
            long grp = partner.CheckExistsPartnerGrp(Org + 11);
            var ds = new PartnerDS();
            PartnerDS.HBPARTNERRow added = ds.HBPARTNER.NewHBPARTNERRow();
            added.CODE = -1;
            added.IDPARTNERGRP = grp;
            added.NUM = "87654321";
            added.NAME = "ТОВ Партнер";
            ds.HBPARTNER.AddHBPARTNERRow(added);
            partner.DataSetUpdate(ds);
            // The address, with a street name, is stored by raw SQL against the code DataSetUpdate
            // wrote back into the row.
            ZvData.DB.ExecuteNC("INSERT INTO HBPARTNERADR (IDPARTNER, JUR, ZIP, STREETNAME) VALUES (@code, 1, '01001', 'Хрещатик')", "code", added.CODE);

            ZSprExportResult dbf = partner.Export(PartnerExpType.DBF, Org + 11, "11111111", true, new System.Collections.Generic.List<long>(), false);
            // The address is removed before its partner, because it refers to the partner through
            // IDPARTNER. Both must be gone so that the import, not a leftover row, restores them.
            ZvData.DB.ExecuteNC("DELETE FROM HBPARTNERADR WHERE IDPARTNER = @code", "code", added.CODE);
            ZvData.DB.ExecuteNC("DELETE FROM HBPARTNER WHERE CODE = @code", "code", added.CODE);
            // Each exported file starts with only its client name. SaveFile stores the body at
            // index i and returns the list, which is reassigned each pass so the next call and the
            // import get the filled server names.
            var files = dbf.ExportItems.Select(i => new FileNamesSrv { clientFileName = i.FileName }).ToList();
            for (int i = 0; i < files.Count; i++)
                files = new UniImp().SaveFile(".DBF", dbf.ExportItems[i].FileBody, dbf.ExportItems[i].FileBody.Length, i, files);
            int dups = 0;
            string msg = null;
            var existing = new System.Collections.Generic.List<string>();
            // The files are imported by their server names into Org+11. dups, msg and existing are
            // updated through ref and are not asserted here.
            new DBFImport().ImportPartnerDBF(files.Select(f => f.serverFileName).ToList(), System.Guid.Empty, 0, Org + 11, -2, 3, ref dups, ref msg, ref existing, 1, false);

            long code = partner.GetPartnerCodeByEDRPOU("87654321", null, Org + 11);
            // The restored partner must land in the org's automatic group, grp, with its name, and
            // its address must bring back the street name.
            Assert.Equal(grp, partner.GetPartnerDSByEDRPOU("87654321", null, Org + 11).HBPARTNERONE[0].IDPARTNERGRP);
            Assert.Equal("ТОВ Партнер", partner.GetPartnerDSByEDRPOU("87654321", null, Org + 11).HBPARTNERONE[0].NAME);
            Assert.Equal("Хрещатик", partner.GetPartnerAdrFields(new[] { "STREETNAME" }, code, true)["STREETNAME"]);
        }

        /// <summary>
        /// Контрагенти → Експорт в XML, the partner deleted, then Імпорт з XML (PartnerImp.ImportXML hands the file to
        /// IPartner.ImportSpr) brings it back with its address; imported again, the firm has it and it is left.
        /// </summary>
        [Fact]
        public void PartnersExportedToXmlAreImportedBack()
        {
            IPartner partner = new Partner();
            // Only partners are cleared here. CheckExistsPartnerGrp then returns the org's
            // automatic group, either existing or newly made.
            ZvData.DB.ExecuteNC("DELETE FROM HBPARTNER WHERE IDPARTNERGRP IN (SELECT CODE FROM HBPARTNERGRP WHERE IDORG = @org)", "org", Org + 12);
            long grp = partner.CheckExistsPartnerGrp(Org + 12);
            var ds = new PartnerDS();
            PartnerDS.HBPARTNERRow added = ds.HBPARTNER.NewHBPARTNERRow();
            added.CODE = -1;
            added.IDPARTNERGRP = grp;
            added.NUM = "87654322";
            added.NAME = "ТОВ Партнер";
            ds.HBPARTNER.AddHBPARTNERRow(added);
            partner.DataSetUpdate(ds);
            ZvData.DB.ExecuteNC("INSERT INTO HBPARTNERADR (IDPARTNER, JUR, ZIP, STREETNAME) VALUES (@code, 1, '01001', 'Хрещатик')", "code", added.CODE);
            // Exports every partner of the org to XML, and the first file's bytes feed the imports
            // below.
            byte[] xml = partner.Export(PartnerExpType.XML, Org + 12, "11111111", true, new System.Collections.Generic.List<long>(), false).ExportItems[0].FileBody;
            ZvData.DB.ExecuteNC("DELETE FROM HBPARTNERADR WHERE IDPARTNER = @code", "code", added.CODE);
            ZvData.DB.ExecuteNC("DELETE FROM HBPARTNER WHERE CODE = @code", "code", added.CODE);

            // The first import must restore the deleted partner, counted as one imported, together
            // with its address.
            Assert.Equal(1, partner.ImportSpr(Org + 12, (int)grp, xml, 1L, false, System.Guid.Empty).SuccessullyImported);
            long code = partner.GetPartnerCodeByEDRPOU("87654322", null, Org + 12);
            Assert.Equal("Хрещатик", partner.GetPartnerAdrFields(new[] { "STREETNAME" }, code, true)["STREETNAME"]);
            // The same file imported again finds the partner already present, so it is counted as
            // one duplicate and not added.
            Assert.Equal(1, partner.ImportSpr(Org + 12, (int)grp, xml, 1L, false, System.Guid.Empty).DuplicateCount);
        }

        /// <summary>
        /// As the partners' details are fetched from the service of reference books (PartnerUtils hands them to
        /// IPartner.UpdateParnerAdrInfo): a partner's legal address gets the postal code and the address, and a partner
        /// without one gets a legal address made.
        /// </summary>
        [Fact]
        public void FetchedAddressesAreWrittenToThePartnersLegalAddresses()
        {
            IPartner partner = new Partner();
            // Addresses are deleted first, since their subquery joins partners to groups and would
            // find nothing once the partners were gone.
            ZvData.DB.ExecuteNC("DELETE FROM HBPARTNERADR WHERE IDPARTNER IN (SELECT P.CODE FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org)", "org", Org + 13);
            ZvData.DB.ExecuteNC("DELETE FROM HBPARTNER WHERE IDPARTNERGRP IN (SELECT CODE FROM HBPARTNERGRP WHERE IDORG = @org)", "org", Org + 13);
            long grp = partner.CheckExistsPartnerGrp(Org + 13);
            var ds = new PartnerDS();
            foreach (string num in new[] { "44444444", "55555555" })
            {
                PartnerDS.HBPARTNERRow row = ds.HBPARTNER.NewHBPARTNERRow();
                // Each new row gets its own negative code, -1 or -2, so the two unsaved rows stay
                // distinct in the set.
                row.CODE = num == "44444444" ? -1 : -2;
                row.IDPARTNERGRP = grp;
                row.NUM = num;
                ds.HBPARTNER.AddHBPARTNERRow(row);
            }
            partner.DataSetUpdate(ds);
            long withAddress = partner.GetPartnerCodeByEDRPOU("44444444", null, Org + 13);
            long without = partner.GetPartnerCodeByEDRPOU("55555555", null, Org + 13);
            // Only the first partner gets a legal address, with a ZIP the update must replace. The
            // second has none, so one must be created for it.
            ZvData.DB.ExecuteNC("INSERT INTO HBPARTNERADR (IDPARTNER, JUR, ZIP) VALUES (@code, 1, '00000')", "code", withAddress);

            // Each dictionary describes one fetched firm and is matched to a partner of the org by
            // org_edrpou. Its org_zip and org_city go into that partner's legal address.
            partner.UpdateParnerAdrInfo(new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>
            {
                new System.Collections.Generic.Dictionary<string, string> { { "org_edrpou", "44444444" }, { "org_zip", "01001" }, { "org_city", "Київ" } },
                new System.Collections.Generic.Dictionary<string, string> { { "org_edrpou", "55555555" }, { "org_zip", "02002" }, { "org_city", "Бровари" } },
            }, Org + 13);

            // The existing address's ZIP is replaced, and the partner that had no address now has
            // one with the fetched ZIP.
            Assert.Equal("01001", partner.GetPartnerAdrFields(new[] { "ZIP" }, withAddress, true)["ZIP"]);
            Assert.Equal("02002", partner.GetPartnerAdrFields(new[] { "ZIP" }, without, true)["ZIP"]);
        }

        /// <summary>
        /// A register's partners imported (IPartnerData.ImportPartnerRstAdr, whose map ImportPartnerRstAdrTel relinks the
        /// phones by): an address not yet stored, of a negative code, is stored for its partner and mapped from its own code.
        /// </summary>
        [Fact]
        public void ImportedNewAddressIsMappedFromItsOwnCode()
        {
            IPartner partner = new Partner();
            ZvData.DB.ExecuteNC("DELETE FROM HBPARTNERADR WHERE IDPARTNER IN (SELECT P.CODE FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org)", "org", Org + 14);
            ZvData.DB.ExecuteNC("DELETE FROM HBPARTNER WHERE IDPARTNERGRP IN (SELECT CODE FROM HBPARTNERGRP WHERE IDORG = @org)", "org", Org + 14);
            var ds = new PartnerDS();
            PartnerDS.HBPARTNERRow added = ds.HBPARTNER.NewHBPARTNERRow();
            added.CODE = -1;
            added.IDPARTNERGRP = partner.CheckExistsPartnerGrp(Org + 14);
            added.NUM = "66666666";
            ds.HBPARTNER.AddHBPARTNERRow(added);
            partner.DataSetUpdate(ds);
            long code = partner.GetPartnerCodeByEDRPOU("66666666", null, Org + 14);
            var imported = new PartnerDS();
            PartnerDS.HBPARTNERADRRow adr = imported.HBPARTNERADR.NewHBPARTNERADRRow();
            // Code -3 marks an address not yet stored. IDPARTNER 7 is the partner's code in the
            // imported register, not in the database.
            adr.CODE = -3;
            adr.IDPARTNER = 7;
            adr.JUR = 1;
            adr.ZIP = "01001";
            imported.HBPARTNERADR.AddHBPARTNERADRRow(adr);

            System.Collections.Generic.Dictionary<long, long> map;
            using (IPartnerData data = DataFactory.GetZInterface<IPartnerData>())
                map = data.ImportPartnerRstAdr(imported.HBPARTNERADR, new System.Collections.Generic.Dictionary<long, long> { { 7, code } });

            Assert.Equal(new long[] { -3 }, map.Keys.ToArray());
            // The address must be stored under the mapped partner, which is checked through its
            // ZIP.
            Assert.Equal("01001", partner.GetPartnerAdrFields(new[] { "ZIP" }, code, true)["ZIP"]);
        }
    }
}

using System;
using System.IO;
using System.Linq;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Backup;
using static Tests.ZvitServerDataFB.FbServerMenuTests;

namespace Tests.ZvitServerDataFB
{
    /// <summary>
    /// The first steps of the administration's and the books' items on Firebird, through the application server on the
    /// Firebird database of db/fb/create.sh, as the station calls it.
    /// </summary>
    public class FbAdmAndBooksTests
    {
        /// <summary>Адміністрування → Резервні копії → Створити: the whole base is written into the backup file.</summary>
        [Fact]
        public void TheWholeBaseIsBackedUpOnFirebird()
        {
            string file = Path.Combine(Path.GetTempPath(), "fb-backup-" + Guid.NewGuid().ToString("N") + ".ZBF");
            Served<IBackup>("Backup", backup => backup.CreateBackup(file, "1", new BakFirms { FullBackup = true }));
            Assert.True(new FileInfo(file).Length > 0);
        }

        /// <summary>
        /// Адміністрування → Ролі: the role's form bars the role from a group of forms in an organisation and its tree reads
        /// it back, then allows it again.
        /// </summary>
        [Fact]
        public void ARolesAccessToAGroupOfFormsIsSavedAndReadBackOnFirebird()
        {
            const int role = 900000495, org = 900000495;
            Fb("DELETE FROM ACCESSTOFORMS WHERE IDROLE = @role", "role", role);
            Served<IAccessToForms>("AccessToForms", access =>
            {
                Assert.Contains(0, access.GetAllGroupForms().Keys);
                access.InsertAccessToFormsNode(role.ToString(), org.ToString(), "0");
                AccessDS.AccessToFormsRow denied = Assert.Single(access.GetAccessToFormsForRole(role));
                Assert.Equal(org, denied.IDORG);
                Assert.Equal(0, denied.PART);
                access.DeleteAccessToFormsNode(role.ToString(), org.ToString(), "0");
                Assert.Empty(access.GetAccessToFormsForRole(role));
                Assert.Contains(0, access.GetAllPartForms().Keys);
            });
        }

        /// <summary>Адміністрування → Налаштування журналу подій: the settings open in their groups; the days saved delete the older records.</summary>
        [Fact]
        public void TheJournalsSettingsOpenAndDeleteOlderRecordsOnFirebird()
        {
            const long card = 900000496;
            Served<IJournalEvents>("JournalEvents", journal =>
            {
                Assert.Single(journal.GetLogsGroup().Rows);
                journal.DeleteEventsByCode(card);
                journal.SaveUserEvent(card, 0L, LogEnum.Info, DateTime.Today.AddDays(-40), "old", null, card, null, 0);
                int count = journal.GetMergedLogsCount();
                journal.SetDaysSaveJournal(30);
                journal.DeleteOldEvent(false);
                Assert.Equal(count - 1, journal.GetMergedLogsCount());
                journal.SetDaysSaveJournal(0);
            });
        }

        /// <summary>APMonitor → Очистити журнал: ClearUserEvents(0) deletes every user's records.</summary>
        [Fact]
        public void ClearingTheJournalDeletesItsRecordsOnFirebird()
        {
            Served<IJournalEvents>("JournalEvents", journal =>
            {
                journal.SaveUserEvent(900000498L, 8L, LogEnum.Info, DateTime.Today, "x", null, null, null, 0);
                journal.ClearUserEvents(0);
                Assert.Equal(0, journal.GetMergedLogsCount());
            });
        }

        /// <summary>Файл → Параметри організації → Зберегти: the organisation's SIUR connection and sending service's login are kept.</summary>
        [Fact]
        public void OrgParamsSaveTheSiurAndSendingServiceSettingsOnFirebird()
        {
            const long firm = 900000497;
            Served<IOrg>("Org", org =>
            {
                org.SetOrgSIURPrm(firm, 1, "10.0.0.5", "api.v1", 8080, "siur", "pwd", 0, new DateTime(2026, 1, 1, 7, 30, 0));
                Assert.Equal("siur", Assert.Single(org.GetOrgSIURPrm(firm, false).Rows.Cast<System.Data.DataRow>())["LOGIN"]);
                org.SetOrgSEVOVVPrm(new OrgSEVOVVPrm { IdOrg = firm, Login = "ovv", Passw = "p", EnablePrm = 1 });
                Assert.Equal(1, org.GetOrgSEVOVVPrm(firm).EnablePrm);
            });
        }

        /// <summary>Параметри організації → СІУР → Перевірити з'єднання: the readings of the organisation's SIUR service come into its books.</summary>
        [Fact]
        public void CheckingTheSiurConnectionLoadsItsReadingsOnFirebird()
        {
            const long firm = 900000501;
            using (var siur = new Tests.ZvitServerData.SiurService())
            {
                Served<IOrg>("Org", org => org.SetOrgSIURPrm(firm, 1, "127.0.0.1", "api.v1", siur.Port, "siur", "pwd", 0, DateTime.Today));
                Served<IWebSupport>("WebSupport", web => Assert.True(web.LoadSIURData(firm, 0L, true, new APIErrorInfo(ErrorRequestType.Host))));
            }
            var db = (global::ZvitServerData.IZvData)Activator.CreateInstance("ZvitServerDataFB", "ZvitServerDataFB.ZvDataMgr").Unwrap();
            using (var con = db.NewConnect("DataSource=localhost;Database=/var/lib/firebird/3.0/data/zvit.fdb;User=ZVIT;Password=zvit;Charset=UTF8"))
            {
                Assert.Equal("Бензин А-95", db.ExecuteScalar(con, "SELECT PRODNMNTS FROM HBTANKSTATE WHERE IDORG = @firm", "firm", firm));
                Assert.Equal("P-1", db.ExecuteScalar(con, "SELECT PUMPSERIAL FROM HBPUMPSTATE WHERE IDORG = @firm", "firm", firm));
            }
        }

        /// <summary>Адміністрування → Інформація про ліцензію → Зберегти: the organisation's package of forms is kept.</summary>
        [Fact]
        public void LicencesPackageOfFormsIsSavedOnFirebird()
        {
            const long firm = 900000500;
            Fb("DELETE FROM ORG WHERE CODE = @code", "code", firm);
            Fb("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@code, '12345678', 'Пакет')", "code", firm);
            Served<IOrg>("Org", org =>
            {
                org.ChangeOrgFormPackage(firm, 3);
                Assert.Equal(3, (int)Assert.Single(org.GetOrgInfo(firm, null)).FORMPART);
            });
            Fb("DELETE FROM ORG WHERE CODE = @code", "code", firm);
        }

        /// <summary>Файл → Нова організація through its certificates: the address's country is found in its book by its name.</summary>
        [Fact]
        public void ABooksRowIsFoundByItsNameOnFirebird()
        {
            Served<IRefBook>("RefBook", books => Assert.Equal("804", books.GetSprRowByName("УКРАЇНА", "HBCOUNTRY")["CODE"]));
        }

        /// <summary>Копіювати з попереднього періоду into a new year asks about the firm's founders only where it has one.</summary>
        [Fact]
        public void CopyingAsksAboutFoundersOnlyWhereTheFirmHasOneOnFirebird()
        {
            Served<IPersonSpr>("PersonSpr", persons => Assert.False(persons.CheckExistsShareHolder(900000498L)));
        }

        /// <summary>Адміністрування: a role's access to the templates of contracts is read back as its editor opens; strong protection expires the passwords.</summary>
        [Fact]
        public void ARolesAccessToContractTemplatesIsReadBackOnFirebird()
        {
            Served<IUser>("User", users =>
            {
                users.SetAccessToTmplDog("900000499", DogAccessToTmpl.Edit);
                Assert.Equal(DogAccessToTmpl.Edit, users.GetAccessToTmplDogForRole(900000499));
                users.SetAccessToTmplDog("900000499", DogAccessToTmpl.None);
                users.SetPassDateExpireToAll();
            });
        }

        /// <summary>
        /// Довідники → Адресна книга → Додати: the new address (CODE 0, no stored code yet) is saved under a code of the
        /// table's own and listed with the organisation's addresses of its kind; then deleted.
        /// </summary>
        [Fact]
        public void AnAddressAddedToTheBookIsSavedAndListedOnFirebird()
        {
            const long firm = 900000493;
            Fb("DELETE FROM ADDRBOOK WHERE RCVORG = @firm", "firm", firm);
            Served<IZMail>("ZMail", mail =>
            {
                var book = mail.GetAddrListByType(MailAddrType.AddrLocal, firm);
                MailAddrBookDS.ADDRBOOKRow row = book.NewADDRBOOKRow();
                row.CODE = 0;
                row.RCVTYPE = (int)MailAddrType.AddrLocal;
                row.RCVORG = firm;
                row.RCVNAME = "Бухгалтерія";
                row.TESTADDR = 1;
                book.AddADDRBOOKRow(row);
                MailAddrBookDS.ADDRBOOKRow saved = mail.SaveAddrList((MailAddrBookDS.ADDRBOOKDataTable)book.GetChanges(), MailAddrType.AddrLocal, firm, string.Empty, 0, true)
                    .Single(r => !r.IsRCVORGNull() && r.RCVORG == firm);
                Assert.Equal("Бухгалтерія", saved.RCVNAME);
                Assert.True(saved.CODE > 0);

                book = mail.GetAddrListByType(MailAddrType.AddrLocal, firm);
                book.Single(r => r.CODE == saved.CODE).Delete();
                Assert.DoesNotContain(mail.SaveAddrList((MailAddrBookDS.ADDRBOOKDataTable)book.GetChanges(), MailAddrType.AddrLocal, firm, string.Empty, 0, true), r => r.CODE == saved.CODE);
            });
        }

        /// <summary>
        /// Довідники → Показники рівнемірів/витратомірів → Додати запис: a tank's reading, as the book's list hands it over
        /// (CODE -1, the organisation), is stored under a code of the table's own and listed for the organisation.
        /// </summary>
        [Fact]
        public void ATanksReadingAddedIsListedOnFirebird()
        {
            const long firm = 900000494;
            Fb("DELETE FROM HBTANKSTATE WHERE IDORG = @firm", "firm", firm);
            Served<IRefBook>("RefBook", books =>
            {
                ZvitSprDesc desc = books.GetZvitSprConfigByName("HBTANKSTATE");
                System.Data.DataTable readings = books.GetSprTable("HBTANKSTATE", "IDORG", firm);
                System.Data.DataRow row = readings.NewRow();
                row["CODE"] = -1;
                row["IDORG"] = firm;
                row["DTCLIENT"] = new DateTime(2025, 3, 1, 8, 0, 0);
                row["TANKUID"] = "R-1";
                readings.Rows.Add(row);
                long code = books.InsertRow(desc.IdDictionary, readings.GetChanges(), firm);
                System.Data.DataRow listed = Assert.Single(books.GetSprTable("HBTANKSTATE", "IDORG", firm).Rows.Cast<System.Data.DataRow>());
                Assert.Equal(code, Convert.ToInt64(listed["CODE"]));
                Assert.Equal("R-1", listed["TANKUID"]);
            });
        }
    }
}

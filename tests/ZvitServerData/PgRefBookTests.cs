using System.Linq;
using System.Data;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using ZvitServerData.Spr;

namespace Tests.ZvitServerData
{
    /// <summary>The reference books (the published IRefBook, over config/ZVITSPR.XML) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgRefBookTests
    {
        public PgRefBookTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgRefBookTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>As the books' list (UCRefBookList) lists the books, opens the banks' book and adds, reads, changes and deletes a bank.</summary>
        [Fact]
        public void BookIsListedAndItsRowAddedReadAndDeleted()
        {
            IRefBook books = new RefBook();
            Assert.Equal("Банки", books.GetZvitSprList()["1"]["name"]);
            ZvData.DB.ExecuteNC("DELETE FROM HBBANK WHERE NUM = @num", "num", "999999");

            string err;
            DataTable banks = books.GetSpr(1, 0, true, false, out err);
            DataRow row = banks.NewRow();
            row["CODE"] = -1;
            row["NUM"] = "999999";
            row["NAME"] = "Тестовий банк";
            banks.Rows.Add(row);
            long code = books.InsertRow(1, banks.GetChanges(), 0);

            Assert.Equal("Тестовий банк", books.GetRecord(1, code)["NAME"]);
            Assert.Equal(code, System.Convert.ToInt64(books.GetRecord(1, "NUM", "999999")["CODE"]));
            Assert.Equal("Тестовий банк", books.GetRecordByFilter(1, 0, new System.Collections.Generic.Dictionary<string, object> { { "NUM", "999999" } })["NAME"]);
            Assert.Throws<System.ArgumentException>(() => books.GetRecord(1, "PASSWD", "x"));
            Assert.Single(books.GetSpr(1, 0, true, false, out err).Select("NUM = '999999'"));
            DataTable changed = books.GetSpr(1, 0, true, false, out err).Select("NUM = '999999'").CopyToDataTable();
            changed.Rows[0]["NAME"] = "Перейменований банк";
            books.UpdateRow(0, code.ToString(), 1, changed);
            Assert.Equal("Перейменований банк", books.GetRecord(1, code)["NAME"]);
            books.DeleteRow(0, code.ToString(), 1);
            Assert.Empty(books.GetRecord(1, code));
        }
            /// <summary>As the medical institution's card adds a department with a bed profile and a staff member, saves it, and deletes the department.</summary>
        [Fact]
        public void MedicalInstitutionsCardIsSavedAndItsDepartmentDeleted()
        {
            const long firm = 900000191;
            ZvData.DB.ExecuteNC("DELETE FROM LPU_SECT WHERE IDORG = @org", "org", firm);
            IRefBook books = new RefBook();
            DataSet card = books.GetMedicalInstitutionsCard(firm);
            DataRow sect = card.Tables["LPU_SECT"].NewRow();
            sect["IDORG"] = firm;
            sect["NAME"] = "Терапевтичне відділення";
            card.Tables["LPU_SECT"].Rows.Add(sect);
            DataRow bed = card.Tables["LPU_SECT_BED"].NewRow();
            bed["IDLPU_SECT"] = sect["CODE"];
            bed["NUM"] = "12";
            card.Tables["LPU_SECT_BED"].Rows.Add(bed);
            DataRow pers = card.Tables["LPU_SECT_PERSONS"].NewRow();
            pers["IDORG"] = firm;
            pers["IDLPU_SECT"] = sect["CODE"];
            pers["NAME"] = "Ковальчук Ганна";
            card.Tables["LPU_SECT_PERSONS"].Rows.Add(pers);
            books.SaveMedicalInstitutionsCard(card);
            card = books.GetMedicalInstitutionsCard(firm);
            DataRow saved = Assert.Single(card.Tables["LPU_SECT"].Select());
            Assert.True(System.Convert.ToInt64(saved["CODE"]) > 0);
            Assert.Equal("12", Assert.Single(saved.GetChildRows("Relations_LPU_SECT_BED"))["NUM"]);
            Assert.Equal("Ковальчук Ганна", Assert.Single(saved.GetChildRows("Relations_LPU_SECT_PERSONS"))["NAME"]);

            saved.Delete();
            books.SaveMedicalInstitutionsCard(card);
            Assert.Empty(books.GetMedicalInstitutionsCard(firm).Tables["LPU_SECT"].Rows);
            Assert.Equal(0L, System.Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM LPU_SECT_PERSONS WHERE IDORG = @org", "org", firm)));
        }
            /// <summary>As the SIUR readings' list (UCSIURSpr's tank gauges, a book of UCZvitSpr) opens the firm's readings, adds one and deletes it.</summary>
        [Fact]
        public void SIURReadingIsListedForTheFirmAddedAndDeleted()
        {
            const long firm = 900000192;
            ZvData.DB.ExecuteNC("DELETE FROM HBTANKSTATE WHERE IDORG = @org", "org", firm);
            IRefBook books = new RefBook();
            ZvitSprDesc desc = books.GetZvitSprConfigByName("HBTANKSTATE");
            DataTable readings = books.GetSprTable("HBTANKSTATE", "IDORG", firm);
            Assert.Empty(readings.Rows);
            DataRow row = readings.NewRow();
            row["DTCLIENT"] = new System.DateTime(2025, 3, 1, 8, 0, 0);
            row["TANKUID"] = "R-1";
            row["FUELVBP"] = "1200";
            row["ISBROKEN"] = false;
            readings.Rows.Add(row);
            long code = books.InsertRow(desc.IdDictionary, readings.GetChanges(), firm);

            readings = books.GetSprTable("HBTANKSTATE", "IDORG", firm);
            Assert.Equal("R-1", ((DataRow)Assert.Single(readings.Rows))["TANKUID"]);
            books.DeleteRow(firm, code.ToString(), desc.IdDictionary);
            Assert.Empty(books.GetSprTable("HBTANKSTATE", "IDORG", firm).Rows);
        }
            /// <summary>As the books' list imports a book's exported file in place of the firm's rows: a row the table refuses (no number) is counted apart.</summary>
        [Fact]
        public void ImportedFileReplacesTheFirmsRowsOfTheBook()
        {
            const long firm = 900000193;
            ZvData.DB.ExecuteNC("DELETE FROM HBDEPART WHERE IDORG = @org", "org", firm);
            IRefBook books = new RefBook();
            DataTable depts = books.GetSprTable("HBDEPART", "IDORG", firm);
            DataRow old = depts.NewRow();
            old["CODE"] = -1;
            old["NUM"] = "1";
            old["NAME"] = "Старий";
            depts.Rows.Add(old);
            books.InsertRow(3, depts.GetChanges(), firm);

            var file = new DataTable("HBDEPART");
            file.Columns.Add("CODE", typeof(long));
            file.Columns.Add("NUM", typeof(string));
            file.Columns.Add("NAME", typeof(string));
            file.Rows.Add(5L, "2", "Цех");
            file.Rows.Add(6L, null, "Без номера");
            int imported, errors;
            books.ImportFromDBF(file, "HBDEPART", true, firm, out imported, out errors);

            Assert.Equal(1, imported);
            Assert.Equal(1, errors);
            Assert.Equal("Цех", ((DataRow)Assert.Single(books.GetSprTable("HBDEPART", "IDORG", firm).Rows))["NAME"]);
        }
            /// <summary>As a record form's SprSettings asks a book's fields' settings: the banks' required, limited fields; the persons' card's table's too.</summary>
        [Fact]
        public void BooksFieldSettingsAreGivenByItsTable()
        {
            IRefBook books = new RefBook();
            var banks = books.GetAttributeSprBySprName("HBBANK");
            Assert.Equal("False", banks["NUM"]["dont_req"]);
            Assert.Equal("20", banks["NUM"]["maxlength"]);
            Assert.False(banks["CODE"].ContainsKey("maxlength"));
            Assert.Equal("20", books.GetAttributeSprBySprName("PHYSPERSONS")["NUM"]["maxlength"]);
        }

        /// <summary>
        /// The tags' book as FormHbTag keeps it: a firm's tag added, listed (its value as NAME, the description as DESCR)
        /// apart from another firm's, changed (the tags' history then reads the new text) and deleted only by its firm.
        /// </summary>
        [Fact]
        public void TheFirmsTagsAreAddedChangedAndDeletedApartFromOtherFirms()
        {
            const long firm = 900000031, other = 900000032;
            ZvData.DB.ExecuteNC("DELETE FROM HBTAG WHERE IDORG IN (@firm, @other)", "firm", firm, "other", other);
            IRefBook books = new RefBook();
            books.AddHbTag(firm, "Терміново", "до кінця дня");
            books.AddHbTag(other, "Чужий", "");

            DataRow tag = Assert.Single(books.GetHbTag(firm).Rows.Cast<DataRow>());
            Assert.Equal(new object[] { "Терміново", "до кінця дня" }, new[] { tag["NAME"], tag["DESCR"] });
            int code = System.Convert.ToInt32(tag["CODE"]);
            books.UpdateHbTag(code, "Архів", "");
            Assert.Equal("Архів", new Reps().LoadHBTagValueAndDescription(code));

            books.DeleteHbTag(other, code);
            Assert.Single(books.GetHbTag(firm).Rows.Cast<DataRow>());
            books.DeleteHbTag(firm, code);
            Assert.Empty(books.GetHbTag(firm).Rows);
            Assert.Single(books.GetHbTag(other).Rows.Cast<DataRow>());
        }

        /// <summary>As the books' list (UCZvitSpr) adds a tax inspection, the book keyed by the code (NUM) the user types: the row is stored under that code, letters too (the dialog's NUM is text).</summary>
        [Fact]
        public void TaxInspectionIsAddedUnderItsTypedCode()
        {
            ZvData.DB.ExecuteNC("DELETE FROM HBTAXINSP WHERE NUM = @num", "num", "26a50");
            IRefBook books = new RefBook();
            string err;
            DataTable insps = books.GetSpr(8, 0, true, false, out err);
            DataRow row = insps.NewRow();
            row["NUM"] = "26a50";
            row["NAME"] = "ДПІ у Печерському районі";
            insps.Rows.Add(row);
            books.InsertRow(8, insps.GetChanges(), 0);
            Assert.Equal("ДПІ у Печерському районі", books.GetRecord(8, "NUM", "26a50")["NAME"]);
        }

        /// <summary>As the books' list (UCRefBookList) edits and deletes a tax inspection, by the book's key NUM (the book has no CODE).</summary>
        [Fact]
        public void TaxInspectionIsChangedAndDeletedByItsCode()
        {
            ZvData.DB.ExecuteNC("DELETE FROM HBTAXINSP WHERE NUM = @num", "num", "2651");
            ZvData.DB.ExecuteNC("INSERT INTO HBTAXINSP (NUM, NAME) VALUES (@num, 'ДПІ')", "num", "2651");
            IRefBook books = new RefBook();
            string err;
            DataTable changed = books.GetSpr(8, 0, true, false, out err).Select("NUM = '2651'").CopyToDataTable();
            changed.Rows[0]["NAME"] = "ДПІ у Шевченківському районі";
            books.UpdateRow(0, "2651", 8, changed);
            Assert.Equal("ДПІ у Шевченківському районі", books.GetRecord(8, "NUM", "2651")["NAME"]);
            books.DeleteRow(0, "2651", 8);
            Assert.Empty(books.GetSpr(8, 0, true, false, out err).Select("NUM = '2651'"));
        }

        /// <summary>
        /// As Нова організація through its certificates (UCWOCertLoadFromDisc.ParceCertData) finds the address's country and
        /// locality in the books by their names, the locality within its region.
        /// </summary>
        [Fact]
        public void BooksRowIsFoundByItsName()
        {
            IRefBook books = new RefBook();
            Assert.Equal("804", books.GetSprRowByName("Україна", "HBCOUNTRY")["CODE"]);
            ZvData.DB.ExecuteNC("DELETE FROM HBLOCALITY WHERE CODE = @code", "code", 900000144);
            ZvData.DB.ExecuteNC("INSERT INTO HBLOCALITY (CODE, NAME, REGION) VALUES (@code, 'БРОВАРИ', 10)", "code", 900000144);
            Assert.Equal("900000144", books.GetSprRowByName("Бровари", "HBLOCALITY", "REGION", "10")["CODE"]);
            ZvData.DB.ExecuteNC("DELETE FROM HBLOCALITY WHERE CODE = @code", "code", 900000144);
        }
    }
}

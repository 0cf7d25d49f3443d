/*
 * Runs the universal import end to end against the database. SaveTemplate writes a form and a
 * template that maps Excel columns to the form's MAIN table, and WriteFile builds an xlsx of three
 * data rows. The test then reads the template's parameters, uploads the file in two chunks, runs
 * ImportDoc and checks the protocol and the cards that ImportedInvoices reads back. The template
 * must be saved before GetTemplateParams, and the upload must come before ImportDoc. Org and Form
 * are fixed numbers, so each run deletes and reuses the same rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using MELVILIA.Config;
using NPOI.XSSF.UserModel;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>The universal import of documents (the published IUniImp) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgUniImpTests
    {
        public const long Org = 900000191;
        public const int Form = 900000191;

        public PgUniImpTests()
        {
            // Clears the ambient transaction so the database calls below run without an enclosing
            // one.
            System.Transactions.Transaction.Current = null;
        }

        static PgUniImpTests()
        {
            // Registers SingleDbStartupConnect as the IStartupConnect type once, before the
            // class's tests run.
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>
        /// A template of the tax invoice's form (its table MAIN is FJ1201002_MAIN) as the template's card saves it: the
        /// columns EDRPOU, PERDATE, PERTYPE, the key NUM, the column TYPE into NAKL_TYPE and DATE into N11; its code.
        /// </summary>
        public static int SaveTemplate(IUniImp uniImp)
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                // Removes what an earlier run left, the rows keyed by the form before the form
                // itself.
                db.Execute(con, "DELETE FROM CARD WHERE FORM = @form", "form", Form);
                db.Execute(con, "DELETE FROM IUTEMPLATE WHERE FORMCODE = @form", "form", Form);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J1201002', 'Податкова накладна')", "form", Form);
            }
            // The dataset for code 0 supplies the tables and relations that are filled below.
            DataSet ds = uniImp.GetTemplateByCode(0);
            DataRow tmpl = ds.Tables["IUTEMPLATE"].Rows.Add();
            tmpl["NAME"] = "Накладні з Excel";
            tmpl["IMPTYPE"] = (short)FileExtExpSAPType.XLS;
            tmpl["FORMCODE"] = Form;
            tmpl["PKEDRPOU"] = "EDRPOU";
            tmpl["PKPERDATE"] = "PERDATE";
            tmpl["PKPERTYPE"] = "PERTYPE";
            DataRow tab = ds.Tables["IUTMPLTST"].Rows.Add();
            // relMAIN ties the table row to the template. relTMPL ties each field row to that
            // table row, and relMAINPK ties the key row to the template.
            tab.SetParentRow(tmpl, ds.Relations["relMAIN"]);
            // Each pair is a file column and then a document column: TYPE fills NAKL_TYPE and DATE
            // fills N11, both in MAIN.
            foreach (var map in new[] { new[] { "TYPE", "NAKL_TYPE" }, new[] { "DATE", "N11" } })
            {
                DataRow fld = ds.Tables["IUTMPLFLD"].Rows.Add();
                fld.SetParentRow(tab, ds.Relations["relTMPL"]);
                fld["FLDIMP"] = map[0];
                fld["FLDDOC"] = map[1];
                fld["FLDDOCTBNM"] = "MAIN";
            }
            ds.Tables["IUTMPLPKDC"].Rows.Add()["PKFLDNM"] = "NUM";
            ds.Tables["IUTMPLPKDC"].Rows[0].SetParentRow(tmpl, ds.Relations["relMAINPK"]);
            uniImp.UpdateTemplate(ds);
            // The scalar is widened through Convert.ToInt64 before the cast. The delete above
            // leaves one template row for the form.
            return (int)Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT CODE FROM IUTEMPLATE WHERE FORMCODE = @form", "form", Form));
        }

        /// <summary>An Excel file of two invoices of the firm (12345678), one row of another firm's.</summary>
        public static string WriteFile()
        {
            // The GUID keeps repeated runs from writing to the same path. The caller deletes the
            // file.
            string file = Path.Combine(Path.GetTempPath(), "uniimp-" + Guid.NewGuid().ToString("N") + ".xlsx");
            var book = new XSSFWorkbook();
            var sheet = book.CreateSheet("1");
            // Row 0 is the header, and its names match the template's columns. Strings become text
            // cells and doubles become numeric cells.
            object[][] rows =
            {
                new object[] { "EDRPOU", "PERDATE", "PERTYPE", "NUM", "TYPE", "DATE" },
                new object[] { "12345678", "01.03.2024", 0d, 1d, 1d, "15.03.2024" },
                new object[] { "12345678", "01.03.2024", 0d, 2d, 2d, "16.03.2024" },
                new object[] { "87654321", "01.03.2024", 0d, 3d, 1d, "17.03.2024" },
            };
            for (int r = 0; r < rows.Length; r++)
            {
                var row = sheet.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                    if (rows[r][c] is string)
                        row.CreateCell(c).SetCellValue((string)rows[r][c]);
                    else
                        row.CreateCell(c).SetCellValue((double)rows[r][c]);
            }
            using (var fs = File.Create(file))
                book.Write(fs);
            return file;
        }

        /// <summary>The type of invoice (NAKL_TYPE) of each card the import made, by its date (N11).</summary>
        public static Dictionary<DateTime, int> ImportedInvoices()
        {
            var rows = new DataTable();
            // Keeps only cards of Form and Org for the period 01.03.2024, the PERDATE written in
            // the file.
            ZvData.DB.FillTableNC(rows, "SELECT M.N11, M.NAKL_TYPE FROM FJ1201002_MAIN M JOIN CARD C ON C.CODE = M.CARDCODE"
                + " WHERE C.FORM = @form AND C.IDORG = @org AND C.PERDATE = @date", "form", Form, "org", Org, "date", new DateTime(2024, 3, 1));
            var invoices = new Dictionary<DateTime, int>();
            foreach (DataRow row in rows.Rows)
                invoices[Convert.ToDateTime(row[0])] = Convert.ToInt32(row[1]);
            return invoices;
        }

        /// <summary>
        /// As the client's import runs (UniversalImportDoc): the template's settings, the file uploaded in chunks, one
        /// document made for each key of the firm's rows, the other firm's row in the protocol, the file deleted.
        /// </summary>
        [Fact]
        public void RowsOfAnExcelFileBecomeTheFirmsDocumentsOfTheTemplatesForm()
        {
            IUniImp uniImp = new UniImp();
            int code = SaveTemplate(uniImp);
            Assert.Contains(uniImp.GetTemplateList(Org).Rows.Cast<DataRow>(), r => Convert.ToInt32(r["CODE"]) == code && (string)r["NAME"] == "Накладні з Excel");
            Assert.Equal(1, uniImp.GetTmplTabCnt(code));

            // The firm code 12345678 matches two of the file's rows; the file's path goes in as
            // the client's file name.
            var prms = uniImp.GetTemplateParams(new UniversalImportDocPrms(code, new List<FileNamesSrv> { new FileNamesSrv(WriteFile()) }, RNNImpType.UniImp, "12345678", Org, 1, true));
            Assert.Equal(Form, prms.FormCode);
            Assert.Equal(new[] { "NUM" }, prms.LstPrimaryKeys);
            byte[] body = File.ReadAllBytes(prms.LstFileNames[0].clientFileName);
            // For a 5000-byte body, half is 2500: the first call sends bytes 0 to 2499 and the
            // second the remaining 2500. Each call returns the list with serverFileName set, and
            // the comparison below proves the chunks were joined in order.
            int half = body.Length / 2;
            prms.LstFileNames = uniImp.SaveFile(".xlsx", body, half, 0, prms.LstFileNames);
            prms.LstFileNames = uniImp.SaveFile(".xlsx", body.Skip(half).ToArray(), body.Length - half, 0, prms.LstFileNames);
            Assert.Equal(body, File.ReadAllBytes(prms.LstFileNames[0].serverFileName));

            string proto = uniImp.ImportDoc(prms);
            uniImp.DeleteFiles(prms.LstFileNames);
            File.Delete(prms.LstFileNames[0].clientFileName);

            // Row 4 counts the header as row 1, so it is the third data row, the other firm's.
            Assert.Contains("рядок 4: ЄДРПОУ 87654321", proto);
            Assert.EndsWith("Всього оброблено документів: 2" + Environment.NewLine, proto);
            Assert.False(File.Exists(prms.LstFileNames[0].serverFileName));
            // Only the firm's two rows became cards: 15 March with type 1 and 16 March with type
            // 2.
            Assert.Equal(new Dictionary<DateTime, int> { { new DateTime(2024, 3, 15), 1 }, { new DateTime(2024, 3, 16), 2 } }, ImportedInvoices());
        }
    }
}

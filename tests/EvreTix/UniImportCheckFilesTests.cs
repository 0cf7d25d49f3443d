/*
 * Runs the universal import's file check through reflection on an internal helper, for three cases
 * on one temporary folder: an Excel header matched whatever the case, a missing field, and a memo
 * file. Each case builds parameters with one template table and one chosen file. It calls the
 * check, then reads the helper's static error message, the file's bound table index and the
 * table's fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.XSSF.UserModel;
using Xunit;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The universal import's check of the chosen files (UniversalImportHelper.CheckFiles, as the Excel imports call it
    /// before the files go to the server): a file whose first row holds every field of a template table, whatever the
    /// case of the names, is bound to that table; a missing field fails the check and is marked on the table; the FoxPro
    /// memo file is refused.
    /// </summary>
    public class UniImportCheckFilesTests
    {
        private static bool CheckFiles(UniversalImportDocPrms prms, out string errors)
        {
            // The helper is internal, so its type is loaded by full name from the assembly that
            // holds FormDepartment.
            Type type = typeof(global::EvreTix.Spr.Department.FormDepartment).Assembly.GetType("EvreTix.UniImport.UniversalImportHelper");
            bool ok = (bool)type.GetMethod("CheckFiles", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                .Invoke(null, new object[] { prms, false, true });
            // ErrorMessage is static, so it is read straight after each call and holds that call's
            // message.
            errors = (string)type.GetProperty("ErrorMessage", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
            return ok;
        }

        private static UniversalImportDocPrms Prms(string file, params string[] fields)
        {
            // Each field maps to a document field of the same name; after a failed check, a
            // missing field's document name is found null.
            var dict = new Dictionary<UIFileFields, UIDocFields>();
            foreach (string field in fields)
                dict.Add(new UIFileFields(field, null), new UIDocFields { UIFieldName = field });
            return new UniversalImportDocPrms
            {
                IMPTYPE = (short)FileExtExpSAPType.XLS,
                IsNeedExistAllFieldsInFile = true,
                LstFileNames = new List<FileNamesSrv> { new FileNamesSrv(file, null) },
                LstTables = new List<UITable> { new UITable { DictFields = dict } },
            };
        }

        [Fact]
        public void AFileIsBoundToTheTableWhoseFieldsItHoldsAMissingFieldFails()
        {
            // A fresh folder per run keeps files from runs that overlap apart; the finally block
            // removes it with all three files.
            string dir = Path.Combine(Path.GetTempPath(), "uniimp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string xlsx = Path.Combine(dir, "data.xlsx");
                var book = new XSSFWorkbook();
                var header = book.CreateSheet("1").CreateRow(0);
                header.CreateCell(0).SetCellValue("Edrpou");
                header.CreateCell(1).SetCellValue("Suma");
                using (var stream = File.Create(xlsx))
                    book.Write(stream);

                // "edrpou" and "SUMA" differ in case from the header's "Edrpou" and "Suma", yet
                // the file binds to table 0; before the check the index is -1.
                var prms = Prms(xlsx, "edrpou", "SUMA");
                Assert.Equal(-1, prms.LstFileNames[0].UITableIndex);
                Assert.True(CheckFiles(prms, out string errors), errors);
                Assert.Equal(0, prms.LstFileNames[0].UITableIndex);

                // "ZDATE" has no header cell, so the check fails, the index stays -1, and only
                // that field's document name is cleared.
                prms = Prms(xlsx, "EDRPOU", "ZDATE");
                Assert.False(CheckFiles(prms, out errors));
                Assert.NotEqual("", errors);
                Assert.Equal(-1, prms.LstFileNames[0].UITableIndex);
                var marked = new List<string>();
                foreach (var field in prms.LstTables[0].DictFields)
                    if (field.Value.UIFieldName == null)
                        marked.Add(field.Key.UIFieldName);
                Assert.Equal(new[] { "ZDATE" }, marked);

                string memo = Path.Combine(dir, "data.fpt");
                // An empty file is enough here, because the ".fpt" extension alone decides the
                // refusal.
                File.WriteAllText(memo, "");
                Assert.False(CheckFiles(Prms(memo, "EDRPOU"), out errors));
                Assert.Contains(".FPT", errors);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}

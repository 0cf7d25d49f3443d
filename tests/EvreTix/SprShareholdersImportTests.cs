using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitInterface;
using ZvitInterface.DBF;

namespace Tests.EvreTix
{
    /// <summary>
    /// The founders book's import from a DBF file (ImportShareholders.Import): the file's rows, read in its code page,
    /// go to the server's ImportShareholders for the current firm with an IDORG column added; the other persons' list
    /// goes to ImportOtherPersons.
    /// </summary>
    public class SprShareholdersImportTests
    {
        private sealed class Writer : DBFExportBase
        {
            public void Write(string dir, DataTable table)
            {
                ExportTable(dir, "PERS", null, table, new StringBuilder(), false, false);
            }
        }

        [Fact]
        public void FileRowsGoToTheServerListOfTheChosenKind()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sprshare" + Guid.NewGuid().ToString("N"));
            var source = new DataTable();
            source.Columns.Add("NAME", typeof(string));
            source.Columns.Add("SHARE", typeof(decimal));
            source.Columns.Add("DATEIN", typeof(DateTime));
            source.Rows.Add("Шевченко Тарас", 25.5m, new DateTime(2020, 3, 9));
            source.Rows.Add("Франко Іван", 74.5m, DBNull.Value);
            new Writer().Write(dir, source);

            DataTable sent = null;
            string method = null;
            Func<string, Func<object[], object>> capture = m => a => { method = m; sent = (DataTable)a[0]; Assert.Equal(7L, Convert.ToInt64(a[1])); return null; };
            long firm = global::ZvitClientInterface.Client.Globals.CurrentFirm;
            global::ZvitClientInterface.Client.Globals.CurrentFirm = 7;
            try
            {
                using (new ServedObjects().Serve<IPersonSpr>("ImportShareholders", capture("ImportShareholders")).Serve<IPersonSpr>("ImportOtherPersons", capture("ImportOtherPersons")))
                {
                    Type type = typeof(global::EvreTix.Spr.Department.FormDepartment).Assembly.GetType("EvreTix.Spr.HBShareholders.ImportShareholders");
                    var info = new ImpShareholdersInfo { Path = Path.Combine(dir, "PERS.DBF"), codePage = CodePage.Default, ImpType = ImpShareholdersType.Append, personsType = PersonsType.Shareholders };
                    var result = (ImpPersInfoResult)type.GetMethod("Import").Invoke(Activator.CreateInstance(type, true), new object[] { info, new BackgroundWorker { WorkerReportsProgress = true } });
                    Assert.NotNull(result);
                    Assert.Equal("ImportShareholders", method);
                    Assert.Equal(2, sent.Rows.Count);
                    Assert.Equal("Франко Іван", sent.Rows[1]["NAME"]);
                    Assert.Equal(25.5m, sent.Rows[0]["SHARE"]);
                    Assert.Equal(new DateTime(2020, 3, 9), sent.Rows[0]["DATEIN"]);
                    Assert.Equal(DBNull.Value, sent.Rows[1]["DATEIN"]);
                    Assert.True(sent.Columns.Contains("IDORG"));

                    info.personsType = PersonsType.OtherPersons;
                    type.GetMethod("Import").Invoke(Activator.CreateInstance(type, true), new object[] { info, new BackgroundWorker { WorkerReportsProgress = true } });
                    Assert.Equal("ImportOtherPersons", method);
                }
            }
            finally
            {
                global::ZvitClientInterface.Client.Globals.CurrentFirm = firm;
                Directory.Delete(dir, true);
            }
        }
    }
}

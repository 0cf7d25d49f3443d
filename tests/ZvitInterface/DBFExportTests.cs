/*
 * Runs a DBF export setup whose script copies the fields of a period parameter into OUT.DBF, then
 * reads that file back. The setup is loaded from XML, Execute receives an empty data set together
 * with the parameter named PERIOD, and the file is written into a fresh temporary folder.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using Xunit;
using ZvitInterface;
using ZvitInterface.DBF;

namespace Tests.ZvitInterface
{
    /// <summary>
    /// The form editor's DBF export (UCDocEdit2.ExportToDBF: the template's setup run over the document's data set with
    /// the period as a parameter): the setup's script reads the parameter as a data set of its own name.
    /// </summary>
    public class DBFExportTests
    {
        [Fact]
        public void ThePeriodParameterReachesTheSetupsScript()
        {
            // For each row of the PERIOD table, the script copies PerYear into YEAR and KVK into
            // KVK, and posts one OUT record.
            string setup = "<export><file name=\"OUT.DBF\"><fields><field name=\"YEAR\" type=\"C(2)\"/><field name=\"KVK\" type=\"C(5)\"/></fields></file>"
                + "<script>set p = PERIOD.GetTable(\"PERIOD\")\ny = OUT.FieldIndex(\"YEAR\")\nk = OUT.FieldIndex(\"KVK\")\n"
                + "py = p.FieldIndex(\"PerYear\")\npk = p.FieldIndex(\"KVK\")\nwhile p.Next()\nOUT.PutByIndex y, p.ValueByIndex(py)\n"
                + "OUT.PutByIndex k, p.ValueByIndex(pk)\nOUT.Post()\nwend</script></export>";
            // A folder with a unique name per run; the finally block deletes it whether the test
            // passes or fails.
            string dir = Path.Combine(Path.GetTempPath(), "dbfexp" + Guid.NewGuid().ToString("N"));
            try
            {
                DBFExport export = new DBFExport();
                export.LoadSetup(new MemoryStream(Encoding.UTF8.GetBytes(setup)));
                // The data set is empty, so every row in OUT.DBF comes from the parameter.
                DataSet data = new DataSet("DS");
                DBFExportParametr period = new DBFExportParametr
                {
                    ParametrName = "PERIOD",
                    ParametrValue = new DBFParametr { PerYear = "26", PerQuart = "4", KVK = "26501", KTVK = "1" }
                };
                export.Execute(new[] { data }, dir, new[] { period });
                export.Close();

                DataTable read = TDBFImport.GetDataTable(Path.Combine(dir, "OUT.DBF"), CodePage.Default);
                // The parameter gives one PERIOD row, so exactly one record was posted: YEAR 26,
                // KVK 26501.
                Assert.Equal(1, read.Rows.Count);
                Assert.Equal("26", read.Rows[0]["YEAR"].ToString().Trim());
                Assert.Equal("26501", read.Rows[0]["KVK"].ToString().Trim());
            }
            finally
            {
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }
    }
}

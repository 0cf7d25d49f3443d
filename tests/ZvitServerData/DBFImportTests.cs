using System;
using System.Data;
using System.IO;
using Tests.EvreTix;
using Xunit;
using ZvitPublishedObjects.Server;

namespace Tests.ZvitServerData
{
    /// <summary>The server's check of a 1DF file before its import (IDBFImport.ImportPossibleMsg), as the client asks it of each file.</summary>
    public class DBFImportTests
    {
        /// <summary>A file without a field of the 1DF layout is refused as of the wrong structure (2); one of another firm's
        /// EDRPOU (its first row's KOD) is put to the user (1).</summary>
        [Theory]
        [InlineData("NP,PERIOD,RIK,KOD,TYP", "12345678", 2)]
        [InlineData("NP,PERIOD,RIK,KOD,TYP,TIN", "87654321", 1)]
        public void A1DFFileOfAnotherLayoutOrFirmIsNamedSo(string fields, string kod, byte answer)
        {
            string dir = Path.Combine(Path.GetTempPath(), "1dfchk-" + Guid.NewGuid().ToString("N"));
            var file = new DataTable("DA0100");
            foreach (string f in fields.Split(','))
                file.Columns.Add(f, f == "KOD" || f == "TIN" ? typeof(string) : typeof(int));
            DataRow row = file.Rows.Add();
            row["KOD"] = kod;
            new NaklImportDBFTests.Writer().Write(dir, file);
            try
            {
                Assert.Equal(answer, new DBFImport().ImportPossibleMsg(Path.Combine(dir, "DA0100.DBF"), "12345678"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}

using System;
using System.Data;
using System.Linq;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;

namespace Tests.ZvitServerData
{
    /// <summary>The files for signing' signatures (the published ISignFile) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgSignFileP7STests
    {
        private const long Firm = 900000145;

        public PgSignFileP7STests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgSignFileP7STests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>As the files for signing (UCSignFile) sign a file with a detached signature, count the folder's packages and save the signatures beside the file.</summary>
        [Fact]
        public void FileIsSignedWithDetachedSignaturesAndTheFolderCounted()
        {
            ZvData.DB.ExecuteNC("DELETE FROM SIGNFILE_M WHERE IDORG = @org", "org", Firm);
            ZvData.DB.ExecuteNC("DELETE FROM SIGNFILE_FOLDER WHERE IDORG = @org", "org", Firm);
            ISignFile sign = new SignFile();
            long folder = sign.AppendFolder(Firm, 0, "Договори");
            int package = sign.AddFile_M(Firm, "Договір 1", new DateTime(2026, 3, 1), folder);
            int file = sign.AddFile_D(package, "dog.pdf", new byte[] { 1, 2, 3 }, 0);
            Assert.Equal(1, sign.GetSignFileFolderCount(folder, Firm));

            sign.UpdateState(file, 1);
            sign.AddP7S(file, new byte[] { 9, 8 });
            sign.AddP7S(file, new byte[] { 7 });
            DataTable p7s = sign.GetP7S(file);
            Assert.Equal(new byte[] { 9, 8 }, (byte[])p7s.Rows[0]["SIGNDATA"]);
            Assert.Equal(2, p7s.Rows.Count);
            Assert.Equal(1, Convert.ToInt32(ZvData.DB.ExecuteScalarNC("SELECT STATE_ID FROM SIGNFILE_D WHERE SIGNFILE_D_ID = @file", "file", file)));

            sign.Delete(package);
            Assert.Empty(sign.GetP7S(file).Rows);
        }
        /// <summary>
        /// As the files for signing (UCSignFile) sign a package's file (its signed data and state), list the package's files
        /// to send, keep the sending and the answer found by the message's id in the package's operations, and move the
        /// package to the root, where a new package is also added, and delete the emptied folder.
        /// </summary>
        [Fact]
        public void PackageIsSignedSentAnsweredAndMoved()
        {
            ZvData.DB.ExecuteNC("DELETE FROM SIGNFILE_M WHERE IDORG = @org", "org", Firm + 1);
            ZvData.DB.ExecuteNC("DELETE FROM SIGNFILE_FOLDER WHERE IDORG = @org", "org", Firm + 1);
            ISignFile sign = new SignFile();
            long folder = sign.AppendFolder(Firm + 1, 0, "Договори");
            int package = sign.AddFile_M(Firm + 1, "Договір 2", new DateTime(2026, 3, 1), folder);
            int file = sign.AddFile_D(package, "dog2.pdf", new byte[] { 1, 2, 3 }, 0);
            Assert.True(sign.NameDocExists("Договір 2", folder, Firm + 1));

            sign.UpdateSign(file, new byte[] { 4, 5 }, 2);
            Assert.Equal(new byte[] { 4, 5 }, sign.LoadByteFile(file));
            Assert.Equal("dog2.pdf", Assert.Single(sign.SaveList(package).Rows.Cast<DataRow>())["FILENAME"]);

            sign.AddOper(package, "MSG-1", 0, "Надіслано");
            sign.AddOper(0, "MSG-1", 1, "Квитанція");
            Assert.Equal(new[] { "Надіслано", "Квитанція" }, sign.GetSignOper(package, 1).Rows.Cast<DataRow>().Select(r => (string)r["TEXT_OP"]).ToArray());

            sign.MoveToFolder(package, null);
            sign.AddFile_D(sign.AddFile_M(Firm + 1, "Лист", new DateTime(2026, 3, 2), null), "lyst.pdf", new byte[] { 6 }, 0);
            Assert.Equal(2, sign.GetSIGNFILE_LOAD(Firm + 1, 1, null).SIGNFILE_M.Rows.Count);
            sign.DelFolder(folder);
            Assert.Empty(sign.GetSignFileFolders(Firm + 1).SIGNFILE_FOLDER.Rows);
        }
    }
}

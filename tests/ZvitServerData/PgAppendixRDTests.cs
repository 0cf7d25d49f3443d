/*
 * Walks one appendix of a fixed card code through AppendixRD. It checks existence, adds three
 * bytes, reads the size, attaches a signature, reads the appendix back with its signature and
 * deletes it. The card's old appendix rows are deleted first, so the first existence check starts
 * from none.
 */
using System.Data.Common;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>The appendixes of primary documents (the published IAppendixRD) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgAppendixRDTests
    {
        private const long Card = 900000134;

        public PgAppendixRDTests()
        {
            // Clearing the ambient transaction keeps the test's calls out of any transaction left
            // current on the thread.
            System.Transactions.Transaction.Current = null;
        }

        static PgAppendixRDTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>As the attachments of a request (UCReqAttachments): a file added once, signed, listed with its signature, deleted.</summary>
        [Fact]
        public void AppendixIsAddedOnceSignedAndDeleted()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM RDAPPENDIX WHERE CARDCODE = @card", "card", Card);
            IAppendixRD appendixes = new AppendixRD();
            Assert.False(appendixes.ExistsAppendixesForDoc(Card, "A.TXT"));
            long code = appendixes.AddFile(1, new RtfAppendixe { CardCode = Card, FileName = "A.TXT", Data = new byte[] { 1, 2, 3 } }, FileStatuses.None);
            // The file was added as A.TXT and is found as a.txt, so the test expects the name
            // match to ignore case.
            Assert.True(appendixes.ExistsAppendixesForDoc(Card, "a.txt"));
            // The size is the byte count of the data added, here 3.
            Assert.Equal(3, appendixes.GetAttachmentsSize(Card));

            appendixes.UpdateSignFile(new RtfSign(code) { DataWithSign = new byte[] { 9 }, SignerName = "Іван" }, true);
            RtfAppendixe signed = Assert.Single(appendixes.GetAppendixesForDoc(Card));
            Assert.Equal(new byte[] { 1, 2, 3 }, signed.Data);
            Assert.Equal(new byte[] { 9 }, signed.Sign.DataWithSign);
            // Expected true after signing, even though the file is named .TXT.
            Assert.True(signed.IsPDF);

            Assert.True(appendixes.DeleteAppendix(code));
            // After deletion the code finds nothing.
            Assert.Null(appendixes.GetAppendixForCode(code));
        }
    }
}

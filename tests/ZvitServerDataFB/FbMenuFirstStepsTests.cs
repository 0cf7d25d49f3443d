using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Text;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitServerData;

namespace Tests.ZvitServerDataFB
{
    /// <summary>
    /// The first steps of main menu items on Firebird (Розсилки державних органів, Реєстр первинних документів): the application server on the
    /// Firebird database of db/fb/create.sh answers the view's calls through its TCP channel, as the station calls them.
    /// The rows a step needs that arrive only by mail or from the forms' updates are the tests' own.
    /// </summary>
    public class FbMenuFirstStepsTests
    {
        private const long Firm = 900000731;
        private const string FbConnection = "DataSource=localhost;Database=/var/lib/firebird/3.0/data/zvit.fdb;User=ZVIT;Password=zvit;Charset=UTF8";

        private static void Fb(string sql, params object[] prms)
        {
            var db = (IZvData)Activator.CreateInstance("ZvitServerDataFB", "ZvitServerDataFB.ZvDataMgr").Unwrap();
            using (var con = db.NewConnect(FbConnection))
                db.Execute(con, sql, prms);
        }

        /// <summary>The server's published objects (by name) at the job's call; the server stopped after.</summary>
        private static void Served(Action<Func<Type, string, object>> job)
        {
            System.Transactions.Transaction.Current = null;
            int port = Tests.EvreTix.ArchiveMngrFbTests.FreePort();
            Process server = Tests.EvreTix.ArchiveMngrFbTests.StartFbServer(port, Path.Combine(Path.GetTempPath(), "appserver-fb-" + Guid.NewGuid().ToString("N")));
            var channel = new TcpClientChannel("menu-fb-test-" + port, null);
            ChannelServices.RegisterChannel(channel, false);
            try
            {
                job((type, name) => Activator.GetObject(type, "tcp://127.0.0.1:" + port + "/" + name));
                ((ISrvDispatch)Activator.GetObject(typeof(ISrvDispatch), "tcp://127.0.0.1:" + port + "/SrvDispatchMgr")).StopService();
                Assert.True(server.WaitForExit(30000));
            }
            finally
            {
                ChannelServices.UnregisterChannel(channel);
                if (!server.HasExited)
                    server.Kill();
            }
        }

        /// <summary>
        /// Розсилки державних органів: a posting of the year is listed, and opened (FormShowPost) it shows its document
        /// without the message's wrapping (here a packed archive).
        /// </summary>
        [Fact]
        public void APostingIsListedAndOpensAsItsDocumentOnFirebird()
        {
            Encoding win1251 = Encoding.GetEncoding(1251);
            var packed = new MemoryStream();
            packed.Write(win1251.GetBytes("PACKED_ZIP\x0"), 0, 11);
            using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(packed) { IsStreamOwner = false })
            {
                zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("post.txt"));
                byte[] text = win1251.GetBytes("Повідомлення ДПС");
                zip.Write(text, 0, text.Length);
            }
            Fb("DELETE FROM GOVPOSTING WHERE IDORG = @firm", "firm", Firm);
            Fb("INSERT INTO GOVPOSTING (CODE, FILENAME, IDORG, PDATE, RCVDATE, DATA) VALUES (@firm, 'p731.txt', @firm, @date, @date, @data)",
                "firm", Firm, "date", new DateTime(2026, 3, 4), "data", packed.ToArray());
            Served(objects =>
            {
                var posting = (IGovPosting)objects(typeof(IGovPosting), "GovPosting");
                var year = (System.Data.DataTable)posting.GetPostingRst(2026, Firm);
                Assert.Equal("p731.txt", ((System.Data.DataRow)Assert.Single(year.Rows))["FILENAME"]);
                Assert.Equal("Повідомлення ДПС", win1251.GetString(posting.GetNakedData("p731.txt")));
            });
            Fb("DELETE FROM GOVPOSTING WHERE IDORG = @firm", "firm", Firm);
        }

        /// <summary>
        /// Реєстр первинних документів: a document made of the firm's template opens in its view, which asks the user's
        /// access to the templates of contracts: what the user's roles grant together (DOGTMPLACCESS), No where none has a row.
        /// </summary>
        [Fact]
        public void TheUsersAccessToContractTemplatesIsWhatItsRolesGrantOnFirebird()
        {
            Fb("DELETE FROM RELATIONS_ROLEUSER WHERE IDUSER = @firm", "firm", Firm);
            Fb("DELETE FROM DOGTMPLACCESS WHERE IDROLE IN (731, 732)");
            Fb("INSERT INTO RELATIONS_ROLEUSER (IDUSER, IDROLE) VALUES (@firm, 731)", "firm", Firm);
            Fb("INSERT INTO RELATIONS_ROLEUSER (IDUSER, IDROLE) VALUES (@firm, 732)", "firm", Firm);
            Fb("INSERT INTO DOGTMPLACCESS (IDROLE, ACCESS) VALUES (731, @access)", "access", (int)DogAccessToTmpl.Create);
            Fb("INSERT INTO DOGTMPLACCESS (IDROLE, ACCESS) VALUES (732, @access)", "access", (int)DogAccessToTmpl.Copy);
            Served(objects =>
            {
                var user = (IUser)objects(typeof(IUser), "User");
                Assert.Equal(DogAccessToTmpl.Create | DogAccessToTmpl.Copy, user.GetAccessToTmplDogForUser(Firm));
                Assert.Equal(DogAccessToTmpl.No, user.GetAccessToTmplDogForUser(Firm + 1));
            });
            Fb("DELETE FROM RELATIONS_ROLEUSER WHERE IDUSER = @firm", "firm", Firm);
            Fb("DELETE FROM DOGTMPLACCESS WHERE IDROLE IN (731, 732)");
        }

        /// <summary>
        /// Реєстр первинних документів: the row made current asks the document's sending state (its chain of versions'
        /// last one, RDCARD.VERREF); a document never sent is NotSended; its actions offer the move to the archive.
        /// </summary>
        [Fact]
        public void ACurrentDocumentsStateAndArchiveMoveAreReadOnFirebird()
        {
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            Fb("INSERT INTO CARD (CODE, IDORG) VALUES (@firm, @firm)", "firm", Firm);
            Fb("INSERT INTO RDCARD (CARDCODE, IDORG, CHARCODE) VALUES (@firm, @firm, 'T731')", "firm", Firm);
            Served(objects =>
            {
                var rtfs = (global::ZvitInterface.RTFDoc.IRTFs)objects(typeof(global::ZvitInterface.RTFDoc.IRTFs), "RTFs");
                long position = Firm;
                Assert.Equal(DocSendStt.NotSended, rtfs.GetRtfDocSendStt(Firm, ref position)._NewPositionDocSendStt);
                // its actions offer the move to the archive (on Firebird only) while the document is not archived yet
                Assert.True(rtfs.CheckCanArchiveDoc(Firm));
                Fb("INSERT INTO ARCHCARD (CARDCODE, ARCH_IDENT) VALUES (@firm, 'A731')", "firm", Firm);
                Assert.False(rtfs.CheckCanArchiveDoc(Firm));
            });
            Fb("DELETE FROM ARCHCARD WHERE CARDCODE = @firm", "firm", Firm);
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
        }
    }
}

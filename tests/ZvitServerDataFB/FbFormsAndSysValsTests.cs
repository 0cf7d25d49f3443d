using System;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitServerData;

namespace Tests.ZvitServerDataFB
{
    /// <summary>
    /// The templates' register (Підсистеми → Звітність) and the organisation's card on Firebird: the application server
    /// on the Firebird database of db/fb/create.sh lists the parts of the organisation's own forms (FORMPRTUSR) and
    /// reads its system values of the primary documents (RDSYSVALS), through its TCP channel as the station calls them.
    /// </summary>
    public class FbFormsAndSysValsTests
    {
        private const long Firm = 900000321;
        private const string FbConnection = "DataSource=localhost;Database=/var/lib/firebird/3.0/data/zvit.fdb;User=ZVIT;Password=zvit;Charset=UTF8";

        private static void Fb(string sql, params object[] prms)
        {
            var db = (IZvData)Activator.CreateInstance("ZvitServerDataFB", "ZvitServerDataFB.ZvDataMgr").Unwrap();
            using (DbConnection con = db.NewConnect(FbConnection))
                db.Execute(con, sql, prms);
        }

        [Fact]
        public void TheServerOnFirebirdListsTheOrganisationsFormsAndReadsItsSystemValues()
        {
            System.Transactions.Transaction.Current = null;
            Fb("DELETE FROM FORMPRTUSR WHERE IDORG = @firm", "firm", Firm);
            Fb("DELETE FROM RDSYSVALS WHERE IDORG = @firm", "firm", Firm);
            Fb("DELETE FROM FORM WHERE CODE = @form", "form", Firm);
            Fb("INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J0000000', 'Форма')", "form", Firm);
            Fb("INSERT INTO FORMPRTUSR (FORM, IDORG, PART, GRP) VALUES (@form, @firm, 7, 3)", "form", Firm, "firm", Firm);
            Fb("INSERT INTO RDSYSVALS (IDORG) VALUES (@firm)", "firm", Firm);

            int port = Tests.EvreTix.ArchiveMngrFbTests.FreePort();
            Process server = Tests.EvreTix.ArchiveMngrFbTests.StartFbServer(port, Path.Combine(Path.GetTempPath(), "appserver-fb-" + Guid.NewGuid().ToString("N")));
            var channel = new TcpClientChannel("forms-fb-test-" + port, null);
            ChannelServices.RegisterChannel(channel, false);
            try
            {
                var reps = (IReps)Activator.GetObject(typeof(IReps), "tcp://127.0.0.1:" + port + "/Reps");
                var part = Assert.Single(reps.GetFormPRT(true, Firm, null, true));
                Assert.Equal(7, part.PARTCODE);
                var rtfs = (IRTFs)Activator.GetObject(typeof(IRTFs), "tcp://127.0.0.1:" + port + "/RTFs");
                Assert.Equal(Firm, Assert.Single(rtfs.GetSysVals(Firm)).IDORG);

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
    }
}

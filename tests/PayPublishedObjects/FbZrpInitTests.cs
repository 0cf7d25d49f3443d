/*
 * Starts an application server on the Firebird database in its own process and removes the firm's
 * parameters row. Over Remoting it then checks that the firm is reported absent, gets set up, and
 * is afterwards reported present. It also checks the counts of rows copied for the firm and that
 * PayEnvr yields the firm's parameters. The server is stopped through its dispatch object, or
 * killed in the finally block if it is still running.
 */
using System;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using MELVILIA.Config;
using PayInterface;
using Xunit;
using ZvitServerData;

namespace Tests.PayPublishedObjects
{
    /// <summary>
    /// The payroll's start for a new firm on Firebird (Заробітна плата → any item: EnvIni.Init asks IZrpInit.ExistFirm,
    /// the first-run wizard InitFirm, then IPayEnvr.GetParams), through the application server on the Firebird database
    /// of db/fb/create.sh: the payroll's statements mark their parameters by ':'.
    /// </summary>
    public class FbZrpInitTests
    {
        private const long Firm = 900000322;
        private const string FbConnection = "DataSource=localhost;Database=/var/lib/firebird/3.0/data/zvit.fdb;User=ZVIT;Password=zvit;Charset=UTF8";

        [Fact]
        public void ANewFirmIsSetUpAndItsParametersReadOnFirebird()
        {
            // Clears any ambient transaction so the direct connections here are not enlisted in
            // one.
            System.Transactions.Transaction.Current = null;
            var db = (IZvData)Activator.CreateInstance("ZvitServerDataFB", "ZvitServerDataFB.ZvDataMgr").Unwrap();
            // Deleting the parameters row is what makes ExistFirm report the firm as absent below.
            using (DbConnection con = db.NewConnect(FbConnection))
                db.Execute(con, "DELETE FROM ZRPPARAMS WHERE FIRM = @firm", "firm", Firm);

            int port = Tests.EvreTix.ArchiveMngrFbTests.FreePort();
            // Each run gives the server its own new temporary folder, named by a fresh GUID.
            Process server = Tests.EvreTix.ArchiveMngrFbTests.StartFbServer(port, Path.Combine(Path.GetTempPath(), "appserver-fb-" + Guid.NewGuid().ToString("N")));
            var channel = new TcpClientChannel("zrp-fb-test-" + port, null);
            ChannelServices.RegisterChannel(channel, false);
            try
            {
                var init = (IZrpInit)Activator.GetObject(typeof(IZrpInit), "tcp://127.0.0.1:" + port + "/ZrpInit");
                Assert.False(init.ExistFirm(Firm));
                Assert.True(init.InitFirm(Firm));
                Assert.True(init.ExistFirm(Firm));
                // the template firm's staff category and kinds of pay copied with the parameters of the firm's own codes, its schemes of
                // display with their fields
                using (DbConnection con = db.NewConnect(FbConnection))
                using (DbCommand cmd = con.CreateCommand())
                {
                    // Returns one row of five counts, selected from RDB$DATABASE, Firebird's
                    // one-row system table: staff categories, kinds of pay, their parameters
                    // joined on the same firm, display schemes, and the fields of those schemes.
                    cmd.CommandText = "SELECT (SELECT COUNT(*) FROM ZRPHBSPSOST WHERE FIRM = " + Firm + "), (SELECT COUNT(*) FROM ZRPVO WHERE FIRM = " + Firm
                        + "), (SELECT COUNT(*) FROM ZRPVOPARAMS P JOIN ZRPVO V ON V.CODE = P.CDVO AND V.FIRM = P.FIRM WHERE P.FIRM = " + Firm + "),"
                        + " (SELECT COUNT(*) FROM ZRPSCHEME WHERE FIRM = " + Firm + "), (SELECT COUNT(*) FROM ZRPSCHEMEFLD F JOIN ZRPSCHEME S ON S.CODE = F.SCHEME"
                        + " WHERE S.FIRM = " + Firm + ") FROM RDB$DATABASE";
                    using (DbDataReader r = cmd.ExecuteReader())
                    {
                        Assert.True(r.Read());
                        // Expected after InitFirm: 1 staff category, 2 kinds of pay, 4 parameters,
                        // 8 schemes and 15 scheme fields.
                        Assert.Equal((1L, 2L, 4L, 8L, 15L), (Convert.ToInt64(r[0]), Convert.ToInt64(r[1]), Convert.ToInt64(r[2]), Convert.ToInt64(r[3]),
                            Convert.ToInt64(r[4])));
                    }
                }
                var envr = (IPayEnvr)Activator.GetObject(typeof(IPayEnvr), "tcp://127.0.0.1:" + port + "/PayEnvr");
                // Reading the parameters after set-up must give an object, not null.
                Assert.NotNull(envr.GetParams(Firm, true, false));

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

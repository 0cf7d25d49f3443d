/*
 * Drives the pay import's server calls against an application server started in its own process on
 * the Firebird database. The firm is reset and set up, a kind of pay is inserted straight into
 * ZRPVO, and an account is added. A sum sent through InsertSum is then read back from ZRPCALCVO as
 * a hand-entered row. The server's objects are reached as Remoting proxies over a TCP channel on a
 * free port, and the server is stopped through its dispatch object or killed in the finally block.
 */
using System;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using MELVILIA.Config;
using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;
using Xunit;
using ZvitServerData;

namespace Tests.PayPublishedObjects
{
    /// <summary>
    /// Заробітна плата → Імпорт оплат в розрахункову відомість on Firebird: the server's calls the import makes (the kind of
    /// pay of the firm's set, its personal accounts, the hand-entered record of the sum) through the application server on
    /// the Firebird database of db/fb/create.sh, for an account added as Кадрові дані adds it.
    /// </summary>
    public class FbImportVOTests
    {
        private const long Firm = 900000323;
        private const string FbConnection = "DataSource=localhost;Database=/var/lib/firebird/3.0/data/zvit.fdb;User=ZVIT;Password=zvit;Charset=UTF8";

        [Fact]
        public void AnImportedSumOfTheFirmsAccountIsRecordedOnFirebird()
        {
            // Clears any ambient transaction on the thread so the direct database work below is
            // not enlisted in it.
            System.Transactions.Transaction.Current = null;
            // Loads the Firebird data manager by assembly and type name so the test can reach the
            // database directly, beside the server.
            var db = (IZvData)Activator.CreateInstance("ZvitServerDataFB", "ZvitServerDataFB.ZvDataMgr").Unwrap();
            using (DbConnection con = db.NewConnect(FbConnection))
                db.Execute(con, "DELETE FROM ZRPPARAMS WHERE FIRM = @firm", "firm", Firm);
            int port = Tests.EvreTix.ArchiveMngrFbTests.FreePort();
            Process server = Tests.EvreTix.ArchiveMngrFbTests.StartFbServer(port, Path.Combine(Path.GetTempPath(), "appserver-fb-" + Guid.NewGuid().ToString("N")));
            var channel = new TcpClientChannel("impvo-fb-test-" + port, null);
            ChannelServices.RegisterChannel(channel, false);
            try
            {
                // Builds a proxy for an object the server publishes under the given URI on the
                // chosen port.
                T Get<T>(string uri) => (T)Activator.GetObject(typeof(T), "tcp://127.0.0.1:" + port + "/" + uri);
                Assert.True(Get<IZrpInit>("ZrpInit").InitFirm(Firm));
                // the firm's kind of pay (the set-up's template would bring it)
                int vo;
                using (DbConnection con = db.NewConnect(FbConnection))
                    vo = Convert.ToInt32(db.ExecuteScalar(con, "INSERT INTO ZRPVO (FIRM, NUM, CHARCODE, NAME, METHOD, CM_SYS, VO_TYPE, CD_GROUP, SORTCODE, PARAM1, PARAM2,"
                        + " PARAM3, PARAM4, MAKEFUTURE, TYPEPOSTING, USECLASS8, DT_BEG, DT_END, EXPLAIN) VALUES (@firm, 40, 'ПР', 'Премія', 0, 0, @type, 0, 40, 0, 0, 0,"
                        + " 0, 0, 0, 0, '2000-01-01', '2100-01-01', '') RETURNING CODE", "firm", Firm, "type", (int)VO_TYPE.CHARGE));
                var lic = Get<IPayLicSchets>("PayLicSchets");
                long person = lic.AddLicSchet(new LicSchetItem
                {
                    IdOrg = Firm, Tn = 7, Num = "3456789012", LastName = "Бондар", FirstName = "Олена", MiddleName = "Іванівна",
                    Name = "Бондар Олена Іванівна", Salary = 9000, DateAdd = new DateTime(2020, 1, 10)
                });
                var envr = Get<IPayEnvr>("PayEnvr");
                // Reloads the firm's environment on the server so that GetVo finds the kind of pay
                // inserted directly above.
                envr.ReInitEnvr(Firm);
                VoItem item = envr.GetEnvr(Firm)._Vo.GetVo(vo);
                Assert.NotNull(item);
                Assert.Equal(person, lic.GetLicSchets(Firm, 0, 0).Single(ls => ls.NUM.Trim() == "3456789012").CODE);
                var month = new DateTime(2026, 11, 1);
                // Records 1250.5 for November 2026 with the kind of pay's own type and method; the
                // true flag is expected to give the HAND = 1 row read below.
                Get<IPayVBApplication>("PayVBApplication").InsertSum(person, (int)item.Vo_type, month, month, vo, 0, 0, 0, 1250.5, true,
                    "Імпорт з PAY.DBF", 0, month, item.Method);
                using (DbConnection con = db.NewConnect(FbConnection))
                    Assert.Equal(1250.5, Convert.ToDouble(db.ExecuteScalar(con, "SELECT RSUM FROM ZRPCALCVO WHERE IDPERS = @p AND CDVO = @vo AND HAND = 1",
                        "p", person, "vo", vo)));

                ((ISrvDispatch)Activator.GetObject(typeof(ISrvDispatch), "tcp://127.0.0.1:" + port + "/SrvDispatchMgr")).StopService();
                // Waits up to 30 seconds for the server process to exit after StopService.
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

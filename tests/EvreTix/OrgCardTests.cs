using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using ezvit;
using EvreTix.Org;
using Tests.Station;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace Tests.EvreTix
{
    /// <summary>
    /// The current organisation's card (EvreTix.Org.UCOrg), past the licence check, as the main window's menu item runs it: it opens
    /// with the organisation the server gives (its objects over the PostgreSQL database).
    /// </summary>
    public class OrgCardTests
    {
        /// <summary>The main window as the card's messages see it: each question answered Yes and kept, the rest the window's own.</summary>
        internal sealed class AnsweringYes : RealProxy
        {
            private readonly IMainWindow _Main;
            public readonly List<string> Asked = new List<string>();
            public AnsweringYes(IMainWindow main) : base(typeof(IMainWindow)) { _Main = main; }
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object[] args = call.Args;
                if (call.MethodName == "SafeMsgBox")
                {
                    Asked.Add((string)args[0]);
                    return new ReturnMessage(DialogResult.Yes, null, 0, call.LogicalCallContext, call);
                }
                try { return new ReturnMessage(call.MethodBase.Invoke(_Main, args), args, args.Length, call.LogicalCallContext, call); }
                catch (TargetInvocationException e) { return new ReturnMessage(e.InnerException, call); }
            }
        }

        private static Control ShortName(UCOrg card)
        {
            return (Control)typeof(UCOrg).GetField("utxtShortName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(card);
        }

        private static object Served(object server, string method, object[] args)
        {
            try { return server.GetType().GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(server, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>
        /// The current organisation's card on the server's objects over the PostgreSQL database (db/pg/create.sh): its
        /// short name and its legal address's street changed and a bank account added (as its editor fills it: the books' NUM,
        /// the bank's MFO), the card closed with its question answered "save", it opens again with the new name, the address and
        /// the account are kept (the server wrote no account; PostgreSQL held no table of them) with its books' names, which
        /// its editor shows (read none: blank type, currency and bank); the save wrote the organisation's system values
        /// (RDSYSVALS) and its event into the journal. The card's toolbar shows its tools' captions (it showed their keys).
        /// </summary>
        [Fact]
        public void AChangedNameAndAddressAreSavedOnClosingAndTheCardOpensAgainWithThem()
        {
            const long firm = 900000271;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            System.Transactions.Transaction.Current = null;
            ZvData.DB.ExecuteNC("DELETE FROM RDSYSVALS WHERE IDORG = @code", "code", firm);
            ZvData.DB.ExecuteNC("DELETE FROM LOGSEVENT WHERE IDORG = @code", "code", firm);
            ZvData.DB.ExecuteNC("DELETE FROM ORGADR WHERE ORG = @code", "code", firm);
            ZvData.DB.ExecuteNC("DELETE FROM ORGBNK WHERE ORG = @code", "code", firm);
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", firm);
            Books();
            ZvData.DB.ExecuteNC("INSERT INTO HBACCTYPE (CODE, NUM, NAME) VALUES (900273, 70271, 'Тип 70271')");
            ZvData.DB.ExecuteNC("INSERT INTO HBCURRENCY (CODE, NUM, NAME) VALUES (900273, 70271, 'Валюта 70271')");
            ZvData.DB.ExecuteNC("INSERT INTO HBBANK (CODE, NUM, NAME) VALUES (900273, '300271', 'Банк 300271')");
            ZvData.DB.ExecuteNC("INSERT INTO ORGADR (CODE, ORG, JUR, ZIP, STREETNAME, BUILDNUM) VALUES (@code, @code, 1, '01001', 'Хрещатик', '1')", "code", firm);
            ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME, SHORTNAME, TAXINSPNUM, TAXINSPNAME, CATPLATNUM, PLATNAME, PFUNUM, PFUNAME, LEADINDTAX,"
                + " LEADLASTNAME, LEADNAME, LEADPOS, KATOTTG, KVEDNUM, KVEDNAME) VALUES (@code, '27272727', 'ТОВ Картка', 'Картка', '2650', 'ДПІ у Печерському районі',"
                + " 1, 'Юридична особа', '26501', 'Печерське управління ПФУ', '1234567890', 'Шевченко', 'Тарас', 'Директор', 'UA80000000000093317', '62.01', 'Комп''ютерне програмування')", "code", firm);
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            long current = Globals.CurrentFirm;
            // the card keeps its grids' layouts and design level in the user's settings when it closes: what it writes goes afterwards
            string settings = System.IO.Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", Globals.UserID.ToString());
            string[] kept = System.IO.Directory.Exists(settings) ? System.IO.Directory.GetFiles(settings) : new string[0];
            try
            {
                using (var services = new FakeServices())
                {
                    var servers = new Dictionary<System.Type, object>
                    {
                        { typeof(IOrg), new ZvitPublishedObjects.Server.Org() },
                        { typeof(global::ZvitInterface.RTFDoc.IRTFs), new ZvitPublishedObjects.Server.RTFs() },
                        { typeof(IJournalEvents), new ZvitPublishedObjects.Server.JournalEvents() },
                        { typeof(IManageRolesData), new ZvitPublishedObjects.Server.ManageRolesData() },
                        { typeof(IReps), new ZvitPublishedObjects.Server.Reps() },
                        { typeof(IRefBook), new ZvitPublishedObjects.Server.RefBook() },
                    };
                    MethodInfo add = typeof(FakeServices).GetMethod("Add");
                    foreach (var server in servers)
                        add.MakeGenericMethod(server.Key).Invoke(services, new object[] { new System.Func<string, object[], object>((m, a) => Served(server.Value, m, a)) });
                    // the licence stand-in: every module refused
                    services.Add<IProtect>((m, a) => m == "GetEnabledModules" ? (object)new List<int>() : false);
                    using (var main = new FormMain())
                    {
                        Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = firm };
                        Globals.CurrentFirm = firm;
                        // What mnuOrg's handler runs once CanRunModule allows Org.
                        UCOrg.Run(main);
                        main.Show(); // the main window shows the card's tab
                        Application.DoEvents();
                        var card = (UCOrg)Assert.Single(main.TabUserControls.OfType<UCOrg>());
                        var tools = (Infragistics.Win.UltraWinToolbars.UltraToolbarsManager)typeof(UCOrg).GetField("tbManager", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(card);
                        Assert.Equal(new[] { "Додати", "Змінити", "Видалити" }, tools.Toolbars[0].Tools.Cast<Infragistics.Win.UltraWinToolbars.ToolBase>().Select(t => t.SharedProps.Caption));
                        Control name = ShortName(card);
                        Assert.Equal("Картка", name.Text);
                        name.Text = "Картка Нова";
                        name.DataBindings["Text"].WriteValue(); // as the editor does when the user leaves it
                        // the legal address's street, as the address's form (FormOrgAdrEdit) writes it into the card's row
                        var address = (System.Windows.Forms.BindingSource)typeof(UCOrg).GetField("adrbindingSource", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(card);
                        var legal = (System.Data.DataRowView)address.Current;
                        legal["STREETNAME"] = "Володимирська";
                        legal.EndEdit();
                        // a new address's form cancelled (the page's Додати, then Скасувати): the card keeps its one address
                        using (var timer = new Timer { Interval = 300 })
                        {
                            timer.Tick += delegate { foreach (Form f in Application.OpenForms.OfType<FormOrgAdrEdit>().ToList()) f.Close(); };
                            timer.Start();
                            typeof(UCOrg).GetMethod("TsbtnAdrClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(card, new object[] { null, System.EventArgs.Empty });
                            timer.Stop();
                        }
                        Assert.Equal(1, address.Count);
                        // a bank account, as the page's add (TsbtnAddRrClick) and the account's editor fill it
                        var accounts = (System.Windows.Forms.BindingSource)typeof(UCOrg).GetField("bnkbindingSource", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(card);
                        // a new account's form cancelled (the page's Додати, then Скасувати): the card keeps no account
                        using (var timer = new Timer { Interval = 300 })
                        {
                            timer.Tick += delegate { foreach (Form f in Application.OpenForms.OfType<FormOrgBnkEdit>().ToList()) f.Close(); };
                            timer.Start();
                            typeof(UCOrg).GetMethod("TsbtnAddRrClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(card, new object[] { null, System.EventArgs.Empty });
                            timer.Stop();
                        }
                        Assert.Equal(0, accounts.Count);
                        var account = (System.Data.DataRowView)accounts.AddNew();
                        account["ORG"] = firm;
                        account["MAIN"] = 0;
                        account["ACCNUM"] = "UA213223130000026007233566001";
                        account["ACCTYPE"] = 70271;
                        account["CURRENCY"] = 70271;
                        account["BANK"] = "300271";
                        account.EndEdit();

                        var answering = new AnsweringYes(main);
                        Globals.MainWindow = (IMainWindow)answering.GetTransparentProxy();
                        Assert.True(main.CloseAllExceptMainMenu(), string.Join("|", answering.Asked));
                        Assert.Equal("Картка підприємства має незбережені дані. Зберегти?", Assert.Single(answering.Asked));
                        Assert.Empty(main.TabUserControls);

                        UCOrg.Run(main);
                        Application.DoEvents();
                        var reopened = (UCOrg)Assert.Single(main.TabUserControls.OfType<UCOrg>());
                        Assert.Equal("Картка Нова", ShortName(reopened).Text);
                        var accountsKept = ((OrgDS)typeof(UCOrg).GetField("orgOneDS", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(reopened)).ORGBNK;
                        Assert.Equal("UA213223130000026007233566001", Assert.Single(accountsKept).ACCNUM);
                        Assert.Equal("300271", accountsKept[0].BANK);
                        Assert.Equal(new object[] { "Тип 70271", "Валюта 70271", "Банк 300271" }, new[] { accountsKept[0]["ACCTYPENAME"], accountsKept[0]["CURRNAME"], accountsKept[0]["BANKNAME"] });
                        Assert.Equal(firm, System.Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT IDORG FROM RDSYSVALS WHERE IDORG = @code", "code", firm)));
                        Assert.Equal("Володимирська", ZvData.DB.ExecuteScalarNC("SELECT STREETNAME FROM ORGADR WHERE ORG = @code", "code", firm));
                        Assert.Equal(1L, System.Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM LOGSEVENT WHERE IDORG = @code AND EVENTNUM = @type", "code", firm, "type", (int)LogEnum.SaveData)));
                        Assert.True(main.CloseAllExceptMainMenu());
                    }
                }
            }
            finally
            {
                foreach (string file in System.IO.Directory.Exists(settings) ? System.IO.Directory.GetFiles(settings).Except(kept) : new string[0])
                    System.IO.File.Delete(file);
                Globals.Ctx = ctx;
                Globals.CurrentFirm = current;
                ZvData.DB.ExecuteNC("DELETE FROM RDSYSVALS WHERE IDORG = @code", "code", firm);
                ZvData.DB.ExecuteNC("DELETE FROM LOGSEVENT WHERE IDORG = @code", "code", firm);
                ZvData.DB.ExecuteNC("DELETE FROM ORGADR WHERE ORG = @code", "code", firm);
                ZvData.DB.ExecuteNC("DELETE FROM ORGBNK WHERE ORG = @code", "code", firm);
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", firm);
                Books();
            }
        }

        // The account's books' rows of the test.
        private static void Books()
        {
            foreach (string book in new[] { "HBACCTYPE", "HBCURRENCY", "HBBANK" })
                ZvData.DB.ExecuteNC("DELETE FROM " + book + " WHERE CODE = 900273");
        }
    }
}

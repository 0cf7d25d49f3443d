using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using ezvit;
using MELVILIA.Config;
using MELVILIA.Config.ClassConfig;
using PayGUI.PayLicSchet;
using PayGUI.Wizards;
using PayInterface;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitServerData;
using ZvitShared.Helpers;

namespace Tests.PayGUI
{
    /// <summary>
    /// Зарплата → Кадрові дані (mnuZrpLicSchets), past the licence check, over the server's payroll objects on the test
    /// database: a firm with no payroll parameters gets the set-up wizard first, and without it no register opens.
    /// </summary>
    public class PayLicSchetsMenuTests
    {
        private const long Firm = 920000476;

        /// <summary>
        /// A bank account's editor (Особові рахунки → Додати рахунок): an amount typed, then the percent option chosen with
        /// its percentage left at 0, and Зберегти refused with the message that a percentage or amount is needed.
        /// </summary>
        [Fact]
        public void AnAccountWhosePercentOptionIsLeftAtZeroIsRefused()
        {
            PayRegistersMenuTests.Opened<PayLicSchets>(920000489, PayLicSchets.Run, Head, register =>
            {
                using (var account = new LicAccount(new global::PayData.LicSchet.ACCOUNTDataTable()))
                {
                    account.Show();
                    T Field<T>(string name) => (T)typeof(LicAccount).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(account);
                    Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>("uteBank").Text = "АТ КБ ПриватБанк";
                    Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>("uteAccount").Text = "UA213223130000026007233566001";
                    Field<RadioButton>("rbSum").Checked = true;
                    Field<NumericUpDown>("nudSum").Value = 1000;
                    Field<RadioButton>("rbPerc").Checked = true;
                    typeof(LicAccount).GetMethod("btOk_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(account, new object[] { null, EventArgs.Empty });
                    Assert.NotEqual(DialogResult.OK, account.DialogResult);
                }
            }, expected: "Поле \"Відсоток\" або \"Сума\" повинно бути заповнене");
        }

        /// <summary>The person's card: leaving Дата прийняття with a date that does not exist adds nothing and raises no error.</summary>
        [Fact]
        public void LeavingTheHireDateWithADateThatDoesNotExistIsNoError()
        {
            PayRegistersMenuTests.Opened<PayLicSchets>(920000488, PayLicSchets.Run, Head, register =>
            {
                register.edit_rec_Execute(null);
                LicSchet card = Globals.MainWindow.TabUserControls.OfType<LicSchet>().Single();
                const System.Reflection.BindingFlags Private = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                var hired = (Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit)typeof(LicSchet).GetField("DT_BEG", Private).GetValue(card);
                hired.Text = "31.02.2014";
                typeof(LicSchet).GetMethod("DT_BEG_Leave", Private).Invoke(card, new object[] { hired, EventArgs.Empty });
            });
        }

        /// <summary>
        /// The period list: an archive month chosen shows its history (none yet) with Додати запис and Змінити запис greyed,
        /// and the calculation month chosen again offers Додати запис once more.
        /// </summary>
        [Fact]
        public void AnArchiveMonthGreysTheToolsAndTheCalculationMonthOffersAddAgain()
        {
            PayRegistersMenuTests.Opened<PayLicSchets>(920000487, PayLicSchets.Run, firm =>
            {
                Head(firm);
                // The calculation month the set-up wizard gives: the current one.
                var env = MELVILIAEnvironment.GetObject<IPayEnvr>();
                OrgParams set = env.GetParams(firm, true, true);
                set.StartExp = set.CalcPeriod = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                env.SetParams(firm, set);
            }, register =>
            {
                var tools = (Infragistics.Win.UltraWinToolbars.UltraToolbarsManager)typeof(PayLicSchets)
                    .GetField("utbmLSMain", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(register);
                var period = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)tools.Tools["cbPeriod"];
                int calc = period.SelectedIndex;
                // The month before the calculation one, as the list offers it once the payroll was calculated then.
                var archive = period.ValueList.ValueListItems.Add(((DateTime)period.Value).AddMonths(-1), "archive");
                period.SelectedIndex = archive.Index;
                Assert.False(Globals.MainWindow.GetButtonToolByName("add_rec").SharedProps.Enabled);
                Assert.False(Globals.MainWindow.GetButtonToolByName("edit_rec").SharedProps.Enabled);
                period.SelectedIndex = calc;
                Assert.True(Globals.MainWindow.GetButtonToolByName("add_rec").SharedProps.Enabled);
            });
        }

        /// <summary>The wizard closed unfinished: no tab opens and the firm stays without payroll parameters.</summary>
        [Fact]
        public void AFirmWhoseSetUpWizardIsClosedUnfinishedOpensNoRegister()
        {
            System.Transactions.Transaction.Current = null;
            IDMFEnvironment saved = MELVILIAEnvironment.CurrEnvironment;
            Ctx ctx = Globals.Ctx;
            var server = new PayRegistersMenuTests.ServerObjects();
            bool shown = false;
            var close = new Timer { Interval = 200 };
            close.Tick += (s, e) =>
            {
                foreach (Form wizard in Application.OpenForms.OfType<WizardInit>().ToList())
                {
                    shown = true;
                    wizard.Close();
                }
            };
            try
            {
                using (var fakes = new FakeServices())
                {
                    fakes.Add<IOrg>((method, args) =>
                    {
                        var orgs = new OrgDS();
                        orgs.OrgShortList.AddOrgShortListRow(0, Firm, "", "12345678", "First Ltd", "First");
                        return orgs;
                    });
                    fakes.Add<IProtect>((method, args) => false); // the licence stand-in: every module refused
                    server.Objects[typeof(IOrg)] = fakes.GetObject(typeof(IOrg));
                    server.Objects[typeof(IProtect)] = fakes.GetObject(typeof(IProtect));
                }
                MELVILIAEnvironment.CurrEnvironment = server.Environment;
                Globals.Ctx = new CtxDetached { IdUser = Firm, FirmCode = Firm };

                using (var main = new FormMain())
                {
                    close.Start();
                    // What mnuZrpLicSchets' handler runs once CanRunModule allows Zrp.
                    PayLicSchets.Run(main);
                    Assert.True(shown);
                    Assert.Empty(Globals.MainWindow.TabUserControls.OfType<PayLicSchets>());
                }
                Assert.False(MELVILIAEnvironment.GetObject<IZrpInit>().ExistFirm(Firm));
            }
            finally
            {
                close.Dispose();
                Globals.Ctx = ctx;
                MELVILIAEnvironment.CurrEnvironment = saved;
            }
        }

        /// <summary>
        /// Дії → Змінити запис on the head that Файл → Нова організація entered in the firm's persons (IPersonSpr.UpdatePersons,
        /// no personnel number): the person's card opens in its tab.
        /// </summary>
        [Fact]
        public void TheHeadEnteredByTheNewOrganisationWizardOpensInHisCard()
        {
            PayRegistersMenuTests.Opened<PayLicSchets>(920000477, PayLicSchets.Run, Head, register =>
            {
                register.edit_rec_Execute(null);
                Assert.Single(Globals.MainWindow.TabUserControls.OfType<LicSchet>());
            });
        }

        /// <summary>The person's card closed: the register's tools (Додати запис, Змінити запис, ...), which the card greyed, are offered again.</summary>
        [Fact]
        public void TheRegistersToolsComeBackWhenThePersonsCardCloses()
        {
            PayRegistersMenuTests.Opened<PayLicSchets>(920000478, PayLicSchets.Run, Head, register =>
            {
                register.edit_rec_Execute(null);
                Globals.MainWindow.CloseControl(Globals.MainWindow.TabUserControls.OfType<LicSchet>().Single());
                Application.DoEvents();
                Assert.True(Globals.MainWindow.GetButtonToolByName("add_rec").SharedProps.Enabled && Globals.MainWindow.GetButtonToolByName("edit_rec").SharedProps.Enabled);
            });
        }

        /// <summary>Дії → Копіювати on the head (no personnel number): the copy is saved with number 1.</summary>
        [Fact]
        public void ACopyOfTheHeadTakesTheNextPersonnelNumber()
        {
            long org = 0;
            PayRegistersMenuTests.Opened<PayLicSchets>(920000479, PayLicSchets.Run, firm => Head(org = firm), register => register.copy_Execute(null));
            Assert.Contains(MELVILIAEnvironment.GetObject<global::PayInterface.IPayLicSchets>().GetLicSchets(org, 0, 0), p => p["TN"] is int tn && tn == 1);
        }

        /// <summary>
        /// A person's leaves (the card's Відпустки): two leaves of the month that no group joins (ASSOCIATED not set) are
        /// two rows, each with its own days and sum.
        /// </summary>
        [Fact]
        public void TwoLeavesThatNoGroupJoinsAreListedApart()
        {
            long person = 0;
            PayRegistersMenuTests.Opened<PayLicSchets>(920044310, PayLicSchets.Run, firm =>
            {
                person = MELVILIAEnvironment.GetObject<IPayLicSchets>().AddLicSchet(new global::PayInterface.Units.LicSchetItem
                {
                    IdOrg = firm, Tn = 7, Num = "3456789012", LastName = "Мельник", FirstName = "Олена", MiddleName = "Іванівна",
                    Name = "Мельник Олена Іванівна", Salary = 9000, DateAdd = new DateTime(2020, 1, 10)
                });
                using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
                using (DbCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = "DELETE FROM ZRPCALCMETHOD WHERE FIRM = " + firm + " AND NUM = " + (int)global::PayInterface.Envr.VO_NUM.PAPERLEAVES
                        + "; INSERT INTO ZRPCALCMETHOD (FIRM, NUM, NAME, CM_TYPE, CM_SYS) VALUES (" + firm + ", "
                        + (int)global::PayInterface.Envr.VO_NUM.PAPERLEAVES + ", 'Відпустки', 51, 0) RETURNING CODE";
                    int method = Convert.ToInt32(cmd.ExecuteScalar());
                    cmd.CommandText = "INSERT INTO ZRPVO (FIRM, NUM, CHARCODE, NAME, METHOD, CM_SYS, VO_TYPE, CD_GROUP, SORTCODE, PARAM1, PARAM2,"
                        + " PARAM3, PARAM4, MAKEFUTURE, TYPEPOSTING, USECLASS8, EXPLAIN) VALUES (" + firm + ", 902, 'ВЩ', 'Відпустка щорічна', "
                        + method + ", 0, " + (int)global::PayInterface.Envr.VO_TYPE.CHARGE + ", 0, 902, 0, 0, 0, 0, 0, 0, 0, '') RETURNING CODE";
                    int vo = Convert.ToInt32(cmd.ExecuteScalar());
                    cmd.CommandText = "INSERT INTO ZRPCALCVO (IDPERS, VO_TYPE, DT_RP, DT_UP, CDVO, DT_BEG, DT_END, DAYS, RSUM, HAND) VALUES ("
                        + person + ", " + (int)global::PayInterface.Envr.VO_TYPE.CHARGE + ", '2026-11-01', '2026-11-01', " + vo
                        + ", '2026-11-03', '2026-11-07', 5, 1000, 1), (" + person + ", " + (int)global::PayInterface.Envr.VO_TYPE.CHARGE
                        + ", '2026-11-01', '2026-11-01', " + vo + ", '2026-11-17', '2026-11-23', 7, 1400, 1)";
                    Assert.Equal(2, cmd.ExecuteNonQuery());
                }
            }, register =>
            {
                DataTable leaves = global::PayGUI.PayEnv.Env.Instance().Unit.GetCalcLeaves(person, new DateTime(2026, 11, 1));
                Assert.Equal(new[] { (5, 1000.0), (7, 1400.0) },
                    leaves.Rows.Cast<DataRow>().Select(r => (Convert.ToInt32(r["DAYS"]), Convert.ToDouble(r["RSUM"]))).OrderBy(r => r.Item1));
            });
        }

        internal static void Head(long firm)
        {
            var persons = new PersonDS.PHYSPERSONSDataTable();
            PersonDS.PHYSPERSONSRow head = persons.NewPHYSPERSONSRow();
            head.IDORG = firm; head.NOTUSED = head.SPD = head.SPFU = head.WORKBOOK = head.WOFEE = 0; head.UKR_GROMAD = 1;
            head.NAME = "Петренко Петро"; head.NUM = "1234567890"; head.DATEADD = DateTime.Today;
            persons.AddPHYSPERSONSRow(head);
            MELVILIAEnvironment.GetObject<IPersonSpr>().UpdatePersons(persons);
        }
    }
}

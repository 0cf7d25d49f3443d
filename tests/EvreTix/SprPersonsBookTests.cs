using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using global::EvreTix.Spr.Persons;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The staff book (UCPersonSpr) as the persons' books (UCSharePers, Довідники → Співробітники, засновники, інші особи)
    /// read it from the server's IPersonSpr on the PostgreSQL database: the rows its Додати запис opens the card (PersonEdit) on.
    /// </summary>
    public class SprPersonsBookTests
    {
        private const long Firm = 900000462;

        /// <summary>
        /// The firm's person comes with the names of its tax inspection and department, which the card binds, and a row added
        /// to the list takes a code below zero (it had none, and the card's read of the new person's work record by that code
        /// threw "Object cannot be cast from DBNull"; the card's bindings of the names threw "Cannot bind to property").
        /// </summary>
        [Fact]
        public void TheFirmsPersonsComeWithTheCardsNamesAndANewRowTakesACode()
        {
            ZvData.DB.ExecuteNC("DELETE FROM PHYSPERSONS WHERE IDORG = @org", "org", Firm);
            ZvData.DB.ExecuteNC("DELETE FROM HBTAXINSP WHERE NUM = '4646'");
            ZvData.DB.ExecuteNC("INSERT INTO HBTAXINSP (NUM, NAME) VALUES ('4646', 'ДПІ у місті')");
            ZvData.DB.ExecuteNC("INSERT INTO PHYSPERSONS (IDORG, NUM, NAME, TAXINSPNUM) VALUES (@org, '1234567890', 'Коваленко Олена Петрівна', '4646')", "org", Firm);
            try
            {
                DataTable persons = new ZvitPublishedObjects.Server.PersonSpr().GetPersons(Firm);
                Assert.Equal("ДПІ у місті", persons.Rows[0]["TAXINSPNAME"]);
                Assert.True(persons.Columns.Contains("DEPNAME") && persons.Columns.Contains("DOCNAME") && persons.Columns.Contains("USEEMAIL"));
                Assert.True(Convert.ToInt64(persons.DefaultView.AddNew()["CODE"]) < 0);
            }
            finally
            {
                ZvData.DB.ExecuteNC("DELETE FROM PHYSPERSONS WHERE IDORG = @org", "org", Firm);
                ZvData.DB.ExecuteNC("DELETE FROM HBTAXINSP WHERE NUM = '4646'");
            }
        }

        // The main window, answering OK to the card's warnings (kept to be seen).
        private sealed class MainWindowSayingOk : RealProxy
        {
            public readonly List<string> Said = new List<string>();

            public MainWindowSayingOk() : base(typeof(IMainWindow)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                if (call.MethodName != "SafeMsgBox") return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                Said.Add((string)call.Args[0]);
                return new ReturnMessage(DialogResult.OK, null, 0, call.LogicalCallContext, call);
            }
        }

        private static T Field<T>(object card, string name)
        {
            return (T)typeof(PersonEdit).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(card);
        }

        /// <summary>
        /// A person typed in the card that Додати запис opens on the list's new row is saved on OK through the server's
        /// IPersonSpr, after the warning of an empty field: on Mono the card's BindingSource does not pass on its bindings'
        /// BindingComplete, so the card never counted itself changed, OK closed it unsaved and the closing CancelEdit read
        /// back the removed new row ("This row has been removed from a table").
        /// </summary>
        [Fact]
        public void APersonTypedInTheCardIsSavedOnOkAfterAWarning()
        {
            ZvData.DB.ExecuteNC("DELETE FROM PHYSPERSONS WHERE IDORG = @org", "org", Firm);
            var server = new ZvitPublishedObjects.Server.PersonSpr();
            long firm = Globals.CurrentFirm;
            IMainWindow mainWindow = Globals.MainWindow;
            var window = new MainWindowSayingOk();
            var served = new ServedObjects();
            foreach (MethodInfo method in typeof(IPersonSpr).GetMethods())
                served.Serve<IPersonSpr>(method.Name, a => typeof(ZvitPublishedObjects.Server.PersonSpr).GetMethods()
                    .First(m => m.Name == method.Name && m.GetParameters().Length == a.Length).Invoke(server, a));
            EventHandler fill = null;
            fill = (s, e) =>
            {
                PersonEdit card = Application.OpenForms.OfType<PersonEdit>().FirstOrDefault();
                if (card == null || !card.Visible) return;
                Application.Idle -= fill;
                MethodInfo ok = typeof(PersonEdit).GetMethod("ubtnOk_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                ok.Invoke(card, new object[] { card, EventArgs.Empty });
                foreach (var typed in new[] { Tuple.Create("utxtINN", "123456780"), Tuple.Create("utxtLName", "Шевченко"), Tuple.Create("utxtFName", "Тарас") })
                {
                    Control box = Field<Control>(card, typed.Item1);
                    box.Focus();
                    box.Text = typed.Item2;
                    Field<Control>(card, "utxtMName").Focus();
                }
                object sex = Field<object>(card, "uceSex");
                sex.GetType().GetProperty("SelectedIndex").SetValue(sex, 0);
                ok.Invoke(card, new object[] { card, EventArgs.Empty });
                if (card.Visible) card.DialogResult = DialogResult.Cancel; // not saved: the test fails instead of waiting
            };
            Globals.CurrentFirm = Firm;
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            try
            {
                DataRowView drv = server.GetPersons(Firm).DefaultView.AddNew();
                drv["IDORG"] = Firm;
                Application.Idle += fill;
                PersonEdit.CallPersonEdit(drv, true);
                Assert.Equal("Поле \"Ідентифікаційний номер\" обов'язкове для заповнення!", window.Said.First());
                Assert.Equal("Шевченко Тарас", server.GetPersons(Firm).Select("NUM = '123456780'").Single()["NAME"]);
            }
            finally
            {
                Application.Idle -= fill;
                served.Dispose();
                Globals.CurrentFirm = firm;
                Globals.MainWindow = mainWindow;
                ZvData.DB.ExecuteNC("DELETE FROM PHYSPERSONS WHERE IDORG = @org", "org", Firm);
            }
        }

        /// <summary>
        /// The card opened on a stored person, its Додати запис pressed and the same tax number typed for the new person:
        /// OK refuses it as a duplicate (the number last loaded was kept as the baseline, the uniqueness check was skipped
        /// and a second person with that number was saved).
        /// </summary>
        [Fact]
        public void ANewPersonAfterAddNewIsRefusedTheStoredPersonsTaxNumber()
        {
            ZvData.DB.ExecuteNC("DELETE FROM PHYSPERSONS WHERE IDORG = @org", "org", Firm);
            ZvData.DB.ExecuteNC("INSERT INTO PHYSPERSONS (IDORG, NUM, NAME, LASTNAME, FIRSTNAME, SEX) VALUES (@org, '123456780', 'Шевченко Тарас', 'Шевченко', 'Тарас', 0)", "org", Firm);
            var server = new ZvitPublishedObjects.Server.PersonSpr();
            long firm = Globals.CurrentFirm;
            IMainWindow mainWindow = Globals.MainWindow;
            var window = new MainWindowSayingOk();
            var served = new ServedObjects();
            foreach (MethodInfo method in typeof(IPersonSpr).GetMethods())
                served.Serve<IPersonSpr>(method.Name, a => typeof(ZvitPublishedObjects.Server.PersonSpr).GetMethods()
                    .First(m => m.Name == method.Name && m.GetParameters().Length == a.Length).Invoke(server, a));
            EventHandler fill = null;
            fill = (s, e) =>
            {
                PersonEdit card = Application.OpenForms.OfType<PersonEdit>().FirstOrDefault();
                if (card == null || !card.Visible) return;
                Application.Idle -= fill;
                typeof(PersonEdit).GetMethod("ubntAddPerson_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(card, new object[] { card, EventArgs.Empty });
                foreach (var typed in new[] { Tuple.Create("utxtINN", "123456780"), Tuple.Create("utxtLName", "Франко"), Tuple.Create("utxtFName", "Іван") })
                {
                    Control box = Field<Control>(card, typed.Item1);
                    box.Focus();
                    box.Text = typed.Item2;
                    Field<Control>(card, "utxtMName").Focus();
                }
                object sex = Field<object>(card, "uceSex");
                sex.GetType().GetProperty("SelectedIndex").SetValue(sex, 0);
                typeof(PersonEdit).GetMethod("ubtnOk_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(card, new object[] { card, EventArgs.Empty });
                if (card.Visible) card.DialogResult = DialogResult.Cancel;
            };
            Globals.CurrentFirm = Firm;
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            try
            {
                DataTable persons = server.GetPersons(Firm);
                Application.Idle += fill;
                PersonEdit.CallPersonEdit(persons.DefaultView[0], true);
                Assert.Contains("ІПН з кодом 123456780 вже існує", window.Said);
                Assert.Equal(new[] { "Шевченко Тарас" }, server.GetPersons(Firm).Select("NUM = '123456780'").Select(r => r["NAME"].ToString().Trim()));
            }
            finally
            {
                Application.Idle -= fill;
                served.Dispose();
                Globals.CurrentFirm = firm;
                Globals.MainWindow = mainWindow;
                ZvData.DB.ExecuteNC("DELETE FROM PHYSPERSONS WHERE IDORG = @org", "org", Firm);
            }
        }

        /// <summary>The rights panel of the persons' book (UCAccessPersonSpr) stores its box of the export to disk as the export right.</summary>
        [Fact]
        public void TheExportBoxIsStoredAsTheExportRight()
        {
            using (var panel = new UCAccessPersonSpr())
            {
                panel.MethodSetCBs(true);
                panel.CbExport.Checked = false;
                var stored = new global::EvreTix.Adm.UserAcc.Library.Classes.CtrlSerialize().GetCtrlData(panel, 1, SubSystems.SysRstAdm, global::EvreTix.Adm.UserAcc.Library.Interfaces.SubSystemType.Org);
                Assert.Equal((long)global::ZvitInterface.Adm.SettingsType.Export, Assert.Single(stored).SettingsType);
            }
        }
    }
}

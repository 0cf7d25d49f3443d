using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace Tests.EvreTix
{
    /// <summary>
    /// What the registers' tests set around a register as the main window runs it for the firm: the main window (its tabs
    /// and its message boxes' texts), the Globals the views read (a user of its own, the settings the views keep going with
    /// it) and the provider of the server's objects; Dispose puts them back and deletes that user's settings.
    /// </summary>
    internal sealed class RegisterRun : IDisposable
    {
        public readonly ReportEditorOpenTests.MainWindow Window = new ReportEditorOpenTests.MainWindow { Messages = new List<string>() };
        private readonly IMainWindow _MainWindow = Globals.MainWindow;
        private readonly long _Firm = Globals.CurrentFirm, _User = Globals.UserID;
        private readonly bool _Modern = Globals.ModernView, _Jur = Globals.IsCurrFirmJur, _SetModern, _SetJur, _SetCtx;
        private readonly global::ZvitShared.Helpers.Ctx _Ctx = Globals.Ctx;
        private readonly MELVILIA.Config.ClassConfig.IObjectProvider _Provider = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;

        /// <summary>
        /// The firm's Globals set (modern: ModernView; jur: IsCurrFirmJur; ctx: the user 1's Ctx of the firm, the roles'
        /// cache reset: the user's roles none, so the tools are open) and the provider swapped.
        /// </summary>
        public RegisterRun(long org, ReportEditorOpenTests.Defaults provider, bool modern = false, bool jur = false, bool ctx = true)
        {
            _SetModern = modern;
            _SetJur = jur;
            _SetCtx = ctx;
            Globals.UserID = -Environment.TickCount & 0x7FFFFFFF; // the settings the register, its editors and dialogs keep go with this user
            Globals.MainWindow = (IMainWindow)Window.GetTransparentProxy();
            Globals.CurrentFirm = org;
            if (modern)
                Globals.ModernView = true; // the document editor UCDocEdit2
            if (jur)
                Globals.IsCurrFirmJur = true;
            if (ctx)
            {
                Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 1, FirmCode = org };
                SubSystemAccess.ResetCache();
            }
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = provider;
        }

        public void Dispose()
        {
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = _Provider;
            Globals.MainWindow = _MainWindow;
            Globals.CurrentFirm = _Firm;
            if (_SetModern)
                Globals.ModernView = _Modern;
            if (_SetJur)
                Globals.IsCurrFirmJur = _Jur;
            if (_SetCtx)
            {
                Globals.Ctx = _Ctx;
                SubSystemAccess.ResetCache();
            }
            string settings = System.IO.Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", Globals.UserID.ToString());
            if (System.IO.Directory.Exists(settings))
                System.IO.Directory.Delete(settings, true);
            Globals.UserID = _User;
        }

        /// <summary>
        /// The forms' templates (of the forms' codes and character codes), of those MAIN and TAB1 columns and text fields,
        /// saved by the server's Reps; gives it as the client calls it.
        /// </summary>
        internal static global::ZvitInterface.IReps Templates(string[] main, string[] tab1, string[] text, params Tuple<int, string>[] forms)
        {
            var server = new global::ZvitPublishedObjects.Server.Reps();
            foreach (var form in forms)
                server.SaveOvlFile(form.Item2 + ".tmpl", Convert.FromBase64String(TeldanexFormsTests.Template(main, tab1, text).ToBinaryString()), form.Item1);
            return (global::ZvitInterface.IReps)ReportEditorOpenTests.Served(typeof(global::ZvitInterface.IReps), server);
        }

        /// <summary>
        /// A DBF file (name.DBF) of persons' rows, the text columns NUMIDENT, LN, NM, FTN and then the number columns, in a
        /// new temporary folder (its name begun by prefix); gives the folder.
        /// </summary>
        internal static string PersonsDbf(string prefix, string name, string[] numbers, params object[][] rows)
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), prefix + "-" + Guid.NewGuid().ToString("N"));
            var file = new System.Data.DataTable(name);
            foreach (string column in new[] { "NUMIDENT", "LN", "NM", "FTN" })
                file.Columns.Add(column, typeof(string));
            foreach (string column in numbers)
                file.Columns.Add(column, typeof(decimal));
            foreach (object[] row in rows)
                file.Rows.Add(row);
            new NaklImportDBFTests.Writer().Write(dir, file);
            return dir;
        }

        /// <summary>
        /// The register's "delete" (del_Execute) on its first row (its properties read: no signature yet), confirmed: the
        /// confirmation its one message (no error), none of the firm's cards left.
        /// </summary>
        internal static void FirstRowDeleted(Type view, object register, Infragistics.Win.UltraWinGrid.UltraGrid grid, ReportEditorOpenTests.MainWindow window, long org)
        {
            grid.ActiveRow = grid.Rows[0];
            window.Answer = DialogResult.Yes; // the confirmation
            view.GetMethod("del_Execute", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(register, new object[] { null });
            Xunit.Assert.Single(window.Messages); // the confirmation, no error
            window.Messages.Clear();
            Xunit.Assert.Equal(0L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM CARD WHERE IDORG = @org", "org", org)));
        }

        /// <summary>
        /// A timer (the caller starts it) that answers a tool's dialogs as the user does: its protocol (FormTextPrm) read,
        /// its texts given to protocol, and closed; answer called on each other form shown.
        /// </summary>
        internal static Timer Answering(Action<Form> answer, Action<string> protocol)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    if (form is FormTextPrm)
                    {
                        Func<Control, IEnumerable<Control>> all = null;
                        all = c => c.Controls.Cast<Control>().SelectMany(all).Prepend(c);
                        protocol(string.Join("\n", all(form).Select(c => c.Text)));
                        form.Close();
                    }
                    else
                        answer(form);
            };
            return timer;
        }
    }
}

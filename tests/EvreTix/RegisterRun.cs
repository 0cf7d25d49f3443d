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

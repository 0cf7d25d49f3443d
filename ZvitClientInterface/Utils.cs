using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ZvitClientInterface.Client;

namespace ZvitClientInterface
{
    /// <summary>
    /// Helpers of the client's windows: long work off the window's thread, calls back onto it, the
    /// reading of saved values and the filter buttons of a view's toolbar.
    /// </summary>
    public partial class Utils
    {
        private const string SETK_FILTER_ENABLED = "filter-enabled";
        private const string SETK_FILTER_CONFIG = "filter-config";

        public Utils()
        {
        }

        /// <summary>
        /// Runs the work on a background thread and waits for it while the window keeps answering;
        /// an exception of the work is thrown again here, as it was.
        /// </summary>
        public static void RunInThread(ThreadStart work)
        {
            ExceptionDispatchInfo error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    work();
                }
                catch (Exception ex)
                {
                    error = ExceptionDispatchInfo.Capture(ex);
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            while (!thread.Join(50))
                Application.DoEvents();
            if (error != null)
                error.Throw();
        }

        /// <summary>
        /// Runs the work off the window's thread while the main window shows a wait window with the
        /// message (and a cancel button when a handler of it is given).
        /// </summary>
        public static void RunInThreadWithMsg(Action work, string message, EventHandler cancel = null)
        {
            IMainWindow main = Globals.MainWindow;
            object wait = main == null ? null : cancel != null ? main.ShowWaitCanceled(message, cancel) : main.ShowWait(message);
            try
            {
                RunInThread(() => work());
            }
            finally
            {
                if (wait != null)
                    main.HideWait(wait);
            }
        }

        /// <summary>
        /// Runs the work on the thread of the main form, waiting for it; directly when already there
        /// or when there is no main form.
        /// </summary>
        public static void RunInMainThread(ThreadStart work)
        {
            RunInControlThread(work, Globals.MainForm);
        }

        /// <summary>
        /// Runs the work on the thread of the control, waiting for it; directly when already there or
        /// when the control has no window.
        /// </summary>
        public static void RunInControlThread(ThreadStart work, Control control)
        {
            if (control != null && !control.IsDisposed && control.IsHandleCreated && control.InvokeRequired)
                control.Invoke(work);
            else
                work();
        }

        /// <summary>
        /// The date written as text in a saved setting; null when the text holds none.
        /// </summary>
        public static DateTime? ParseDate(string text)
        {
            DateTime date;
            if (String.IsNullOrEmpty(text))
                return null;
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            return null;
        }

        /// <summary>
        /// True when the saved settings of a view say its filter row is on.
        /// </summary>
        public static bool CheckFilterEnabled(Dictionary<string, string> config)
        {
            string value;
            bool enabled;
            return UserConfig.GetParam(config, SETK_FILTER_ENABLED, out value) && bool.TryParse(value, out enabled) && enabled;
        }

        public static void SetFilterEnabled(Dictionary<string, string> config, bool enabled)
        {
            UserConfig.SetParam(config, SETK_FILTER_ENABLED, enabled);
        }

        /// <summary>
        /// The conditions of the filter saved in the settings of a view; null when none were saved.
        /// </summary>
        public static string GetFilterConfigString(Dictionary<string, string> config)
        {
            string value;
            return UserConfig.GetParam(config, SETK_FILTER_CONFIG, out value) ? value : null;
        }

        public static void SetFilterConfigString(Dictionary<string, string> config, string filter)
        {
            UserConfig.SetParam(config, SETK_FILTER_CONFIG, filter ?? String.Empty);
        }

        /// <summary>
        /// The server's object of reports and documents.
        /// </summary>
        public static ZvitInterface.IReps GetReps
        {
            get { return ZvitInterface.ObjHelper.GetReps; }
        }

        /// <summary>
        /// The mailer of the current organisation and user.
        /// </summary>
        public static ZvitShared.Mechanics.Mailer GetMailer()
        {
            return new ZvitShared.Mechanics.Mailer(Globals.Ctx);
        }

        /// <summary>
        /// The mailer that sends a document of the form; the context of the current organisation
        /// says whether its reports go through the main organisation.
        /// </summary>
        public static ZvitShared.Mechanics.Mailer GetMailerForMainOrg(long formCode)
        {
            return GetMailer();
        }
    }
}

using System;
using System.Globalization;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ZvitClientInterface.Client;

namespace ZvitClientInterface
{
    /// <summary>
    /// Helpers of the client's windows: long work off the window's thread, calls back onto it, and
    /// the reading of saved values.
    /// </summary>
    public class Utils
    {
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
    }
}

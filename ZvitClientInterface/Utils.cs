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
    /// reading of saved values and the filter buttons of a view's toolbar; the text views' helpers of
    /// ZvitShared.TextControl.Utils are reached through it too.
    /// </summary>
    public partial class Utils : ZvitShared.TextControl.Utils
    {
        private const string SETK_FILTER_ENABLED = "filter-enabled";
        private const string SETK_FILTER_CONFIG = "filter-config";

        /// <summary>The name of the shared memory that holds the user's proxy (Globals.WriteUserProxyToSHMem).</summary>
        public const string SH_GET_USER_PROXY_CONFIG_INSTANCE = "SH_GET_USER_PROXY_CONFIG_INSTANCE";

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

        /// <summary>
        /// The full address of an address row: index, region, district, locality, street, building with its
        /// letter and block, and the office or flat ("вулиця" and "офіс" where the row names no kind).
        /// </summary>
        public static string GetAddress(System.Data.DataRow row)
        {
            System.Text.StringBuilder res = new System.Text.StringBuilder();
            if (row != null)
            {
                if (!string.IsNullOrEmpty(row["ZIP"].ToString()))
                    res.Append(row["ZIP"].ToString() + ", ");
                if (!string.IsNullOrEmpty(row["REGIONNAME"].ToString()))
                    res.Append(row["REGIONNAME"].ToString() + ", ");
                if (!string.IsNullOrEmpty(row["AREANAME"].ToString()))
                    res.Append(row["AREANAME"].ToString() + " р-н, ");
                if (!string.IsNullOrEmpty(row["LOCALITYNAME"].ToString()))
                    res.Append(row["LOCALITYNAME"].ToString() + ", ");
                if (!string.IsNullOrEmpty(row["STREETNAME"].ToString()))
                {
                    res.Append(string.IsNullOrEmpty(row["STREETCATNAME"].ToString()) ? "вулиця " : row["STREETCATNAME"].ToString() + " ");
                    res.Append(row["STREETNAME"].ToString() + ", ");
                }
                if (!string.IsNullOrEmpty(row["BUILDNUM"].ToString()))
                    res.Append(row["BUILDNUM"].ToString() + ", ");
                if (!string.IsNullOrEmpty(row["BUILDLETTER"].ToString()))
                {
                    if (!string.IsNullOrEmpty(row["BUILDNUM"].ToString()))
                        res.Remove(res.ToString().LastIndexOf(","), 2);
                    res.Append("/" + row["BUILDLETTER"].ToString() + ", ");
                }
                if (!string.IsNullOrEmpty(row["CORPSNUM"].ToString()))
                    res.Append("корп. " + row["CORPSNUM"].ToString() + ", ");
                if (!string.IsNullOrEmpty(row["APARTNUM"].ToString()))
                {
                    string apartType = "офіс";
                    if (!string.IsNullOrEmpty(row["APARTTYPE"].ToString()))
                    {
                        string aType = ZvitInterface.ObjHelper.GetRefBook.GetRecordDirect("HBDMAINO_KVTYPE", "NUM", row["APARTTYPE"].ToString())["SHORTNAME"].ToString();
                        if (!string.IsNullOrEmpty(aType))
                            apartType = aType;
                    }
                    res.Append(apartType + " " + row["APARTNUM"].ToString() + ", ");
                }
            }
            return res.ToString().TrimEnd(' ', ',');
        }

        /// <summary>
        /// Splits a domain log-in, "DOMAIN\user" or "user@domain", into the user and the domain; false when the
        /// text names no domain.
        /// </summary>
        public static bool GetDomainUserLoginPair(string text, ref string login, ref string dn)
        {
            string value = (text ?? string.Empty).Trim();
            int slash = value.IndexOf('\\');
            int at = value.LastIndexOf('@');
            if (slash > 0 && slash < value.Length - 1)
            {
                dn = value.Substring(0, slash);
                login = value.Substring(slash + 1);
                return true;
            }
            if (at > 0 && at < value.Length - 1)
            {
                login = value.Substring(0, at);
                dn = value.Substring(at + 1);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The decimal separator of the culture the system was installed with, which the program's own culture
        /// settings do not change.
        /// </summary>
        public static char OriginalCultureSeparator()
        {
            return CultureInfo.InstalledUICulture.NumberFormat.NumberDecimalSeparator[0];
        }

        /// <summary>
        /// Whether the card holds a signature: a row of its signing data with a signature file.
        /// </summary>
        /// <summary>The user has seen the document's operation: the server drops it from the user's unread ones.</summary>
        public static void MarkDocOpReaded(ZvitInterface.UreadDocType docType, long docId, long idUser, ZvitInterface.DocSendStt op)
        {
            ZvitInterface.ObjHelper.GetReps.MarkDocOpReaded(docType, docId, idUser, op);
        }

        public static bool IsDocSigned(long cardCode)
        {
            ZvitData.RepDS.DOCSIGNDataTable dt = ZvitInterface.ObjHelper.GetReps.GetDocumentSigningData(cardCode, null);
            foreach (ZvitData.RepDS.DOCSIGNRow row in dt)
            {
                if (!row.IsSIGNFILENull() && row.SIGNFILE != null && row.SIGNFILE.Length > 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Before the signatures of a card are dropped (its return to editing): true when the card holds none, or
        /// when the user agrees to drop the signatures of its signers, whom the question names; with
        /// <paramref name="showMessageResult"/> a card with no signatures is told too.
        /// </summary>
        public static bool CheckSigners(long cardCode, bool showMessageResult)
        {
            List<string> signers = new List<string>();
            ZvitData.RepDS.DOCSIGNDataTable dt = ZvitInterface.ObjHelper.GetReps.GetDocumentSigningData(cardCode, null);
            foreach (ZvitData.RepDS.DOCSIGNRow row in dt)
            {
                if (row.IsSIGNFILENull() || row.SIGNFILE == null || row.SIGNFILE.Length == 0)
                    continue;
                ZvitInterface.MessageParsingData.OpInfo opInfo;
                ZvitShared.MessageParsing.DocOpParser.ParseOpBlock(row.SIGNFILE, false, out opInfo, true, true);
                if (opInfo != null && opInfo.Signers != null)
                {
                    foreach (ZvitInterface.MessageParsingData.OpSigner signer in opInfo.Signers)
                        signers.Add(signer.Name + (string.IsNullOrEmpty(signer.Title) ? "" : " (" + signer.Title + ")"));
                }
            }
            if (signers.Count == 0)
            {
                if (showMessageResult)
                    MsgBox.Show("Документ не містить підписів.", MessageBoxIcon.Information);
                return true;
            }
            return MsgBox.Show("Документ підписано:" + Environment.NewLine + string.Join(Environment.NewLine, signers) + Environment.NewLine
                + "Підписи буде видалено. Продовжити?", MessageBoxButtons.YesNo) == DialogResult.Yes;
        }
    }
}

/*
 * Exports the issuers the user ticks to a single Report.xml file in a new numbered EMIT folder.
 * ShowExpFrm runs the selection form, asks for a parent folder and packs the chosen settings into
 * an EmitParams object. ExportXML then runs on a worker thread while the UI thread keeps pumping
 * messages. The worker keeps only checked rows with a positive code and writes the bytes that
 * GetNakl.ExportIssuerXML returns. Failures come back to the UI thread through EmitParams.Exc,
 * which decides between the error and the success message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using static ZvitInterface.ObjHelper;

namespace EvreTix.Issuers
{
    public class ExpXMLIssuers
    {
        private const string fileExpNM = "Report.xml";

        /// <summary>
        /// Report period date; the constructor clamps it to no earlier than 1 January 2013.
        /// </summary>
        private DateTime PerDate;
        private EPeriodType PerType;
        private EmitExpType emitExpType;
        private DataTable dtEmit;
        private Dictionary<string, int> dictVals;
        private DateTime ActDate;

        public ExpXMLIssuers(DateTime perData, EPeriodType perType)
        {
            PerType = perType;
            if (perData.Year >= 2013)
            {
                PerDate = perData;
            }
            else
            {
                PerDate = new DateTime(2013, 1, 1);
            }

            dictVals = new Dictionary<string, int>();

            // Selection grid that the form fills: CHK marks a ticked row, CODE is the issuer id
            // and CHARCODE is exported alongside it.
            dtEmit = new DataTable();
            dtEmit.Columns.Add("CHK", typeof(int));
            dtEmit.Columns.Add("CODE", typeof(long));
            dtEmit.Columns.Add("MODDATE", typeof(string));
            dtEmit.Columns.Add("CHARCODE", typeof(string));
            dtEmit.Columns.Add("NAME", typeof(string));
        }

        public void ShowExpFrm()
        {
            // Every setting is passed by ref, so the form can change the period, export type, act
            // date, table and values in place; the export runs only when the form returns true.
            if (FormExpDBFIssuers.CallFormExpDBFIssuers(true, ref PerDate, ref PerType, ref emitExpType, ref ActDate, ref dtEmit, ref dictVals))
            {
                string expPth = string.Empty;
                // expPth starts empty, so Directory.Exists is false and the folder dialog is
                // always shown.
                if (!Directory.Exists(expPth))
                {
                    FolderBrowserDialog fld = new FolderBrowserDialog();
                    if (fld.ShowDialog() == DialogResult.OK)
                    {
                        expPth = System.IO.Path.Combine(fld.SelectedPath, "EMIT(1)");
                        // Picks the first EMIT(i) folder that does not exist yet. For example, if
                        // EMIT(1) and EMIT(2) already exist, the loop stops at i = 3 and EMIT(3)
                        // is created.
                        for (int i = 1; i < 10000; i++)
                        {
                            expPth = System.IO.Path.Combine(fld.SelectedPath, "EMIT(" + i.ToString() + ")");
                            if (!Directory.Exists(expPth.ToString()))
                                break;
                        }
                        Directory.CreateDirectory(expPth);
                    }
                }

                // Stays empty when the user cancels the folder dialog, and then nothing is
                // exported.
                if (!string.IsNullOrEmpty(expPth))
                {
                    EmitParams p = new EmitParams
                    {
                        PerDate = PerDate,
                        PerType = PerType,
                        emitExpType = emitExpType,
                        ActDate = ActDate,
                        dtEmit = dtEmit,
                        dictVals = dictVals,
                        Dir = expPth
                    };

                    object o = null;
                    try
                    {
                        o = Client.Globals.MainWindow.ShowWait(Properties.Resources.WaitExport);
                        (o as UserControl).Refresh();

                        System.Threading.Thread exp = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ExportXML));
                        exp.Start(p);

                        // Waits in 100 ms steps and pumps UI messages between them, so the wait
                        // indicator keeps drawing while the worker runs.
                        while (!exp.Join(100))
                            Application.DoEvents();
                    }
                    finally
                    {
                        // Runs in finally, so the wait indicator is hidden even if showing it or
                        // starting the thread throws.
                        if (o != null)
                            Client.Globals.MainWindow.HideWait(o);
                    }

                    // The worker reports failures through Exc rather than throwing, because an
                    // exception on the worker thread would not reach this code.
                    if (p.Exc != null)
                    {
                        MsgBox.Show("Під час експорту сталася помилка:\r\n\r\n" + p.Exc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    MsgBox.Show(string.Format("Файл '{0}' експортовано вдало", System.IO.Path.Combine(p.Dir, fileExpNM)), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void ExportXML(object p)
        {
            EmitParams param = p as EmitParams;
            if (param != null)
            {
                // Maps each issuer code to its CHARCODE; because ContainsKey is checked first, a
                // duplicate code keeps the first row's value.
                Dictionary<long, string> codesTbl = new Dictionary<long, string>();
                if (param.dtEmit != null && param.dtEmit.Rows.Count > 0)
                {
                    foreach (DataRow dr in param.dtEmit.Rows)
                    {
                        int chk;
                        // A failed parse leaves chk at 0, so that row is skipped. For example,
                        // rows (1,5,"A"), (0,6,"B") and (1,5,"C") yield only {5: "A"}.
                        int.TryParse(dr["CHK"].ToString(), out chk);
                        if (chk > 0)
                        {
                            long id;
                            long.TryParse(dr["CODE"].ToString(), out id);
                            if (id > 0 && !codesTbl.ContainsKey(id))
                            {
                                string charCode = string.Empty;
                                // A DBNull cell is not null, and its ToString gives an empty
                                // string, so charCode stays empty.
                                if (dr["CHARCODE"] != null)
                                    charCode = dr["CHARCODE"].ToString();

                                codesTbl.Add(id, charCode);
                            }
                        }
                    }
                    // The table is not needed once the codes are copied, so the worker disposes it
                    // and clears the reference in the parameter object.
                    param.dtEmit.Dispose();
                    param.dtEmit = null;
                }

                if (codesTbl.Count > 0)
                {
                    try
                    {
                        byte[] issXml;
                        GetNakl.ExportIssuerXML(Client.Globals.CurrentFirm, param.PerDate, codesTbl, param.emitExpType, param.dictVals, out issXml);
                        // When the export returns no bytes, no file is written and Exc is set,
                        // so the user sees an error instead of a success message.
                        if (issXml != null && issXml.Length > 0)
                        {
                            File.WriteAllBytes(System.IO.Path.Combine(param.Dir, fileExpNM), issXml);
                        }
                        else
                        {
                            param.Exc = new Exception("Відсутні дані для експорту.");
                        }
                    }
                    catch (Exception ex)
                    {
                        param.Exc = ex;
                    }
                }
                else
                {
                    // No ticked row had a valid code, so this is reported as an error instead of
                    // writing an empty file.
                    param.Exc = new Exception("Відсутні дані для експорту.");
                }
            }
        }
        /// <summary>
        /// Carries the export inputs to the worker thread and carries the resulting exception, if
        /// any, back to ShowExpFrm.
        /// </summary>
        private class EmitParams
        {
            public DateTime PerDate { get; set; }
            public EPeriodType PerType { get; set; }
            public EmitExpType emitExpType { get; set; }
            public DateTime ActDate { get; set; }
            public DataTable dtEmit { get; set; }
            public Dictionary<string, int> dictVals { get; set; }

            /// <summary>
            /// Output folder, which ShowExpFrm also uses to build the path in its success message.
            /// </summary>
            public string Dir { get; set; }
            public Exception Exc { get; set; }
        }
    }
}

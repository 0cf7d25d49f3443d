/*
 * Exchanges report documents, a firm card and user identity with an external add-in through
 * late-bound COM calls, using a custom binary format. Outgoing data is encoded twice: a schema
 * buffer built from document metadata or DataSet columns (Rep1C.ToBuffer), and a data buffer of
 * tagged tables and records (DocTo1CRep). Replies are decoded by DocFrom1CRep back into the
 * document's or firm card's DataSet. Most public operations fetch the add-in object, pass it the
 * shared static callback through RegisterZvit, reset that callback's flags, and invoke a method by
 * name. Requests that return data then poll the flags with Application.DoEvents until the add-in's
 * callback or the wait window's cancel button sets them. The COM object is released in a finally
 * block, and report loads are wrapped in BeginRepGroup/EndRepGroup, which nest by a counter.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitInterface.ExeCryptor;
using ZvitData;
using System.IO;
using System.Windows.Forms;
using ZvitClientInterface;
using System.Threading;
using System.Runtime.InteropServices;
using MELVILIA.Common;
using System.Reflection;
using MELVILIA.Config;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document;

namespace ZvitClient1C
{
    public class Zvit1C
    {
        #region Private Fields
        /// <summary>
        /// One callback instance serves every operation. RegisterZvit hands it to the add-in, and
        /// the wait loops read its Ready and Canceled flags. Because these flags are static state,
        /// overlapping requests would reset each other's flags.
        /// </summary>
        private static Zvit1CCallback _Zvit1CCallback = new Zvit1CCallback();

        /// <summary>
        /// Nesting depth for BeginRepGroup and EndRepGroup. Only the step from 0 to 1 and the step
        /// back to 0 actually reach the add-in.
        /// </summary>
        private static int _RepGroupLevel = 0;

        /// <summary>
        /// Bit masks for the record presence masks. Column i maps to byte i/8 and bit i%8, least
        /// significant bit first, so column 10 gives byte 1 and mask 0x04.
        /// </summary>
        private static Byte[] MASK = new Byte[] { 0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x80 };

        /// <summary>
        /// Signature of the user32 function that RegisterZvit binds at run time.
        /// </summary>
        private delegate int AllowSetForegroundWindow(int dwProcessId);

        /// <summary>
        /// Tag bytes that prefix each section of a data buffer: one report header, then a table
        /// header per table, each followed by its records. RECORD2 is only read here; it carries an
        /// extra mask saying which fields are included at all.
        /// </summary>
        internal enum Buffer1CType
        {
            BUFFER1C_REPORT = 1,
            BUFFER1C_TABLE = 2,
            BUFFER1C_RECORD = 3,
            BUFFER1C_RECORD2 = 4,
        }

        /// <summary>
        /// Type code stored as one byte per field in schema and table headers. It decides how a
        /// value is encoded: a zero-terminated string, an 8-byte double, or day and month bytes
        /// plus a two-byte year.
        /// </summary>
        internal enum Field1CDataType
        {
            dtString = 1,
            dtNumber = 2,
            dtDate = 3
        }
        #endregion

        #region Private Classes
        /// <summary>
        /// In-memory schema for one report. ToBuffer flattens it to bytes, which are passed to the
        /// add-in alongside the data buffer.
        /// </summary>
        internal class Rep1C
        {
            public string CharCode;
            public string EXDOCID;
            public string DocName;
            public int PerType;
            public DateTime PerDate;
            /// <summary>
            /// Keyed by table name, so adding a second table with the same name throws.
            /// </summary>
            public Rep1CTables Tables;

            public Rep1C()
            {
                Tables = new Rep1CTables();
            }

            /// <summary>
            /// Layout: CharCode, EXDOCID and DocName as code-page-1251 bytes, each ending in a zero
            /// byte. Then come five 32-bit integers (PerType, day, month, year, table count). Each
            /// table follows as its zero-terminated name, a field count, and each field's
            /// zero-terminated name plus its type byte. Unlike the data buffer, it carries no
            /// section tag bytes. A null or empty EXDOCID or DocName writes only its terminator,
            /// but a null CharCode or table/field name makes GetBytes throw.
            /// </summary>
            public byte[] ToBuffer()
            {
                MemoryStream stream = new MemoryStream();
                BinaryWriter wtr = new BinaryWriter(stream);
                // Windows code page 1251 is a single-byte encoding, so every character becomes
                // exactly one byte, matching the data writer and reader below.
                Encoding enc = Encoding.GetEncoding(1251);
                wtr.Write(enc.GetBytes(CharCode));
                wtr.Write((byte)0);
                if (!String.IsNullOrEmpty(EXDOCID))
                {
                    wtr.Write(enc.GetBytes(EXDOCID));
                }
                wtr.Write((byte)0);
                if (!String.IsNullOrEmpty(DocName))
                {
                    wtr.Write(enc.GetBytes(DocName));
                }
                wtr.Write((byte)0);
                // BinaryWriter writes each int little-endian in four bytes, so the period date
                // takes twelve bytes here rather than the four used for record dates.
                wtr.Write(PerType);
                wtr.Write(PerDate.Day);
                wtr.Write(PerDate.Month);
                wtr.Write(PerDate.Year);
                wtr.Write(Tables.Count);
                foreach (KeyValuePair<string, Rep1CTab> item in Tables)
                {
                    wtr.Write(enc.GetBytes(item.Value.Name));
                    wtr.Write((byte)0);
                    wtr.Write(item.Value.Fields.Count);
                    foreach (Rep1CField fld in item.Value.Fields)
                    {
                        wtr.Write(enc.GetBytes(fld.Name));
                        wtr.Write((byte)0);
                        wtr.Write(fld.DtType);
                    }
                }
                stream.Position = 0;
                return stream.ToArray();
            }
        }

        internal class Rep1CTables : Dictionary<string, Rep1CTab>
        {

        }

        internal class Rep1CTab
        {
            public string Name;
            public Rep1CFields Fields;

            public Rep1CTab()
            {
                Fields = new Rep1CFields();
            }
        }

        internal class Rep1CFields : List<Rep1CField>
        {

        }

        /// <summary>
        /// A field description used both when writing schemas and when decoding replies.
        /// </summary>
        internal class Rep1CField
        {
            public string Name;
            public byte DtType;
            /// <summary>
            /// Used only when decoding. It holds the index of the matching column in the target
            /// DataTable, or -1 when no column matches and the value must be read and dropped.
            /// </summary>
            public int DstIndex;
        }
        #endregion

        /// <summary>
        /// Asks the add-in to fill the open document: sends the schema and the current header
        /// values, waits for the reply, and decodes it into the document. Returns false only when
        /// the add-in is unavailable. Otherwise it returns true whether loading finished or was
        /// canceled; on cancel, any message from the callback is shown instead of the completion
        /// notice.
        /// </summary>
        public static bool LoadDocument(ZDocumentImplData docData, DataTable addInfo)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("LoadDocument", (int)ZvitClientInterface.Client.Globals.CurrentFirm, true);
            if (!Interop1CParams.Available) return false;
            object o = Interop1CParams.Get1CAddinObject();
            if (o == null) return false;
            // CharCode is empty when the template has no template data row.
            string charCode = docData.FTmpl.FTmplData == null ? String.Empty : docData.FTmpl.FTmplData.CHARCODE;
            EPeriodType perType = (EPeriodType)docData.FCardData.PERTYPE;
            DateTime perDate = docData.FCardData.PERDATE;
            object wnd = ZvitClientInterface.Client.Globals.MainWindow.ShowWaitCanceled(Interop1C.WaitLoadRep, CancelButtonClick);
            bool res = true;
            // Opens a report group before the exchange. The finally block closes it, so the
            // nesting counter stays balanced even when an exception escapes.
            BeginRepGroup();
            try
            {
                byte[] repSchema, rep1C;
                // The schema is built before TotalClearDoc, so it reflects the document's property
                // metadata, not its rows.
                repSchema = DocTo1CRepSchema(charCode, null, String.Empty, perType, perDate, docData.GetDocumentInstance(), addInfo);

                // Empties every table except MAIN, so the data buffer sent next carries only
                // header values and empty detail tables, plus addInfo when given.
                TotalClearDoc(docData);

                rep1C = DocTo1CRep(docData, addInfo);
                RegisterZvit(o);
                // The shared callback flags are reset before the request, so a ReportReady left
                // over from an earlier request cannot end the wait loop at once.
                _Zvit1CCallback.ReportData = null;
                _Zvit1CCallback.ReportReady = false;
                _Zvit1CCallback.ReportCanceled = false;
                _Zvit1CCallback.DocCardCode = docData.FCardCode;
                
                // Late-bound COM call: the method is found by name at run time, so a wrong name or
                // argument count fails only when this line runs.
                o.GetType().InvokeMember("RequestReport", BindingFlags.InvokeMethod, null, o, new object[] { repSchema, rep1C });
                // Pumps Windows messages while polling every 10 ms, so the add-in's callback and
                // the wait window's cancel button (CancelButtonClick) can set ReportReady. There
                // is no timeout.
                while (!_Zvit1CCallback.ReportReady)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                // res holds whether the request was canceled, not whether it succeeded.
                res = _Zvit1CCallback.ReportCanceled;
                if (res)
                {
                    if (!String.IsNullOrEmpty(_Zvit1CCallback.ReportCancelMsg))
                        MsgBox.Show(_Zvit1CCallback.ReportCancelMsg, MessageBoxIcon.Warning);
                }
                else
                {
                    DocFrom1CRep(_Zvit1CCallback.ReportData, docData);
                }
            }
            finally
            {
                // Release errors are ignored so that the report group is still closed and the wait
                // window hidden.
                try
                {
                    Marshal.ReleaseComObject(o);
                }
                catch { }
                EndRepGroup();
                ZvitClientInterface.Client.Globals.MainWindow.HideWait(wnd);
            }

            if (!res)
            {
                MsgBox.Show(Interop1C.LoadFinished, MessageBoxIcon.Information);
            }

            return true;
        }

        /// <summary>
        /// Обновление выбраного отчета
        /// </summary>
        public static bool ReloadDocument(ZDocumentImplData docData)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("ReloadDocument", (int)ZvitClientInterface.Client.Globals.CurrentFirm, true);
            // Differs from LoadDocument in several ways. It warns when the add-in is missing and
            // sends no extra table. It clears TAB1 contribution rows before sending and restores
            // blank rows after a cancel. It returns true only when the reply was actually loaded.
            bool result = false;
            if (!Interop1CParams.Available)
            {
                Interop1CParams.WarnNotAvailable();
                return result;
            }
            object o = Interop1CParams.Get1CAddinObject();
            if (o == null)
            {
                Interop1CParams.WarnNotAvailable();
                return result;
            }
            object wnd = ZvitClientInterface.Client.Globals.MainWindow.ShowWaitCanceled(Interop1C.WaitLoadRep, CancelButtonClick);
            bool res = true;
            // Lets the wait window paint before the blocking preparation steps run.
            Application.DoEvents();
            BeginRepGroup();
            try
            {
                byte[] repSchema, rep1C;
                // Parsing the period number's string form gives the same enum value as a direct
                // cast.
                repSchema = DocTo1CRepSchema(docData.FCardData.CHARCODE, null, String.Empty, (EPeriodType)Enum.Parse(typeof(EPeriodType), docData.FCardData.PERTYPE.ToString()), docData.FCardData.PERDATE, docData.GetDocumentInstance(), null);
                // Runs before TotalClearDoc, while TAB1 still holds the rows to be removed from
                // contribution storage.
                DeleteRowForESV(docData);
                TotalClearDoc(docData);
                rep1C = DocTo1CRep(docData, null);
                RegisterZvit(o);
                _Zvit1CCallback.ReportData = null;
                _Zvit1CCallback.ReportReady = false;
                _Zvit1CCallback.ReportCanceled = false;
                _Zvit1CCallback.DocCardCode = docData.FCardCode;
                
                o.GetType().InvokeMember("RequestReport", BindingFlags.InvokeMethod, null, o, new object[] { repSchema, rep1C });
                while (!_Zvit1CCallback.ReportReady)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                res = _Zvit1CCallback.ReportCanceled;
                if (res)
                {
                    if (!String.IsNullOrEmpty(_Zvit1CCallback.ReportCancelMsg))
                        MsgBox.Show(_Zvit1CCallback.ReportCancelMsg, MessageBoxIcon.Warning);
                    // After a cancel, each table emptied by TotalClearDoc gets one blank row back,
                    // so no table is left without rows.
                    AddEmptyRecToEmtyTables(docData);
                }
                else
                {
                    DocFrom1CRep(_Zvit1CCallback.ReportData, docData);
                }
            }
            finally
            {
                try
                {
                    Marshal.ReleaseComObject(o);
                }
                catch { }
                EndRepGroup();
                ZvitClientInterface.Client.Globals.MainWindow.HideWait(wnd);
            }

            if (!res)
            {
                MsgBox.Show(Interop1C.LoadFinished, MessageBoxIcon.Information);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Applies only to the five contribution form kinds recognised by ContibutionFunc. For
        /// these, it marks every TAB1 row deleted and passes the table to IContribution.UpdateTable
        /// under the table name matching the form. Other forms are left untouched. Any exception,
        /// including a missing TAB1 table, is swallowed.
        /// </summary>
        private static void DeleteRowForESV(ZDocumentImplData docData)
        {
            string charCode = docData.FTmpl.FTmplData == null ? String.Empty : docData.FTmpl.FTmplData.CHARCODE;
            if (ContibutionFunc.IsTab5Contribution4(charCode) || ContibutionFunc.IsTab6Contribution4(charCode) || ContibutionFunc.IsTab7Contribution4(charCode) || ContibutionFunc.IsTab8Contribution4(charCode) || ContibutionFunc.IsTab9Contribution4(charCode))
            {
                try
                {
                    IContribution contribution = MELVILIAEnvironment.GetObject<IContribution>();

                    DataTable tableTab1 = docData.GetDocumentDS().Tables["TAB1"];
                    for (int i = 0; i < tableTab1.Rows.Count; i++)
                    {
                        tableTab1.Rows[i].Delete();
                    }

                    // The checks are independent. If a char code matched more than one of them,
                    // UpdateTable would run once per match with the same table.
                    if (ContibutionFunc.IsTab5Contribution4(charCode))
                    {
                        contribution.UpdateTable(docData.FCardCode, tableTab1, "FE0405C01_TAB1", true);
                    }

                    if (ContibutionFunc.IsTab6Contribution4(charCode))
                    {
                        contribution.UpdateTable(docData.FCardCode, tableTab1, "FE0406C01_TAB1", true);
                    }

                    if (ContibutionFunc.IsTab7Contribution4(charCode))
                    {
                        contribution.UpdateTable(docData.FCardCode, tableTab1, "FE0407C01_TAB1", true);
                    }

                    if (ContibutionFunc.IsTab8Contribution4(charCode))
                    {
                        contribution.UpdateTable(docData.FCardCode, tableTab1, "FE0408C01_TAB1", true);
                    }

                    if (ContibutionFunc.IsTab9Contribution4(charCode))
                    {
                        contribution.UpdateTable(docData.FCardCode, tableTab1, "FE0409C01_TAB1", true);
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Refreshes the firm card from the add-in. Nothing happens unless the add-in is available
        /// and IOrg reports a non-empty version string. A reply with data rebuilds the card's
        /// dataset from it. On cancel or an empty reply, the unchanged copy taken beforehand is
        /// written back through Org1C.FromDataSet.
        /// </summary>
        public static void LoadFirmCard()
        {
            ObjHelper.GetLinckNunber.AddComStatistics("LoadFirmCard", (int)ZvitClientInterface.Client.Globals.CurrentFirm, true);
            if (!Interop1CParams.Available)
                return;
            object o = Interop1CParams.Get1CAddinObject();

            if (o == null)
                return;

            if (String.IsNullOrEmpty(MELVILIAEnvironment.GetObject<IOrg>().Get1CVersion()))
                return;

            object wnd = null;
            // MainWindow may be null here, unlike in LoadDocument, so the wait window is optional.
            if (ZvitClientInterface.Client.Globals.MainWindow != null)
                wnd = ZvitClientInterface.Client.Globals.MainWindow.ShowWaitCanceled(Interop1C.WaitLoadFirmCard, CancelButtonClick);
            try
            {
                DataSet orgDS = Org1C.ToDataSet();
                // Full copy taken before rows are deleted below. It restores the card unchanged if
                // the exchange yields nothing.
                DataSet orgDS_nocontowrs = orgDS.Copy();

                // Empties tables 1 to 3 so that only table 0 keeps rows in the outgoing buffer.
                // The card dataset must therefore have at least four tables.
                for (int i = 1; i < 4; i++)
                {
                    foreach (DataRow dr in orgDS.Tables[i].Rows)
                        dr.Delete();
                }

                // AcceptChanges physically removes the deleted rows, so DocTo1CRep writes none of
                // them.
                orgDS.AcceptChanges();
                byte[] orgSchema, org1C;
                // The schema comes from the dataset's columns rather than document metadata. The
                // data header gets an empty char code, period 0, and DateTime.MinValue, whose day,
                // month and year are all 1.
                orgSchema = DSTo1CRepSchema(orgDS);
                org1C = DocTo1CRep(orgDS, String.Empty, String.Empty, 0, DateTime.MinValue, null);
                RegisterZvit(o);
                _Zvit1CCallback.ReportReady = false;
                _Zvit1CCallback.ReportCanceled = false;
                _Zvit1CCallback.ReportData = null;

                o.GetType().InvokeMember("RequestFirmCard", BindingFlags.InvokeMethod, null, o, new object[] { orgSchema, org1C });

                while (!_Zvit1CCallback.ReportReady)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }

                bool isCanceled = _Zvit1CCallback.ReportCanceled;
                byte[] rep1C = _Zvit1CCallback.ReportData;
                // A reply counts only when the request was not canceled and the buffer is
                // non-empty.
                if (!isCanceled && rep1C != null && rep1C.Length != 0)
                {
                    // All tables are cleared and committed first, so decoded records replace the
                    // old rows instead of adding to them.
                    foreach (DataTable dt in orgDS.Tables)
                    {
                        dt.Clear();
                    }

                    orgDS.AcceptChanges();
                    DocFrom1CRep(rep1C, orgDS);
                    orgDS.AcceptChanges();
                    Org1C.FromDataSet(orgDS);
                }
                else
                {
                    Org1C.FromDataSet(orgDS_nocontowrs);
                }
            }
            finally
            {
                try
                {
                    Marshal.ReleaseComObject(o);
                }
                catch { }

                if (wnd != null)
                    ZvitClientInterface.Client.Globals.MainWindow.HideWait(wnd);
            }
        }

        /// <summary>
        /// Asks the add-in to show the data behind one report cell. It blocks, pumping messages,
        /// until the callback's DetailsReady flag is set. No wait window is shown, and
        /// CancelButtonClick does not touch DetailsReady.
        /// </summary>
        public static void ShowRepCellDetails(long cardCode, string reportCell, int line, Zvit1CRepDetails details)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("ShowRepCellDetails", (int)ZvitClientInterface.Client.Globals.CurrentFirm, true);
            if (!Interop1CParams.Available)
                return;
            object o = Interop1CParams.Get1CAddinObject();
            if (o == null)
                return;
            try
            {
                RegisterZvit(o);
                _Zvit1CCallback.DetailsReady = false;
                o.GetType().InvokeMember("ShowRepCellDetails", BindingFlags.InvokeMethod, null, o,
                    new object[] { cardCode, reportCell, line, details });
                while (!_Zvit1CCallback.DetailsReady)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
            finally
            {
                // Unlike in the report methods, failures while releasing the object are not caught
                // here.
                Marshal.ReleaseComObject(o);
            }
        }

        /// <summary>
        /// Same request for a single row. It resets DetailsReady but returns without waiting for
        /// it.
        /// </summary>
        public static void ShowRepCellDetailsRow(long cardCode, string reportCell, int line, int row)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("ShowRepCellDetailsRow", (int)ZvitClientInterface.Client.Globals.CurrentFirm, true);
            if (!Interop1CParams.Available)
                return;
            object o = Interop1CParams.Get1CAddinObject();
            if (o == null)
                return;
            try
            {
                RegisterZvit(o);
                _Zvit1CCallback.DetailsReady = false;
                o.GetType().InvokeMember("ShowRepCellDetailsRow", BindingFlags.InvokeMethod, null, o,
                    new object[] { cardCode, reportCell, line, row });
            }
            finally
            {
                Marshal.ReleaseComObject(o);
            }
        }

        /// <summary>
        /// RegisterZvit grants foreground-window permission before the add-in is asked to come to
        /// the front.
        /// </summary>
        public static void Bring1CToFront()
        {
            if (!Interop1CParams.Available)
                return;
            object o = Interop1CParams.Get1CAddinObject();
            if (o == null)
                return;
            try
            {
                RegisterZvit(o);

                o.GetType().InvokeMember("Bring1CToFront", BindingFlags.InvokeMethod, null, o, null);
            }
            finally
            {
                Marshal.ReleaseComObject(o);
            }
            // Statistics are recorded only after the call completes, whereas the other methods
            // record them first.
            ObjHelper.GetLinckNunber.AddComStatistics("Bring1CToFront", (int)ZvitClientInterface.Client.Globals.CurrentFirm, true);
        }

        /// <summary>
        /// Nested calls only increment the counter; the add-in is told once, when the level goes
        /// from 0 to 1. The counter is incremented even when the add-in is unavailable, so the
        /// matching EndRepGroup stays balanced.
        /// </summary>
        public static void BeginRepGroup()
        {
            ObjHelper.GetLinckNunber.AddComStatistics("BeginRepGroup", (int)ZvitClientInterface.Client.Globals.CurrentFirm, true);
            if (++_RepGroupLevel > 1)
                return;

            if (!Interop1CParams.Available)
                return;
            object o = Interop1CParams.Get1CAddinObject();
            if (o == null)
                return;
            try
            {
                RegisterZvit(o);

                o.GetType().InvokeMember("BeginRepGroup", BindingFlags.InvokeMethod, null, o, null);
            }
            finally
            {
                Marshal.ReleaseComObject(o);
            }
        }

        /// <summary>
        /// Mirrors BeginRepGroup. Decrementing from 2 to 1 just returns; only reaching 0, or below
        /// it if calls were unbalanced, notifies the add-in.
        /// </summary>
        public static void EndRepGroup()
        {
            ObjHelper.GetLinckNunber.AddComStatistics("EndRepGroup", (int)ZvitClientInterface.Client.Globals.CurrentFirm, true);
            if (--_RepGroupLevel > 0)
                return;

            if (!Interop1CParams.Available)
                return;
            object o = Interop1CParams.Get1CAddinObject();
            if (o == null)
                return;
            try
            {
                RegisterZvit(o);

                o.GetType().InvokeMember("EndRepGroup", BindingFlags.InvokeMethod, null, o, null);
            }
            finally
            {
                Marshal.ReleaseComObject(o);
            }
        }

        /// <summary>
        /// Passes a string to the add-in's SendNN method. It does not check
        /// Interop1CParams.Available first and does not wait for a reply.
        /// </summary>
        public static void SendNN(string data)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("SendNN", (int)ZvitClientInterface.Client.Globals.CurrentFirm, true);
            object o = Interop1CParams.Get1CAddinObject();
            if (o == null)
                return;
            try
            {
                RegisterZvit(o);
                
                o.GetType().InvokeMember("SendNN", BindingFlags.InvokeMethod, null, o, new object[] { data });
            }
            finally
            {
                Marshal.ReleaseComObject(o);
            }
        }

        #region Internals

        /// <summary>
        /// Builds the schema buffer. A MAIN table gets one field per top-level document property,
        /// and further tables are added for table properties found recursively. When addInfo is
        /// given, a table named after it holds its columns of supported types. Example: an addInfo
        /// with a string, a DateTime and a Guid column yields a two-field table typed dtString and
        /// dtDate; the Guid column is skipped. An addInfo with no supported column adds no table at
        /// all.
        /// </summary>
        internal static byte[] DocTo1CRepSchema(string charCode, string EXDOCID, string DocName, EPeriodType perType, DateTime perDate, VisualDocument visualDoc, DataTable addInfo)
        {
            Rep1C rep = new Rep1C();
            Rep1CTab tab = new Rep1CTab();
            rep.CharCode = charCode;
            rep.EXDOCID = EXDOCID;
            rep.DocName = DocName;
            rep.PerType = (int)perType;
            rep.PerDate = perDate;

            tab.Name = "MAIN";
            rep.Tables.Add(tab.Name, tab);

            R_DocTo1CRepSchema(rep, tab, visualDoc.Properties);

            if (addInfo != null)
            {
                Rep1CTab addInfoTab = new Rep1CTab();
                addInfoTab.Name = addInfo.TableName;

                Rep1CField fld;
                foreach (DataColumn dc in addInfo.Columns)
                {
                    fld = new Rep1CField();
                    fld.Name = dc.ColumnName;
                    // Boolean and signed integer and floating types map to number, Char and String
                    // to string, and DateTime to date. Unsigned and other types match no case and
                    // are skipped.
                    switch (Type.GetTypeCode(dc.DataType))
                    {
                        case TypeCode.Boolean:
                        case TypeCode.Int16:
                        case TypeCode.Int32:
                        case TypeCode.Int64:
                        case TypeCode.Double:
                        case TypeCode.Decimal:
                            {
                                fld.DtType = (byte)Field1CDataType.dtNumber;
                                addInfoTab.Fields.Add(fld);
                                break;
                            }

                        case TypeCode.Char:
                        case TypeCode.String:
                            {
                                fld.DtType = (byte)Field1CDataType.dtString;
                                addInfoTab.Fields.Add(fld);
                                break;
                            }

                        case TypeCode.DateTime:
                            {
                                fld.DtType = (byte)Field1CDataType.dtDate;
                                addInfoTab.Fields.Add(fld);
                                break;
                            }
                    }
                }
                if (addInfoTab.Fields.Count > 0)
                {
                    // Adding fails if a table with the same name was already added from the
                    // document.
                    rep.Tables.Add(addInfoTab.Name, addInfoTab);
                }
            }

            return rep.ToBuffer();
        }

        /// <summary>
        /// Appends one field per scalar property to the table and recurses into table properties.
        /// String properties are typed as numbers, and the date-like kinds (DateTime, FChar, RChar)
        /// as dates. Dictionary-like properties become numbers when their DicType is Double or
        /// String, and strings otherwise. Property kinds not listed add nothing.
        /// </summary>
        private static void R_DocTo1CRepSchema(Rep1C rep, Rep1CTab table, MELVILIA.Document.MetaInfo.PropertyInfo[] infos)
        {
            Rep1CField fld;
            Rep1CTab subTable;

            foreach (MELVILIA.Document.MetaInfo.PropertyInfo info in infos)
            {
                switch (info.Type)
                {
                    case TypeProperty.String:
                    case TypeProperty.Double:
                    case TypeProperty.Boolean:
                        {
                            fld = new Rep1CField();
                            fld.Name = info.Name;
                            fld.DtType = (byte)Field1CDataType.dtNumber;
                            table.Fields.Add(fld);
                            break;
                        }

                    case TypeProperty.Dictionary:
                    case TypeProperty.ComponentArray:
                    case TypeProperty.Fogel:
                        {
                            fld = new Rep1CField();
                            fld.Name = info.Name;
                            if (info.DicType == TypeProperty.Double || info.DicType == TypeProperty.String)
                            {
                                fld.DtType = (byte)Field1CDataType.dtNumber;
                            }
                            else
                            {
                                fld.DtType = (byte)Field1CDataType.dtString;
                            }
                            table.Fields.Add(fld);
                            break;
                        }

                    case TypeProperty.DateTime:
                    case TypeProperty.FChar:
                    case TypeProperty.RChar:
                        {
                            fld = new Rep1CField();
                            fld.Name = info.Name;
                            fld.DtType = (byte)Field1CDataType.dtDate;
                            table.Fields.Add(fld);
                            break;
                        }

                    case TypeProperty.Table:
                        {
                            // A table property whose name was already seen reuses that table, so
                            // its fields are appended to the existing entry rather than colliding
                            // on the dictionary key.
                            if (!rep.Tables.TryGetValue(info.Name, out subTable))
                            {
                                subTable = new Rep1CTab();
                                subTable.Name = info.Name;
                                rep.Tables.Add(subTable.Name, subTable);
                            }
                            R_DocTo1CRepSchema(rep, subTable, info.PropertyTable);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Builds a schema with one table per DataTable and one field per column of a recognised
        /// type. Numeric and Boolean types become numbers, DateTime becomes a date, and String and
        /// Object types, Guid among them, become strings. Char, Byte and SByte columns are left out
        /// of the schema.
        /// </summary>
        internal static byte[] DSTo1CRepSchema(DataSet ds)
        {
            Rep1C rep = new Rep1C();
            rep.CharCode = String.Empty;
            rep.PerType = 0;
            rep.PerDate = DateTime.MinValue;
            // Outside this mode, EXDOCID and DocName stay null. ToBuffer writes null and empty
            // strings identically, as a single terminator.
            if (ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.Miveno1C)
            {
                rep.EXDOCID = String.Empty;
                rep.DocName = String.Empty;
            }

            Rep1CTab tab;
            foreach (DataTable dt in ds.Tables)
            {
                tab = new Rep1CTab();
                tab.Name = dt.TableName;
                foreach (DataColumn dc in dt.Columns)
                {
                    Rep1CField fld;
                    switch (Type.GetTypeCode(dc.DataType))
                    {
                        case TypeCode.Boolean:
                        case TypeCode.Int16:
                        case TypeCode.UInt16:
                        case TypeCode.Int32:
                        case TypeCode.UInt32:
                        case TypeCode.Int64:
                        case TypeCode.UInt64:
                        case TypeCode.Single:
                        case TypeCode.Double:
                        case TypeCode.Decimal:
                            {
                                fld = new Rep1CField();
                                fld.Name = dc.ColumnName;
                                fld.DtType = (byte)Field1CDataType.dtNumber;
                                tab.Fields.Add(fld);
                                break;
                            }

                        case TypeCode.DateTime:
                            {
                                fld = new Rep1CField();
                                fld.Name = dc.ColumnName;
                                fld.DtType = (byte)Field1CDataType.dtDate;
                                tab.Fields.Add(fld);
                                break;
                            }

                        case TypeCode.String:
                        case TypeCode.Object:
                            {
                                fld = new Rep1CField();
                                fld.Name = dc.ColumnName;
                                fld.DtType = (byte)Field1CDataType.dtString;
                                tab.Fields.Add(fld);
                                break;
                            }
                    }
                }

                rep.Tables.Add(tab.Name, tab);
            }

            return rep.ToBuffer();
        }

        /// <summary>
        /// Prepares a document to be refilled. For Nakl forms with an N1 column, the first MAIN
        /// row's N1 is set to DBNull, and every table except MAIN loses all its rows. AcceptChanges
        /// after Rows.Clear leaves no pending changes on those tables. MAIN must exist and, for
        /// Nakl forms, must hold a row.
        /// </summary>
        internal static void TotalClearDoc(ZDocumentImplData docData)
        {
            DataSet ds = docData.GetDocumentDS();

            if (NaklFunction.IsNaklForm(docData.FormCode) && ds.Tables["MAIN"].Columns.Contains("N1"))
            {
                ds.Tables["MAIN"].Rows[0]["N1"] = DBNull.Value;
            }

            foreach (DataTable dt in ds.Tables)
            {
                if (dt.TableName != "MAIN")
                {
                    dt.Rows.Clear();

                    dt.AcceptChanges();
                }
            }
            // The modified dataset is handed back to the document through SetDocumentDS.
            docData.SetDocumentDS(ds);
        }

        /// <summary>
        /// Gives every empty table one row with default column values, committed at once, so each
        /// table ends with at least one row. Tables that already have rows are not touched.
        /// </summary>
        internal static void AddEmptyRecToEmtyTables(ZDocumentImplData docData)
        {
            DataSet ds = docData.GetDocumentDS();
            foreach (DataTable dt in ds.Tables)
            {
                if (dt.Rows.Count == 0)
                {
                    DataRow newRow = dt.NewRow();
                    dt.Rows.Add(newRow);
                    dt.AcceptChanges();
                }
            }


            docData.SetDocumentDS(ds);
        }

        /// <summary>
        /// Builds the data buffer for a document. EXDOCID falls back to the empty-GUID string when
        /// the card has none, and the char code comes from the RTF template when FormCode is 0.
        /// EXDOCID and DocName are sent only when AddinCmd.MivenoAddin is set. Otherwise null is
        /// passed, which the writer turns into empty strings.
        /// </summary>
        internal static byte[] DocTo1CRep(ZDocumentImplData docData, DataTable addInfo)
        {
            if (docData == null)
                return null;
            string charCode, DocName, EXDOCID;
            DataSet docDS;
            EXDOCID = (!docData.FCardData.IsEXDOCIDNull()) ? docData.FCardData.EXDOCID : (Guid.Empty).ToString();
            charCode = docData.FormCode == 0 ? ((ZRTFTemplateImplData)docData.FTmpl).CharCode : docData.FTmpl.FTmplData.CHARCODE;
            DocName = docData.FDocumentName;

            docDS = docData.GetDocumentDS();
            if (addInfo != null)
            {
                // The extra table becomes part of the document's own dataset and is written like
                // any other table.
                docDS.Tables.Add(addInfo);
            }

            return DocTo1CRep(docDS, charCode, AddinCmd.MivenoAddin ? EXDOCID : null, docData.FCardData.PERTYPE, docData.FCardData.PERDATE, AddinCmd.MivenoAddin ? DocName : null);
        }

        /// <summary>
        /// Writes the whole dataset as tagged sections. First comes a REPORT tag with the header
        /// fields. Each table then gets a TABLE tag, its name, its column count, and each column's
        /// name and type byte. One RECORD tag per row follows, with a presence mask and the values
        /// of non-null columns only. Strings are 1251 bytes plus a zero, numbers (Boolean included)
        /// an 8-byte double, and dates day and month bytes plus a two-byte year.
        /// </summary>
        internal static byte[] DocTo1CRep(DataSet docDS, string charCode, string EXDOCID, int perType, DateTime perDate, string DocName)
        {
            if (docDS == null)
                return null;
            using (MemoryStream stream = new MemoryStream())
            {
                using (BinaryWriter wtr = new BinaryWriter(stream, Encoding.GetEncoding(1251)))
                {
                    Dictionary<int, Rep1CField> fieldsMap = new Dictionary<int, Rep1CField>();
                    Encoding enc = Encoding.GetEncoding(1251);

                    // Any exception, such as a column of an unsupported type, is swallowed. The
                    // bytes written so far are still returned, so the buffer can end partway
                    // through a table.
                    try
                    {
                        wtr.Write((byte)Buffer1CType.BUFFER1C_REPORT);
                        wtr.Write(enc.GetBytes(charCode));
                        wtr.Write((byte)0);
                        if (String.IsNullOrEmpty(EXDOCID))
                            EXDOCID = String.Empty;
                        wtr.Write(enc.GetBytes(EXDOCID));
                        wtr.Write((byte)0);
                        if (DocName == null)
                            DocName = String.Empty;
                        wtr.Write(enc.GetBytes(DocName));
                        wtr.Write((byte)0);
                        // Header dates are three 32-bit integers here, while record dates below
                        // are packed into four bytes.
                        wtr.Write(perType);
                        wtr.Write(perDate.Day);
                        wtr.Write(perDate.Month);
                        wtr.Write(perDate.Year);
                        wtr.Write(docDS.Tables.Count);
                        foreach (DataTable dt in docDS.Tables)
                        {
                            wtr.Write((byte)Buffer1CType.BUFFER1C_TABLE);
                            wtr.Write(enc.GetBytes(dt.TableName));
                            wtr.Write((byte)0);
                            wtr.Write(dt.Columns.Count);
                            foreach (DataColumn dc in dt.Columns)
                            {
                                wtr.Write(enc.GetBytes(dc.ColumnName));
                                wtr.Write((byte)0);
                                // byte[] columns are typed as strings, and their value is written
                                // through ToString.
                                if (dc.DataType == typeof(string) || dc.DataType == typeof(byte[])
                                    )
                                {
                                    wtr.Write((byte)Field1CDataType.dtString);
                                }
                                else
                                    if (dc.DataType == typeof(int)
                                        || dc.DataType == typeof(short)
                                        || dc.DataType == typeof(long)
                                        || dc.DataType == typeof(float)
                                        || dc.DataType == typeof(double)
                                        || dc.DataType == typeof(decimal)
                                        || dc.DataType == typeof(bool)
                                        )
                                    {
                                        wtr.Write((byte)Field1CDataType.dtNumber);
                                    }
                                    else
                                        if (dc.DataType == typeof(DateTime))
                                        {
                                            wtr.Write((byte)Field1CDataType.dtDate);
                                        }
                                        else
                                        {
                                            throw new Exception("Unknown type: " + dc.DataType);
                                        }
                            }

                            // Mask length is the column count rounded up to whole bytes. For
                            // example, 10 columns give 10>>3 = 1 with remainder 2, so the mask
                            // takes 2 bytes.
                            int nBytes = dt.Columns.Count >> 3;
                            if (dt.Columns.Count % 8 != 0)
                                nBytes++;
                            // One mask array is reused for every row. Each bit is explicitly set
                            // or cleared per row, so no bit carries over from the previous row.
                            byte[] recMask = new byte[nBytes];

                            foreach (DataRow dr in dt.Rows)
                            {
                                wtr.Write((byte)Buffer1CType.BUFFER1C_RECORD);

                                for (int i = 0; i < dt.Columns.Count; i++)
                                {
                                    // A set bit marks a column that has a value. DBNull columns
                                    // clear the bit and write no value bytes.
                                    if (dr.ItemArray[i] == DBNull.Value)
                                        ResetBit(recMask, i);
                                    else
                                    {
                                        SetBit(recMask, i);
                                    }
                                }

                                wtr.Write(recMask, 0, nBytes);

                                for (int i = 0; i < dt.Columns.Count; i++)
                                {
                                    object val = dr.ItemArray[i];
                                    if (val == DBNull.Value) continue;
                                    DataColumn dc = dt.Columns[i];
                                    if (dc.DataType == typeof(string) || dc.DataType == typeof(byte[])
                                        )
                                    {
                                        wtr.Write(enc.GetBytes(val.ToString()));
                                        wtr.Write((byte)0);
                                    }
                                    else
                                        if (dc.DataType == typeof(int)
                                            || dc.DataType == typeof(short)
                                            || dc.DataType == typeof(long)
                                            || dc.DataType == typeof(float)
                                            || dc.DataType == typeof(double)
                                            || dc.DataType == typeof(decimal)
                                            || dc.DataType == typeof(bool)
                                            )
                                        {
                                            // Every numeric type, and Boolean as 1 or 0, is
                                            // widened to an 8-byte double, so long values beyond
                                            // 2^53 lose precision.
                                            double d = Convert.ToDouble(val);
                                            wtr.Write(d);
                                        }
                                        else
                                            if (dc.DataType == typeof(DateTime))
                                            {
                                                DateTime dt1 = Convert.ToDateTime(val);
                                                // Day and month fit in one byte each. The year is
                                                // cast to short, which covers DateTime's range of 1
                                                // to 9999.
                                                wtr.Write((byte)dt1.Day);
                                                wtr.Write((byte)dt1.Month);
                                                wtr.Write((short)dt1.Year);
                                            }
                                            else
                                            {
                                                throw new Exception("Unknown type: " + dc.DataType);
                                            }
                                }
                            }
                        }
                    }
                    catch
                    {

                    }
                    wtr.Flush();
                    return stream.ToArray();
                }
            }
        }

        /// <summary>
        /// Decodes the add-in's reply into the document, then applies form-specific fix-ups,
        /// restores blank rows and recalculates. For Nakl forms it also runs the document script's
        /// save step with scripting temporarily allowed.
        /// </summary>
        internal static void DocFrom1CRep(byte[] rep1C, ZDocumentImplData docData)
        {
            if (rep1C == null)
                return;
            int hnp = 0;
            long formCode = docData.FTmpl.FTmplData == null ? 0 : Convert.ToInt64(docData.FTmpl.FTmplData.CODE);
            string charCode = docData.FTmpl.FTmplData == null ? String.Empty : docData.FTmpl.FTmplData.CHARCODE;

            DataSet ds = docData.GetDocumentDS();

            // A trailing table marked isVirtual in its ExtendedProperties is removed before
            // decoding, so it is not filled. The dataset must hold at least one table.
            if (ds.Tables[ds.Tables.Count - 1].ExtendedProperties.ContainsKey("isVirtual"))
                ds.Tables.RemoveAt(ds.Tables.Count - 1);

            // For RNN forms, a positive HNP value on the first MAIN row survives the decode: it is
            // saved here and written back afterwards. For example, HNP 3 before the decode and
            // DBNull after it becomes 3 again. A saved 0 or negative value is not restored.
            if (NaklFunction.IsRNNForm(formCode) && ds.Tables[0].Rows[0]["HNP"] != DBNull.Value)
                hnp = Convert.ToInt32(ds.Tables[0].Rows[0]["HNP"]);

            DocFrom1CRep(rep1C, ds);

            if (hnp > 0)
                ds.Tables[0].Rows[0]["HNP"] = hnp;

            // Removes surrounding spaces from these fields when the form has them. FIRM_INN and N4
            // below are trimmed without a column check, so Nakl forms need those two columns.
            if (NaklFunction.IsNaklForm(formCode))
            {
                TrimValueIfExists(ds.Tables[0], "N2_11");
                TrimValueIfExists(ds.Tables[0], "N1_13");
                TrimValueIfExists(ds.Tables[0], "N2_13");
            }

            if (NaklFunction.IsNaklForm(formCode))
            {
                string firm_INN = ds.Tables[0].Rows[0]["FIRM_INN"].ToString();
                if (String.IsNullOrEmpty(firm_INN) == false)
                    ds.Tables[0].Rows[0]["FIRM_INN"] = firm_INN.Trim();

                string n4 = ds.Tables[0].Rows[0]["N4"].ToString();
                if (String.IsNullOrEmpty(n4) == false)
                    ds.Tables[0].Rows[0]["N4"] = n4.Trim();
            }

            // For the contribution forms, live TAB1 rows are renumbered in RECNO as 0, 1, 2 and so
            // on in table order, skipping deleted rows. Errors, such as a missing RECNO column,
            // are swallowed.
            if (ContibutionFunc.IsTab5Contribution4(charCode) || ContibutionFunc.IsTab6Contribution4(charCode) || ContibutionFunc.IsTab7Contribution4(charCode) || ContibutionFunc.IsTab8Contribution4(charCode) || ContibutionFunc.IsTab9Contribution4(charCode))
            {
                try
                {
                    DataTable contributionTable = ds.Tables["TAB1"];
                    if (contributionTable != null)
                    {
                        int i = 0;

                        int RECNO = contributionTable.Columns.IndexOf("RECNO");
                        foreach (DataRow dr in contributionTable.Rows)
                        {
                            if (dr.RowState != DataRowState.Deleted)
                            {
                                dr[RECNO] = i;
                                i++;
                            }
                        }
                    }
                }
                catch { }
            }

            docData.SetDocumentDS(ds);
            // Blank rows are added after SetDocumentDS, so the script recalculates with the final
            // rows.
            AddEmptyRecToEmtyTables(docData);
            ((Document)docData.GetDocumentInstance()).Script.CalculateDocument();

            if (NaklFunction.IsNaklForm(formCode))
            {
                Document doc = (Document)docData.GetDocumentInstance();
                if (doc.Script != null)
                {
                    // isScriptAllow is forced on for the SaveDocument call and restored in finally
                    // to its earlier value, even if saving throws. ProgramType is added to the
                    // script's globals only when absent, with a value chosen by the interop mode.
                    bool isScriptAllow = false;
                    try
                    {
                        isScriptAllow = doc.Script.isScriptAllow;
                        doc.Script.isScriptAllow = true;

                        if (doc.Script.GlobalVarList.ContainsKey("ProgramType") == false)
                            doc.Script.GlobalVarList.Add("ProgramType", (ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.Zvit1C) ? "ZVIT1C" : "MIVENO");

                        doc.Script.SaveDocument();
                    }
                    finally
                    {
                        doc.Script.isScriptAllow = isScriptAllow;
                    }
                }
            }
        }

        /// <summary>
        /// Only the first row is touched. A DBNull value becomes an empty string through ToString
        /// and is left unchanged.
        /// </summary>
        private static void TrimValueIfExists(DataTable dt, string fieldName)
        {
            if (dt.Columns.Contains(fieldName))
            {
                string value = dt.Rows[0][fieldName].ToString();
                if (String.IsNullOrEmpty(value) == false)
                    dt.Rows[0][fieldName] = value.Trim();
            }
        }

        /// <summary>
        /// Reads tagged sections until the end of the buffer. A TABLE section picks the target
        /// DataTable and refills fieldsMap; each RECORD or RECORD2 section then decodes one row
        /// against the most recent table. Records arriving before any table, or for a table name
        /// missing from the dataset, are read and dropped. Unknown tag bytes are skipped one at a
        /// time. Any exception, such as a truncated buffer, ends decoding silently and keeps rows
        /// already added.
        /// </summary>
        internal static void DocFrom1CRep(byte[] rep1C, DataSet docDS)
        {
            if (rep1C == null)
                return;
            using (MemoryStream stream = new MemoryStream(rep1C))
            {
                using (BinaryReader rdr = new BinaryReader(stream, Encoding.GetEncoding(1251)))
                {
                    DataTable table = null;
                    Dictionary<int, Rep1CField> fieldsMap = new Dictionary<int, Rep1CField>();
                    try
                    {
                        while (rdr.BaseStream.Position < rdr.BaseStream.Length)
                        {
                            byte bufType = rdr.ReadByte();
                            switch (bufType)
                            {
                                case (byte)Buffer1CType.BUFFER1C_REPORT:
                                    ReadReport(rdr);
                                    break;
                                case (byte)Buffer1CType.BUFFER1C_TABLE:
                                    table = ReadTable(rdr, docDS, fieldsMap);
                                    break;
                                case (byte)Buffer1CType.BUFFER1C_RECORD:
                                    ReadRecord(rdr, table, fieldsMap);
                                    break;
                                case (byte)Buffer1CType.BUFFER1C_RECORD2:
                                    ReadRecord2(rdr, table, fieldsMap);
                                    break;
                            }
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Skips the header written by DocTo1CRep: three zero-terminated strings, then five 32-bit
        /// integers (period type, day, month, year, table count). None of these values is used when
        /// decoding.
        /// </summary>
        private static void ReadReport(BinaryReader rdr)
        {
            while (rdr.ReadByte() != 0) { }
            while (rdr.ReadByte() != 0) { }
            while (rdr.ReadByte() != 0) { }
            rdr.ReadInt32();
            rdr.ReadInt32();
            rdr.ReadInt32();
            rdr.ReadInt32();
            rdr.ReadInt32();
        }

        /// <summary>
        /// Reads a table header, matching its name to a dataset table case-insensitively through
        /// ToUpper, and rebuilds fieldsMap keyed by field position 0 to n-1. Each field's DstIndex
        /// is the target column's index, or -1 when the table or column is missing. Returns null
        /// when no table matches, so following records are consumed without being stored.
        /// </summary>
        private static DataTable ReadTable(BinaryReader rdr, DataSet docDS, Dictionary<int, Rep1CField> fieldsMap)
        {
            DataTable table = null;
            StringBuilder str = new StringBuilder();
            fieldsMap.Clear();

            // ReadChar decodes with the reader's code page 1251. Because that encoding is
            // single-byte, each character consumes one byte up to the zero terminator.
            for (char c = rdr.ReadChar(); c != 0; c = rdr.ReadChar())
            {
                str.Append(c);
            }

            string tname = str.ToString().ToUpper();
            foreach (DataTable dt in docDS.Tables)
            {
                if (dt.TableName.ToUpper() == tname)
                {
                    table = dt;
                    break;
                }
            }

            int fldCnt = rdr.ReadInt32();
            for (int i = 0; i < fldCnt; i++)
            {
                Rep1CField fld = new Rep1CField();
                str.Length = 0;
                for (char c = rdr.ReadChar(); c != 0; c = rdr.ReadChar())
                {
                    str.Append(c);
                }
                fld.Name = str.ToString().ToUpper();
                if (table != null)
                    fld.DstIndex = table.Columns.IndexOf(fld.Name);
                else
                    fld.DstIndex = -1;
                fld.DtType = rdr.ReadByte();
                if (!fieldsMap.ContainsKey(i))
                    fieldsMap.Add(i, fld);
            }



            // Detail tables are emptied so incoming records replace their rows. MAIN keeps its
            // rows because records for MAIN overwrite its first row instead of adding one.
            if (table != null && table.TableName != "MAIN")
            {
                table.Rows.Clear();
            }

            return table;
        }

        /// <summary>
        /// The mask size is derived from the field count of the current table header, so it must
        /// match the sender's column count. For example, 9 fields read 2 mask bytes.
        /// </summary>
        private static void ReadRecord(BinaryReader rdr, DataTable table, Dictionary<int, Rep1CField> fieldsMap)
        {
            int nBytes = fieldsMap.Count / 8;
            if (fieldsMap.Count % 8 != 0)
                nBytes++;
            byte[] nullsMask = rdr.ReadBytes(nBytes);
            InternalReadRecord(rdr, table, fieldsMap, nullsMask, null);
        }

        /// <summary>
        /// RECORD2 carries two masks of equal size: the value mask, and a mask of which fields are
        /// included at all.
        /// </summary>
        private static void ReadRecord2(BinaryReader rdr, DataTable table, Dictionary<int, Rep1CField> fieldsMap)
        {
            int nBytes = fieldsMap.Count / 8;
            if (fieldsMap.Count % 8 != 0)
                nBytes++;
            byte[] nullsMask = rdr.ReadBytes(nBytes);
            byte[] hasValMask = rdr.ReadBytes(nBytes);
            InternalReadRecord(rdr, table, fieldsMap, nullsMask, hasValMask);
        }

        /// <summary>
        /// Decodes one record's values in fieldsMap order. A field excluded by hasValMask consumes
        /// no bytes and leaves its column as it was. A field whose value bit is clear becomes
        /// DBNull. Otherwise the field's bytes are read according to its type and stored when
        /// DstIndex is valid. For MAIN, the first existing row is overwritten, which requires MAIN
        /// to hold a row; for other tables, a new row is filled and appended at the end.
        /// </summary>
        private static void InternalReadRecord(BinaryReader rdr, DataTable table, Dictionary<int, Rep1CField> fieldsMap, byte[] nullsMask, byte[] hasValMask)
        {
            DataRow record;
            StringBuilder str = new StringBuilder();

            if (table != null)
            {
                if (table.TableName == "MAIN")
                {
                    record = table.Rows[0];
                }
                else
                {
                    record = table.NewRow();
                }
            }
            else
            {
                // With no target table, values are still read so that the stream stays in step
                // with the field list.
                record = null;
            }

            foreach (KeyValuePair<int, Rep1CField> item in fieldsMap)
            {
                if (hasValMask != null && !GetBit(hasValMask, item.Key))
                    continue;

                if (GetBit(nullsMask, item.Key))
                {
                    switch (item.Value.DtType)
                    {
                        case (byte)Field1CDataType.dtString:
                            {
                                str.Length = 0;
                                for (char c = rdr.ReadChar(); c != 0; c = rdr.ReadChar())
                                {
                                    str.Append(c);
                                }
                                if (record != null && item.Value.DstIndex >= 0)
                                {
                                    record[item.Value.DstIndex] = str.ToString();
                                }
                                continue;
                            }
                        case (byte)Field1CDataType.dtNumber:
                            {
                                // A read or assignment failure, such as a column type that rejects
                                // a double, is swallowed, and the column keeps its old value.
                                try
                                {
                                    double d = rdr.ReadDouble();
                                    if (record != null && item.Value.DstIndex >= 0)
                                    {
                                        record[item.Value.DstIndex] = d;
                                    }
                                }
                                catch { }

                                continue;
                            }
                        case (byte)Field1CDataType.dtDate:
                            {
                                byte d = rdr.ReadByte();
                                byte m = rdr.ReadByte();
                                short y = rdr.ReadInt16();
                                if (record != null && item.Value.DstIndex >= 0)
                                {
                                    // A zero day, month or year means "no date" and becomes
                                    // DBNull. Other impossible combinations make the DateTime
                                    // constructor throw, which ends decoding in the caller.
                                    if (d == 0 || m == 0 || y == 0)
                                    {
                                        record[item.Value.DstIndex] = DBNull.Value;
                                    }
                                    else
                                    {
                                        record[item.Value.DstIndex] = new DateTime(y, m, d);
                                    }
                                }
                                break;
                            }
                        // An unknown type byte consumes nothing, so any bytes sent for it would be
                        // read as the next field.
                        default:
                            {
                                continue;
                            }
                    }
                }
                else if (record != null && item.Value.DstIndex >= 0)
                {
                    record[item.Value.DstIndex] = DBNull.Value;
                }
            }
            // The new row is added only after all its fields are set.
            if (table != null && table.TableName != "MAIN")
            {
                table.Rows.Add(record);
            }
        }

        /// <summary>
        /// num &gt;&gt; 3 picks the byte and num &amp; 7 the bit. For example, num 10 reads byte 1
        /// under mask 0x04.
        /// </summary>
        private static bool GetBit(byte[] buf, int num)
        {
            return (buf[num >> 3] & MASK[num & 7]) != 0;
        }

        /// <summary>
        /// Targets the same byte and bit as GetBit, since num % 8 equals num &amp; 7 for the
        /// non-negative indices used here.
        /// </summary>
        internal static void SetBit(byte[] buf, int num)
        {
            buf[num >> 3] |= MASK[num % 8];
        }

        internal static void ResetBit(byte[] buf, int num)
        {
            buf[num >> 3] &= (byte)~MASK[num % 8];
        }

        #endregion

        #region RegisterUser
        /// <summary>
        /// Maps the add-in's current login to a row of the program's users and stores that row's
        /// id, name and password in the client globals. The login comes from
        /// Interop1CParams.ReqUser when set. Otherwise it is requested from the add-in in a wait
        /// loop with no timeout or cancel. A missing user is created, and an existing user with a
        /// password has it cleared. Returns false when the add-in is unavailable or a newly created
        /// user cannot be found after saving.
        /// </summary>
        public static bool RegisterUser()
        {
            ObjHelper.GetLinckNunber.AddComStatistics("RegisterUser", (int)ZvitClientInterface.Client.Globals.CurrentFirm, true);
            if (!Interop1CParams.Available)
                return false;
            object o = Interop1CParams.Get1CAddinObject();

            if (o == null)
                return false;
            try
            {
                RegisterZvit(o);
                if (!String.IsNullOrEmpty(Interop1CParams.ReqUser))
                {
                    _Zvit1CCallback.UserLogin = Interop1CParams.ReqUser;
                }
                else
                {
                    _Zvit1CCallback.UserReady = false;
                    _Zvit1CCallback.UserLogin = String.Empty;

                    o.GetType().InvokeMember("RequestUser", BindingFlags.InvokeMethod, null, o, null);

                    while (!_Zvit1CCallback.UserReady)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                }

                IUser user = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IUser)) as IUser;

                UsersDS.UserDataTable users = user.GetAllUsers();

                DataRow[] foundUsers;
                // An empty login matches users whose NAME is the empty string. A non-empty login
                // is quoted for the DataTable.Select filter by doubling apostrophes, so a'b
                // becomes 'a''b'.
                if (String.IsNullOrEmpty(_Zvit1CCallback.UserLogin))
                {
                    foundUsers = users.Select("[NAME]=''");
                }
                else
                {
                    foundUsers = users.Select(
                        String.Format("[NAME] IS NOT NULL AND [NAME] <> '' AND [NAME]='{0}'",
                        _Zvit1CCallback.UserLogin.Replace("'", "''")));
                }

                // A new user gets CD = -1 unless GetLim1CUsr restricts access. The table is then
                // saved and reloaded so the new row's RCD can be read.
                if (foundUsers.Length == 0)
                {
                    bool lim1CUsr = ObjHelper.GetGlobalConfig.GetLim1CUsr();
                    UsersDS.UserRow newUser = users.NewUserRow();
                    newUser.NAME = _Zvit1CCallback.UserLogin;
                    if (!lim1CUsr)      // Если разрешен доступ к программе для всех пользователей 1С
                        newUser.CD = -1;

                    users.AddUserRow(newUser);
                    user.UpdateUser(users);
                    users = user.GetAllUsers();
                    foundUsers = users.Select("NAME='" + (_Zvit1CCallback.UserLogin ?? String.Empty).Replace("'", "''") + "'");

                    if (foundUsers.Length == 0)
                    {
                        return false;
                    }
                    // Only when IsOldUsers is true and access is unrestricted does the new user
                    // become an administrator through SetUserIDAsAdm.
                    if (ObjHelper.GetManageRolesData.IsOldUsers() && !lim1CUsr)
                    {
                        user.SetUserIDAsAdm(Convert.ToInt64(foundUsers[0]["RCD"]));
                    }
                }
                else
                {
                    // An existing user with a non-empty password has it cleared, and CD set to -1
                    // when access is unrestricted. UpdateUser runs only in this case.
                    if (foundUsers[0]["PASSWD"] != DBNull.Value &&
                        !String.IsNullOrEmpty(foundUsers[0]["PASSWD"].ToString()))
                    {
                        foundUsers[0]["PASSWD"] = string.Empty;
                        if (!ObjHelper.GetGlobalConfig.GetLim1CUsr())       // Если разрешен доступ к программе для всех пользователей 1С
                            foundUsers[0]["CD"] = -1;

                        user.UpdateUser(users);
                    }
                }

                // The first match is used if several users share the name.
                ZvitClientInterface.Client.Globals.UserID = Convert.ToInt64(foundUsers[0]["RCD"]);
                ZvitClientInterface.Client.Globals.UserLogin = Convert.ToString(foundUsers[0]["NAME"]);
                ZvitClientInterface.Client.Globals.UserPwd = Convert.ToString(foundUsers[0]["PASSWD"]);

            }
            finally
            {
                Marshal.ReleaseComObject(o);
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Stores the flag on the shared callback object that RegisterZvit passes to the add-in.
        /// </summary>
        public static void SetZvitActive(bool active)
        {
            _Zvit1CCallback.IsZvitActive = active;
        }

        /// <summary>
        /// Asks one add-in connection for its database info. Every firm whose trimmed EDRPOU is not
        /// yet listed is appended to factoryInfo, tagged with factoryID and the trimmed database
        /// name. The wait gives up silently after 300 polls of at least 10 ms each, so three
        /// seconds or more. Any exception leaves factoryInfo holding whatever was added so far.
        /// </summary>
        internal static void LoadFactoryFirms(Guid factoryID, Interop1CParams.FactoryInfoList factoryInfo)
        {
            object o = Interop1CParams.Get1CAddinObject(factoryID);
            if (o == null)
                return;
            try
            {
                RegisterZvit(o);
                _Zvit1CCallback.DBInfoReady = false;
                Zvit1CDBInfoObject dbInfo = new Zvit1CDBInfoObject();
                o.GetType().InvokeMember("RequestDBInfo", BindingFlags.InvokeMethod, null, o, new object[] { dbInfo });

                int tryIter = 0;
                while (!_Zvit1CCallback.DBInfoReady)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                    if (++tryIter > 300)
                        return;
                }

                foreach (Zvit1CFirmObject frm in dbInfo.Firms)
                {
                    bool fndFrm = false;
                    // The comparison is exact and case-sensitive. A firm listed twice in
                    // dbInfo.Firms is added once, because the second pass finds the entry the
                    // first pass added.
                    string edrpou = frm.EDRPOU.Trim();
                    foreach (Interop1CParams.FactoryInfo fi in factoryInfo)
                    {
                        if (fi.EDRPOU == edrpou)
                        {
                            fndFrm = true;
                            break;
                        }
                    }
                    if (!fndFrm)
                    {
                        Interop1CParams.FactoryInfo fi = new Interop1CParams.FactoryInfo();
                        if (!String.IsNullOrEmpty(dbInfo.Name))
                            fi.DBName = dbInfo.Name.Trim();
                        fi.ID = factoryID;
                        fi.EDRPOU = edrpou;
                        fi.Name = frm.Name.Trim();
                        factoryInfo.Add(fi);
                    }
                }
            }
            catch
            { }
            finally
            {
                Marshal.ReleaseComObject(o);
            }
        }

        /// <summary>
        /// Finds typeName in a loaded assembly. It skips assemblies whose full name starts with
        /// FB_, those whose Location cannot be read, and files containing .vshost.. It takes the
        /// first assembly whose file name equals libName ignoring case, or the first .exe when
        /// libName is empty. If none matches and libName is given, it loads libName by name.
        /// Returns null for an empty typeName, when no assembly is found, or when the type is
        /// unknown.
        /// </summary>
        private static Type RetrieveType(string libName, string typeName)
        {
            Assembly[] asms = AppDomain.CurrentDomain.GetAssemblies();
            Assembly zvit1cAsm = null;
            if (typeName == "")
                return null;
            foreach (Assembly a in asms)
            {
                if (!a.FullName.StartsWith("FB_"))
                {
                    string fn1;
                    try
                    {
                        fn1 = Path.GetFileName(a.Location);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    if (!fn1.Contains(".vshost."))
                        if (String.Compare(fn1, libName, true) == 0
                        || libName == "" && String.Compare(Path.GetExtension(fn1), ".EXE", true) == 0
                        )
                        {
                            zvit1cAsm = a;
                            break;
                        }
                }
            }
            if (zvit1cAsm == null && libName != String.Empty)
                zvit1cAsm = AppDomain.CurrentDomain.Load(libName);
            if (zvit1cAsm == null)
                return null;
            return zvit1cAsm.GetType(typeName, false);
        }

        /// <summary>
        /// Calls AllowSetForegroundWindow with -1 (ASFW_ANY), which lets any process bring its
        /// window to the foreground. The function is bound at run time through LoadLibrary and
        /// GetProcAddress, and the step is skipped if it is not found. The shared callback object
        /// is then passed to the add-in's RegisterZvit method. Every add-in request in this class
        /// is preceded by this call.
        /// </summary>
        internal static void RegisterZvit(object addinObj)
        {
            IntPtr userLib = WinApi.LoadLibrary("user32.dll");
            if (userLib != IntPtr.Zero)
            {
                IntPtr procPtr = WinApi.GetProcAddress(userLib, "AllowSetForegroundWindow");
                if (procPtr != IntPtr.Zero)
                {
                    AllowSetForegroundWindow proc = (AllowSetForegroundWindow)Marshal.GetDelegateForFunctionPointer(procPtr, typeof(AllowSetForegroundWindow));
                    proc(-1);
                }
            }
            addinObj.GetType().InvokeMember("RegisterZvit", BindingFlags.InvokeMethod, null, addinObj, new object[] { _Zvit1CCallback });
            ObjHelper.GetLinckNunber.AddComStatistics("RegisterZvit", (int)ZvitClientInterface.Client.Globals.CurrentFirm, true);
        }

        /// <summary>
        /// Cancel handler for the wait window. Setting ReportReady together with ReportCanceled
        /// ends the report wait loops, which then treat the request as canceled. It does not affect
        /// the DetailsReady, UserReady or DBInfoReady waits.
        /// </summary>
        private static void CancelButtonClick(object sender, EventArgs e)
        {
            if (_Zvit1CCallback != null)
            {
                _Zvit1CCallback.ReportReady = true;
                _Zvit1CCallback.ReportCanceled = true;
            }
        }

        /// <summary>
        /// Stores the flag on the shared callback object that RegisterZvit passes to the add-in.
        /// </summary>
        public static void SetCanLoadOrg(bool canLoad)
        {
            _Zvit1CCallback.CanLoadOrg = canLoad;
        }

        /// <summary>
        /// Sends each listed document to the add-in in turn and collects a success list and an
        /// error list, shown together in one dialog at the end. In Miveno1C mode, a module licence
        /// check comes first. A cancel with no message, such as from the wait window's button,
        /// stops the remaining documents. A cancel with a message is logged as an error and the
        /// loop moves on. Returns true once the loop has run, whatever the per-document results.
        /// </summary>
        public static bool SendReport(List<long> lstCards)
        {
            IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();

            if (ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.Miveno1C)
                if (!protect.CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, SubSystems.ZVIT1C))
                {
                    MsgBox.Show(LicenseMessage.GetWarnMessage(), ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }

            // FindMedAddin also sets AddinCmd.MivenoAddin, which makes DocTo1CRep include EXDOCID
            // and DocName. A Guid.Empty result ends here with a warning.
            Guid factID = FindMedAddin();
            if (factID == Guid.Empty)
            {
                MsgBox.Show(ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.Zvit1C ? Interop1C.No1CConnection : Interop1C.No1CConnectionMed, MessageBoxIcon.Warning);
                return false;
            }

            object o = Interop1CParams.GetMiveno1CAddinObject(factID);
            if (o == null)
                return false;

            StringBuilder sbOkOut = null;
            StringBuilder sbErrOut = null;

            IReps reps = MELVILIAEnvironment.GetObject<IReps>();

            object wnd = ZvitClientInterface.Client.Globals.MainWindow.ShowWaitCanceled(Interop1C.WaitSendRep, CancelButtonClick);

            try
            {
                foreach (long cardCode in lstCards)
                {
                    try
                    {
                        // The matching CloseDocument for this card runs in the finally block
                        // below.
                        ZDocumentImplData docData = ObjHelper.GetReps.OpenDocument(cardCode, false);
                        string charCode = docData.FormCode == 0 ? ((ZRTFTemplateImplData)docData.FTmpl).CharCode : docData.FTmpl.FTmplData.CHARCODE;
                        EPeriodType perType = (EPeriodType)docData.FCardData.PERTYPE;
                        DateTime perDate = docData.FCardData.PERDATE;
                        string EXDOCID = !docData.FCardData.IsEXDOCIDNull() ? docData.FCardData.EXDOCID : (Guid.Empty).ToString();
                        // Unlike the load path, the schema here carries EXDOCID and the document
                        // name.
                        byte[] repSchema = DocTo1CRepSchema(charCode, EXDOCID, docData.FDocumentName, perType, perDate, docData.GetDocumentInstance(), null);
                        byte[] rep1C = DocTo1CRep(docData, null);
                        RegisterZvit(o);
                        _Zvit1CCallback.ReportData = null;
                        _Zvit1CCallback.ReportReady = false;
                        _Zvit1CCallback.ReportCanceled = false;
                        // Clearing the previous message matters, because the branches below tell
                        // an error from a plain cancel only by whether a message is present.
                        _Zvit1CCallback.ClearReportCancelMsg();
                        _Zvit1CCallback.DocCardCode = docData.FCardCode;
                        o.GetType().InvokeMember("SendReport", BindingFlags.InvokeMethod, null, o, new object[] { repSchema, rep1C });
                        while (!_Zvit1CCallback.ReportReady)
                        {
                            Application.DoEvents();
                            Thread.Sleep(10);
                        }
                        if (_Zvit1CCallback.ReportCanceled && String.IsNullOrEmpty(_Zvit1CCallback.ReportCancelMsg))
                        {
                            break;
                        }
                        if (_Zvit1CCallback.ReportCanceled && !String.IsNullOrEmpty(_Zvit1CCallback.ReportCancelMsg))
                        {
                            if (sbErrOut == null)
                            {
                                sbErrOut = new StringBuilder("Помилки відправки:\r\n");
                            }

                            sbErrOut.AppendLine(string.Format("Документ '{0}' передано з помилкою\r\n{1}\r\n", docData.FDocumentName, _Zvit1CCallback.ReportCancelMsg));
                        }
                        else
                        {
                            if (sbOkOut == null)
                            {
                                sbOkOut = new StringBuilder("Успішно відправлені документи:\r\n");
                            }

                            sbOkOut.AppendLine(string.Format("Документ '{0}'\r\n", docData.FDocumentName));
                        }

                        // When the add-in reports a different EXDOCID on success, it is saved for
                        // the card so that later sends carry it.
                        if ((!_Zvit1CCallback.ReportCanceled) && EXDOCID != _Zvit1CCallback.EXDOCID)
                        {
                            reps.SaveExchangeDocId(_Zvit1CCallback.EXDOCID, docData.FCardCode);
                        }
                    }
                    finally
                    {
                        // Each document is closed even when encoding or sending throws. That
                        // exception still ends the loop and skips the remaining cards.
                        ObjHelper.GetReps.CloseDocument(cardCode);
                    }
                }
            }
            finally
            {
                Marshal.ReleaseComObject(o);

                if (wnd != null)
                    ZvitClientInterface.Client.Globals.MainWindow.HideWait(wnd);

                // The log is shown from the finally block, so it also appears when an exception
                // aborts the loop.
                string msgText = (sbOkOut != null ? sbOkOut.ToString() : "") +
                    (sbErrOut != null ? sbErrOut.ToString() : "");

                if (!String.IsNullOrEmpty(msgText))
                {
                    Form f = ZvitClientInterface.Client.Globals.MainWindow.CreateForm<FormTextPrm>(msgText, "Протокол передачі в BAS");
                    ZvitClientInterface.Client.Globals.MainWindow.SafeShowDialog(f);
                }
            }
            ObjHelper.GetLinckNunber.AddComStatistics("SendReport", (int)ZvitClientInterface.Client.Globals.CurrentFirm, true);
            return true;
        }

        /// <summary>
        /// Switches AddinCmd into MivenoAddin mode before reading connection info. With exactly one
        /// connection, its key is returned directly. With several, the choice is left to
        /// FormSelectObjFactory. With none, the result stays Guid.Empty.
        /// </summary>
        public static Guid FindMedAddin()
        {
            Guid result = Guid.Empty;
            Dictionary<Guid, string> factoryInfo = new Dictionary<Guid, string>();
            AddinCmd.MivenoAddin = true;
            factoryInfo = AddinCmd.Get1CConnInfo();

            if (factoryInfo.Count == 1)
            {
                foreach (KeyValuePair<Guid, string> item in factoryInfo)
                {
                    result = item.Key;
                }
            }
            else
                if (factoryInfo.Count > 1)
                {
                    result = FormSelectObjFactory.SelectObjFactory(factoryInfo);
                }

            return result;
        }

        /// <summary>
        /// Stores the EDRPOU on the shared callback object that RegisterZvit passes to the add-in.
        /// </summary>
        public static void SetFirmEdrpou(string edrpou)
        {
            _Zvit1CCallback.CurrentFirmEDRPOU = edrpou;
        }
    }
}

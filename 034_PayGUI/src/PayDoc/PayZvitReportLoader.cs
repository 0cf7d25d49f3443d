/*
 * Fills report documents with data fetched through IPayCalcZvit, choosing a fill routine by the
 * report card's CHARCODE. Load looks the code up in PayReports and returns true at once when no
 * routine is mapped. Otherwise it initializes settings, resolves the IPayCalcZvit and
 * IContribution services, and runs the routine only when the period's mode flag and demo mode are
 * both off. Most routines read the document into a DataSet, query a source table, ask before
 * replacing rows that already exist, copy values in through a FillDoc helper, push the DataSet
 * back with VisualDocDSConverter.SetDS and run Script.CalculateDocument. A false result, which
 * Load passes on, means a declined prompt, missing input or, in some routines, no data. Several
 * routines call SaveDocument first, several call updData.DeleteTab1ByCardCode before refilling,
 * and some read selection state from the Env singleton's Unit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using PayInterface;
using PayGUI.PayTools.ReportSet;
using PayGUI.PayTools.Params;
using static PayData.LicSchet;
using PayPublishedObjects.Envr;
using PayGUI.PayEnv;
using PayData;
using System.Text;
using MELVILIA.Config;
using MELVILIA.Document;

namespace PayGUI.PayDoc
{
    /// <summary>
    /// Holds no mutable state of its own. What the routines share lives outside:
    /// Globals.CurrentFirm, the Env singleton's Unit tables and Checks value, and the document
    /// behind each docData, which every routine reads and writes in place.
    /// </summary>
    public static class PayZvitReportLoader
    {
        /// <summary>
        /// Common signature for every fill routine: the document to fill, the source of report
        /// data, and the service whose DeleteTab1ByCardCode some routines call before refilling
        /// TAB1. A false return tells Load's caller the fill did not go through.
        /// </summary>
        private delegate bool LoadPayReportDelegate(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData);

        /// <summary>
        /// Keys are card CHARCODE values and are matched exactly, so case and length must agree.
        /// Many codes share one routine, and F and J codes with the same digits always map to the
        /// same routine. Most routines check CHARCODE again against their own list and return true
        /// without acting for a code not on it. A new key therefore also has to be added to that
        /// routine's condition, except in the routines that carry no condition, such as
        /// PayReportEsv4DFdod5, PayReportJ0510406, PayReportS0301110 and the C11001 pair.
        /// </summary>
        private static readonly Dictionary<string, LoadPayReportDelegate> PayReports =
            new Dictionary<string, LoadPayReportDelegate>
                {
                    {"E0405I01", PayReportE0405F01},
                    {"F0510506", PayReportEsv4DFdod5},
                    {"J0510506", PayReportEsv4DFdod5},
                    {"F0510507", PayReportEsv4DFdod5},
                    {"J0510507", PayReportEsv4DFdod5},
                    {"F0510508", PayReportEsv4DFdod5},
                    {"J0510508", PayReportEsv4DFdod5},
                    {"F0510509", PayReportEsv4DFdod5},
                    {"J0510509", PayReportEsv4DFdod5},
                    {"F0510510", PayReportEsv4DFdod5},
                    {"J0510510", PayReportEsv4DFdod5},
                    {"F3040513", PayReportE0405F01},
                    {"J3040513", PayReportE0405F01},
                    {"F3040512", PayReportE0405F01},
                    {"J3040512", PayReportE0405F01},
                    {"F3040511", PayReportE0405F01},
                    {"J3040511", PayReportE0405F01},
                    {"J3040508", PayReportJF3040508},
                    {"F3040508", PayReportJF3040508},
                    {"J0510106", PayReportE0406F01},
                    {"F0510106", PayReportE0406F01},
                    {"J0510107", PayReportE0406F01},
                    {"F0510107", PayReportE0406F01},
                    {"J0510108", PayReportE0406F01},
                    {"F0510108", PayReportE0406F01},
                    {"J0510109", PayReportE0406F01},
                    {"F0510109", PayReportE0406F01},
                    {"J0510110", PayReportE0406F01},
                    {"F0510110", PayReportE0406F01},
                    {"F3040613", PayReportE0406F01},
                    {"J3040613", PayReportE0406F01},
                    {"F3040612", PayReportE0406F01},
                    {"J3040612", PayReportE0406F01},
                    {"F3040611", PayReportE0406F01},
                    {"J3040611", PayReportE0406F01},
                    {"E0406I01", PayReportE0406F01},
                    {"J3040608", PayReportJF3040608},
                    {"F3040608", PayReportJF3040608},
                    {"E0407I01", PayReportE0407F01},
                    {"F0510606", PayReportE0407F01},
                    {"J0510606", PayReportE0407F01},
                    {"F0510607", PayReportE0407F01},
                    {"J0510607", PayReportE0407F01},
                    {"F0510608", PayReportE0407F01},
                    {"J0510608", PayReportE0407F01},
                    {"F0510609", PayReportE0407F01},
                    {"J0510609", PayReportE0407F01},
                    {"F0510610", PayReportE0407F01},
                    {"J0510610", PayReportE0407F01},
                    {"F3040713", PayReportE0407F01},
                    {"J3040713", PayReportE0407F01},
                    {"F3040712", PayReportE0407F01},
                    {"J3040712", PayReportE0407F01},
                    {"F3040711", PayReportE0407F01},
                    {"J3040711", PayReportE0407F01},
                    {"J3040708", PayReportJF3040708},
                    {"F3040708", PayReportJF3040708},
                    {"J0500103", PayReportJ0500103},
                    {"F0500103", PayReportJ0500103},
                    {"J0500104", PayReportJ0500103},
                    {"F0500104", PayReportJ0500103},
                    {"J0500105", PayReportJ0500103},
                    {"F0500105", PayReportJ0500103},
                    {"J0510406", PayReportJ0510406},
                    {"F0510406", PayReportJ0510406},
                    {"J0510407", PayReportJ0510406},
                    {"F0510407", PayReportJ0510406},
                    {"J0510408", PayReportJ0510406},
                    {"F0510408", PayReportJ0510406},
                    {"J0510409", PayReportJ0510406},
                    {"F0510409", PayReportJ0510406},
                    {"J0510410", PayReportJ0510406},
                    {"F0510410", PayReportJ0510406},
                    {"S0301012", PayReportS0301007S0301008},
                    {"S0301013", PayReportS0301007S0301008},
                    {"S0301014", PayReportS0301007S0301008},
                    {"S0301015", PayReportS0301007S0301008},
                    {"S0301016", PayReportS0301007S0301008},
                    {"S0301109", PayReportS0301109},
                    {"S0301110", PayReportS0301110},
                    {"S0301111", PayReportS0301110},
                    {"S0301113", PayReportS0301110},
                    {"S0301114", PayReportS0301110},
                    {"S0301115", PayReportS0301110},
                    {"S0301116", PayReportS0301110},
                    {"S0301117", PayReportS0301110},
                    {"S0301118", PayReportS0301110},
                    {"S0301119", PayReportS0301110},
                    {"S0301120", PayReportS0301110},
                    {"S0301121", PayReportS0301110},
                    {"C0100223", PayReportC0100223},
                    {"C0100224", PayReportC0100223},
                    {"C0200405", PayReportC0200405C0200412},
                    {"C0200412", PayReportC0200405C0200412},
                    {"C0200406", PayReportC0200405C0200412},
                    {"C0200407", PayReportC0200405C0200412},
                    {"C0600101", PayReportC0600101},
                    {"C0600102", PayReportC0600101},
                    {"C0600103", PayReportC0600101},
                    {"C0601101", PayReportC0601101},
                    {"C0601102", PayReportC0601101},
                    {"C1100102", PayReportC1100102},
                    {"C1100201", PayReportC1100201},
                    {"PD010903", PayReportPD010903},
                    {"PD010905", PayReportPd010905},
                    {"PD010904", PayReportPD010904},
                    {"PD011601", PayReportPD011601},
                    {"PD012001", PayReportPD012001},
                    {"F010032", PayReportF010032},
                    {"F3001001", PayReportF3001001},
                    {"J3001001", PayReportF3001001},
                    {"F3001002", PayReportF3001001},
                    {"J3001002", PayReportF3001001},
                    {"F3001003", PayReportF3001001},
                    {"J3001003", PayReportF3001001},
                    {"F3001004", PayReportF3001001},
                    {"J3001004", PayReportF3001001},
                    {"F3001005", PayReportF3001001},
                    {"J3001005", PayReportF3001001},
                    {"KD000101", PayReportKD000101},
                    {"KD000201", PayReportKD000201},
                    {"KD000301", PayReportKD000301},
                    {"KD000501", PayReportKD000501},
                    {"KD000401", PayReportKD000401},
                    {"KD000601", PayReportKD000601},
                    {"KD000701", PayReportKD000701},
                    {"KD000801", PayReportKD000801},
                    {"KD000802", PayReportKD000801},
                    {"KD000901", PayReportKD000901},
                    {"PD030304", PayReportPD030304},
                    {"PD012402", PayReportPD012402},
                    {"PD013004", PayReportPD013004},
                    {"PD013008", PayReportPD013004}
                };

        /// <summary>
        /// Returns true when the card's code has no routine. Returns false when settings fail to
        /// initialize, when the mode flag for the card's PERDATE is set, or when demo mode is on.
        /// Otherwise it returns the routine's own result.
        /// </summary>
        public static bool Load(ZDocumentImplData docData)
        {
            // Если кода отчета из Pay нет - логично, что загрузка отчета не выполняется
            LoadPayReportDelegate fnLoadReport = null;
            // A code that is missing, or mapped to null, returns true before any settings are
            // initialized or services resolved, so forms outside the table open without any data
            // being loaded.
            if (!PayReports.TryGetValue(docData.FCardData.CHARCODE, out fnLoadReport) || fnLoadReport == null)
                return true;

            // На всякий случай - проверка инициализации настроек
            if (!PayEnv.EnvIni.Init())
                return false;

            // Both services are resolved from the environment's object container on every call.
            // Each routine receives both, including routines such as PayReportKD000701 that read
            // only from data and never touch updData.
            IPayCalcZvit dataFunctions = MELVILIAEnvironment.GetObject<IPayCalcZvit>();
            // The fill routine is the last operand of an && chain below. If getModeOnDate for
            // PERDATE returns true or Globals.DemoMode is set, the chain stops, the routine never
            // runs, the document stays as it is, and Load returns false.
            IContribution updFunctions = MELVILIAEnvironment.GetObject<IContribution>();
            // заполнение отчета
            return !PayEnv.Env.Instance().EnvIni.getModeOnDate(docData.FCardData.PERDATE)
                    && !Globals.DemoMode
                    && fnLoadReport(docData, dataFunctions, updFunctions);
        }

        #region Методы заполнения данных

        // Довідка про вигоди, виплати, пільги, що не належить до заробітної плати
        private static bool PayReportKD000101(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // The dictionary sends only KD000101 here, so this check passes whenever Load
            // dispatches. A direct call with another code skips everything and returns true.
            if (docData.FCardData.CHARCODE.Equals("KD000101"))
            {
                // The document's current tables are read as a DataSet through
                // VisualDocDSConverter. The same converter's SetDS later pushes the edited DataSet
                // back.
                DataSet dsDoc = new VisualDocDSConverter(docData.GetDocumentInstance()).GetDS();
                long idPers = 0;
                // A person ID already in the document takes priority. DBNull and empty values
                // print as an empty string and give 0. Text such as "1523" parses to 1523, while
                // non-numeric text throws FormatException and a negative number throws
                // OverflowException, because it is parsed as UInt64 before the cast to long.
                if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dsDoc.Tables["MAIN"].Columns.Contains("ID_PERS"))
                    idPers = (long)(string.IsNullOrEmpty(dsDoc.Tables["MAIN"].Rows[0]["ID_PERS"].ToString())
                                ? 0
                                : Convert.ToUInt64(dsDoc.Tables["MAIN"].Rows[0]["ID_PERS"].ToString()));
                // Якщо немає звіту, то беремо таби
                if (idPers == 0)
                {
                    // Without a stored ID, the first entry in the current firm's TabDeps[false]
                    // list is used. If that key is absent or the list is empty, idPers stays 0 and
                    // the query below still runs with 0.
                    EnvrObjItem env = EnvrManager.Instance().GetEnvr(Globals.CurrentFirm);
                    if (env._Units.TabDeps.ContainsKey(false))
                        if (env._Units.TabDeps[false].Count > 0)
                            idPers = env._Units.TabDeps[false][0];
                }

                // The same query serves KD000101, KD000201's siblings KD000301, KD000401, KD000501
                // and KD000601; the CHARCODE argument is what tells it which form is asking.
                DataTable dtFromFunc = data.GetDSTableKD000101(Globals.CurrentFirm, docData.FCardData.PERDATE,
                                                               docData.FCardData.CHARCODE, idPers);

                // Both tables must have rows before anything happens. If MAIN is empty or the
                // query returns nothing, no prompt is shown and the routine returns true with the
                // document unchanged.
                if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                {
                    // Yes refills MAIN; No returns false at once, before any delete or clear, so
                    // the document keeps its data.
                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // заполняем только данные о предприятии
                        MELVILIA.Document.MetaInfo.PropertyInfo tempProp = docData.GetDocumentInstance().GetPropertyInfoByName("FIRM_NAME");
                        // The firm name, head and code are read from the live document before MAIN
                        // is cleared. They can then be written back over whatever the query row
                        // carries. A missing property or null value leaves the string empty, and
                        // an empty string is not written back.
                        string firmName = "";
                        if (tempProp != null)
                            if (docData.GetDocumentInstance().GetValue(tempProp) != null)
                                firmName = docData.GetDocumentInstance().GetValue(tempProp).ToString();

                        tempProp = docData.GetDocumentInstance().GetPropertyInfoByName("FIRM_RUK");
                        string firmRuk = "";
                        if (tempProp != null)
                            if (docData.GetDocumentInstance().GetValue(tempProp) != null)
                                firmRuk = docData.GetDocumentInstance().GetValue(tempProp).ToString();
                        tempProp = docData.GetDocumentInstance().GetPropertyInfoByName("FIRM_EDRPOU");
                        string edrpo = "";
                        if (tempProp != null)
                            if (docData.GetDocumentInstance().GetValue(tempProp) != null)
                                edrpo = docData.GetDocumentInstance().GetValue(tempProp).ToString();

                        // The order matters: MAIN is emptied first, so FillDocManual appends the
                        // query rows after nothing instead of after the old header row.
                        // DeleteTab1ByCardCode is called for this card and form between the two
                        // steps.
                        dsDoc.Tables["MAIN"].Clear();
                        updData.DeleteTab1ByCardCode(docData.FCardCode, docData.FormCode);
                        FillDocManual(docData.FCardCode, dtFromFunc, dsDoc.Tables["MAIN"]);

                        // The query may have returned rows whose columns are not all in MAIN; the
                        // restore still needs at least one row to write into, and only touches
                        // columns MAIN actually has.
                        if (dsDoc.Tables["MAIN"].Rows.Count > 0)
                        {
                            if (!string.IsNullOrEmpty(firmName))
                                if (dsDoc.Tables["MAIN"].Columns.Contains("FIRM_NAME"))
                                    dsDoc.Tables["MAIN"].Rows[0]["FIRM_NAME"] = firmName;
                            if (!string.IsNullOrEmpty(firmRuk))
                                if (dsDoc.Tables["MAIN"].Columns.Contains("FIRM_RUK"))
                                    dsDoc.Tables["MAIN"].Rows[0]["FIRM_RUK"] = firmRuk;
                            if (!string.IsNullOrEmpty(edrpo))
                                if (dsDoc.Tables["MAIN"].Columns.Contains("FIRM_EDRPOU"))
                                    dsDoc.Tables["MAIN"].Rows[0]["FIRM_EDRPOU"] = edrpo;
                        }

                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        // Runs the document's script only after SetDS, so the calculation works on
                        // the refilled values and the restored firm fields.
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                    else
                        return false;
                }
            }
            // Reached for another code, for an empty MAIN or empty query result (no prompt), and
            // after a confirmed refill.
            return true;
        }

        // Довідка про нараховані доходи, включаючи суми обчисленої відпускних
        private static bool PayReportKD000501(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // Only KD000501 maps here, so the check passes on every dispatch from Load.
            if (docData.FCardData.CHARCODE.Equals("KD000501"))
            {
                DataSet dsDoc = new VisualDocDSConverter(docData.GetDocumentInstance()).GetDS();
                // получаем ИД персоны
                long idPers = 0;
                // Same ID parsing as the KD000101 routine: empty or DBNull gives 0, non-numeric
                // text throws.
                if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dsDoc.Tables["MAIN"].Columns.Contains("ID_PERS"))
                    idPers = (long)(string.IsNullOrEmpty(dsDoc.Tables["MAIN"].Rows[0]["ID_PERS"].ToString())
                                ? 0
                                : Convert.ToUInt64(
                                    dsDoc.Tables["MAIN"].Rows[0]["ID_PERS"].ToString()));
                // Якщо немає звіту, то беремо таби
                if (idPers == 0)
                {
                    // Fallback to the first TabDeps[false] entry of the current firm, leaving 0
                    // when there is none.
                    EnvrObjItem env = EnvrManager.Instance().GetEnvr(Globals.CurrentFirm);
                    if (env._Units.TabDeps.ContainsKey(false))
                        if (env._Units.TabDeps[false].Count > 0)
                            idPers = env._Units.TabDeps[false][0];
                }

                // Data comes from GetDSTableKD000101 with this card's own code, not from a query
                // of its own. The columns are then mapped onto this form's layout below.
                DataTable dtFromFunc = data.GetDSTableKD000101(Globals.CurrentFirm, docData.FCardData.PERDATE,
                                                               docData.FCardData.CHARCODE, idPers);

                // Nothing is asked or changed unless MAIN has a row and the query returned one;
                // that case returns true.
                if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                {
                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // Only the first query row is used, however many the query returns.
                        DataRow rowFormKD000101 = dtFromFunc.Rows[0];
                        // Each key is a MAIN column of this form and each value is the query
                        // column it takes its value from. For example, MAIN.N1 receives the
                        // query's N7 and MAIN.N4 receives N3. A value naming a column the query
                        // lacks throws ArgumentException when read.
                        Dictionary<string, string> matchesKD000101To501 = new Dictionary<string, string> {
                            {"N1", "N7"},
                            {"N3", "N6"},
                            {"N4", "N3"},
                            {"N5", "N8"},
                            {"N28", "N39"},
                            {"N34", "N45"},
                            {"N37", "N47"},
                            {"N41", "N50"},
                            {"N46", "N53"},
                            {"N49", "N56"}
                        };
                        // Unlike KD000101, MAIN is not cleared; only mapped columns present in
                        // MAIN are overwritten, and every other column keeps its current value.
                        foreach (string colName in matchesKD000101To501.Keys)
                            if (dsDoc.Tables["MAIN"].Columns.Contains(colName))
                                dsDoc.Tables["MAIN"].Rows[0][colName]
                                    = rowFormKD000101[matchesKD000101To501[colName]];
                        // очистка таблицы ТАБ1
                        updData.DeleteTab1ByCardCode(docData.FCardCode, docData.FormCode);

                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        // The document's script runs after the DataSet is pushed back, over the
                        // newly mapped values.
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                    else
                        return false;
                }
            }
            // Also reached when the code differs or when there is nothing to fill.
            return true;
        }

        // Довідка про суми нарахованого єдиного внеску на загальнообов'язкове державне соціальне страхування
        private static bool PayReportKD000601(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // Only KD000601 maps here.
            if (docData.FCardData.CHARCODE.Equals("KD000601"))
            {
                DataSet dsDoc = new VisualDocDSConverter(docData.GetDocumentInstance()).GetDS();
                // получаем ИД персоны
                long idPers = 0;
                // The person ID is resolved the same way as in the other KD routines: stored ID
                // first, then the first TabDeps[false] entry.
                if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dsDoc.Tables["MAIN"].Columns.Contains("ID_PERS"))
                    idPers = (long)(string.IsNullOrEmpty(dsDoc.Tables["MAIN"].Rows[0]["ID_PERS"].ToString())
                                ? 0
                                : Convert.ToUInt64(
                                    dsDoc.Tables["MAIN"].Rows[0]["ID_PERS"].ToString()));
                // Якщо немає звіту, то беремо таби
                if (idPers == 0)
                {
                    EnvrObjItem env = EnvrManager.Instance().GetEnvr(Globals.CurrentFirm);
                    if (env._Units.TabDeps.ContainsKey(false))
                        if (env._Units.TabDeps[false].Count > 0)
                            idPers = env._Units.TabDeps[false][0];
                }

                // Если id_Pers = 0 - значит не используется подразделения
                // и не указан конкретный работник для сбора данных
                if (idPers > 0)
                {
                    // Reached only with a person ID above zero. With zero the routine returns
                    // false without a prompt, unlike KD000101 and KD000501, which query with 0.
                    DataTable dtFromFunc = data.GetDSTableKD000101(Globals.CurrentFirm, docData.FCardData.PERDATE,
                                                                   docData.FCardData.CHARCODE, idPers);

                    // If MAIN or the query result is empty, the routine skips the prompt and
                    // returns true.
                    if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                    {
                        if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            // Only the first query row is read.
                            DataRow rowFormKD000101 = dtFromFunc.Rows[0];
                            // Two columns are taken from the shared query: MAIN.N4 from its N3 and
                            // MAIN.N3 from its N8. Reads come from the query row, so the N3 swap
                            // does not chain.
                            Dictionary<string, string> matchesKD000101To601 = new Dictionary<string, string> {
                                {"N4", "N3"},
                                {"N3", "N8"}
                            };
                            // Columns absent from MAIN are skipped silently; the query row must
                            // still contain every value column.
                            foreach (string colName in matchesKD000101To601.Keys)
                                if (dsDoc.Tables["MAIN"].Columns.Contains(colName))
                                    dsDoc.Tables["MAIN"].Rows[0][colName]
                                        = rowFormKD000101[matchesKD000101To601[colName]];
                            // очистка таблицы ТАБ1
                            updData.DeleteTab1ByCardCode(docData.FCardCode, docData.FormCode);

                            // Для переформирования данных:
                            new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                            // The script runs on the updated MAIN after the push.
                            docData.GetDocumentInstance().Script.CalculateDocument();
                        }
                        else
                            return false;
                    }
                }
                else
                    return false;
            }
            // Also returned for another code or when nothing was found.
            return true;
        }

        // Довідка про середньомісячний дохід працівника з метою призначення державної соціальної допомоги
        private static bool PayReportKD000701(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // Only KD000701 maps here.
            if (docData.FCardData.CHARCODE.Equals("KD000701"))
            {
                // The whole DataSet is read, but only TAB1 is refilled below; MAIN is only checked
                // for a row.
                DataSet dsDoc = new VisualDocDSConverter(docData.GetDocumentInstance()).GetDS();
                // вызываем новую ф-ю
                DataTable dtFromFunc = data.GetTableKD000701TAB1(Globals.CurrentFirm);

                // Unlike the KD000101 routine, finding nothing here, or an empty MAIN, returns
                // false rather than true.
                if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                {
                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // TAB1 is emptied and refilled from the query by matching column names. No
                        // DeleteTab1ByCardCode call is made in this routine.
                        dsDoc.Tables["TAB1"].Clear();
                        // FillDocManual copies only the columns both tables share, so query
                        // columns unknown to TAB1 are dropped.
                        FillDocManual(docData.FCardCode, dtFromFunc, dsDoc.Tables["TAB1"]);

                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        // The script runs over the new TAB1 rows.
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            // Returned only when the code differs or after a confirmed refill.
            return true;
        }

        // Довідка про фонд часу працівника з метою призначення державної соціальної допомоги
        private static bool PayReportKD000801(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // StartsWith, not Equals: both KD000801 and KD000802 map here and both pass.
            if (docData.FCardData.CHARCODE.StartsWith("KD0008"))
            {
                DataSet dsDoc = new VisualDocDSConverter(docData.GetDocumentInstance()).GetDS();
                // вызываем новую ф-ю
                DataTable dtFromFunc = data.GetTableKD000801TAB1(Globals.CurrentFirm);

                // An empty MAIN or an empty query result returns false without a prompt.
                if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                {
                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // TAB1 is replaced from GetTableKD000801TAB1 in the same way as KD000701's
                        // table, with no delete call.
                        dsDoc.Tables["TAB1"].Clear();
                        FillDocManual(docData.FCardCode, dtFromFunc, dsDoc.Tables["TAB1"]);

                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            // Returned for a code outside the KD0008 prefix or after a confirmed refill.
            return true;
        }

        // Довідка про період обчислення фонду часу працівника з метою призначення державної соціальної допомоги
        private static bool PayReportKD000901(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // Only KD000901 maps here.
            if (docData.FCardData.CHARCODE.Equals("KD000901"))
            {
                DataSet dsDoc = new VisualDocDSConverter(docData.GetDocumentInstance()).GetDS();
                // получаем ИД персоны
                long idPers = 0;
                // Stored person ID first, as in the other KD routines; an empty value gives 0.
                if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dsDoc.Tables["MAIN"].Columns.Contains("ID_PERS"))
                    idPers = (long)(string.IsNullOrEmpty(dsDoc.Tables["MAIN"].Rows[0]["ID_PERS"].ToString())
                                ? 0
                                : Convert.ToUInt64(
                                    dsDoc.Tables["MAIN"].Rows[0]["ID_PERS"].ToString()));
                // Якщо немає звіту, то беремо таби
                if (idPers == 0)
                {
                    // Fallback to the first TabDeps[false] entry; idPers may remain 0 and is
                    // passed to the query as is.
                    EnvrObjItem env = EnvrManager.Instance().GetEnvr(Globals.CurrentFirm);
                    if (env._Units.TabDeps.ContainsKey(false))
                        if (env._Units.TabDeps[false].Count > 0)
                            idPers = env._Units.TabDeps[false][0];
                }

                // вызываем новую ф-ю
                DataTable dtFromFunc = data.GetTableKD000901Main(Globals.CurrentFirm, idPers);

                // Both an empty MAIN and an empty query result return false.
                if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                {
                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // Only non-null query values are written into MAIN's first row, matched by
                        // column caption. Values the query leaves null keep what the document had.
                        FillDocFSS_MAIN(dtFromFunc, dsDoc.Tables["MAIN"]);

                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            // Returned for another code or after a confirmed fill.
            return true;
        }

        // Довідка про зарплату працівника до її оподаткування
        private static bool PayReportPD030304(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // Only PD030304 maps here.
            if (docData.FCardData.CHARCODE.Equals("PD030304"))
            {
                // TableFromFR is a table held on the shared Env unit, not part of this document.
                // When it has a row, its CODEVO outranks the one stored in the document.
                DataTable dt = Env.Instance().Unit.TableFromFR;
                DataSet dsDoc = new VisualDocDSConverter(docData.GetDocumentInstance()).GetDS();

                // The document's CODEVO is the default: empty or DBNull gives 0, and non-numeric
                // text throws FormatException.
                int code = 0;
                if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dsDoc.Tables["MAIN"].Columns.Contains("CODEVO"))
                    code = Convert.ToInt32(string.IsNullOrEmpty(dsDoc.Tables["MAIN"].Rows[0]["CODEVO"].ToString()) ? 0 : Convert.ToInt32(dsDoc.Tables["MAIN"].Rows[0]["CODEVO"].ToString()));
                // A row in the shared table replaces the code. For example, a document CODEVO of 3
                // and a shared row with 7 make the query use 7.
                if (dt.Rows.Count > 0)
                {
                    // The shared row must carry a numeric CODEVO; DBNull throws
                    // InvalidCastException.
                    code = Convert.ToInt32(dt.Rows[0]["CODEVO"]);
                    // Clearing the shared table consumes its value, so the next load of this form
                    // falls back to the document's CODEVO.
                    dt.Clear();
                }

                // With no code from either source (0 or below), the routine returns false without
                // querying.
                if (code > 0)
                {

                    // Besides the code, the query gets the current firm's ID and name.
                    DataTable dtFromFunc = data.GetDSTablePD030304(Globals.CurrentFirm, Globals.CurrentFirmName, code);
                    // An empty MAIN or empty query result returns true with nothing changed.
                    if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                    {
                        if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            // MAIN is emptied and DeleteTab1ByCardCode is called before refilling,
                            // so the query rows replace the header row instead of following it.
                            dsDoc.Tables["MAIN"].Clear();
                            updData.DeleteTab1ByCardCode(docData.FCardCode, docData.FormCode);

                            // Columns are copied by name; those missing from MAIN are dropped.
                            FillDocManual(docData.FCardCode, dtFromFunc, dsDoc.Tables["MAIN"]);
                            // Для переформирования данных:
                            new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                            docData.GetDocumentInstance().Script.CalculateDocument();

                        }
                        else
                            return false;
                    }
                }
                else
                    return false;
            }
            // Also returned for another code.
            return true;

        }

        /// <summary>
        /// Fills KD000401 from the shared KD000101 query. It keeps the firm name from the document
        /// and maps selected query columns onto MAIN's first row without clearing MAIN.
        /// </summary>
        private static bool PayReportKD000401(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            if (docData.FCardData.CHARCODE.Equals("KD000401"))
            {
                // This routine reads its DataSet through docData.GetDocumentDS, while the other KD
                // routines use VisualDocDSConverter.GetDS; the result is still pushed back through
                // the converter.
                DataSet dsDoc = docData.GetDocumentDS();
                // получаем ИД персоны
                long idPers = 0;
                // Stored person ID first; an empty value gives 0 and non-numeric text throws.
                if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dsDoc.Tables["MAIN"].Columns.Contains("ID_PERS"))
                    idPers = (long)(string.IsNullOrEmpty(dsDoc.Tables["MAIN"].Rows[0]["ID_PERS"].ToString())
                                ? 0
                                : Convert.ToUInt64(
                                    dsDoc.Tables["MAIN"].Rows[0]["ID_PERS"].ToString()));
                // Якщо немає звіту, то беремо таби
                if (idPers == 0)
                {
                    // Fallback to the first TabDeps[false] entry of the current firm.
                    EnvrObjItem env = EnvrManager.Instance().GetEnvr(Globals.CurrentFirm);
                    if (env._Units.TabDeps.ContainsKey(false))
                        if (env._Units.TabDeps[false].Count > 0)
                            idPers = env._Units.TabDeps[false][0];
                }

                // The shared query is called with KD000401 as the code.
                DataTable dtFromFunc = data.GetDSTableKD000101(Globals.CurrentFirm, docData.FCardData.PERDATE,
                                                               docData.FCardData.CHARCODE, idPers);

                // Without a MAIN row or query rows, the routine returns true and nothing is shown.
                if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                {
                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // The firm name is taken from the live document and written back over MAIN
                        // below when non-empty.
                        MELVILIA.Document.MetaInfo.PropertyInfo tempProp = docData.GetDocumentInstance().GetPropertyInfoByName("FIRM_NAME");
                        string firmName = "";
                        if (tempProp != null)
                            if (docData.GetDocumentInstance().GetValue(tempProp) != null)
                                firmName = docData.GetDocumentInstance().GetValue(tempProp).ToString();

                        // MAIN is not cleared in this routine, so its first row is still there to
                        // receive the values.
                        if (dsDoc.Tables["MAIN"].Rows.Count > 0)
                        {
                            if (!string.IsNullOrEmpty(firmName))
                                if (dsDoc.Tables["MAIN"].Columns.Contains("FIRM_NAME"))
                                    dsDoc.Tables["MAIN"].Rows[0]["FIRM_NAME"] = firmName;

                            // Only the first query row is used.
                            DataRow rowFormKD000101 = dtFromFunc.Rows[0];
                            // Keys are MAIN columns and values are query columns. For example,
                            // MAIN.N17 receives the query's N5, and MAIN.N2 receives NAKAZZV. Keys
                            // missing from MAIN are skipped, but every value must exist in the
                            // query row.
                            Dictionary<string, string> matchesKD000101To401 = new Dictionary<string, string> {
                                {"N5", "N7"},
                                {"N6", "N8"},
                                {"N3", "N6"},
                                {"N4", "N3"},
                                {"N17", "N5"},
                                {"N1", "N38"},
                                {"N2", "NAKAZZV"}
                            };
                            // Overwrites only the mapped columns; the rest of MAIN keeps its
                            // values.
                            foreach (string colName in matchesKD000101To401.Keys)
                                if (dsDoc.Tables["MAIN"].Columns.Contains(colName))
                                    dsDoc.Tables["MAIN"].Rows[0][colName]
                                        = rowFormKD000101[matchesKD000101To401[colName]];
                        }

                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        // The script runs after the push. No DeleteTab1ByCardCode call is made
                        // here.
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                    else
                        return false;
                }
            }
            // Returned for another code, for no data, or after a confirmed fill.
            return true;
        }

        /// <summary>
        /// Fills KD000301's MAIN row from two sources: the shared KD000101 query, and the last row
        /// of the TAB6 query also used by KD000201.
        /// </summary>
        private static bool PayReportKD000301(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            if (docData.FCardData.CHARCODE.Equals("KD000301"))
            {
                // Document tables are read through VisualDocDSConverter.
                DataSet dsDoc = new VisualDocDSConverter(docData.GetDocumentInstance()).GetDS();
                // получаем ИД персоны
                long idPers = 0;
                // Stored person ID first; DBNull or empty gives 0.
                if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dsDoc.Tables["MAIN"].Columns.Contains("ID_PERS"))
                    idPers = (long)(string.IsNullOrEmpty(dsDoc.Tables["MAIN"].Rows[0]["ID_PERS"].ToString())
                                ? 0
                                : Convert.ToUInt64(
                                    dsDoc.Tables["MAIN"].Rows[0]["ID_PERS"].ToString()));
                // Якщо немає звіту, то беремо таби
                if (idPers == 0)
                {
                    // Fallback to the first TabDeps[false] entry of the current firm.
                    EnvrObjItem env = EnvrManager.Instance().GetEnvr(Globals.CurrentFirm);
                    if (env._Units.TabDeps.ContainsKey(false))
                        if (env._Units.TabDeps[false].Count > 0)
                            idPers = env._Units.TabDeps[false][0];
                }

                // The shared query is asked with KD000301 as the code.
                DataTable dtFromFunc = data.GetDSTableKD000101(Globals.CurrentFirm, docData.FCardData.PERDATE,
                                                               docData.FCardData.CHARCODE, idPers);

                // Nothing happens without rows on both sides; the routine then returns true.
                if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                {
                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // Only the first row of the shared query is used.
                        DataRow rowFormKD000101 = dtFromFunc.Rows[0];
                        // Keys are MAIN columns and values are query columns; for example, MAIN.N1
                        // receives N38 and MAIN.N4 receives N3.
                        Dictionary<string, string> matchesKD000101To301 = new Dictionary<string, string> {
                            {"N3", "N6"},
                            {"N4", "N3"},
                            {"N5", "N7"},
                            {"N6", "N8"},
                            {"N1", "N38"}
                        };
                        // Mapped columns absent from MAIN are skipped; the query row must hold
                        // each value column.
                        foreach (string colName in matchesKD000101To301.Keys)
                            if (dsDoc.Tables["MAIN"].Columns.Contains(colName))
                                dsDoc.Tables["MAIN"].Rows[0][colName]
                                    = rowFormKD000101[matchesKD000101To301[colName]];

                        // The TAB6 query depends on the same person and period as the main query.
                        DataTable dtTab6 = data.GetTableKD000201TAB6(Globals.CurrentFirm, docData.FCardData.PERDATE, idPers);
                        // With no TAB6 rows, N7 to N10 keep their current values.
                        if (dtTab6.Rows.Count > 0)
                        {
                            // The last row is taken. For example, with three rows the index is 2,
                            // so the most recent row in the query's order fills the columns.
                            DataRow lastTab6Row = dtTab6.Rows[dtTab6.Rows.Count - 1];
                            // Maps N7, N8 and N9 from TAB6_A1, TAB6_A4 and TAB6_A5, and N10 from
                            // DAYS.
                            Dictionary<string, string> matchesTab6To301 = new Dictionary<string, string> {
                                {"N7", "TAB6_A1"},
                                {"N8", "TAB6_A4"},
                                {"N9", "TAB6_A5"},
                                {"N10", "DAYS"}
                            };
                            // Only columns MAIN has are written.
                            foreach (string colName in matchesTab6To301.Keys)
                                if (dsDoc.Tables["MAIN"].Columns.Contains(colName))
                                    dsDoc.Tables["MAIN"].Rows[0][colName]
                                        = lastTab6Row[matchesTab6To301[colName]];
                        }
                        // очистка таблицы ТАБ1
                        updData.DeleteTab1ByCardCode(docData.FCardCode, docData.FormCode);

                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        // The script runs after DeleteTab1ByCardCode has been called and the
                        // DataSet has been pushed back.
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                    else
                        return false;
                }
            }
            // Also returned for another code or when nothing was found.
            return true;
        }

        /// <summary>
        /// Fills KD000201 across three tables. MAIN comes from GetDsTableKD000201, while TAB6 and
        /// TAB5 come from their own queries. An empty source table leaves one blank row in the
        /// matching document table.
        /// </summary>
        private static bool PayReportKD000201(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            if (docData.FCardData.CHARCODE.Equals("KD000201"))
            {
                // Reads all of the document's tables at once, because MAIN, TAB6 and TAB5 are all
                // replaced.
                DataSet dsDoc = new VisualDocDSConverter(docData.GetDocumentInstance()).GetDS();
                // получаем ИД персоны
                long idPers = 0;
                // Stored person ID first, parsed as for the other KD forms.
                if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dsDoc.Tables["MAIN"].Columns.Contains("ID_PERS"))
                    idPers = (long)(string.IsNullOrEmpty(dsDoc.Tables["MAIN"].Rows[0]["ID_PERS"].ToString())
                                ? 0
                                : Convert.ToUInt64(
                                    dsDoc.Tables["MAIN"].Rows[0]["ID_PERS"].ToString()));
                // Якщо немає звіту, то беремо таби
                if (idPers == 0)
                {
                    // Fallback to the first TabDeps[false] entry of the current firm.
                    EnvrObjItem env = EnvrManager.Instance().GetEnvr(Globals.CurrentFirm);
                    if (env._Units.TabDeps.ContainsKey(false))
                        if (env._Units.TabDeps[false].Count > 0)
                            idPers = env._Units.TabDeps[false][0];
                }

                // This form's MAIN data comes from GetDsTableKD000201, not from the shared
                // KD000101 query.
                DataTable dtFromFunc = data.GetDsTableKD000201(Globals.CurrentFirm, docData.FCardData.PERDATE,
                                                               docData.FCardData.CHARCODE, idPers);

                // Only the MAIN query decides whether to prompt; an empty TAB6 or TAB5 result does
                // not prevent the refill.
                if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                {
                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // The firm name and code are captured before MAIN is cleared, so they can
                        // be written back after the query rows are added.
                        MELVILIA.Document.MetaInfo.PropertyInfo propName = docData.GetDocumentInstance().GetPropertyInfoByName("FIRM_NAME");
                        MELVILIA.Document.MetaInfo.PropertyInfo propEdrpou = docData.GetDocumentInstance().GetPropertyInfoByName("FIRM_EDRPOU");
                        string firmName = "";
                        string edrpo = "";
                        if (propName != null)
                            if (docData.GetDocumentInstance().GetValue(propName) != null)
                                firmName = docData.GetDocumentInstance().GetValue(propName).ToString();
                        if (propEdrpou != null)
                            if (docData.GetDocumentInstance().GetValue(propEdrpou) != null)
                                edrpo = docData.GetDocumentInstance().GetValue(propEdrpou).ToString();

                        // Both extra queries run only after the user confirms.
                        DataTable dtTab6 = data.GetTableKD000201TAB6(Globals.CurrentFirm, docData.FCardData.PERDATE, idPers);
                        DataTable dtTab5 = data.GetTableKD000201TAB5(Globals.CurrentFirm, idPers);

                        // MAIN is replaced wholesale by the query rows appended below.
                        dsDoc.Tables["MAIN"].Clear();
                        // With TAB6 data, the table is simply emptied before being refilled.
                        if (dtTab6.Rows.Count > 0)
                            dsDoc.Tables["TAB6"].Clear();
                        else
                        {
                            // The blank row is created before Clear. Clear does not touch a
                            // detached row, so TAB6 ends with exactly one empty row instead of
                            // none.
                            DataRow emptyRow = dsDoc.Tables["TAB6"].NewRow();
                            dsDoc.Tables["TAB6"].Clear();
                            dsDoc.Tables["TAB6"].Rows.Add(emptyRow);
                        }
                        // TAB5 follows the same rule: refill from data, or one blank row when the
                        // query is empty.
                        if (dtTab5.Rows.Count > 0)
                            dsDoc.Tables["TAB5"].Clear();
                        else
                        {
                            // The row is created before Clear and added after it, leaving a single
                            // empty TAB5 row.
                            DataRow emptyRow = dsDoc.Tables["TAB5"].NewRow();
                            dsDoc.Tables["TAB5"].Clear();
                            dsDoc.Tables["TAB5"].Rows.Add(emptyRow);
                        }
                        // Called for this card and form before any rows are added.
                        updData.DeleteTab1ByCardCode(docData.FCardCode, docData.FormCode);
                        // Each FillDocManual call appends by matching column names. When the TAB6
                        // or TAB5 query is empty, the append adds nothing and the blank row stays.
                        FillDocManual(docData.FCardCode, dtFromFunc, dsDoc.Tables["MAIN"]);
                        FillDocManual(docData.FCardCode, dtTab6, dsDoc.Tables["TAB6"]);
                        FillDocManual(docData.FCardCode, dtTab5, dsDoc.Tables["TAB5"]);

                        // Checks that the query produced a MAIN row before writing firm fields
                        // into it.
                        if (dsDoc.Tables["MAIN"].Rows.Count > 0)
                        {
                            if (!string.IsNullOrEmpty(firmName))
                                if (dsDoc.Tables["MAIN"].Columns.Contains("FIRM_NAME"))
                                    dsDoc.Tables["MAIN"].Rows[0]["FIRM_NAME"] = firmName;
                            if (!string.IsNullOrEmpty(edrpo))
                                if (dsDoc.Tables["MAIN"].Columns.Contains("FIRM_EDRPOU"))
                                    dsDoc.Tables["MAIN"].Rows[0]["FIRM_EDRPOU"] = edrpo;
                        }

                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        // The script runs once over all three refilled tables.
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                    else
                        return false;
                }
            }
            // Also returned for another code or an empty MAIN or query.
            return true;
        }

        /// <summary>
        /// Replaces TAB1 with rows from GetDSTableF3001001 for the person whose ID is in
        /// FIRM_RUKINN. The card's DOCNUM, read as a date, or else PERDATE picks the moment. The ID
        /// is written back after the first calculation.
        /// </summary>
        private static bool PayReportF3001001(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // The F and J variants 3001001 to 3001005 all pass; the dictionary sends exactly these
            // codes here.
            if (docData.FCardData.CHARCODE.Equals("F3001001") || docData.FCardData.CHARCODE.Equals("J3001001") ||
                docData.FCardData.CHARCODE.Equals("F3001002") || docData.FCardData.CHARCODE.Equals("J3001002") ||
                docData.FCardData.CHARCODE.Equals("F3001003") || docData.FCardData.CHARCODE.Equals("J3001003") ||
                docData.FCardData.CHARCODE.Equals("F3001004") || docData.FCardData.CHARCODE.Equals("J3001004") ||
                docData.FCardData.CHARCODE.Equals("F3001005") || docData.FCardData.CHARCODE.Equals("J3001005"))
            {
                // The document is saved before its DataSet is read, so the DataSet reflects the
                // saved state.
                IReps env = ObjHelper.GetReps;
                // перед откатом требуется сохранить документ, чтобы не потерять введенную информацию
                docData.SaveDocument(env);

                // The DataSet is taken after the save; both TAB1 and MAIN are read from it below.
                DataSet dsDoc = docData.GetDocumentDS();

                // The ID must exist as a property and hold a value. Without it, the user sees a
                // message and the routine returns false.
                MELVILIA.Document.MetaInfo.PropertyInfo tempProp = docData.GetDocumentInstance().GetPropertyInfoByName("FIRM_RUKINN");
                if (tempProp != null && docData.GetDocumentInstance().GetValue(tempProp) != null)
                {
                    object objValue = docData.GetDocumentInstance().GetValue(tempProp);
                    // When DOCNUM is set, it is converted with Convert.ToDateTime and used as the
                    // date; text that is not a date throws FormatException. Otherwise PERDATE is
                    // used.
                    DateTime date = docData.FCardData.IsDOCNUMNull()
                                        ? docData.FCardData.PERDATE
                                        : Convert.ToDateTime(docData.FCardData.DOCNUM);
                    // The ID's string form and the chosen date select the rows.
                    DataTable dtFromFunc = data.GetDSTableF3001001(Globals.CurrentFirm, objValue.ToString(), date, docData.FCardData.CHARCODE);
                    // res records whether a fill should happen. It is set to 1 either after a Yes,
                    // or when TAB1 is empty and data exists.
                    int res = 0;
                    // Existing TAB1 rows plus data means asking first. Yes clears TAB1, No returns
                    // false.
                    if (dsDoc.Tables["TAB1"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                    {
                        if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            res = 1;
                            dsDoc.Tables["TAB1"].Rows.Clear();
                        }
                        else
                            return false;
                    }
                    else
                        if (dsDoc.Tables["TAB1"].Rows.Count == 0 && dtFromFunc.Rows.Count > 0)
                        {
                            // An empty TAB1 with data is filled without a prompt. With no data at
                            // all, res stays 0 and the routine returns true unchanged.
                            res = 1;
                        }
                    if (res == 1)
                    {
                        // Copies only non-null, non-empty values into columns TAB1 has, appending
                        // one document row per query row.
                        FillDocTab1(dtFromFunc, dsDoc.Tables["TAB1"]);
                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        docData.GetDocumentInstance().Script.CalculateDocument();
                        // Needs MAIN to have a row. The ID read at the start is put back and the
                        // DataSet is pushed and run through the script a second time, so the
                        // second pass starts from that ID.
                        dsDoc.Tables["MAIN"].Rows[0]["FIRM_RUKINN"] = objValue;
                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                }
                else
                {
                    // Shown when FIRM_RUKINN is missing or null; the routine then returns false
                    // without querying.
                    MsgBox.Show("Iдентифiкацiйний номер не заповнено.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            // Returned for codes outside the list, when there was no data, or after a fill.
            return true;
        }

        //Реєстр про податок з доходів фізичних осіб відносно виконавців
        private static bool PayReportE0405F01(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // The code list covers E0405I01, F and J 3040511 to 3040513, and F and J 0510506 to
            // 0510509. Through the dictionary, though, only E0405I01 and the 304051x codes arrive
            // here.
            if (docData.FCardData.CHARCODE.Equals("E0405I01") || docData.FCardData.CHARCODE.Equals("F3040511") || docData.FCardData.CHARCODE.Equals("J3040511") || docData.FCardData.CHARCODE.Equals("F3040512") || docData.FCardData.CHARCODE.Equals("J3040512") || docData.FCardData.CHARCODE.Equals("F3040513") || docData.FCardData.CHARCODE.Equals("J3040513") || docData.FCardData.CHARCODE.Equals("F0510506") || docData.FCardData.CHARCODE.Equals("J0510506") || docData.FCardData.CHARCODE.Equals("F0510507") || docData.FCardData.CHARCODE.Equals("J0510507") || docData.FCardData.CHARCODE.Equals("F0510508") || docData.FCardData.CHARCODE.Equals("J0510508") || docData.FCardData.CHARCODE.Equals("F0510509") || docData.FCardData.CHARCODE.Equals("J0510509"))
            {
                // When Esv1DfFunctions.IsDod5Form is true for the form code, docData.vDocumentDS
                // is set to null before GetDocumentDS is read.
                if (Esv1DfFunctions.IsDod5Form(docData.FormCode))
                {
                    docData.vDocumentDS = null;
                }
                // заполняем новыми данными
                DataSet dsDoc = docData.GetDocumentDS();
                // Codes in this list use GetDSTableBody5_H. F0510509 and J0510509 pass the outer
                // check but are missing here, so they would take GetDSTableBody5.
                DataTable newTab1 = docData.FCardData.CHARCODE.Equals("E0405I01")
                                        || docData.FCardData.CHARCODE.Equals("F3040511")
                                        || docData.FCardData.CHARCODE.Equals("J3040511")
                                        || docData.FCardData.CHARCODE.Equals("F3040512")
                                        || docData.FCardData.CHARCODE.Equals("J3040512")
                                        || docData.FCardData.CHARCODE.Equals("F3040513")
                                        || docData.FCardData.CHARCODE.Equals("J3040513")
                                        || docData.FCardData.CHARCODE.Equals("F0510506")
                                        || docData.FCardData.CHARCODE.Equals("J0510506")
                                        || docData.FCardData.CHARCODE.Equals("F0510507")
                                        || docData.FCardData.CHARCODE.Equals("J0510507")
                                        || docData.FCardData.CHARCODE.Equals("F0510508")
                                        || docData.FCardData.CHARCODE.Equals("J0510508")

                                        ? data.GetDSTableBody5_H(Globals.CurrentFirm, docData.FCardData.PERDATE)
                                        : data.GetDSTableBody5(Globals.CurrentFirm, docData.FCardData.PERDATE);
                // There are three outcomes. Existing TAB1 rows with data prompts first. An empty
                // TAB1 with data fills silently. No data returns true untouched.
                if (dsDoc.Tables["TAB1"].Rows.Count > 0 && newTab1.Rows.Count > 0)
                {

                    // No returns false before anything is cleared or deleted.
                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo,
                                               MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // TAB1 is emptied, DeleteTab1ByCardCode is called for this card and form,
                        // and FillDoc5 then rebuilds TAB1 with RECNO renumbered from 0.
                        dsDoc.Tables["TAB1"].Clear();
                        // удаление данных с таблицы ТАБ1
                        updData.DeleteTab1ByCardCode(docData.FCardCode, docData.FormCode);
                        // заполнение таблицы ТАБ1
                        FillDoc5(docData.FCardCode, newTab1, dsDoc.Tables["TAB1"]);
                        // Для переформирования данных:
                        bool isAllow = true;
                        // The try keeps isAllow's restore in finally, so the flag gets its old
                        // value back even if SetDS throws. isAllow starts as true, so a failure
                        // reading the flag restores true.
                        try
                        {
                            // The current value is saved so a flag that was already false stays
                            // false afterwards.
                            isAllow = docData.GetDocumentInstance().Script.isScriptAllow;
                            // Set to false only around SetDS; the recalculation below runs with
                            // the original value.
                            docData.GetDocumentInstance().Script.isScriptAllow = false;
                            new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        }
                        finally
                        {
                            // Restoring here guarantees the flag is reset before CalculateDocument
                            // is reached.
                            docData.GetDocumentInstance().Script.isScriptAllow = isAllow;
                        }
                        // Пересчитываем документ
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                    else
                        return false;
                }
                else
                    if (dsDoc.Tables["TAB1"].Rows.Count == 0 && newTab1.Rows.Count > 0)
                    {

                        // This silent path performs the same clear, delete, fill and guarded push
                        // as the confirmed path, without asking.
                        dsDoc.Tables["TAB1"].Clear();
                        // удаление данных с таблицы ТАБ1
                        updData.DeleteTab1ByCardCode(docData.FCardCode, docData.FormCode);
                        // заполнение таблицы ТАБ1
                        FillDoc5(docData.FCardCode, newTab1, dsDoc.Tables["TAB1"]);
                        // Для переформирования данных:
                        bool isAllow = true;
                        try
                        {
                            isAllow = docData.GetDocumentInstance().Script.isScriptAllow;
                            docData.GetDocumentInstance().Script.isScriptAllow = false;
                            new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        }
                        finally
                        {
                            docData.GetDocumentInstance().Script.isScriptAllow = isAllow;
                        }
                        // Пересчитываем документ
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
            }
            // Also returned when there is no data or the code is outside the list.
            return true;
        }
        /// <summary>
        /// Has no CHARCODE check and serves F and J 0510506 to 0510510. Apart from the source
        /// query, it follows the same three-way TAB1 refill as PayReportE0405F01.
        /// </summary>
        private static bool PayReportEsv4DFdod5(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            {
                // Reads the DataSet through docData.GetDocumentDS, with no vDocumentDS reset
                // first.
                DataSet dsDoc = docData.GetDocumentDS();
                // PERTYPE 0 selects GetDSTableBody5_H; any other PERTYPE selects
                // GetDSTableBody5_KV. Both are asked for the current firm and PERDATE.
                DataTable newTab1 = docData.FCardData.PERTYPE == 0
                                        ? data.GetDSTableBody5_H(Globals.CurrentFirm, docData.FCardData.PERDATE)
                                        : data.GetDSTableBody5_KV(Globals.CurrentFirm, docData.FCardData.PERDATE);
                // TAB1 with rows and data prompts; an empty TAB1 with data fills silently; no data
                // leaves everything as is.
                if (dsDoc.Tables["TAB1"].Rows.Count > 0 && newTab1.Rows.Count > 0)
                {

                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo,
                                               MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // The table is cleared and the delete call is made before FillDoc5 appends
                        // and renumbers.
                        dsDoc.Tables["TAB1"].Clear();
                        // удаление данных с таблицы ТАБ1
                        updData.DeleteTab1ByCardCode(docData.FCardCode, docData.FormCode);
                        // заполнение таблицы ТАБ1
                        FillDoc5(docData.FCardCode, newTab1, dsDoc.Tables["TAB1"]);
                        // Для переформирования данных:
                        bool isAllow = true;
                        // The script's isScriptAllow flag is forced false only while SetDS runs,
                        // and restored in finally.
                        try
                        {
                            isAllow = docData.GetDocumentInstance().Script.isScriptAllow;
                            docData.GetDocumentInstance().Script.isScriptAllow = false;
                            new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        }
                        finally
                        {
                            docData.GetDocumentInstance().Script.isScriptAllow = isAllow;
                        }
                        // Пересчитываем документ
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                    else
                        return false;
                }
                else
                    if (dsDoc.Tables["TAB1"].Rows.Count == 0 && newTab1.Rows.Count > 0)
                    {

                        dsDoc.Tables["TAB1"].Clear();
                        // удаление данных с таблицы ТАБ1
                        updData.DeleteTab1ByCardCode(docData.FCardCode, docData.FormCode);
                        // заполнение таблицы ТАБ1
                        FillDoc5(docData.FCardCode, newTab1, dsDoc.Tables["TAB1"]);
                        // Для переформирования данных:
                        bool isAllow = true;
                        try
                        {
                            isAllow = docData.GetDocumentInstance().Script.isScriptAllow;
                            docData.GetDocumentInstance().Script.isScriptAllow = false;
                            new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        }
                        finally
                        {
                            docData.GetDocumentInstance().Script.isScriptAllow = isAllow;
                        }
                        // Пересчитываем документ
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
            }
            // Returned whenever the user did not decline.
            return true;
         }
        /// <summary>
        /// Serves F3040508 and J3040508 with GetDSTableBody5_H only, whatever the PERTYPE.
        /// </summary>
        private static bool PayReportJF3040508(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // Both F and J variants are accepted; other codes return true at once.
            if (docData.FCardData.CHARCODE.Equals("F3040508") || docData.FCardData.CHARCODE.Equals("J3040508"))
            {
                // заполняем новыми данными
                DataSet dsDoc = docData.GetDocumentDS();
                // Always the _H variant for the card's PERDATE and current firm.
                DataTable newTab1 = data.GetDSTableBody5_H(Globals.CurrentFirm, docData.FCardData.PERDATE);
                // The same three outcomes as the other TAB1 refills: prompt, silent fill, or
                // nothing.
                if (dsDoc.Tables["TAB1"].Rows.Count > 0 && newTab1.Rows.Count > 0)
                {

                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo,
                                               MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        dsDoc.Tables["TAB1"].Clear();
                        // удаление данных с таблицы ТАБ1
                        updData.DeleteTab1ByCardCode(docData.FCardCode, docData.FormCode);
                        // заполнение таблицы ТАБ1
                        FillDoc5(docData.FCardCode, newTab1, dsDoc.Tables["TAB1"]);
                        // Для переформирования данных:
                        bool isAllow = true;
                        try
                        {
                            isAllow = docData.GetDocumentInstance().Script.isScriptAllow;
                            docData.GetDocumentInstance().Script.isScriptAllow = false;
                            new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        }
                        finally
                        {
                            docData.GetDocumentInstance().Script.isScriptAllow = isAllow;
                        }
                        // Пересчитываем документ
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                    else
                        return false;
                }
                else
                    if (dsDoc.Tables["TAB1"].Rows.Count == 0 && newTab1.Rows.Count > 0)
                    {

                        // Silent fill of an empty TAB1: clear, delete call, FillDoc5, then the
                        // guarded push and recalculation.
                        dsDoc.Tables["TAB1"].Clear();
                        // удаление данных с таблицы ТАБ1
                        updData.DeleteTab1ByCardCode(docData.FCardCode, docData.FormCode);
                        // заполнение таблицы ТАБ1
                        FillDoc5(docData.FCardCode, newTab1, dsDoc.Tables["TAB1"]);
                        // Для переформирования данных:
                        bool isAllow = true;
                        try
                        {
                            isAllow = docData.GetDocumentInstance().Script.isScriptAllow;
                            docData.GetDocumentInstance().Script.isScriptAllow = false;
                            new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        }
                        finally
                        {
                            docData.GetDocumentInstance().Script.isScriptAllow = isAllow;
                        }
                        // Пересчитываем документ
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
            }
            // Also returned when there is no data.
            return true;
        }
        //Реєстр фактично виплаченого доходу, сум нарахованого та утриманого єдиного внеску особи - виконавця
        private static bool PayReportE0406F01(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // The list covers E0406I01, F and J 3040611 to 3040613, and F and J 0510106 to
            // 0510110, matching the dictionary entries for this routine.
            if (docData.FCardData.CHARCODE.Equals("E0406I01") || docData.FCardData.CHARCODE.Equals("J3040611") || docData.FCardData.CHARCODE.Equals("F3040611") || docData.FCardData.CHARCODE.Equals("J3040612") || docData.FCardData.CHARCODE.Equals("F3040612") || docData.FCardData.CHARCODE.Equals("J3040613") || docData.FCardData.CHARCODE.Equals("F3040613") || docData.FCardData.CHARCODE.Equals("J0510106") || docData.FCardData.CHARCODE.Equals("F0510106") || docData.FCardData.CHARCODE.Equals("J0510107") || docData.FCardData.CHARCODE.Equals("F0510107") || docData.FCardData.CHARCODE.Equals("J0510108") || docData.FCardData.CHARCODE.Equals("F0510108") || docData.FCardData.CHARCODE.Equals("J0510109") || docData.FCardData.CHARCODE.Equals("F0510109") || docData.FCardData.CHARCODE.Equals("J0510110") || docData.FCardData.CHARCODE.Equals("F0510110"))
            {
                // When Esv1DfFunctions.IsDod1Form is true for the form code, docData.vDocumentDS
                // is set to null before the DataSet is read.
                if (Esv1DfFunctions.IsDod1Form(docData.FormCode))
                {
                    docData.vDocumentDS = null;
                }
                // заполняем новыми данными
                DataSet dsDoc = docData.GetDocumentDS();
                // Starts from PERDATE and, for quarterly cards, may move back within the quarter.
                DateTime date = docData.FCardData.PERDATE;
                // Only PERTYPE 10 can shift the date.
                if (docData.FCardData.PERTYPE == 10) // квартальный
                {
                    // Requires MAIN to have a row; an absent NMONTHKV column or a null value
                    // leaves the date alone.
                    if (dsDoc.Tables["MAIN"].Columns.Contains("NMONTHKV") && dsDoc.Tables["MAIN"].Rows[0]["NMONTHKV"] != null && dsDoc.Tables["MAIN"].Rows[0]["NMONTHKV"] != DBNull.Value)
                    {
                        // NMONTHKV must be numeric or convertible; other text throws
                        // FormatException.
                        int nmonth = Convert.ToInt32(dsDoc.Tables["MAIN"].Rows[0]["NMONTHKV"]);
                        // Only 1 and 2 shift the date. With nmonth 1 the date moves back 2 months,
                        // with 2 it moves back 1 month, and 0 or 3 and above keep PERDATE.
                        if (nmonth > 0 && nmonth < 3) //переходим на предыдущий первый месяц
                        {
                            date = date.AddMonths(nmonth - 3); //переходим на первый месяц квартала
                        }
                    }
                }
                // The query service is resolved from the environment; the cast gives null if the
                // provider returns another type.
                IPayService qryService = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayService)) as IPayService;
                // The row is found by PERDATE's year and month and the current firm, not by the
                // possibly shifted date. The three numbers are built into the SQL text.
                DataTable dtDecrCoef = qryService.GetTableByQry("SELECT * FROM HBDECRCOEF WHERE YEARS = " + docData.FCardData.PERDATE.Year.ToString() + " AND MONTHES = " + docData.FCardData.PERDATE.Month.ToString() + " AND IDORG = " + Globals.CurrentFirm.ToString());
                // 0 means no coefficient row was found; it is passed to the query as 0 and keeps
                // DECRCOEF from being written below.
                double decrCoef = 0;

                if (dtDecrCoef.Rows.Count > 0)
                {
                    // The cast unboxes, so VAL must be stored as a double and not be DBNull;
                    // otherwise InvalidCastException is thrown.
                    decrCoef = (double)dtDecrCoef.Rows[0]["VAL"];
                }

                // This list matches the outer check code for code, so here the _H variant with the
                // coefficient is the one called. It gets the shifted date.
                DataTable newTab1 = docData.FCardData.CHARCODE.Equals("E0406I01") || docData.FCardData.CHARCODE.Equals("J3040611") || docData.FCardData.CHARCODE.Equals("F3040611") || docData.FCardData.CHARCODE.Equals("J3040612") || docData.FCardData.CHARCODE.Equals("F3040612") || docData.FCardData.CHARCODE.Equals("J3040613") || docData.FCardData.CHARCODE.Equals("F3040613") || docData.FCardData.CHARCODE.Equals("J0510106") || docData.FCardData.CHARCODE.Equals("F0510106") || docData.FCardData.CHARCODE.Equals("J0510107") || docData.FCardData.CHARCODE.Equals("F0510107") || docData.FCardData.CHARCODE.Equals("J0510108") || docData.FCardData.CHARCODE.Equals("F0510108") || docData.FCardData.CHARCODE.Equals("J0510109") || docData.FCardData.CHARCODE.Equals("F0510109") || docData.FCardData.CHARCODE.Equals("J0510110") || docData.FCardData.CHARCODE.Equals("F0510110") ? data.GetDSTableBodyEV6_H(Globals.CurrentFirm, date, decrCoef) : data.GetDSTableBodyEV6(Globals.CurrentFirm, date);


                // Existing TAB1 rows with data prompt; an empty TAB1 with data fills silently; no
                // data leaves the document unchanged.
                if (dsDoc.Tables["TAB1"].Rows.Count > 0 && newTab1.Rows.Count > 0)
                {
                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // TAB1 is emptied and the delete call made before any new rows are
                        // created.
                        dsDoc.Tables["TAB1"].Clear();
                        // удаление данных с таблицы ТАБ1
                        updData.DeleteTab1ByCardCode(docData.FCardCode, docData.FormCode);
                        // FillDoc6 writes into an empty copy of TAB1's schema. Its RECNO numbering
                        // therefore covers only the new rows, 0, 1, 2 and so on, before they are
                        // imported.
                        DataTable dtTmpTab1 = dsDoc.Tables["TAB1"].Clone();
                        // FillDoc6 also renames several query columns, for example INN to NUMIDENT
                        // and SUMTOTAL to SUM_TOTAL.
                        FillDoc6(docData.FCardCode, newTab1, dtTmpTab1);
                        // ImportRow copies each row's values and row state into the real TAB1.
                        foreach (DataRow dr in dtTmpTab1.Rows)
                        {
                            dsDoc.Tables["TAB1"].ImportRow(dr);
                        }
                        // The temporary copy is emptied and disposed once its rows are in TAB1.
                        dtTmpTab1.Clear();
                        dtTmpTab1.Dispose();

                        // Для переформирования данных:
                        bool isAllow = true;
                        // isAllow starts true, so if reading the flag throws, finally restores
                        // true.
                        try
                        {
                            isAllow = docData.GetDocumentInstance().Script.isScriptAllow;
                            docData.GetDocumentInstance().Script.isScriptAllow = false;
                            new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        }
                        finally
                        {
                            docData.GetDocumentInstance().Script.isScriptAllow = isAllow;
                            // Runs in finally after the flag is restored, so it happens even if
                            // SetDS throws. A coefficient of 0.8 is written to DECRCOEF, while 0
                            // (no row) and 1 are not written.
                            if (decrCoef != 0 && decrCoef != 1)
                            {
                                MELVILIA.Document.VisualDocument doc = docData.GetDocumentInstance();
                                // A form without a DECRCOEF property gets a null PropertyInfo and
                                // the value is skipped.
                                MELVILIA.Document.MetaInfo.PropertyInfo prop = ((MELVILIA.Document.Document)doc).GetPropertyInfo("DECRCOEF");
                                if (prop != null)
                                {
                                    ((MELVILIA.Document.Data.AbstractDocumentRow)doc).SetValue(prop, decrCoef);
                                }
                            }
                        }
                        // Пересчитываем документ
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                    else
                        return false;
                }
                else
                    if (dsDoc.Tables["TAB1"].Rows.Count == 0 && newTab1.Rows.Count > 0)
                    {

                        // The silent path for an empty TAB1 repeats the clone, fill, import and
                        // guarded push, including the DECRCOEF write.
                        dsDoc.Tables["TAB1"].Clear();
                        // удаление данных с таблицы ТАБ1
                        updData.DeleteTab1ByCardCode(docData.FCardCode, docData.FormCode);
                        DataTable dtTmpTab1 = dsDoc.Tables["TAB1"].Clone();
                        FillDoc6(docData.FCardCode, newTab1, dtTmpTab1);
                        foreach (DataRow dr in dtTmpTab1.Rows)
                        {
                            dsDoc.Tables["TAB1"].ImportRow(dr);
                        }
                        dtTmpTab1.Clear();
                        dtTmpTab1.Dispose();

                        // Для переформирования данных:
                        bool isAllow = true;
                        try
                        {
                            isAllow = docData.GetDocumentInstance().Script.isScriptAllow;
                            docData.GetDocumentInstance().Script.isScriptAllow = false;
                            new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        }
                        finally
                        {
                            docData.GetDocumentInstance().Script.isScriptAllow = isAllow;
                            // Same rule as the confirmed path: only a coefficient other than 0 and
                            // 1 is stored.
                            if (decrCoef != 0 && decrCoef != 1)
                            {
                                MELVILIA.Document.VisualDocument doc = docData.GetDocumentInstance();
                                MELVILIA.Document.MetaInfo.PropertyInfo prop = ((MELVILIA.Document.Document)doc).GetPropertyInfo("DECRCOEF");
                                if (prop != null)
                                {
                                    ((MELVILIA.Document.Data.AbstractDocumentRow)doc).SetValue(prop, decrCoef);
                                }
                            }
                        }
                        // Пересчитываем документ
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
            }
            // Also returned when nothing was found.
            return true;

        }
        /// <summary>
        /// Serves F3040608 and J3040608 with GetDSTableBodyEV6_H. There is no date shift and no
        /// coefficient lookup.
        /// </summary>
        private static bool PayReportJF3040608(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            if (docData.FCardData.CHARCODE.Equals("F3040608") || docData.FCardData.CHARCODE.Equals("J3040608"))
            {
                // заполняем новыми данными
                DataSet dsDoc = docData.GetDocumentDS();
                // Called with PERDATE and no coefficient argument.
                DataTable newTab1 = data.GetDSTableBodyEV6_H(Globals.CurrentFirm, docData.FCardData.PERDATE);
                if (dsDoc.Tables["TAB1"].Rows.Count > 0 && newTab1.Rows.Count > 0)
                {

                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo,
                                               MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        dsDoc.Tables["TAB1"].Clear();
                        // удаление данных с таблицы ТАБ1
                        updData.DeleteTab1ByCardCode(docData.FCardCode, docData.FormCode);
                        // заполнение таблицы ТАБ1

                        DataTable dtTmpTab1 = dsDoc.Tables["TAB1"].Clone();
                        // Fills an empty clone so FillDoc6 numbers RECNO over the new rows only,
                        // then imports them into TAB1.
                        FillDoc6(docData.FCardCode, newTab1, dtTmpTab1);
                        foreach (DataRow dr in dtTmpTab1.Rows)
                        {
                            dsDoc.Tables["TAB1"].ImportRow(dr);
                        }
                        dtTmpTab1.Clear();
                        dtTmpTab1.Dispose();
                        // Для переформирования данных:
                        bool isAllow = true;
                        try
                        {
                            isAllow = docData.GetDocumentInstance().Script.isScriptAllow;
                            docData.GetDocumentInstance().Script.isScriptAllow = false;
                            new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        }
                        finally
                        {
                            docData.GetDocumentInstance().Script.isScriptAllow = isAllow;
                        }
                        // Пересчитываем документ
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                    else
                        return false;
                }
                else
                    if (dsDoc.Tables["TAB1"].Rows.Count == 0 && newTab1.Rows.Count > 0)
                    {

                        // Silent fill when TAB1 is empty: clear, delete call, clone, fill, import,
                        // then the guarded push.
                        dsDoc.Tables["TAB1"].Clear();
                        // удаление данных с таблицы ТАБ1
                        updData.DeleteTab1ByCardCode(docData.FCardCode, docData.FormCode);
                        // заполнение таблицы ТАБ1
                        DataTable dtTmpTab1 = dsDoc.Tables["TAB1"].Clone();
                        FillDoc6(docData.FCardCode, newTab1, dtTmpTab1);
                        foreach (DataRow dr in dtTmpTab1.Rows)
                        {
                            dsDoc.Tables["TAB1"].ImportRow(dr);
                        }
                        dtTmpTab1.Clear();
                        dtTmpTab1.Dispose();
                        // Для переформирования данных:
                        bool isAllow = true;
                        try
                        {
                            isAllow = docData.GetDocumentInstance().Script.isScriptAllow;
                            docData.GetDocumentInstance().Script.isScriptAllow = false;
                            new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        }
                        finally
                        {
                            docData.GetDocumentInstance().Script.isScriptAllow = isAllow;
                        }
                        // Пересчитываем документ
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
            }
            // Also returned for no data or another code.
            return true;
        }
        //Реєстр фактично виплаченого доходу, єдиного внеску особи - виконавця у зв’язку з тимчасовою непрацездатністю
        private static bool PayReportE0407F01(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // The list covers E0407I01, F and J 3040711 to 3040713, and F and J 0510606 to
            // 0510610, as the dictionary does.
            if (docData.FCardData.CHARCODE.Equals("E0407I01") || docData.FCardData.CHARCODE.Equals("F3040711") || docData.FCardData.CHARCODE.Equals("J3040711") || docData.FCardData.CHARCODE.Equals("F3040712") || docData.FCardData.CHARCODE.Equals("J3040712") || docData.FCardData.CHARCODE.Equals("F3040713") || docData.FCardData.CHARCODE.Equals("J3040713") || docData.FCardData.CHARCODE.Equals("F0510606") || docData.FCardData.CHARCODE.Equals("J0510606") || docData.FCardData.CHARCODE.Equals("F0510607") || docData.FCardData.CHARCODE.Equals("J0510607") || docData.FCardData.CHARCODE.Equals("F0510608") || docData.FCardData.CHARCODE.Equals("J0510608") || docData.FCardData.CHARCODE.Equals("F0510609") || docData.FCardData.CHARCODE.Equals("J0510609") || docData.FCardData.CHARCODE.Equals("F0510610") || docData.FCardData.CHARCODE.Equals("J0510610"))
            {
                // When Esv1DfFunctions.IsDod6Form is true for the form code, docData.vDocumentDS
                // is set to null before reading.
                if (Esv1DfFunctions.IsDod6Form(docData.FormCode))
                {
                    docData.vDocumentDS = null;
                }
                // заполняем новыми данными
                DataSet dsDoc = docData.GetDocumentDS();
                // A quarterly card may move this date back, using the same NMONTHKV rule as the
                // E0406 routine.
                DateTime date = docData.FCardData.PERDATE;
                if (docData.FCardData.PERTYPE == 10) // квартальный
                {
                    if (dsDoc.Tables["MAIN"].Columns.Contains("NMONTHKV") && dsDoc.Tables["MAIN"].Rows[0]["NMONTHKV"] != null && dsDoc.Tables["MAIN"].Rows[0]["NMONTHKV"] != DBNull.Value)
                    {
                        // NMONTHKV 1 moves back two months and 2 moves back one; other values
                        // leave PERDATE.
                        int nmonth = Convert.ToInt32(dsDoc.Tables["MAIN"].Rows[0]["NMONTHKV"]);
                        if (nmonth > 0 && nmonth < 3) //переходим на предыдущий первый месяц
                        {
                            date = date.AddMonths(nmonth - 3); //переходим на первый месяц квартала
                        }
                    }
                }
                // Fetched for the current firm and the possibly shifted date.
                DataTable newTab1 = data.GetDSTableBodyEV7(Globals.CurrentFirm, date);
                // Prompt when TAB1 has rows, silent fill when it is empty, nothing when the query
                // is empty.
                if (dsDoc.Tables["TAB1"].Rows.Count > 0 && newTab1.Rows.Count > 0)
                {
                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // FillDoc7 appends directly into TAB1, with no clone, then renumbers RECNO
                        // across the table.
                        dsDoc.Tables["TAB1"].Clear();
                        // удаление данных с таблицы ТАБ1
                        updData.DeleteTab1ByCardCode(docData.FCardCode, docData.FormCode);
                        // заполнение таблицы ТАБ1
                        FillDoc7(docData.FCardCode, newTab1, dsDoc.Tables["TAB1"]);
                        // Для переформирования данных:
                        bool isAllow = true;
                        // The script flag is disabled only around SetDS and restored in finally
                        // before CalculateDocument.
                        try
                        {
                            isAllow = docData.GetDocumentInstance().Script.isScriptAllow;
                            docData.GetDocumentInstance().Script.isScriptAllow = false;
                            new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        }
                        finally
                        {
                            docData.GetDocumentInstance().Script.isScriptAllow = isAllow;
                        }
                        // Пересчитываем документ
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                    else
                        return false;
                }
                else
                    if (dsDoc.Tables["TAB1"].Rows.Count == 0 && newTab1.Rows.Count > 0)
                    {

                        // The silent path for an empty TAB1 clears it, makes the delete call and
                        // refills with FillDoc7.
                        dsDoc.Tables["TAB1"].Clear();
                        // удаление данных с таблицы ТАБ1
                        updData.DeleteTab1ByCardCode(docData.FCardCode, docData.FormCode);
                        // заполнение таблицы ТАБ1
                        FillDoc7(docData.FCardCode, newTab1, dsDoc.Tables["TAB1"]);
                        // Для переформирования данных:
                        bool isAllow = true;
                        try
                        {
                            isAllow = docData.GetDocumentInstance().Script.isScriptAllow;
                            docData.GetDocumentInstance().Script.isScriptAllow = false;
                            new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        }
                        finally
                        {
                            docData.GetDocumentInstance().Script.isScriptAllow = isAllow;
                        }
                        // Пересчитываем документ
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
            }

            // Also returned for no data.
            return true;
        }
        /// <summary>
        /// Serves J3040708 and F3040708 with GetDSTableBodyEV7 for PERDATE, with no date shift.
        /// </summary>
        private static bool PayReportJF3040708(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            if (docData.FCardData.CHARCODE.Equals("J3040708") || docData.FCardData.CHARCODE.Equals("F3040708"))
            {
                // заполняем новыми данными
                DataSet dsDoc = docData.GetDocumentDS();
                // PERDATE is used directly, since this routine has no quarterly adjustment.
                DataTable newTab1 = data.GetDSTableBodyEV7(Globals.CurrentFirm, docData.FCardData.PERDATE);
                if (dsDoc.Tables["TAB1"].Rows.Count > 0 && newTab1.Rows.Count > 0)
                {

                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo,
                                               MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        dsDoc.Tables["TAB1"].Clear();
                        // удаление данных с таблицы ТАБ1
                        updData.DeleteTab1ByCardCode(docData.FCardCode, docData.FormCode);
                        // заполнение таблицы ТАБ1
                        FillDoc7(docData.FCardCode, newTab1, dsDoc.Tables["TAB1"]);
                        // Для переформирования данных:
                        bool isAllow = true;
                        try
                        {
                            isAllow = docData.GetDocumentInstance().Script.isScriptAllow;
                            docData.GetDocumentInstance().Script.isScriptAllow = false;
                            new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        }
                        finally
                        {
                            docData.GetDocumentInstance().Script.isScriptAllow = isAllow;
                        }
                        // Пересчитываем документ
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                    else
                        return false;
                }
                else
                    if (dsDoc.Tables["TAB1"].Rows.Count == 0 && newTab1.Rows.Count > 0)
                    {

                        dsDoc.Tables["TAB1"].Clear();
                        // удаление данных с таблицы ТАБ1
                        updData.DeleteTab1ByCardCode(docData.FCardCode, docData.FormCode);
                        // заполнение таблицы ТАБ1
                        FillDoc7(docData.FCardCode, newTab1, dsDoc.Tables["TAB1"]);
                        // Для переформирования данных:
                        bool isAllow = true;
                        try
                        {
                            isAllow = docData.GetDocumentInstance().Script.isScriptAllow;
                            docData.GetDocumentInstance().Script.isScriptAllow = false;
                            new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        }
                        finally
                        {
                            docData.GetDocumentInstance().Script.isScriptAllow = isAllow;
                        }
                        // Пересчитываем документ
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
            }
            // Also returned when nothing was found.
            return true;
        }

        /// <summary>
        /// Turns the Checks value into the ID list passed to the 1DF and 4DF queries. With 0 there
        /// is no list, with 1 the list is Env's Utils.Deps, and any other value collects the
        /// checked rows of tab.
        /// </summary>
        private static List<int> Check_Lan(DataTable tab, byte checks)
        {
            // With 0, null is returned and tab is not read, so tab may be null in that case.
            if (checks == 0)
            {
                return null;
            }
            else
            {
                if (checks == 1)
                {
                    // With 1, the list is the shared Utils.Deps reference, not a copy made here.
                    return Env.Instance().Utils.Deps;
                }
                else
                {
                    // For 2 and above, tab must be non-null and have CHECK and IDPERS columns.
                    List<int> massCh = new List<int>();
                    int idpers;
                    foreach (DataRow dt in tab.Rows)
                    {
                        // CHECK must convert to bool; DBNull throws InvalidCastException.
                        if (Convert.ToBoolean(dt["CHECK"]))
                        {
                            // A DBNull IDPERS adds 0, while other values must parse as int. For
                            // example, rows (true, 12), (false, 15) and (true, null) give [12, 0].
                            idpers = dt["IDPERS"] == DBNull.Value ? 0 : int.Parse(dt["IDPERS"].ToString());
                            massCh.Add(idpers);
                        }
                    }
                    // Order follows tab's rows, and duplicates are kept.
                    return massCh;
                }
            }
        }
        //Реєстр обліку утримання єдиного внеску із заробітної плати або форма №4ДФ
        private static bool PayReportJ0510406(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // Has no CHARCODE check; every 0510406 to 0510410 code in the dictionary lands here.
            DataSet dsDoc = docData.GetDocumentDS();
            // The date used for the query may move back for quarterly cards.
            DateTime date = docData.FCardData.PERDATE;
            if (docData.FCardData.PERTYPE == 10) // квартальный
            {
                if (dsDoc.Tables["MAIN"].Columns.Contains("NMONTHKV") && dsDoc.Tables["MAIN"].Rows[0]["NMONTHKV"] != null && dsDoc.Tables["MAIN"].Rows[0]["NMONTHKV"] != DBNull.Value)
                {
                    // MAIN must have a row when PERTYPE is 10 and NMONTHKV exists. The value 1
                    // shifts the date back two months and 2 shifts it back one.
                    int nmonth = Convert.ToInt32(dsDoc.Tables["MAIN"].Rows[0]["NMONTHKV"]);
                    if (nmonth > 0 && nmonth < 3) //переходим на предыдущий первый месяц
                    {
                        date = date.AddMonths(nmonth - 3); //переходим на первый месяц квартала
                    }
                }
            }
            // The selection list shown by the unit's BindSrcRS; the cast gives null when its
            // source is not a DataTable.
            DataTable lan = Env.Instance().Unit.BindSrcRS.DataSource as DataTable;
            // Checks is passed twice: once turned into an ID list by Check_Lan, and once as the
            // raw value.
            DataTable newTab1 = data.GetDSTable4DF(Globals.CurrentFirm, date, Check_Lan(lan, Env.Instance().Checks), Env.Instance().Checks);
            // A value of 1 is consumed by this load and reset to 0. Values 0 and 2 or more stay
            // for the next load.
            if (Env.Instance().Checks == 1)
            {
                Env.Instance().Checks = 0;
            }
            // With an empty query, the routine returns true and the document stays as it is.
            if (newTab1.Rows.Count > 0)
            {
                // A prompt appears only when TAB1 already has rows; an empty TAB1 is filled
                // without asking.
                if (dsDoc.Tables["TAB1"].Rows.Count > 0)
                {
                    // Uses a Question icon; any answer other than Yes returns false.
                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return false;
                    }
                }
                // TAB1 is cleared in both cases. No DeleteTab1ByCardCode call is made in this
                // routine.
                dsDoc.Tables["TAB1"].Clear();
                // FillDoc4DF_Tab1 normalizes TAB1_A8 and copies TAB1_A05 into two columns.
                FillDoc4DF_Tab1(docData.FCardCode, newTab1, dsDoc.Tables["TAB1"]);
                // The header totals come from the query's first row only; MAIN must have a row,
                // and both tables must have these columns.
                dsDoc.Tables["MAIN"].Rows[0]["PSH"] = newTab1.Rows[0]["PSH"];
                dsDoc.Tables["MAIN"].Rows[0]["PS"] = newTab1.Rows[0]["PS"];
                dsDoc.Tables["MAIN"].Rows[0]["KK"] = newTab1.Rows[0]["KK"];
                dsDoc.Tables["MAIN"].Rows[0]["KF"] = newTab1.Rows[0]["KF"];

                // isAllow starts true so a failed read still restores true in finally.
                bool isAllow = true;
                try
                {
                    isAllow = docData.GetDocumentInstance().Script.isScriptAllow;
                    docData.GetDocumentInstance().Script.isScriptAllow = false;
                    new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                }
                finally
                {
                    docData.GetDocumentInstance().Script.isScriptAllow = isAllow;
                }

                // Пересчитываем документ
                docData.GetDocumentInstance().Script.CalculateDocument();
            }
            // Returned when the query was empty or after the fill.
            return true;
        }
        //Реєстр обліку утримання єдиного внеску із заробітної плати або Форма №1ДФ
        private static bool PayReportJ0500103(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // The list also accepts the 0510406 to 0510409 codes, but the dictionary sends those
            // to PayReportJ0510406; through Load, only the 0500103 to 0500105 codes arrive here.
            if (docData.FCardData.CHARCODE.Equals("J0500103") || docData.FCardData.CHARCODE.Equals("F0500103") ||
                docData.FCardData.CHARCODE.Equals("J0500104") || docData.FCardData.CHARCODE.Equals("F0500104") ||
                docData.FCardData.CHARCODE.Equals("J0500105") || docData.FCardData.CHARCODE.Equals("F0500105") ||
                docData.FCardData.CHARCODE.Equals("J0510406") || docData.FCardData.CHARCODE.Equals("F0510406") ||
                docData.FCardData.CHARCODE.Equals("J0510407") || docData.FCardData.CHARCODE.Equals("F0510407") ||
                docData.FCardData.CHARCODE.Equals("J0510408") || docData.FCardData.CHARCODE.Equals("F0510408") ||
                docData.FCardData.CHARCODE.Equals("J0510409") || docData.FCardData.CHARCODE.Equals("F0510409"))
            {
                // The DataSet is read through GetDocumentDS.
                DataSet dsDoc = docData.GetDocumentDS();
                // The same BindSrcRS selection as in the 4DF routine.
                DataTable lan = Env.Instance().Unit.BindSrcRS.DataSource as DataTable;
                // PERDATE is used as is; this routine has no quarterly shift.
                DataTable newTab1 = data.GetDSTable1DF(Globals.CurrentFirm, docData.FCardData.PERDATE, Check_Lan(lan, Env.Instance().Checks), Env.Instance().Checks);
                // A Checks value of 1 is used once and reset; other values persist.
                if (Env.Instance().Checks == 1)
                {
                    Env.Instance().Checks = 0;
                }
                // Rows in TAB1 plus data prompt first; an empty TAB1 with data fills silently; no
                // data returns true.
                if (dsDoc.Tables["TAB1"].Rows.Count > 0 && newTab1.Rows.Count > 0)
                {
                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // TAB1 is emptied and rebuilt with RECNO from 0. No delete call is made
                        // here.
                        dsDoc.Tables["TAB1"].Clear();
                        FillDoc1DF_Tab1(docData.FCardCode, newTab1, dsDoc.Tables["TAB1"]);
                        // The header fields come from the first query row, which must also carry
                        // N5, N4, N3 and PN.
                        dsDoc.Tables["MAIN"].Rows[0]["PSH"] = newTab1.Rows[0]["PSH"];
                        dsDoc.Tables["MAIN"].Rows[0]["PS"] = newTab1.Rows[0]["PS"];
                        dsDoc.Tables["MAIN"].Rows[0]["KK"] = newTab1.Rows[0]["KK"];
                        dsDoc.Tables["MAIN"].Rows[0]["KF"] = newTab1.Rows[0]["KF"];
                        dsDoc.Tables["MAIN"].Rows[0]["N5"] = newTab1.Rows[0]["N5"];
                        dsDoc.Tables["MAIN"].Rows[0]["N4"] = newTab1.Rows[0]["N4"];
                        dsDoc.Tables["MAIN"].Rows[0]["N3"] = newTab1.Rows[0]["N3"];
                        dsDoc.Tables["MAIN"].Rows[0]["PN"] = newTab1.Rows[0]["PN"];

                        // Only the 0500105 codes fill the TA fields, so for the other codes those
                        // columns keep their values.
                        if (docData.FCardData.CHARCODE.Equals("J0500105") || docData.FCardData.CHARCODE.Equals("F0500105"))
                        {

                            // The query's VZB goes to TA41_3 and VZB_PAY goes to TA4_3.
                            dsDoc.Tables["MAIN"].Rows[0]["TA41_3"] = newTab1.Rows[0]["VZB"];
                            dsDoc.Tables["MAIN"].Rows[0]["TA4_3"] = newTab1.Rows[0]["VZB_PAY"];
                            // VZB_BASE is written into both TA31_3 and TA3_3.
                            dsDoc.Tables["MAIN"].Rows[0]["TA31_3"] = newTab1.Rows[0]["VZB_BASE"];
                            dsDoc.Tables["MAIN"].Rows[0]["TA3_3"] = newTab1.Rows[0]["VZB_BASE"];
                        }
                        // The script flag is disabled around SetDS only in this confirmed path.
                        bool isAllow = true;
                        try
                        {
                            isAllow = docData.GetDocumentInstance().Script.isScriptAllow;
                            docData.GetDocumentInstance().Script.isScriptAllow = false;
                            new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        }
                        finally
                        {
                            docData.GetDocumentInstance().Script.isScriptAllow = isAllow;
                        }

                        // Пересчитываем документ
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                    else
                        return false;
                }
                else
                    if (dsDoc.Tables["TAB1"].Rows.Count == 0 && newTab1.Rows.Count > 0)
                    {
                        // The silent path for an empty TAB1 fills TAB1 and the header but not the
                        // 0500105 TA fields.
                        dsDoc.Tables["TAB1"].Clear();
                        FillDoc1DF_Tab1(docData.FCardCode, newTab1, dsDoc.Tables["TAB1"]);
                        dsDoc.Tables["MAIN"].Rows[0]["PSH"] = newTab1.Rows[0]["PSH"];
                        dsDoc.Tables["MAIN"].Rows[0]["PS"] = newTab1.Rows[0]["PS"];
                        dsDoc.Tables["MAIN"].Rows[0]["KK"] = newTab1.Rows[0]["KK"];
                        dsDoc.Tables["MAIN"].Rows[0]["KF"] = newTab1.Rows[0]["KF"];
                        dsDoc.Tables["MAIN"].Rows[0]["N5"] = newTab1.Rows[0]["N5"];
                        dsDoc.Tables["MAIN"].Rows[0]["N4"] = newTab1.Rows[0]["N4"];
                        dsDoc.Tables["MAIN"].Rows[0]["N3"] = newTab1.Rows[0]["N3"];
                        dsDoc.Tables["MAIN"].Rows[0]["PN"] = newTab1.Rows[0]["PN"];

                        // Here SetDS runs without changing the script flag, unlike the confirmed
                        // path above.
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        // Пересчитываем документ
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
            }
            // Returned for another code, for no data, or after a fill.
            return true;
        }
        //Реєстр осіб, які виконували роботи (послуги) на підставі ЦПД
        private static bool PayReportS0301007S0301008(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // The dictionary sends S0301012 to S0301016 here, and the check accepts exactly those.
            if (docData.FCardData.CHARCODE.Equals("S0301012") ||
                docData.FCardData.CHARCODE.Equals("S0301013") ||
                docData.FCardData.CHARCODE.Equals("S0301014") ||
                docData.FCardData.CHARCODE.Equals("S0301015") ||
                docData.FCardData.CHARCODE.Equals("S0301016")
                )
            {
                // The DataSet is read through GetDocumentDS.
                DataSet dsDoc = docData.GetDocumentDS();
                // The card's code is passed along, so one query serves all five codes.
                DataTable dtFromFunc = data.GetDSTable1PVm(Globals.CurrentFirm, docData.FCardData.PERDATE, docData.FCardData.CHARCODE);

                // A MAIN row with data prompts first; if MAIN has no row but there is data, a row
                // is added silently; no data returns true.
                if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                {
                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // Overwrites the A and B 1010 to 1070 columns of MAIN's first row where
                        // MAIN has them.
                        FillDoc1PV_MAIN(docData.FCardCode, dtFromFunc, dsDoc.Tables["MAIN"]);
                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                    else
                        return false;
                }
                else
                    if (dsDoc.Tables["MAIN"].Rows.Count == 0 && dtFromFunc.Rows.Count > 0)
                    {
                        // MAIN has no row here, so one is added for FillDoc1PV_MAIN to write
                        // into.
                        dsDoc.Tables["MAIN"].Rows.Add(dsDoc.Tables["MAIN"].NewRow());
                        FillDoc1PV_MAIN(docData.FCardCode, dtFromFunc, dsDoc.Tables["MAIN"]);
                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
            }
            // Also returned when the code differs or there is no data.
            return true;
        }
        //Реєстр осіб, які виконували роботи (послуги) на підставі ЦПД
        private static bool PayReportS0301109(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // Only S0301109 maps here.
            if (docData.FCardData.CHARCODE.Equals("S0301109"))
            {
                DataSet dsDoc = docData.GetDocumentDS();
                // Data comes from the same query as S0301110 onwards, for the current firm and
                // PERDATE.
                DataTable dtFromFunc = data.GetDSTable1PVkv(Globals.CurrentFirm, docData.FCardData.PERDATE);
                // Set to 1 when the user confirms or when MAIN is empty and data exists.
                int res = 0;
                // Both MAIN and the query must have rows for the prompt; No returns false.
                if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                {
                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        res = 1;
                    }
                    else
                        return false;
                }
                else
                    if (dsDoc.Tables["MAIN"].Rows.Count == 0 && dtFromFunc.Rows.Count > 0)
                    {
                        // An empty MAIN gets one new row so the fill has a row 0 to write into.
                        dsDoc.Tables["MAIN"].Rows.Add(dsDoc.Tables["MAIN"].NewRow());
                        res = 1;
                    }
                // With no data, res stays 0 and the document is not touched.
                if (res == 1)
                {
                    // Copies every non-null query value whose caption matches a MAIN column,
                    // except A5100 and A5110.
                    FillDoc1PVkv_MAIN(dtFromFunc, dsDoc.Tables["MAIN"]);
                    // Для переформирования данных:
                    new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                    docData.GetDocumentInstance().Script.CalculateDocument();
                }
            }
            // Also returned for another code.
            return true;
        }
        //Реєстр осіб, які виконували роботи (послуги) на підставі ЦПД
        private static bool PayReportS0301110(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
                // Has no CHARCODE check and serves S0301110 to S0301121. Otherwise it matches the
                // S0301109 routine step for step.
                DataSet dsDoc = docData.GetDocumentDS();
                // The same quarterly query as S0301109.
                DataTable dtFromFunc = data.GetDSTable1PVkv(Globals.CurrentFirm, docData.FCardData.PERDATE);
                int res = 0;
                if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                {
                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        res = 1;
                    }
                    else
                        return false;
                }
                else
                    if (dsDoc.Tables["MAIN"].Rows.Count == 0 && dtFromFunc.Rows.Count > 0)
                    {
                        dsDoc.Tables["MAIN"].Rows.Add(dsDoc.Tables["MAIN"].NewRow());
                        res = 1;
                    }
                if (res == 1)
                {
                    FillDoc1PVkv_MAIN(dtFromFunc, dsDoc.Tables["MAIN"]);
                    // Для переформирования данных:
                    new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                    docData.GetDocumentInstance().Script.CalculateDocument();
                }
            // Returned unless the user declined.
            return true;
        }
        //Довідка про грошові доходи платників фінансову підтримку на утримання дитини
        private static bool PayReportC0100223(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // Serves C0100223 and C0100224.
            if (docData.FCardData.CHARCODE.Equals("C0100223") || docData.FCardData.CHARCODE.Equals("C0100224"))
            {
                DataSet dsDoc = docData.GetDocumentDS();               
                // One query serves both codes; the card's code is not passed.
                DataTable dtFromFunc = data.GetDSTableFSS(Globals.CurrentFirm, docData.FCardData.PERDATE); 
                int res = 0;
                // Prompt when MAIN has a row and data exists; when MAIN is empty, add a row
                // silently.
                if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                {
                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        res = 1;
                    }
                    else
                        return false;
                }
                else
                    if (dsDoc.Tables["MAIN"].Rows.Count == 0 && dtFromFunc.Rows.Count > 0)
                    {
                        // Adds row 0 for an empty MAIN before the fill.
                        dsDoc.Tables["MAIN"].Rows.Add(dsDoc.Tables["MAIN"].NewRow());
                        res = 1;
                    }
                if (res == 1)
                {
                    // Writes every non-null query value into MAIN by caption; each such caption
                    // must exist in MAIN, or ArgumentException is thrown.
                    FillDocFSS_MAIN(dtFromFunc, dsDoc.Tables["MAIN"]);
                    // Для переформирования данных:
                    new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                    docData.GetDocumentInstance().Script.CalculateDocument();
                    // The DataSet is read again after the script has run, so A1_21 is set on the
                    // recalculated data.
                    dsDoc = docData.GetDocumentDS();
                    // C4_10 is read from the live document, so its value is the one after the
                    // calculation.
                    MELVILIA.Document.MetaInfo.PropertyInfo tempProp = docData.GetDocumentInstance().GetPropertyInfoByName("C4_10");
                    // The calculated C4_10 is then copied into A1_21 and the document is pushed
                    // and run through the script a second time.
                    dsDoc.Tables["MAIN"].Rows[0]["A1_21"] = docData.GetDocumentInstance().GetValue(tempProp);
                    // Для переформирования данных:
                    new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                    docData.GetDocumentInstance().Script.CalculateDocument();
                }
            }
            // Also returned for another code or no data.
            return true;
        }
 
        //Довідки про середньомісячний дохід працівників за місцем роботи та про вплату без участі роботодавця
        private static bool PayReportC0200405C0200412(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // Serves C0200405, C0200406, C0200407 and C0200412.
            if (docData.FCardData.CHARCODE.Equals("C0200405") || docData.FCardData.CHARCODE.Equals("C0200412") || docData.FCardData.CHARCODE.Equals("C0200406") || docData.FCardData.CHARCODE.Equals("C0200407"))
            {
                // The DataSet is read before the ID and name are looked up.
                DataSet dsDoc = docData.GetDocumentDS();

                // Which property holds the ID depends on the code; it stays null only for a code
                // outside the four.
                MELVILIA.Document.MetaInfo.PropertyInfo tempProp = null;
                //извлекаем ИНН
                if (docData.FCardData.CHARCODE.Equals("C0200405") || docData.FCardData.CHARCODE.Equals("C0200406") || docData.FCardData.CHARCODE.Equals("C0200407"))
                {
                    // The three 02004xx codes keep the ID in N2.
                    tempProp = docData.GetDocumentInstance().GetPropertyInfoByName("N2");
                }
                else
                    if (docData.FCardData.CHARCODE.Equals("C0200412"))
                    {
                        // C0200412 keeps the ID in KPU_INN instead.
                        tempProp = docData.GetDocumentInstance().GetPropertyInfoByName("KPU_INN");
                    }
                // N1 is read as the name for every code.
                MELVILIA.Document.MetaInfo.PropertyInfo tempProp1 = docData.GetDocumentInstance().GetPropertyInfoByName("N1");
                // These values are read from the live document, not from dsDoc.
                object objValue = docData.GetDocumentInstance().GetValue(tempProp);
                object objValue1 = docData.GetDocumentInstance().GetValue(tempProp1);
                // With no ID in the document, the current account from Unit.GetCurrentRS supplies
                // both values: NUM as the ID and NAME as the name.
                if (objValue == null)
                {
                    // The account ID comes from the shared unit's current selection.
                    long idLic = Env.Instance().Unit.GetCurrentRS();
                    LICSCHETDataTable dt = new LICSCHETDataTable();
                    // The lookup must return at least one row; an empty result throws
                    // IndexOutOfRangeException.
                    DataRow rw = ((DataTable)Env.Instance().Unit.GetLicSchets(0, idLic, PayGUI.PayTools.Params.Params.Param.CalcPeriod)).Rows[0];
                    objValue = rw["NUM"];
                    objValue1 = rw["NAME"];
                }

                // Both values are needed; if either is still null, the routine returns false.
                if (objValue != null && objValue1 != null)
                {
                    // The ID's string form, PERDATE and the card's code select the data.
                    DataTable dtFromFunc = data.GetDSTableAvgSalary(Globals.CurrentFirm, objValue.ToString(), docData.FCardData.PERDATE, docData.FCardData.CHARCODE);
                    int res = 0;
                    // A TAB1 with rows prompts; an empty TAB1 with data fills silently; no data
                    // leaves the document as is.
                    if (dsDoc.Tables["TAB1"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                    {
                        if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            res = 1;
                        }
                        else
                            return false;
                    }
                    else
                        if (dsDoc.Tables["TAB1"].Rows.Count == 0 && dtFromFunc.Rows.Count > 0)
                        {
                            // The silent path does not add a MAIN row, because FillDocAvgSalary
                            // writes into MAIN's existing first row.
                            res = 1;
                        }
                    if (res == 1)
                    {
                        // All but the last query row go to TAB1 and the last row fills MAIN; TAB1
                        // is cleared inside the helper.
                        FillDocAvgSalary(dtFromFunc, dsDoc.Tables["MAIN"], dsDoc.Tables["TAB1"]);
                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        docData.GetDocumentInstance().Script.CalculateDocument();
                        // After the first calculation, the ID is written back into the column the
                        // code uses and a second push and calculation follow.
                        if (docData.FCardData.CHARCODE.Equals("C0200405") || docData.FCardData.CHARCODE.Equals("C0200406") || docData.FCardData.CHARCODE.Equals("C0200407"))
                        {
                            dsDoc.Tables["MAIN"].Rows[0]["N2"] = objValue;
                        }
                        else
                            if (docData.FCardData.CHARCODE.Equals("C0200412"))
                            {
                                dsDoc.Tables["MAIN"].Rows[0]["KPU_INN"] = objValue;
                            }
                        // The second push carries the restored ID, and the script runs again on
                        // it.
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                }
                else
                    return false;
            }
            // Returned for another code, no data, or after a fill.
            return true;
        }
        //Розрахунок трудового стажу працівників
        private static bool PayReportC0600101(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // Serves C0600101, C0600102 and C0600103.
            if (docData.FCardData.CHARCODE.Equals("C0600101") || docData.FCardData.CHARCODE.Equals("C0600102") || docData.FCardData.CHARCODE.Equals("C0600103"))
            {
                DataSet dsDoc = docData.GetDocumentDS();
                // The list starts empty and stays empty for a code outside the three.
                List<DataTable> dtFromFunc = new List<DataTable>();
                if (docData.FCardData.CHARCODE.Equals("C0600101"))
                {
                    // C0600101 uses GetDSTableFssTvp with the firm and PERDATE.
                    dtFromFunc = data.GetDSTableFssTvp(Globals.CurrentFirm, docData.FCardData.PERDATE);
                }
                else
                    if (docData.FCardData.CHARCODE.Equals("C0600102") || docData.FCardData.CHARCODE.Equals("C0600103"))
                    {
                        // C0600102 and C0600103 share GetDSTableFssTvp_02.
                        dtFromFunc = data.GetDSTableFssTvp_02(Globals.CurrentFirm, docData.FCardData.PERDATE);
                    }

                // The result must include a table named TAB1, because a missing one makes Find
                // return null and the Rows access throws.
                DataTable dtTab1 = dtFromFunc.Find(t => t.TableName == "TAB1");
                int res = 0;
                // Existing TAB1 rows with data prompt; an empty TAB1 with data fills silently.
                if (dsDoc.Tables["TAB1"].Rows.Count > 0 && dtTab1.Rows.Count > 0)
                {
                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        res = 1;
                    }
                    else
                        return false;
                }
                else
                    if (dsDoc.Tables["TAB1"].Rows.Count == 0 && dtTab1.Rows.Count > 0)
                    {
                        res = 1;
                    }
                if (res == 1)
                {
                    // TAB1 is emptied here so FillDocFssTvp appends onto nothing; MAIN is not
                    // cleared, only overwritten.
                    dsDoc.Tables["TAB1"].Clear();
                    // Needs a table named MAIN in the list with at least one row, and a MAIN row
                    // in the document.
                    FillDocFssTvp(dtFromFunc, dsDoc.Tables["MAIN"], dsDoc.Tables["TAB1"]);
                    // Для переформирования данных:
                    new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                    docData.GetDocumentInstance().Script.CalculateDocument();
                }
            }
            // Also returned for no data or another code.
            return true;
        }
        //Розрахунок страхового та трудового стажу працівників у разі ліквідації підприємства, установи, організації
        private static bool PayReportC1100102(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // Has no CHARCODE check. Serves C1100102 and passes its code to the query, which
            // returns a list of named tables.
            List<DataTable> lstDtTables = data.GetTableC11001(Globals.CurrentFirm, docData.FCardData.PERDATE,
                                                              docData.FCardData.CHARCODE);
            // An empty list returns false without a prompt.
            if (lstDtTables.Count > 0)
            {
                // At least one table must have rows. If every table is empty, the routine returns
                // false.
                if (lstDtTables.Exists(z => z.Rows.Count > 0))
                {
                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo,
                                                                           MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // The DataSet is only read once the user has confirmed.
                        DataSet dsDoc = docData.GetDocumentDS();

                        // Each returned table replaces the document table of the same name, and
                        // other document tables keep their rows.
                        FillDoc(dsDoc, lstDtTables);

                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        // Returns true after SetDS; this routine does not run
                        // Script.CalculateDocument.
                        return true;
                    }
                }
            }
            // False here covers no data as well as a declined prompt, unlike most routines, which
            // return true when there is nothing to fill.
            return false;
        }

        /// <summary>
        /// Builds a code-to-sum map from the unit's list, choosing rows by the TYPE value in the
        /// shared TableFromFR. It passes the map to GetTableC11002 and loads the result into the
        /// document table named by the returned table.
        /// </summary>
        private static bool PayReportC1100201(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // Selection settings shared through the unit; only the first row's TYPE and DEPS are
            // read.
            DataTable tableFromFr = Env.Instance().Unit.TableFromFR;
            // The list bound to BindSrcDoc; the cast gives null when its source is not a
            // DataTable.
            DataTable tableFromClient = Env.Instance().Unit.BindSrcDoc.DataSource as DataTable;
            // Keys are CODE values, so two selected rows with the same CODE make Add throw
            // ArgumentException.
            Dictionary<int, double> depList = new Dictionary<int, double>();

            // RSUM_SS is preferred, and RSUM is used when it is absent.
            string colValuesName = tableFromClient.Columns.Contains("RSUM_SS") ? "RSUM_SS" : "RSUM";
            // If neither column exists, the routine returns false before reading any selection.
            if (!tableFromClient.Columns.Contains(colValuesName))
            {
                return false;
            }

            // Without a row holding TYPE and DEPS, the map stays empty and the routine returns
            // false.
            if (tableFromFr != null && tableFromFr.Rows.Count > 0
                && tableFromFr.Columns.Contains("TYPE") && tableFromFr.Columns.Contains("DEPS"))
            {
                // A DBNull TYPE gives an empty string, which matches no case below.
                string typeCheckDeps = tableFromFr.Rows[0]["TYPE"] != DBNull.Value ? tableFromFr.Rows[0]["TYPE"].ToString() : string.Empty;
                // DEPS is only used by the "DEPS" case; DBNull gives 0.
                int depsId = tableFromFr.Rows[0]["DEPS"] != DBNull.Value ? Convert.ToInt32(tableFromFr.Rows[0]["DEPS"]) : 0;

                // An unrecognised TYPE adds nothing, so the routine ends with false.
                switch (typeCheckDeps)
                {
                    // "ALL" takes every row. A DBNull sum becomes 0; for example, CODE 5 with
                    // 1200.5 and CODE 7 with null give {5: 1200.5, 7: 0}.
                    case "ALL":
                        foreach (DataRow drDep in tableFromClient.Rows)
                        {
                            depList.Add(Convert.ToInt32(drDep["CODE"]), drDep[colValuesName] != DBNull.Value ? Convert.ToDouble(drDep[colValuesName]) : 0);
                        }
                        break;
                    // "SELECTED" takes rows whose CHECK converts to true; DBNull in CHECK throws
                    // InvalidCastException.
                    case "SELECTED":
                        foreach (DataRow drDep in tableFromClient.Rows)
                        {
                            if (Convert.ToBoolean(drDep["CHECK"]))
                            {
                                depList.Add(Convert.ToInt32(drDep["CODE"]), drDep[colValuesName] != DBNull.Value ? Convert.ToDouble(drDep[colValuesName]) : 0);
                            }
                        }
                        break;
                    // "DEPS" takes rows whose DEPID equals the DEPS value, skipping rows with a
                    // null DEPID.
                    case "DEPS":
                        foreach (DataRow drDep in tableFromClient.Rows)
                        {
                            if (drDep["DEPID"] != DBNull.Value && Convert.ToInt32(drDep["DEPID"]) == depsId)
                            {
                                depList.Add(Convert.ToInt32(drDep["CODE"]), drDep[colValuesName] != DBNull.Value ? Convert.ToDouble(drDep[colValuesName]) : 0);
                            }
                        }
                        break;
                }
            }

            // Only a non-empty map leads to the query.
            if (depList.Count > 0)
            {
                // The query receives the whole code-to-sum map.
                DataTable dtDataFF = data.GetTableC11002(depList);

                // && short-circuits, so the prompt is shown only when the query returned rows.
                if (dtDataFF.Rows.Count > 0 && MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo,
                                                           MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    // FillDoc picks the destination by the returned table's TableName, so that
                    // name must match a document table.
                    List<DataTable> lstTables = new List<DataTable> { dtDataFF };
                    DataSet ds = docData.GetDocumentDS();
                    FillDoc(ds, lstTables);
                    // Pushed back without Script.CalculateDocument, as in PayReportC1100102.
                    new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(ds);
                    return true;
                }
            }
            // False covers an empty selection, an empty query result and a declined prompt alike.
            return false;
        }

        //Розрахунок страхового стажу не зайнятих трудовою діяльністю, але сплачували внески
        private static bool PayReportC0601101(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // Serves C0601101 and C0601102.
            if (docData.FCardData.CHARCODE.Equals("C0601101") || docData.FCardData.CHARCODE.Equals("C0601102"))
            {
                DataSet dsDoc = docData.GetDocumentDS();
                // This overload also takes the card's code, unlike the call in PayReportC0600101.
                List<DataTable> dtFromFunc = data.GetDSTableFssTvp(Globals.CurrentFirm,
                                                                   docData.FCardData.PERDATE, docData.FCardData.CHARCODE);

                // The result must include a table named TAB1, and FillDocFssTvp also needs one
                // named MAIN.
                DataTable dtTab1 = dtFromFunc.Find(t => t.TableName == "TAB1");
                int res = 0;
                if (dsDoc.Tables["TAB1"].Rows.Count > 0 && dtTab1.Rows.Count > 0)
                {
                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        res = 1;
                    }
                    else
                        return false;
                }
                else
                    if (dsDoc.Tables["TAB1"].Rows.Count == 0 && dtTab1.Rows.Count > 0)
                    {
                        res = 1;
                    }
                if (res == 1)
                {
                    // TAB1 is emptied before refilling, while MAIN is overwritten column by
                    // column.
                    dsDoc.Tables["TAB1"].Clear();
                    FillDocFssTvp(dtFromFunc, dsDoc.Tables["MAIN"], dsDoc.Tables["TAB1"]);
                    // Для переформирования данных:
                    new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                    docData.GetDocumentInstance().Script.CalculateDocument();
                }
            }
            // Also returned for no data or another code.
            return true;
        }

        //Податкова таблиця
        private static bool PayReportPD011601(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // Only PD011601 maps here.
            if (docData.FCardData.CHARCODE.Equals("PD011601"))
            {
                // The document is saved before its DataSet is taken, so the DataSet comes from the
                // saved document.
                IReps env = ObjHelper.GetReps;
                // перед откатом требуется сохранить документ, чтобы не потерять введенную информацию
                docData.SaveDocument(env);

                DataSet dsDoc = docData.GetDocumentDS();

                // N20 holds the ID and N3 the name.
                MELVILIA.Document.MetaInfo.PropertyInfo tempProp = docData.GetDocumentInstance().GetPropertyInfoByName("N20");
                MELVILIA.Document.MetaInfo.PropertyInfo tempProp1 = docData.GetDocumentInstance().GetPropertyInfoByName("N3");
                // Values come from the live document; a missing property leaves GetValue with a
                // null argument.
                object objValue = docData.GetDocumentInstance().GetValue(tempProp);
                object objValue1 = docData.GetDocumentInstance().GetValue(tempProp1);
                // With no ID, the current account's NUM and NAME from the shared unit are used
                // instead.
                if (objValue == null)
                {
                    long idLic = Env.Instance().Unit.GetCurrentRS();
                    LICSCHETDataTable dt = new LICSCHETDataTable();
                    // The account lookup must return a row, or IndexOutOfRangeException is thrown.
                    DataRow rw = ((DataTable)Env.Instance().Unit.GetLicSchets(0, idLic, PayGUI.PayTools.Params.Params.Param.CalcPeriod)).Rows[0];
                    objValue = rw["NUM"];
                    objValue1 = rw["NAME"];
                }

                // Without both ID and name, the routine returns false.
                if (objValue != null && objValue1 != null)
                {
                    // The ID string, PERDATE and code select the data.
                    DataTable dtFromFunc = data.GetDSTablePD011601(Globals.CurrentFirm, objValue.ToString(), docData.FCardData.PERDATE, docData.FCardData.CHARCODE);
                    int res = 0;
                    // Prompt when MAIN has a row; add row 0 silently when MAIN is empty and data
                    // exists.
                    if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                    {
                        if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            res = 1;
                        }
                        else
                            return false;
                    }
                    else
                        if (dsDoc.Tables["MAIN"].Rows.Count == 0 && dtFromFunc.Rows.Count > 0)
                        {
                            dsDoc.Tables["MAIN"].Rows.Add(dsDoc.Tables["MAIN"].NewRow());
                            res = 1;
                        }
                    if (res == 1)
                    {
                        // Copies the first query row's non-null values into MAIN row 0 by caption;
                        // every such caption must exist in MAIN.
                        FillDocFormNo3(dtFromFunc, dsDoc.Tables["MAIN"]);
                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        docData.GetDocumentInstance().Script.CalculateDocument();
                        // The ID and name captured earlier are put back after the first
                        // calculation. A second push and calculation follow, so the query cannot
                        // leave different values in N20 and N3.
                        dsDoc.Tables["MAIN"].Rows[0]["N20"] = objValue;
                        dsDoc.Tables["MAIN"].Rows[0]["N3"] = objValue1;
                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                }
                else
                    return false;
            }
            // Also returned for another code or no data.
            return true;
        }
        //Розрахунок розподілу суми єдиного внеску на зубов`язкове державне соціальне страхув-я
        private static bool PayReportPD012001(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // Only PD012001 maps here.
            if (docData.FCardData.CHARCODE.Equals("PD012001"))
            {
                IReps env = ObjHelper.GetReps;
                // перед откатом требуется сохранить документ, чтобы не потерять введенную информацию
                docData.SaveDocument(env);

                DataSet dsDoc = docData.GetDocumentDS();

                // KPU_INN holds the ID, N2 the name, and N3 a date passed to the query.
                MELVILIA.Document.MetaInfo.PropertyInfo tempProp = docData.GetDocumentInstance().GetPropertyInfoByName("KPU_INN");
                MELVILIA.Document.MetaInfo.PropertyInfo tempProp1 = docData.GetDocumentInstance().GetPropertyInfoByName("N2");
                // N3 is only read when the property exists.
                MELVILIA.Document.MetaInfo.PropertyInfo tempProp2 = docData.GetDocumentInstance().GetPropertyInfoByName("N3");
                object objValue = docData.GetDocumentInstance().GetValue(tempProp);
                object objValue1 = docData.GetDocumentInstance().GetValue(tempProp1);
                // With no ID, the current account's NUM and NAME are used.
                if (objValue == null)
                {
                    long idLic = Env.Instance().Unit.GetCurrentRS();
                    LICSCHETDataTable dt = new LICSCHETDataTable();
                    DataRow rw = ((DataTable)Env.Instance().Unit.GetLicSchets(0, idLic, PayGUI.PayTools.Params.Params.Param.CalcPeriod)).Rows[0];
                    objValue = rw["NUM"];
                    objValue1 = rw["NAME"];
                }

                // The ID and name must both be present; otherwise false.
                if (objValue != null && objValue1 != null)
                {
                    // Defaults to DateTime.MinValue when N3 is missing or null. A value that is
                    // not a DateTime throws InvalidCastException when unboxed.
                    DateTime tempValue = (DateTime)(tempProp2 != null ? docData.GetDocumentInstance().GetValue(tempProp2) != null ? docData.GetDocumentInstance().GetValue(tempProp2) : DateTime.MinValue : DateTime.MinValue);
                    // The query gets the ID string, PERDATE, the code and the N3 date.
                    DataTable dtFromFunc = data.GetDSTablePD012001(Globals.CurrentFirm, objValue.ToString(), docData.FCardData.PERDATE, docData.FCardData.CHARCODE.ToString(), tempValue);
                    int res = 0;
                    if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                    {
                        if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            res = 1;
                        }
                        else
                            return false;
                    }
                    else
                        if (dsDoc.Tables["MAIN"].Rows.Count == 0 && dtFromFunc.Rows.Count > 0)
                        {
                            dsDoc.Tables["MAIN"].Rows.Add(dsDoc.Tables["MAIN"].NewRow());
                            res = 1;
                        }
                    if (res == 1)
                    {
                        // The first query row's non-null values are written into MAIN row 0.
                        FillDocFormNo3(dtFromFunc, dsDoc.Tables["MAIN"]);
                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        docData.GetDocumentInstance().Script.CalculateDocument();
                        // Only KPU_INN is restored after the first calculation; N2 is left as the
                        // query and script set it.
                        dsDoc.Tables["MAIN"].Rows[0]["KPU_INN"] = objValue;
                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                }
                else
                    return false;
            }
            // Also returned for another code or no data.
            return true;
        }
        //Форма №2ДФ-3
        private static bool PayReportPD010903(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // Only PD010903 maps here.
            if (docData.FCardData.CHARCODE.Equals("PD010903"))
            {
                IReps env = ObjHelper.GetReps;
                // перед откатом требуется сохранить документ, чтобы не потерять введенную информацию
                docData.SaveDocument(env);

                DataSet dsDoc = docData.GetDocumentDS();

                // KPU_INN holds the ID and N2 the name.
                MELVILIA.Document.MetaInfo.PropertyInfo tempProp = docData.GetDocumentInstance().GetPropertyInfoByName("KPU_INN");
                MELVILIA.Document.MetaInfo.PropertyInfo tempProp1 = docData.GetDocumentInstance().GetPropertyInfoByName("N2");
                object objValue = docData.GetDocumentInstance().GetValue(tempProp);
                object objValue1 = docData.GetDocumentInstance().GetValue(tempProp1);

                // A missing ID falls back to the current account's NUM and NAME; that lookup must
                // return a row.
                if (objValue == null)
                {
                    long idLic = Env.Instance().Unit.GetCurrentRS();
                    LICSCHETDataTable dt = new LICSCHETDataTable();
                    DataRow rw = ((DataTable)Env.Instance().Unit.GetLicSchets(0, idLic, PayGUI.PayTools.Params.Params.Param.CalcPeriod)).Rows[0];
                    objValue = rw["NUM"];
                    objValue1 = rw["NAME"];
                }

                if (objValue != null && objValue1 != null)
                {
                    // Data comes from GetDSTableProfit for the ID, PERDATE and code.
                    DataTable dtFromFunc = data.GetDSTableProfit(Globals.CurrentFirm, objValue.ToString(), docData.FCardData.PERDATE, docData.FCardData.CHARCODE);
                    int res = 0;
                    if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                    {
                        if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            res = 1;
                        }
                        else
                            return false;
                    }
                    else
                        if (dsDoc.Tables["MAIN"].Rows.Count == 0 && dtFromFunc.Rows.Count > 0)
                        {
                            dsDoc.Tables["MAIN"].Rows.Add(dsDoc.Tables["MAIN"].NewRow());
                            res = 1;
                        }
                    if (res == 1)
                    {
                        // FillDocProfit catches its own exceptions and shows a message, so a
                        // failed copy still reaches the push and calculation below.
                        FillDocProfit(dtFromFunc, dsDoc.Tables["MAIN"]);
                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        docData.GetDocumentInstance().Script.CalculateDocument();
                        // Only the ID is written back before the second push and calculation.
                        dsDoc.Tables["MAIN"].Rows[0]["KPU_INN"] = objValue;
                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                }
                else
                    return false;
            }
            // Also returned for another code or no data.
            return true;
        }
        //Форма №2ДФ-5
        private static bool PayReportPd010905(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // Only PD010905 maps here.
            if (docData.FCardData.CHARCODE.Equals("PD010905"))
            {
                IReps env = ObjHelper.GetReps;
                // перед откатом требуется сохранить документ, чтобы не потерять введенную информацию
                docData.SaveDocument(env);

                DataSet dsDoc = docData.GetDocumentDS();

                // INN holds the ID and N1 the name.
                MELVILIA.Document.MetaInfo.PropertyInfo tempProp = docData.GetDocumentInstance().GetPropertyInfoByName("INN");
                MELVILIA.Document.MetaInfo.PropertyInfo tempProp1 = docData.GetDocumentInstance().GetPropertyInfoByName("N1");
                object objValue = docData.GetDocumentInstance().GetValue(tempProp);
                object objValue1 = docData.GetDocumentInstance().GetValue(tempProp1);
                if (objValue == null)
                {
                    long idLic = Env.Instance().Unit.GetCurrentRS();
                    LICSCHETDataTable dt = new LICSCHETDataTable();
                    DataRow rw = ((DataTable)Env.Instance().Unit.GetLicSchets(0, idLic, PayGUI.PayTools.Params.Params.Param.CalcPeriod)).Rows[0];
                    objValue = rw["NUM"];
                    objValue1 = rw["NAME"];
                }

                if (objValue != null && objValue1 != null)
                {
                    // Data comes from GetDSTablePD010905 for the ID, PERDATE and code.
                    DataTable dtFromFunc = data.GetDSTablePD010905(Globals.CurrentFirm, objValue.ToString(), docData.FCardData.PERDATE, docData.FCardData.CHARCODE);
                    int res = 0;
                    if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                    {
                        if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            res = 1;
                        }
                        else
                            return false;
                    }
                    else
                        if (dsDoc.Tables["MAIN"].Rows.Count == 0 && dtFromFunc.Rows.Count > 0)
                        {
                            dsDoc.Tables["MAIN"].Rows.Add(dsDoc.Tables["MAIN"].NewRow());
                            res = 1;
                        }
                    if (res == 1)
                    {
                        // Uses the same exception-catching copy as PD010903.
                        FillDocProfit(dtFromFunc, dsDoc.Tables["MAIN"]);
                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        docData.GetDocumentInstance().Script.CalculateDocument();
                        // INN is restored after the first calculation, then pushed and calculated
                        // again.
                        dsDoc.Tables["MAIN"].Rows[0]["INN"] = objValue;
                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                }
                else
                    return false;
            }
            // Also returned for another code or no data.
            return true;
        }
        //Форма №2ДФ
        private static bool PayReportPD010904(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // Only PD010904 maps here.
            if (docData.FCardData.CHARCODE.Equals("PD010904"))
            {
                IReps env = ObjHelper.GetReps;
                // перед откатом требуется сохранить документ, чтобы не потерять введенную информацию
                docData.SaveDocument(env);

                DataSet dsDoc = docData.GetDocumentDS();

                // FIZ_INN holds the ID and N6 the name.
                MELVILIA.Document.MetaInfo.PropertyInfo tempProp = docData.GetDocumentInstance().GetPropertyInfoByName("FIZ_INN");
                MELVILIA.Document.MetaInfo.PropertyInfo tempProp1 = docData.GetDocumentInstance().GetPropertyInfoByName("N6");
                object objValue = docData.GetDocumentInstance().GetValue(tempProp);
                object objValue1 = docData.GetDocumentInstance().GetValue(tempProp1);
                if (objValue == null)
                {
                    long idLic = Env.Instance().Unit.GetCurrentRS();
                    LICSCHETDataTable dt = new LICSCHETDataTable();
                    DataRow rw = ((DataTable)Env.Instance().Unit.GetLicSchets(0, idLic, PayGUI.PayTools.Params.Params.Param.CalcPeriod)).Rows[0];
                    objValue = rw["NUM"];
                    objValue1 = rw["NAME"];
                }

                if (objValue != null && objValue1 != null)
                {
                    // GetDSTableFormNo3 is the same query F010032 uses.
                    DataTable dtFromFunc = data.GetDSTableFormNo3(Globals.CurrentFirm, objValue.ToString(), docData.FCardData.PERDATE, docData.FCardData.CHARCODE);
                    int res = 0;
                    if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                    {
                        if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            res = 1;
                        }
                        else
                            return false;
                    }
                    else
                        if (dsDoc.Tables["MAIN"].Rows.Count == 0 && dtFromFunc.Rows.Count > 0)
                        {
                            dsDoc.Tables["MAIN"].Rows.Add(dsDoc.Tables["MAIN"].NewRow());
                            res = 1;
                        }
                    if (res == 1)
                    {
                        // Copies the first query row into MAIN row 0; an empty result cannot reach
                        // here because res needs rows.
                        FillDocFormNo3(dtFromFunc, dsDoc.Tables["MAIN"]);
                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        docData.GetDocumentInstance().Script.CalculateDocument();
                        // Both ID and name are restored before the second push and calculation.
                        dsDoc.Tables["MAIN"].Rows[0]["FIZ_INN"] = objValue;
                        dsDoc.Tables["MAIN"].Rows[0]["N6"] = objValue1;
                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                }
                else
                    return false;
            }
            // Also returned for another code or no data.
            return true;
        }

        // Уточнюючи розрахунки єдиного внеску
        private static bool PayReportPD012402(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // Has no CHARCODE check. Everything it needs comes from the shared TableFromFR, and an
            // empty table returns true without saving or changing anything.
            DataTable dt = Env.Instance().Unit.TableFromFR;
            // Only the first row is read; the table is not cleared afterwards.
            if (dt.Rows.Count > 0)
            {
                // Saved before the DataSet is read, as in the other routines that call
                // SaveDocument.
                IReps env = ObjHelper.GetReps;
                // перед откатом требуется сохранить документ, чтобы не потерять введенную информацию
                docData.SaveDocument(env);

                DataSet dsDoc = docData.GetDocumentDS();

                // DT_BEG and DT_END must convert to dates; DBNull throws InvalidCastException.
                DateTime tebeg = Convert.ToDateTime(dt.Rows[0]["DT_BEG"]);
                DateTime tend = Convert.ToDateTime(dt.Rows[0]["DT_END"]);
                // IDPERS and CODE must be numeric.
                long idpers = Convert.ToInt64(dt.Rows[0]["IDPERS"]);
                int code = Convert.ToInt32(dt.Rows[0]["CODE"]);

                // MAIN must already have a row; the firm name comes from Globals, not the
                // document.
                dsDoc.Tables["MAIN"].Rows[0]["N2"] = Globals.CurrentFirmName;
                dsDoc.Tables["MAIN"].Rows[0]["N3"] = dt.Rows[0]["NAME"];
                // Month fields use FRFunctions.GetNameMonth on each date's month number.
                dsDoc.Tables["MAIN"].Rows[0]["N7"] = FRFunctions.GetNameMonth(tebeg.Month);
                // Two-digit year: year minus 2000 below 10 gets a leading zero, so 7 becomes "07",
                // while 13 stays "13".
                dsDoc.Tables["MAIN"].Rows[0]["N8"] = tebeg.Year < 2010 ? "0" + (tebeg.Year - 2000).ToString() : (tebeg.Year - 2000).ToString();
                dsDoc.Tables["MAIN"].Rows[0]["N9"] = FRFunctions.GetNameMonth(tend.Month);
                // The end year is formatted the same way.
                dsDoc.Tables["MAIN"].Rows[0]["N10"] = tend.Year < 2010 ? "0" + (tend.Year - 2000).ToString() : (tend.Year - 2000).ToString();

                // The person, code and both dates select the rows.
                DataTable dbt = data.GetTablePD012402(idpers, code, tebeg, tend);
                dsDoc.Tables["TAB1"].Clear();
                // TAB1 is replaced by matching column names; no prompt is shown and no delete call
                // is made.
                FillDocManual(0, dbt, dsDoc.Tables["TAB1"]);

                // Written back with SetDocumentDS, and without Script.CalculateDocument.
                docData.SetDocumentDS(dsDoc);
            }
            // Returned in every case that does not throw.
            return true;
        }

        // Формування персональних даних про працівника або фізичну особу, з якою припинено трудові відносини
        private static bool PayReportPD013004(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // Serves PD013004 and PD013008.
            if (docData.FCardData.CHARCODE.Equals("PD013004") || docData.FCardData.CHARCODE.Equals("PD013008"))
            {
                // Document tables are read through VisualDocDSConverter.
                DataSet dsDoc = new VisualDocDSConverter(docData.GetDocumentInstance()).GetDS();
                // получаем ИД персоны
                long idPers = 0;
                // Stored ID first; empty or DBNull gives 0, and non-numeric text throws.
                if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dsDoc.Tables["MAIN"].Columns.Contains("ID_PERS"))
                    idPers = (long)(string.IsNullOrEmpty(dsDoc.Tables["MAIN"].Rows[0]["ID_PERS"].ToString())
                                ? 0
                                : Convert.ToUInt64(
                                    dsDoc.Tables["MAIN"].Rows[0]["ID_PERS"].ToString()));
                // Якщо немає звіту, то беремо таби
                if (idPers == 0)
                {
                    // Fallback to the first TabDeps[false] entry of the current firm.
                    EnvrObjItem env = EnvrManager.Instance().GetEnvr(Globals.CurrentFirm);
                    if (env._Units.TabDeps.ContainsKey(false))
                        if (env._Units.TabDeps[false].Count > 0)
                            idPers = env._Units.TabDeps[false][0];
                }

                // Without a person, the routine returns false before any query.
                if (idPers == 0)
                {
                    return false;
                }

                // Person details for the resolved ID.
                DataTable dtFromFunc = data.GetPersInfoById(idPers);

                // Without a MAIN row or person data, the routine returns false.
                if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                {
                    if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {

                        // Only the first person row is used.
                        DataRow prsRow = dtFromFunc.Rows[0];
                        // The birth date is stored as text in dd.MM.yyyy form, not as a DateTime.
                        if (prsRow["BIRTHDATE"] != DBNull.Value && prsRow["BIRTHDATE"] != null)
                        {
                            dsDoc.Tables["MAIN"].Rows[0]["N16"] = Convert.ToDateTime(prsRow["BIRTHDATE"]).ToString("dd.MM.yyyy");
                        }
                        // Keys are MAIN columns and values are person columns; for example, N13
                        // receives LASTNAME and N29 receives SALARY. Every value column must exist
                        // in the person row.
                        Dictionary<string, string> persColToFormCol = new Dictionary<string, string> {
                            {"N13", "LASTNAME"},
                            {"N14", "FIRSTNAME"},
                            {"N15", "MIDDLENAME"},
                            {"N17", "PROFNAME"},
                            {"N21", "NUM"},
                            {"N29", "SALARY"},
                            {"N35", "NAME"}
                        };
                        // Only MAIN columns that exist are written.
                        foreach (string colName in persColToFormCol.Keys)
                            if (dsDoc.Tables["MAIN"].Columns.Contains(colName))
                                dsDoc.Tables["MAIN"].Rows[0][colName]
                                    = prsRow[persColToFormCol[colName]];

                        // Each address row overwrites N19, so the last row returned wins; with
                        // none, N19 keeps its value.
                        foreach (DataRow adrRow in data.GetPesonAddress(idPers, 2).Rows)
                        {
                            dsDoc.Tables["MAIN"].Rows[0]["N19"] = adrRow["ADR_STR"].ToString();
                        }
                        // The four columns are read in this order and must all exist in the person
                        // row.
                        List<string> psprColumns = new List<string>();
                        psprColumns.Add("SERDOC");
                        psprColumns.Add("NUMDOC");
                        psprColumns.Add("VYDDOC");
                        psprColumns.Add("DATEDOC");

                        // Non-null parts are joined with single spaces. For example, "AB",
                        // "123456", a null and a date give "AB 123456" followed by the date as
                        // dd.MM.yyyy.
                        StringBuilder valBuilder = new StringBuilder();
                        foreach (string psprCol in psprColumns)
                        {
                            if (prsRow[psprCol] != DBNull.Value && prsRow[psprCol] != null)
                            {
                                if (valBuilder.Length > 0)
                                    valBuilder.Append(" ");
                                // Only a DateTime value is reformatted; other types are appended
                                // with their own ToString.
                                if (prsRow[psprCol].GetType() == typeof(DateTime))
                                    valBuilder.Append(Convert.ToDateTime(prsRow[psprCol]).ToString("dd.MM.yyyy"));
                                else
                                    valBuilder.Append(prsRow[psprCol]);
                            }
                        }
                        // Trim removes any spaces at either end of the joined text.
                        dsDoc.Tables["MAIN"].Rows[0]["N20"] = valBuilder.ToString().Trim();
                        // Stamped with today's date.
                        dsDoc.Tables["MAIN"].Rows[0]["N37"] = DateTime.Today;
                        // The resolved ID is stored, so the next load reads it from the document
                        // instead of falling back to TabDeps.
                        dsDoc.Tables["MAIN"].Rows[0]["ID_PERS"] = idPers;
                    }

                    // Runs for both answers. After a No, the unchanged DataSet is pushed back, the
                    // script still runs, and the routine returns true.
                    new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                    // Пересчитываем документ
                    docData.GetDocumentInstance().Script.CalculateDocument();
                }
                else
                    return false;
            }
            // Also returned for another code.
            return true;

        }

        // Форма №1-ДФ F010032
        private static bool PayReportF010032(ZDocumentImplData docData, IPayCalcZvit data, IContribution updData)
        {
            // Only F010032 maps here.
            if (docData.FCardData.CHARCODE.Equals("F010032"))
            {
                IReps env = ObjHelper.GetReps;
                // перед откатом требуется сохранить документ, чтобы не потерять введенную информацию
                docData.SaveDocument(env);

                DataSet dsDoc = docData.GetDocumentDS();

                // FIZ_INN holds the ID and N6 the name.
                MELVILIA.Document.MetaInfo.PropertyInfo tempProp = docData.GetDocumentInstance().GetPropertyInfoByName("FIZ_INN");
                MELVILIA.Document.MetaInfo.PropertyInfo tempProp1 = docData.GetDocumentInstance().GetPropertyInfoByName("N6");
                // Unlike PD010904, there is no account fallback: a missing ID shows a message and
                // returns false.
                if (tempProp != null && docData.GetDocumentInstance().GetValue(tempProp) != null)
                {
                    object objValue = docData.GetDocumentInstance().GetValue(tempProp);
                    // N6 is read without checking its property for null first.
                    object objValue1 = docData.GetDocumentInstance().GetValue(tempProp1);
                    // The same GetDSTableFormNo3 query as PD010904.
                    DataTable dtFromFunc = data.GetDSTableFormNo3(Globals.CurrentFirm, objValue.ToString(), docData.FCardData.PERDATE, docData.FCardData.CHARCODE);
                    int res = 0;
                    // Prompt when MAIN has a row; add row 0 silently when it is empty and data
                    // exists.
                    if (dsDoc.Tables["MAIN"].Rows.Count > 0 && dtFromFunc.Rows.Count > 0)
                    {
                        if (MsgBox.Show("Заповнити документ новими даними?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            res = 1;
                        }
                        else
                            return false;
                    }
                    else
                        if (dsDoc.Tables["MAIN"].Rows.Count == 0 && dtFromFunc.Rows.Count > 0)
                        {
                            dsDoc.Tables["MAIN"].Rows.Add(dsDoc.Tables["MAIN"].NewRow());
                            res = 1;
                        }
                    if (res == 1)
                    {
                        // The first query row's non-null values go into MAIN row 0.
                        FillDocFormNo3(dtFromFunc, dsDoc.Tables["MAIN"]);
                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        docData.GetDocumentInstance().Script.CalculateDocument();
                        // The ID and name read earlier are restored, then pushed and calculated a
                        // second time.
                        dsDoc.Tables["MAIN"].Rows[0]["FIZ_INN"] = objValue;
                        dsDoc.Tables["MAIN"].Rows[0]["N6"] = objValue1;
                        // Для переформирования данных:
                        new VisualDocDSConverter(docData.GetDocumentInstance()).SetDS(dsDoc);
                        docData.GetDocumentInstance().Script.CalculateDocument();
                    }
                }
                else
                {
                    // Shown when FIZ_INN is missing or null.
                    MsgBox.Show("Iдентифiкацiйний номер не заповнено.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            // Also returned for another code or no data.
            return true;

        }

        #endregion

        #region Дополнительно ф-ции для загрузки данных в формы

        // Добавление строк в таблицу
        private static void FillDocManual(long cardCode, DataTable tmpTbTAB1, DataTable tbTAB1)
        {
            // перенос из библиотеки
            foreach (DataRow newRow in tmpTbTAB1.Rows)
            {
                // Copies each source row into a new destination row for the columns both tables
                // have, matched by name. Source-only columns are dropped and destination-only
                // columns keep their defaults.
                DataRow row = tbTAB1.NewRow();
                // Column lookups go by name on both sides, so column order does not matter.
                foreach (DataColumn column in tmpTbTAB1.Columns)
                {
                    if (tbTAB1.Columns.Contains(column.ColumnName))
                        row[column.ColumnName] = newRow[column.ColumnName];
                }
                // Rows are appended after any already there; callers clear the table first when
                // they mean to replace it.
                tbTAB1.Rows.Add(row);
            }
        }

        // Добавление строк в таблицу для Ф-3-ДФ
        private static void FillDoc5(long cardCode, DataTable tmpTbTAB1, DataTable tbTAB1)
        {
            // перенос из библиотеки
            bool existDogCph = tmpTbTAB1.Columns.Contains("DOG_CPH") && tbTAB1.Columns.Contains("DOG_CPH");
            // The fixed columns written below, such as INN, LN, NM, START_DT, END_DT, UKR_GROMAD,
            // ZO and PID_ZV, must exist in both tables, or ArgumentException is thrown.
            foreach (DataRow newRow in tmpTbTAB1.Rows)
            {
                // Each source row becomes one new TAB1 row stamped with the card's code.
                DataRow row = tbTAB1.NewRow();
                // Every row gets the card's code.
                row["CARDCODE"] = cardCode;
                // The source's INN is stored as NUMIDENT.
                row["NUMIDENT"] = newRow["INN"];
                row["LN"] = newRow["LN"];
                row["NM"] = newRow["NM"];
                row["FTN"] = newRow["FTN"];
                row["START_DT"] = newRow["START_DT"];
                row["END_DT"] = newRow["END_DT"];
                row["UKR_GROMAD"] = newRow["UKR_GROMAD"];
                row["ZO"] = newRow["ZO"];
                // PID, VS, PIR and DOG_CPH are copied only when both tables have them.
                if (tmpTbTAB1.Columns.Contains("PID") && tbTAB1.Columns.Contains("PID"))
                {
                    row["PID"] = newRow["PID"];
                }
                row["PID_ZV"] = newRow["PID_ZV"];
                // POS, PNR, ZKPP and PROF are checked only on the destination, so the source must
                // have them whenever TAB1 does.
                if (tbTAB1.Columns.Contains("POS"))
                    row["POS"] = newRow["POS"];
                if (tbTAB1.Columns.Contains("PNR"))
                    row["PNR"] = newRow["PNR"];
                if (tbTAB1.Columns.Contains("ZKPP"))
                    row["ZKPP"] = newRow["ZKPP"];
                if (tbTAB1.Columns.Contains("PROF"))
                    row["PROF"] = newRow["PROF"];
                if (tmpTbTAB1.Columns.Contains("VS") && tbTAB1.Columns.Contains("VS"))
                {
                    row["VS"] = newRow["VS"];
                }
                if (tmpTbTAB1.Columns.Contains("PIR") && tbTAB1.Columns.Contains("PIR"))
                {
                    row["PIR"] = newRow["PIR"];
                }
                // Checked once before the loop, since the schemas do not change between rows.
                if (existDogCph)
                {
                    row["DOG_CPH"] = newRow["DOG_CPH"];
                }
                // New rows are appended after any existing ones.
                tbTAB1.Rows.Add(row);
            }
            // RECNO is renumbered across the whole table from 0, so after a clear and three source
            // rows the values are 0, 1 and 2.
            int num = 0;
            // A table without RECNO gives -1 here, and the loop then throws on its first row.
            int ordRC = tbTAB1.Columns.IndexOf("RECNO");
            foreach (DataRow row in tbTAB1.Rows)
            {
                // Written by column index, looked up once outside the loop.
                row[ordRC] = num;
                ++num;
            }
        }

        // Добавление строк в таблицу для Форми №4ПФ
        private static void FillDoc6(long cardCode, DataTable tmpTbTAB1, DataTable tbTAB1)
        {
            // перенос из библиотеки
            bool existKdVp = tmpTbTAB1.Columns.Contains("KD_VP") && tbTAB1.Columns.Contains("KD_VP");
            // KD_VP is copied only when both tables have it and its value is above 0.
            foreach (DataRow newRow in tmpTbTAB1.Rows)
            {
                // One TAB1 row per source row, stamped with the card's code.
                DataRow row = tbTAB1.NewRow();
                row["CARDCODE"] = cardCode;
                row["NUMIDENT"] = newRow["INN"];
                row["ZO"] = newRow["ZO"];
                // The source's ZIC is stored as ST.
                row["ST"] = newRow["ZIC"];
                // STNAME is derived from ST, not copied: 0 gives "Ж", and any other number gives
                // "Ч".
                if (row.Table.Columns.Contains("STNAME"))
                {
                    if (row["ST"] != DBNull.Value)
                    {
                        // Only a non-null ST is converted; a DBNull ST leaves STNAME unset.
                        row["STNAME"] = (Convert.ToInt32(row["ST"]) == 0 ? "Ж" : "Ч");
                    }
                }
                // PAY_TP, PAY_MNTH and PAY_YEAR are copied only when above 0, so 0 leaves the
                // column at its default. DBNull in the source throws InvalidCastException.
                if (Convert.ToInt32(newRow["PAY_TP"]) > 0)
                    row["PAY_TP"] = newRow["PAY_TP"];
                if (Convert.ToInt32(newRow["PAY_MNTH"]) > 0)
                    row["PAY_MNTH"] = newRow["PAY_MNTH"];
                if (Convert.ToInt32(newRow["PAY_YEAR"]) > 0)
                    row["PAY_YEAR"] = newRow["PAY_YEAR"];
                row["LN"] = newRow["LN"];
                row["NM"] = newRow["NM"];
                row["FTN"] = newRow["FTN"];

                // Renamed on the way: SUMTOTAL, SUMMAX and SUMINS become SUM_TOTAL, SUM_MAX and
                // SUM_INS.
                row["SUM_TOTAL"] = newRow["SUMTOTAL"];
                row["SUM_MAX"] = newRow["SUMMAX"];
                row["SUM_INS"] = newRow["SUMINS"];
                row["OTK"] = newRow["OTK"];
                row["EXP"] = newRow["EXP"];
                row["UKR_GROMAD"] = newRow["UKR_GROMAD"];
                // The KD fields follow the same rule: only positive values are copied, and a
                // DBNull source throws.
                if (Convert.ToInt32(newRow["KD_NP"]) > 0)
                    row["KD_NP"] = newRow["KD_NP"];
                if (Convert.ToInt32(newRow["KD_NZP"]) > 0)
                    row["KD_NZP"] = newRow["KD_NZP"];
                if (Convert.ToInt32(newRow["KD_PTV"]) > 0)
                    row["KD_PTV"] = newRow["KD_PTV"];
                // && keeps the conversion from running when either table lacks KD_VP.
                if (existKdVp && Convert.ToInt32(newRow["KD_VP"]) > 0)
                    row["KD_VP"] = newRow["KD_VP"];
                if (row.Table.Columns.Contains("NRC"))
                    row["NRC"] = newRow["NRC"];
                if (row.Table.Columns.Contains("NRM"))
                {
                    // The destination NRM takes the source's NEWRM.
                    row["NRM"] = newRow["NEWRM"];
                }
                if (row.Table.Columns.Contains("SUM_NARAH"))
                {
                    row["SUM_NARAH"] = newRow["SUM_NARAH"];
                }
                if (row.Table.Columns.Contains("SUM_DIFF"))
                {
                    row["SUM_DIFF"] = newRow["SUM_DIFF"];
                }
                tbTAB1.Rows.Add(row);
            }
            // RECNO is renumbered from 0 over the table; callers pass an empty clone, so it covers
            // only the new rows.
            int num = 0;
            int ordRC = tbTAB1.Columns.IndexOf("RECNO");
            foreach (DataRow row in tbTAB1.Rows)
            {
                row[ordRC] = num;
                ++num;
            }
        }

        // Добавление строк в таблицу для Форми №4ФСС
        private static void FillDoc7(long cardCode, DataTable tmpTbTAB1, DataTable tbTAB1)
        {
            // One TAB1 row per source row, with several source columns renamed.
            foreach (DataRow newRow in tmpTbTAB1.Rows)
            {
                DataRow row = tbTAB1.NewRow();
                // Every row gets the card's code, and INN is stored as NUMIDENT.
                row["CARDCODE"] = cardCode;
                row["NUMIDENT"] = newRow["INN"];
                row["C_PID"] = newRow["C_PID"];
                row["START_DT"] = newRow["START_DT"];
                row["STOP_DT"] = newRow["STOP_DT"];
                row["DAYS"] = newRow["DAYS"];
                if (tbTAB1.Columns.Contains("NORMZ"))
                    row["NORMZ"] = newRow["NORMZ"];
                // HH, MM and SEASON are copied only when above 0; a DBNull source throws
                // InvalidCastException.
                if (Convert.ToInt32(newRow["HH"]) > 0)
                    row["HH"] = newRow["HH"];
                if (Convert.ToInt32(newRow["MM"]) > 0)
                    row["MM"] = newRow["MM"];
                if (tbTAB1.Columns.Contains("NORMA"))
                    row["NORMA"] = newRow["NORMA"];
                // The source's SEASON goes into the destination's SEAZON.
                if (Convert.ToInt32(newRow["SEASON"]) > 0)
                    row["SEAZON"] = newRow["SEASON"];
                row["LN"] = newRow["LN"];
                row["NM"] = newRow["NM"];
                row["FTN"] = newRow["FTN"];
                row["UKR_GROMAD"] = newRow["UKR_GROMAD"];
                // PRIVN and PRIVDATE become NUM_NAK and DT_NAK.
                row["NUM_NAK"] = newRow["PRIVN"];
                row["DT_NAK"] = newRow["PRIVDATE"];
                row["NORMA_1"] = newRow["NORMA_1"];
                row["NORMA_2"] = newRow["NORMA_2"];
                tbTAB1.Rows.Add(row);
            }
            // RECNO is renumbered from 0 across all of TAB1.
            int num = 0;
            int ordRC = tbTAB1.Columns.IndexOf("RECNO");
            foreach (DataRow row in tbTAB1.Rows)
            {
                row[ordRC] = num;
                ++num;
            }
        }

        // Добавление строк в таблицу для 4д/ФП_МАО
        private static void FillDoc1DF_Tab1(long cardCode, DataTable tmpTbTAB1, DataTable tbTAB1)
        {
            // Every listed column must exist in both tables; nothing here is optional.
            foreach (DataRow newRow in tmpTbTAB1.Rows)
            {
                DataRow row = tbTAB1.NewRow();
                row["CARDCODE"] = cardCode;
                // Column names are the same on both sides, so values pass straight through.
                row["TAB1_A1"] = newRow["TAB1_A1"];
                row["TAB1_A2"] = newRow["TAB1_A2"];
                row["TAB1_A21"] = newRow["TAB1_A21"];
                row["TAB1_A5"] = newRow["TAB1_A5"];
                row["TAB1_A51"] = newRow["TAB1_A51"]; //сума утримання єдиного внеску
                row["TAB1_A6"] = newRow["TAB1_A6"];
                row["TAB1_A7"] = newRow["TAB1_A7"];
                row["TAB1_A8"] = newRow["TAB1_A8"];
                row["TAB1_A81"] = newRow["TAB1_A81"]; 
                row["TAB1_OZNAKA"] = newRow["TAB1_OZNAKA"];
                // TAB1_NNPP is taken from the source, while RECNO is renumbered separately below.
                row["TAB1_NNPP"] = newRow["TAB1_NNPP"];
                row["TAB1_A31"] = newRow["TAB1_A31"];
                row["TAB1_A3"] = newRow["TAB1_A3"];
                row["TAB1_A41"] = newRow["TAB1_A41"];
                row["TAB1_A4"] = newRow["TAB1_A4"];
                tbTAB1.Rows.Add(row);
            }
            // RECNO runs from 0 across the whole table.
            int num = 0;
            int ordRC = tbTAB1.Columns.IndexOf("RECNO");
            foreach (DataRow row in tbTAB1.Rows)
            {
                row[ordRC] = num;
                ++num;
            }
        }
        // Добавление строк в таблицу для Реєстра з обліку утримання єдиного в-ку із ЗП
        private static void FillDoc4DF_Tab1(long cardCode, DataTable tmpTbTAB1, DataTable tbTAB1)
        {
            // Like the 1DF copy, but with optional A51 and A81 columns, a normalized A8, and A05
            // written twice.
            foreach (DataRow newRow in tmpTbTAB1.Rows)
            {
                DataRow row = tbTAB1.NewRow();
                row["CARDCODE"] = cardCode;
                row["TAB1_A1"] = newRow["TAB1_A1"];
                row["TAB1_A2"] = newRow["TAB1_A2"];
                row["TAB1_A21"] = newRow["TAB1_A21"];
                row["TAB1_A5"] = newRow["TAB1_A5"];
                // Both tables must have TAB1_A51 for it to be copied.
                if (row.Table.Columns.Contains("TAB1_A51") && newRow.Table.Columns.Contains("TAB1_A51"))
                {
                    row["TAB1_A51"] = newRow["TAB1_A51"];//сума утримання єдиного внеску
                }
                row["TAB1_A6"] = newRow["TAB1_A6"];
                row["TAB1_A7"] = newRow["TAB1_A7"];
                // TAB1_A8 is normalized to two characters when it holds a single one.
                object a8 = newRow["TAB1_A8"];
                if (a8 != null && a8 != DBNull.Value)
                {
                    string sA8 = a8 != null ? a8.ToString() : null;
                    // Only a one-character value is changed; longer values pass through as text.
                    if (!string.IsNullOrEmpty(sA8) && sA8.ToString().Length == 1)
                    {
                        // "0" becomes null, and any other single character gets a leading zero, so
                        // "5" becomes "05".
                        if (sA8 == "0") sA8 = null;
                        else sA8 = "0" + sA8;
                    }
                    row["TAB1_A8"] = sA8;
                }
                else
                {
                    // DBNull is copied unchanged.
                    row["TAB1_A8"] = newRow["TAB1_A8"];
                }
                if (row.Table.Columns.Contains("TAB1_A81") && newRow.Table.Columns.Contains("TAB1_A81"))
                {
                    row["TAB1_A81"] = newRow["TAB1_A81"];
                }
                row["TAB1_OZNAKA"] = newRow["TAB1_OZNAKA"];
                row["TAB1_A31"] = newRow["TAB1_A31"];
                row["TAB1_A3"] = newRow["TAB1_A3"];
                row["TAB1_A41"] = newRow["TAB1_A41"];
                row["TAB1_A4"] = newRow["TAB1_A4"];
                // The source's TAB1_A05 fills both TAB1_A051 and TAB1_A05.
                row["TAB1_A051"] = newRow["TAB1_A05"];
                row["TAB1_A05"] = newRow["TAB1_A05"];
                tbTAB1.Rows.Add(row);
            }
            // RECNO is renumbered from 0 over the whole table.
            int num = 0;
            int ordRC = tbTAB1.Columns.IndexOf("RECNO");
            foreach (DataRow row in tbTAB1.Rows)
            {
                row[ordRC] = num;
                ++num;
            }
        }

        // Добавление строк в таблицу для F3001001
        private static void FillDoc1PV_MAIN(long cardCode, DataTable tmpTbTab, DataTable tbTab)
        {
            // Every source row writes into MAIN row 0, so with several rows the last one's values
            // remain. MAIN must already have a row.
            foreach (DataRow newRow in tmpTbTab.Rows)
            {
                // Columns are checked on MAIN only, so the source must have each one MAIN has.
                if (tbTab.Columns.Contains("A1010"))
                    tbTab.Rows[0]["A1010"] = newRow["A1010"];
                if (tbTab.Columns.Contains("B1010"))
                    tbTab.Rows[0]["B1010"] = newRow["B1010"];
                if (tbTab.Columns.Contains("A1020"))
                    tbTab.Rows[0]["A1020"] = newRow["A1020"];
                if (tbTab.Columns.Contains("B1020"))
                    tbTab.Rows[0]["B1020"] = newRow["B1020"];
                if (tbTab.Columns.Contains("A1030"))
                    tbTab.Rows[0]["A1030"] = newRow["A1030"];
                if (tbTab.Columns.Contains("B1030"))
                    tbTab.Rows[0]["B1030"] = newRow["B1030"];
                if (tbTab.Columns.Contains("A1040"))
                    tbTab.Rows[0]["A1040"] = newRow["A1040"];
                if (tbTab.Columns.Contains("B1040"))
                    tbTab.Rows[0]["B1040"] = newRow["B1040"];
                if (tbTab.Columns.Contains("A1050"))
                    tbTab.Rows[0]["A1050"] = newRow["A1050"];
                if (tbTab.Columns.Contains("B1050"))
                    tbTab.Rows[0]["B1050"] = newRow["B1050"];
                if (tbTab.Columns.Contains("A1060"))
                    tbTab.Rows[0]["A1060"] = newRow["A1060"];
                if (tbTab.Columns.Contains("B1060"))
                    tbTab.Rows[0]["B1060"] = newRow["B1060"];
                if (tbTab.Columns.Contains("A1070"))
                    tbTab.Rows[0]["A1070"] = newRow["A1070"];
                if (tbTab.Columns.Contains("B1070"))
                    tbTab.Rows[0]["B1070"] = newRow["B1070"];
            }
        }

        // Добавление строк в таблицу для F3001001 Квартальный
        private static void FillDoc1PVkv_MAIN(DataTable tmpTbTab, DataTable tbTab)
        {
            // Writes into MAIN row 0 for each source row, so a later row overwrites an earlier
            // one.
            foreach (DataRow newRow in tmpTbTab.Rows)
            {
                foreach (DataColumn column in tmpTbTab.Columns)
                {
                    // Matched by Caption, skipping null and DBNull values as well as the A5100 and
                    // A5110 columns by name.
                    if (tbTab.Columns.Contains(column.Caption) && newRow[column] != null && newRow[column] != DBNull.Value &&
                        column.ColumnName != "A5100" && column.ColumnName != "A5110")
                        tbTab.Rows[0][column.Caption] = newRow[column];
                }
            }
        }

        // Добавление строк в таблицу для F0100223
        private static void FillDocFSS_MAIN(DataTable tmpTbTab, DataTable tbTab)
        {
            // No check on MAIN's columns: any non-null source value whose caption MAIN lacks
            // throws ArgumentException.
            foreach (DataRow newRow in tmpTbTab.Rows)
            {
                foreach (DataColumn column in tmpTbTab.Columns)
                {
                    // Null and DBNull source values leave MAIN's existing value in place.
                    if (newRow[column] != null && newRow[column] != DBNull.Value)
                        tbTab.Rows[0][column.Caption] = newRow[column];
                }
            }
        }

        // Добавление строк в таблицу для Середньої заробітної плати
        private static void FillDocAvgSalary(DataTable tmpTab, DataTable tbTabMAIN, DataTable tbTab1)
        {
            // перенос из библиотеки
            int cnt = 0;
            // TAB1 is cleared here, so callers do not need to.
            tbTab1.Clear();
            foreach (DataRow newRow in tmpTab.Rows)
            {
                // All but the last row go to TAB1. With four rows, rows 0 to 2 go to TAB1 and row
                // 3 is left for MAIN; with one row, TAB1 stays empty.
                if (cnt <= tmpTab.Rows.Count - 2)
                {
                    DataRow row = tbTab1.NewRow();
                    foreach (DataColumn column in tmpTab.Columns)
                    {
                        if (newRow[column] != null && newRow[column] != DBNull.Value && row.Table.Columns.Contains(column.Caption))
                            row[column.Caption] = newRow[column];
                    }
                    tbTab1.Rows.Add(row);
                }
                cnt++;
            }

            // The last row fills MAIN's first row; the source must have at least one row.
            foreach (DataColumn column in tmpTab.Columns)
            {
                // Non-null values of the last row overwrite matching MAIN columns.
                if (tmpTab.Rows[tmpTab.Rows.Count - 1][column] != null && tmpTab.Rows[tmpTab.Rows.Count - 1][column] != DBNull.Value && tbTabMAIN.Columns.Contains(column.Caption))
                {
                    tbTabMAIN.Rows[0][column.Caption] = tmpTab.Rows[tmpTab.Rows.Count - 1][column];
                }
                // N11 and N9 are the exceptions: a DBNull in the last row clears them in MAIN
                // instead of keeping the old value.
                if (column.ColumnName == "N11" || column.ColumnName == "N9")
                {
                    if (tmpTab.Rows[tmpTab.Rows.Count - 1][column] == DBNull.Value && tbTabMAIN.Columns.Contains(column.Caption))
                    {
                        tbTabMAIN.Rows[0][column.Caption] = DBNull.Value;
                    }
                }
            }
        }

        // Добавление строк в таблицу для Розрахунок трудового стажу працівників
        private static void FillDocFssTvp(List<DataTable> listTab, DataTable tbTabMAIN, DataTable tbTab1)
        {
            // перенос из библиотеки
            DataTable dtMAIN = listTab.Find(t => t.TableName == "MAIN");
            // Only the first row of the source MAIN table is used, and the document MAIN must
            // already have a row.
            DataRow newRow = dtMAIN.Rows[0];
            // Non-null values are written by caption without checking the destination, so each
            // must exist there.
            foreach (DataColumn column in dtMAIN.Columns)
            {
                if (newRow[column] != null && newRow[column] != DBNull.Value)
                    tbTabMAIN.Rows[0][column.Caption] = newRow[column];
            }

            // The list must also contain a table named TAB1.
            DataTable dtTAB1 = listTab.Find(t => t.TableName == "TAB1");
            // Each source row is appended as a new TAB1 row; the caller clears TAB1 first.
            foreach (DataRow newRowN in dtTAB1.Rows)
            {
                DataRow rowN = tbTab1.NewRow();
                foreach (DataColumn column in dtTAB1.Columns)
                {
                    if (newRowN[column] != null && newRowN[column] != DBNull.Value)
                        rowN[column.Caption] = newRowN[column];
                }
                tbTab1.Rows.Add(rowN);
            }
        }

        // заполнение в стиле библиотеки
        private static void FillDoc(DataSet dataSet, List<DataTable> tables)
        {
            // Each source table replaces the document table of the same name.
            foreach (DataTable dt in tables)
            {
                string tableName = dt.TableName;
                // The name must match a table in the DataSet, or tbDst is null and Clear throws.
                DataTable tbDst = dataSet.Tables[tableName];
                // The destination is cleared before its rows are rebuilt.
                tbDst.Clear();
                foreach (DataRow newRow in dt.Rows)
                {
                    DataRow row = tbDst.NewRow();
                    // Walks the destination's columns, so source columns the document lacks are
                    // ignored.
                    foreach (DataColumn column in tbDst.Columns)
                    {
                        // A column is copied only when the source has it and the value is not null
                        // or DBNull.
                        if (dt.Columns.Contains(column.Caption) && newRow[column.Caption] != null && newRow[column.Caption] != DBNull.Value)
                            row[column.Caption] = newRow[column.Caption];
                    }
                    tbDst.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// Appends one TAB1 row per source row, copying only values that are not null, not DBNull
        /// and not empty text, into columns TAB1 has.
        /// </summary>
        private static void FillDocTab1(DataTable listTab, DataTable tbTab1)
        {
            foreach (DataRow newRowN in listTab.Rows)
            {
                DataRow rowN = tbTab1.NewRow();
                foreach (DataColumn column in listTab.Columns)
                {
                    // Empty strings are skipped as well, so those columns keep their defaults.
                    if (newRowN[column] != null && newRowN[column] != DBNull.Value && tbTab1.Columns.Contains(column.Caption) && !string.IsNullOrEmpty(newRowN[column].ToString()))
                        rowN[column.Caption] = newRowN[column];
                }
                tbTab1.Rows.Add(rowN);
            }
        }

        /// <summary>
        /// Copies the first source row's non-null values into MAIN row 0. Any exception is caught
        /// and shown as a message, and the method then returns normally.
        /// </summary>
        private static void FillDocProfit(DataTable tmpTab, DataTable tbTabMAIN)
        {
            // перенос из библиотеки
            try
            {
                // An empty source throws here and is reported through the catch.
                DataRow newRow = tmpTab.Rows[0];
                foreach (DataColumn column in tmpTab.Columns)
                {
                    if (newRow[column] != null && newRow[column] != DBNull.Value)
                        tbTabMAIN.Rows[0][column.Caption] = newRow[column];
                }
            }
            catch (Exception ex)
            {
                // Columns written before the failure keep their new values.
                MsgBox.Show("Помилка заповнення звіту: " + ex.Message);
            }
        }

        /// <summary>
        /// Copies the first source row's non-null values into MAIN row 0 by caption. There is no
        /// catch, and MAIN must have every such caption.
        /// </summary>
        private static void FillDocFormNo3(DataTable tmpTab, DataTable tbTabMAIN)
        {
            // перенос из библиотеки
            DataRow newRow = tmpTab.Rows[0];
            // Null and DBNull values leave MAIN's current values unchanged.
            foreach (DataColumn column in tmpTab.Columns)
            {
                if (newRow[column] != null && newRow[column] != DBNull.Value)
                    tbTabMAIN.Rows[0][column.Caption] = newRow[column];
            }
        }

        #endregion
    }
}

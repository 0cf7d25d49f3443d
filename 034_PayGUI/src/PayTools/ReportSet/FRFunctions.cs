/*
 * Static helpers around FastReport reports: one saves designer output to a file or the database,
 * two edit a table data source's SQL line by line, and the rest return environment values (firm,
 * periods, user, schemes, rates), format text (sums in words, names, month names) or forward to
 * Env and service objects. The static fields are shared state: SaveReport reads srctype, filename
 * and _Code, so a caller must set them before the designer saves. Several service calls fetch the
 * provider object fresh on each call. GetMinPeriod reads Params.Params.Param, which GetPayPeriod
 * refreshes, so that value must be loaded first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using FastReport;
using FastReport.Data;
using FastReport.Design;

using MELVILIA.Config;
using MELVILIA.Report.Control;

using PayInterface;
using PayInterface.Backup;
using PayData;
using System.Windows.Forms;
using PayGUI.PayEnv;
using ZvitInterface;
using ZvitClientInterface;
using PayGUI.PayTools;
using PayPublishedObjects.Envr;
using PayGUI.PayReestr;
using PayInterface.Envr;
using PayGUI.PayDoc;
using PayGUI.PayLicSchet;
using PayGUI.PayTools.Params;
using PayGUI.PayTools.HandBook;
using ZvitInterface.UniCrypt;
// The personal accounts' data set (the personal account window is LicSchet too).
using LicSchet = PayData.LicSchet;

namespace PayGUI.PayTools.ReportSet
{
    /// <summary>
    /// Класс методов для работы с отчетами.
    /// </summary>
    public class FRFunctions
    {
        /// <summary>
        /// Отчет.
        /// </summary>
        public static FastReport.Report report = null;

        /// <summary>
        /// Источник данных отчета.
        /// </summary>
        public static REPSOURCE srctype = REPSOURCE.DB;

        /// <summary>
        /// Код отчета в БД.
        /// </summary>
        public static long _Code = 0;

        /// <summary>
        /// Имя файла.
        /// </summary>
        public static string filename = string.Empty;

        /// <summary>
        /// Шаблон отчета.
        /// </summary>
        public static string tmpl = string.Empty;

        /// <summary>
        /// Коннекшен к БД.
        /// </summary>
        public static FRConnection connection = null;

        /// <summary>
        /// Сохранение отчета.
        /// </summary>
        /// <param name="sender">Отправитель</param>
        /// <param name="e">Пааметры для сохранения и открывания отчетов</param>
        public static void SaveReport(Object sender, FastReport.Design.OpenSaveReportEventArgs e)
        {
            // srctype chooses the target: FILE writes the report to disk, and any other value
            // stores the template text in the database.
            if (FRFunctions.srctype == REPSOURCE.FILE)
            {
                // The first save with no stored name adopts the designer's file name. Because
                // filename is static, later saves go to that same file even if e.FileName differs.
                if (string.IsNullOrEmpty(FRFunctions.filename))
                    FRFunctions.filename = e.FileName;
                e.Report.Save(FRFunctions.filename);
            }
            else
            {
                // The serialized template is kept in tmpl and then written to the database.
                // SaveReportToDB does nothing when _Code is 0.
                FRFunctions.tmpl = e.Report.SaveToString();
                SaveReportToDB(FRFunctions.tmpl);
            }
        }

        /// <summary>
        /// Добавление SQL выражения в набор данных отчета по индексу.
        /// </summary>
        /// <param name="Ds">Набор данных</param>
        /// <param name="Item">SQL выражение</param>
        /// <param name="Index">Индекс, по которому добавляется выражение</param>
        /// <returns></returns>
        public static int AddSQLByIndex(FastReport.Data.TableDataSource Ds, string Item, int Index)
        {
            // Splits SelectCommand on '\n' and replaces the line at position Index with Item. The
            // old line is dropped, not shifted down. Example: "a\nb\nc" with Index 1 and Item "x"
            // gives "a\nx\nc\n". An Index past the last line leaves the lines unchanged. Returns 0
            // on success and 1 if an exception is caught.
            List<string> list = new List<string>();
            string qry = Ds.SelectCommand;
            Ds.SelectCommand = "";
            string quer = "";
            int ind = 0;
            list.Clear();
            int ret = 0;
            try
            {
                // Adding a trailing newline makes the last line get flushed by the loop below. An
                // empty command makes this index throw, so the method returns 1.
                if (qry[qry.Length - 1] != '\n')
                    qry = qry + "\n";
                for (int i = 0; i < qry.Length; i++)
                {
                    if (qry[i] != '\n')
                        quer = quer + qry[i].ToString();
                    else
                    {
                        if (ind != Index)
                            list.Insert(ind, quer);
                        else
                            list.Insert(ind, Item);
                        quer = "";
                        ind++;
                    }
                }
                qry = "";
                for (int i = 0; i < list.Count; i++)
                {
                    // A blank line ends the rebuilt command, so any lines after an empty line are
                    // not written back.
                    if (list.ToArray()[i] == "") break;
                    qry = qry + list.ToArray()[i] + "\n";
                }
                Ds.SelectCommand = qry;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }
        public static byte[] UnpackXml(byte[] buffer)
        {
            byte[] dest;
            // The LZMA unpacker fills dest through its out parameter, and that buffer is returned
            // as is.
            ZipPacker.UnpackXmlLZMA(buffer, out dest);
            return dest;
        }
        /// <summary>
        /// Добавление SQL выражения в набор данных отчета.
        /// </summary>
        /// <param name="Ds">Набор данных</param>
        /// <param name="Item">SQL выражение</param>
        /// <returns></returns>
        public static int AddSQL(FastReport.Data.TableDataSource Ds, string Item)
        {
            // Appends Item as a new last line and keeps every line newline-terminated. Example:
            // "select 1" plus "where x" gives "select 1\nwhere x\n". An empty command throws at
            // the index check, returns 1 and leaves SelectCommand unchanged.
            string qry = Ds.SelectCommand;
            int ret = 0;
            try
            {
                if (qry[qry.Length - 1] != '\n')
                    qry = qry + "\n" + Item + "\n";
                else
                    qry = qry + Item + "\n";
                Ds.SelectCommand = qry;
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// Получить код текущей организации.
        /// </summary>
        /// <returns></returns>
        public static long GetCurrentFirm()
        {
            // This global firm code is also passed on by GetTabSumForAvg.
            return ZvitClientInterface.Client.Globals.CurrentFirm;
        }

        /// <summary>
        /// Получить текущий расчетный период.
        /// </summary>
        /// <returns></returns>
        public static DateTime GetCurrentPeriod()
        {
            // Pay parameters for the current firm are fetched on each call, and only CalcPeriod is
            // returned. Unlike GetPayPeriod, this does not update Params.Params.Param.
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetParams(ZvitClientInterface.Client.Globals.CurrentFirm, false, false).CalcPeriod;
        }
        /// <summary>
        /// Получить текущий отчетный период из реестра.
        /// </summary>
        /// <returns></returns>
        public static DateTime GetReestrPeriod()
        {
            return ReestrStatement.GetShowPeriod();
        }
        /// <summary>
        /// Получить код текущего пользователя
        /// </summary>
        /// <returns></returns>
        public static long GetCurrentUser()
        {
            return Env.Instance().Unit.GetCurrentRS();
        }

        /// <summary>
        /// Получить сумму прописью.
        /// </summary>
        /// <param name="val">Сумма</param>
        /// <param name="shortcurrency">true - краткое наименование валюты, false - полное наименование</param>
        /// <returns></returns>
        public static string SumToWords(decimal? val, bool shortcurrency)
        {
            string str = string.Empty;
            // A null sum gives an empty string rather than a zero amount in words.
            if (val == null) return str;
            // The decimal is converted to double before formatting.
            str = UkrCurrency.Str((double)val, true, 2, shortcurrency, "ua");
            return str;
        }
        /// <summary>
        /// Сумма прописью по коду валюты
        /// </summary>
        /// <param name="val"></param>
        /// <param name="valuteCharcode"></param>
        /// <param name="shortcurrency"></param>
        /// <returns></returns>
        public static string SumToWordsVal(decimal? val, string valuteCharcode, bool shortcurrency)
        {
            string str = string.Empty;
            // A null sum gives an empty string. Otherwise the currency is chosen by its character
            // code instead of the default one.
            if (val == null) return str;
            str = UkrCurrency.Str((double)val, valuteCharcode, shortcurrency, 2, "ua");
            return str;
        }

        /// <summary>
        /// Получить имя лица по ФИО.
        /// </summary>
        /// <param name="lastname">Фамилия</param>
        /// <param name="firstname">Имя</param>
        /// <param name="middlename">Отчество</param>
        /// <returns></returns>
        public static string NameByFIO(object lastname, object firstname, object middlename, bool initials)
        {
            string FIO = string.Empty;
            string str = string.Empty;
            try
            {
                // Without a last name nothing is built, even if the other parts are present.
                if (lastname == null)
                    return FIO;
                FIO = lastname.ToString();

                if (firstname != null)
                {
                    str = firstname.ToString();
                    // With initials the first name becomes its upper-cased first letter and a dot.
                    // An empty first name still adds a space after the last name.
                    if (initials)
                        if (!string.IsNullOrEmpty(str))
                            str = str[0].ToString().ToUpper() + ".";
                    FIO = FIO + " " + str;
                }

                if (middlename != null)
                {
                    str = middlename.ToString();
                    // The middle initial is appended with no space. Example: ("Last", "First",
                    // "Middle", true) gives "Last F.M.", and with false gives "Last First Middle".
                    if (initials && !string.IsNullOrEmpty(str))
                        FIO = FIO + str[0].ToString().ToUpper() + ".";
                    else
                        FIO = FIO + " " + str;
                }
            }
            catch { }
            // Exceptions are swallowed, so whatever was built before the failure is returned.
            return FIO;
        }

        public static string LoadTmplFromDB(long code)
        {
            // Returns the stored template text for the report code from IPayReports.
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports).GetTmpl(code);
        }

        public static void SaveReportToDB(string tmpl)
        {
            // A code of 0 means no database report is bound, so nothing is saved.
            if (_Code == 0) return;
            IPayReports db = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports;
            // Only an existing report is updated. If the code is not found, the template is not
            // written and no error is raised.
            if (db.ExistReport((int)_Code))
            {
                db.UpdReport((int)_Code, tmpl);
            }
        }

        public static int GetPayPeriod()
        {
            int retsumm = 0;

            // Refreshes the shared Params.Params.Param for the current firm as a side effect.
            // GetMinPeriod depends on that field being set.
            Params.Params.Param = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetParams(ZvitClientInterface.Client.Globals.CurrentFirm, false, false);

            // If no parameters are returned, the payment period is 0.
            if (Params.Params.Param != null)
                retsumm = Params.Params.Param.PeriodPayment;
            return retsumm;
        }

        public static long GetSprUnit()
        {
            long FIRM_PERSON = GetCurrentUser();
            long retval = 0;
            // Loads the current firm's personal accounts and prepares the table before passing it
            // to HandBookEdit.GetRecord.
            LicSchet.LICSCHETDataTable dt = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets).GetLicSchets(ZvitClientInterface.Client.Globals.CurrentFirm, 0, 0);

            // выделяем необходимые колонки
            foreach (DataColumn dc in dt.Columns)
                if (dc.ColumnName != dt.TNColumn.ColumnName && dc.ColumnName != dt.NAMEColumn.ColumnName)
                    dc.ExtendedProperties.Add("invisible", 1);

            dt.TNColumn.SetOrdinal(0);
            dt.ExtendedProperties.Add("dtreadonly", 1);

            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            // GetRecord receives the table and the current user's code, and its result dictionary
            // replaces the empty one created above.
            dictionary = HandBookEdit.GetRecord(dt, FIRM_PERSON);

            object val = new object();
            // If the returned record has no CODE key, the result is 0. Otherwise CODE is parsed as
            // a long.
            if (!dictionary.TryGetValue("CODE", out val))
                return retval;
            retval = long.Parse(val.ToString());
            return retval;
        }

        public static string GetAddr(long person, int addrtype)
        {
            // Delegates to LicSchetEdit.GetAddr with the person code and address type.
            return LicSchetEdit.GetAddr(person, addrtype);
        }

        public static string GetNameMonth(int month)
        {
            // An invalid month gives an empty string instead of an index error.
            if (!Period.IsValidMonth(month))
                return string.Empty;
            return Period.MON_PER_NM[month - 1]; // -1 т.к. нумерация в классе идет с 0 а нам нужно с 1        
        }

        public static string GetNameMonthNM(int month, string type)
        {
            if (!Period.IsValidMonth(month))
                return string.Empty;
            // The type letter picks the name array: "N", "R", "D" or "M". Any other letter falls
            // back to the "N" names. Example: month 3 with "R" reads MON_PER_NM_R[2].
            switch (type)
            {
                case "N":
                    return Period.MON_PER_NM[month - 1]; // -1 т.к. нумерация в классе идет с 0 а нам нужно с 1        
                case "R":
                    return Period.MON_PER_NM_R[month - 1]; // -1 т.к. нумерация в классе идет с 0 а нам нужно с 1        
                case "D":
                    return Period.MON_PER_NM_D[month - 1]; // -1 т.к. нумерация в классе идет с 0 а нам нужно с 1        
                case "M":
                    return Period.MON_PER_NM_M[month - 1]; // -1 т.к. нумерация в классе идет с 0 а нам нужно с 1        
                default:
                    return Period.MON_PER_NM[month - 1]; // -1 т.к. нумерация в классе идет с 0 а нам нужно с 1        
            }
        }

        public static DateTime GetMinPeriod()
        {
            // Runs the stored period query and reads MinPer from the first row, so the query must
            // return at least one row.
            DataTable dt = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayService)) as IPayService).ExecQuery(SQLCommandTxt.GetSQLText(SQLTXT.SQLGetPeriod), (Dictionary<string, object>)null);
            // A null MinPer falls back to the current calculation period. Otherwise its text form
            // is parsed back into a DateTime.
            DateTime date= dt.Rows[0]["MinPer"] == DBNull.Value ? Params.Params.Param.CalcPeriod : DateTime.Parse(dt.Rows[0]["MinPer"].ToString());
            // The result is capped at CalcPeriod and then cut to the first day of its month.
            // Example: MinPer in May with CalcPeriod in March gives the first of March.
            if (date> Params.Params.Param.CalcPeriod)           
                date = Params.Params.Param.CalcPeriod;
            return new DateTime(date.Year, date.Month, 1);
        }

        public static string GetNameReestr(int type_reestr)
        {
            string ret = string.Empty;
            // Type 0 reads the statement-register scheme, and any other value reads the
            // document-template register. If no scheme is active, the resource name is used.
            if (type_reestr == 0)
            {
                ScViewItem item = Env.Instance().EnvIni.GetActiveScheme(SchemeGroups.All_ReestrStatement);
                if (item != null)
                    ret = item.name;
                else
                    ret = ResourceReestr.NameReestrSt;
            }
            else
            {
                ScViewItem item = Env.Instance().EnvIni.GetActiveScheme(SchemeGroups.All_ReestrToDoc);
                if (item != null)
                    ret = item.name;
                else
                    ret = ResourceReestr.NameTmplDoc;
            }
            return ret;
        }
        public static int GetSchemeView(int group)
        {
            // IsDefined guards the int-to-enum cast. An unknown group or a missing active scheme
            // gives 0.
            if (System.Enum.IsDefined(typeof(SchemeGroups), group))
            {
                ScViewItem item = Env.Instance().EnvIni.GetActiveScheme((SchemeGroups)group);
                return item != null ? item.scheme : 0;
            }
            else
                return 0;
        }

        public static string GetSchemeName(int group)
        {
            // Same guard as GetSchemeView, but it returns the scheme name, or an empty string when
            // there is none.
            if (System.Enum.IsDefined(typeof(SchemeGroups), group))
            {
                ScViewItem item = Env.Instance().EnvIni.GetActiveScheme((SchemeGroups)group);
                return item != null ? item.name : string.Empty;
            }
            else return string.Empty;
        }

        public static string GetDocPeriod()
        {
            // MinValue means no document period is set, so an empty string is returned instead of
            // a formatted period.
            if (PayDoc.PayDoc._ShowPer == DateTime.MinValue)
                return string.Empty;
            return Env.Instance().Utils.PeriodByDate(PayDoc.PayDoc._ShowPer);
        }

        public static bool OpenDocView(string CharCode, DateTime Period, int PeriodType, string parentFormCode)
        {
            // The period type int is cast to EPeriodType unchecked. OpenDoc's defaults apply to
            // the remaining options.
            return Env.Instance().Utils.OpenDoc(CharCode, Period, (EPeriodType)PeriodType, parentFormCode);
        }

        public static bool OpenDocViewRet(string CharCode, DateTime Period, int PeriodType, string parentFormCode)
        {
            // Passes true, true and false in the positions that OpenDocViewRetRW fills with
            // CanDuplicate, retrep and RW.
            return Env.Instance().Utils.OpenDoc(CharCode, Period, (EPeriodType)PeriodType, parentFormCode, true, true, false);
        }

        public static bool OpenDocViewRetRW(string CharCode, DateTime Period, int PeriodType, string parentFormCode, bool CanDuplicate, bool retrep, bool RW)
        {
            return Env.Instance().Utils.OpenDoc(CharCode, Period, (EPeriodType)PeriodType, parentFormCode, CanDuplicate, retrep, RW);
        }

        public static bool ChekDepIdList(List<int> Deps, bool isDeps)
        {
            // Sets Env.Checks to 2 and checks the given list. Env.Utils.Deps is not touched.
            Env.Instance().Checks = 2;
            return Env.Instance().Utils.ChekDepId(Deps, isDeps);
        }
        public static bool ChekDepId(int DepId, bool isDeps)
        {
            // Sets Env.Checks to 1 and resets the shared Env.Utils.Deps to this single department
            // before checking a one-item list.
            Env.Instance().Checks = 1;
            Env.Instance().Utils.Deps.Clear();
            Env.Instance().Utils.Deps.Add(DepId);
            List<int> dep = new List<int>();
            dep.Add(DepId);
            return Env.Instance().Utils.ChekDepId(dep, isDeps);
        }
        public static bool IsCurrFirmJur()
        {
            return ZvitClientInterface.Client.Globals.IsCurrFirmJur;
        }

        public static long GetUserId()
        {
            return ZvitClientInterface.Client.Globals.UserID;
        }

        public static bool IsDemoMode()
        {
            return Env.Instance().EnvIni._IsDemoMode;
        }

        public static bool ClearMidSum()
        {
            // Clears the averaging sums through Env.Utils and always returns true.
            Env.Instance().Utils.ClearMidSum();
            return true;
        }

        public static DataTable GetTabSumForAvg(double person, DateTime dtEmployee, DateTime dtBegVo, int CountMonth,
                                                                int TypeCalc, int part, int subpart, bool isMidDays, int associated)
        {
            // Passes all arguments through unchanged and adds the current firm code as the last
            // argument.
            return Env.Instance().Utils.GetTabSumForAvg(person, dtEmployee, dtBegVo, CountMonth, TypeCalc, part, subpart, isMidDays, associated, GetCurrentFirm());
        }

        public static double ConvertToDouble(object str)
        {
            double ret = 0.0;
            try
            {
                ret = Convert.ToDouble(str);
            }
            catch { ret = 0.0; }
            return ret;
        }

        public static double GetSumMaxFot(DateTime period)
        {
            // Reads the GLOBAL_MAXFOT entry of the global handbook for the given period through
            // GetPercent.
            return EnvrManager.Instance()._EnvrHotSpr._HBGlobal.GetPercent(SPRGLB_NUM.GLOBAL_MAXFOT, period);
        }

        public static double GetRate(DateTime period, int codeValut)
        {
            // The rate is looked up by numeric currency code. The ByCharcode overloads below use
            // the currency's character code.
            return Env.Instance().Utils.GetRate(period, codeValut);
        }
        public static string GetRateExplain(DateTime period, int codeValut)
        {
            return Env.Instance().Utils.GetRateExplain(period, codeValut);
        }

        public static double GetRateByCharcode(DateTime period, string valutCharcode)
        {
            return Env.Instance().Utils.GetRate(period, valutCharcode);
        }

        public static string GetRateExplainByCharcode(DateTime period, string valutCharcode)
        {
            return Env.Instance().Utils.GetRateExplain(period, valutCharcode);
        }

        public static bool IsFB()
        {
            // Each IsXX check resolves IPayBackupMgr anew and asks it about the database kind.
            return (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBackupMgr)) as IPayBackupMgr).IsFB();
        }

        public static bool IsORA()
        {
            return (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBackupMgr)) as IPayBackupMgr).IsORA();
        }
        public static bool IsMS()
        {
            return (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBackupMgr)) as IPayBackupMgr).IsMS();
        }
        public static bool IsPg()
        {
            return (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBackupMgr)) as IPayBackupMgr).IsPg();
        }

        public static bool SetFRTable(DataTable table)
        {
            // Stores the table on Env.Instance().Unit.TableFromFR and always returns true.
            Env.Instance().Unit.TableFromFR = table;
            return true;
        }

        public static double GetNotPaySum(long idpers, DateTime period, bool isBegin)
        {
            // Delegates to IPayCalculate.GetNotPaySumNew with the person, the period and the
            // isBegin flag.
            return (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate).GetNotPaySumNew(idpers, period, isBegin);
        }
    }
}

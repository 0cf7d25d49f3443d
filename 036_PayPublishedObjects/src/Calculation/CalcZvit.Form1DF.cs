/*
 * Builds the quarterly 1ДФ statement table for one organisation. It first loads reference lists:
 * documents, privilege codes, persons, statuses, deduction codes, payment codes and alimony codes.
 * It then walks each person and folds their tax, calculated-income, material-help and alimony
 * amounts into month records in dicMonthTemp. Those records are merged by privilege code into
 * dicPeopleTemp. Alimony collected from all persons becomes extra records for synthetic people
 * with negative TN, one per recipient TIN. Every record is spread over the dtDoc codes into rows
 * written by InsRecord, rows sharing a TAB1_A2 value are folded, rows are renumbered, and the
 * summary counters go into row 0.
 */
using MELVILIA.Config;
using PayInterface.Envr;
using PayInterface.Units;
using PayPublishedObjects.Envr;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PayPublishedObjects.Calculation
{
    public partial class CalcZvit
    {
        /// <summary>
        /// Заповнення випискою для 1ДФ
        /// </summary> 
        /// <param name="firm">код організації</param>
        /// <param name="period">період</param>
        /// <param name="flag">0 - всі юниты, 1 - with 2 - without</param>
        /// <returns>Таблиця</returns>
        public DataTable FillForm2011(long firm, DateTime period, List<int> Check, Byte flag)
        {
            // Source name shared by every debug and error log entry this method writes, including
            // the per-person error logged when a person fails.
            string SourceProcedure = "Calculate 1DF";
            // The environment fetched here carries _Units.TabDeps, which the branches below
            // rewrite and which both person loops read later, so the filter must be settled before
            // FillDsUnit runs.
            _Envr = EnvrManager.Instance().GetEnvr(firm);

            // The unit filter is rebuilt from flag only outside the local version. Flag 1 keeps
            // the first listed code as the branch and flag 2 keeps only the listed persons.
            if (Check == null && !MELVILIAEnvironment.CheckIsLocalVersion() && flag == 0)
            {
                // With no list, clearing leaves branch at 0 for FillDsUnit and no entry under
                // false, so the first pass skips no one by CODE.
                _Envr._Units.TabDeps.Clear();
            }
            // with
            if (Check != null && !MELVILIAEnvironment.CheckIsLocalVersion() && flag == 1)
            {
                _Envr._Units.TabDeps.Clear();
                // The whole list is stored under true, but only its first element is used later,
                // as the branch passed to FillDsUnit.
                _Envr._Units.TabDeps.Add(true, Check);
            }
            // without
            if (Check != null && !MELVILIAEnvironment.CheckIsLocalVersion() && flag == 2)
            {
                _Envr._Units.TabDeps.Clear();
                // With only the false entry present, branch stays 0 and the persons are filtered
                // one by one by CODE in the first pass.
                _Envr._Units.TabDeps.Add(false, Check);
            }

            // The debug entry is written before any query runs, so a failure in a later query
            // still leaves the firm and period in the log.
            Logger.LogDebug(SourceProcedure, System.Environment.NewLine + DateTime.Now.ToString() + " Початок розрахунку звіту 1ДФ" + System.Environment.NewLine + "Код організації: " + firm + ", Період розрахунку: " + period.ToShortDateString());
            
            // Result table: the first four columns identify the person, each TAB1_* set holds one
            // statement row, and PSH through VZB_BASE are summary columns filled only in row 0 at
            // the end.
            DataTable Table1DF = new DataTable();

            Table1DF.Columns.Add("TN", typeof(Int32));      // внутрішній код особи в Т/Н
            Table1DF.Columns.Add("CODE", typeof(Int32));    // ідентифікаційний номер
            Table1DF.Columns.Add("CARDCODE", typeof(Int32));    // номер алікаційної картки
            Table1DF.Columns.Add("RECNO", typeof(Int32));   // внутрішній код особи в масиві персонала підприємства

            Table1DF.Columns.Add("TAB1_A1", typeof(Int32));         // № н/п
            Table1DF.Columns.Add("TAB1_A2", typeof(String));        // заявник
            Table1DF.Columns.Add("TAB1_A21", typeof(String));       // Реквізити
            Table1DF.Columns.Add("TAB1_A5", typeof(Int32));         // Тип 
            Table1DF.Columns.Add("TAB1_A51", typeof(String));       // Тип
            Table1DF.Columns.Add("TAB1_A6", typeof(DateTime));      // дата прийняття на роботу
            Table1DF.Columns.Add("TAB1_A7", typeof(DateTime));      // дата звільнення з роботи
            Table1DF.Columns.Add("TAB1_A8", typeof(Int32));         // код пільговика
            Table1DF.Columns.Add("TAB1_A81", typeof(String));       // Пільги
            Table1DF.Columns.Add("TAB1_OZNAKA", typeof(Int32));     //ознака роботи
            Table1DF.Columns.Add("TAB1_NNPP", typeof(Int32));       // номер позначки по порядку
            Table1DF.Columns.Add("TAB1_A31", typeof(Decimal));      // сума виплати + доп. витрати на звітний квартал 
            Table1DF.Columns.Add("TAB1_A3", typeof(Decimal));       // сума виплати + доп. витрати наросташим підсумком з початку року 
            Table1DF.Columns.Add("TAB1_A41", typeof(Decimal));      // сума обчисленого та утриманого ПДФО (нараховано та сплачено) на звітний квартал
            Table1DF.Columns.Add("TAB1_A4", typeof(Decimal));       // сума обчисленого ПДФО (нараховано та сплачено) наросташим підсумком з початку року
            Table1DF.Columns.Add("PSH", typeof(Int32));             // к-ть працівників, які не є платниками
            Table1DF.Columns.Add("PS", typeof(Int32));              // к-ть відомостей не рахувати на контр. сум
            Table1DF.Columns.Add("KK", typeof(Int32));              // к-ть рядків податкової відомості
            Table1DF.Columns.Add("KF", typeof(Int32));              // к-ть аркушів
            Table1DF.Columns.Add("N5", typeof(String));             // № 5
            Table1DF.Columns.Add("N4", typeof(String));             // № 4
            Table1DF.Columns.Add("N3", typeof(String));             // № 3
            Table1DF.Columns.Add("PN", typeof(Int32));              // № виписки
            Table1DF.Columns.Add("VZB", typeof(Decimal));           // всього нарахованої винагороди
            Table1DF.Columns.Add("VZB_PAY", typeof(Decimal));       // з неї сплачено у грош. та натур. формі
            Table1DF.Columns.Add("VZB_BASE", typeof(Decimal));      // з неї сума доходу від здійсн незалеж діяльності (20% від 10 МЗП)

            // Report part code passed to the privilege, status, and deduction-code queries, so all
            // of them are scoped to the same part.
            string partTax = "J0500103";

            _Envr = EnvrManager.Instance().GetEnvr(firm);

            // cntP, cntPSPayments and NewCardNum keep growing across all persons. The keys of
            // dicMonthTemp, dicPFUtemp and dicPeopleTemp therefore do not repeat within one call,
            // even though the first two dictionaries are cleared for each person.
            int cntP = 1;           // лічильник записів по місяцях
            int cntPSPayments = 1;  // лічильник записів, зведених за пільгою
            int NewCardNum = 1;     // лічильник записів по людях
            int chetchik = 0;       // позиція знайденого запису
            int nN = 1;             // номер рядка по порядку
            int cntPSSRows = 0;     // к-ть працівників, які не є платниками ( тільки ПСП )
            int cntPStaff = 0;      // к-ть працівників всього (з тимчасовою)
            int cntPSP = 0;         // к-ть фізичних осіб у звіті
            int TN = 0;             // внутрешній код поточного сотрудника
            int BegMonth = 0;       // перший місяць звітного кварталу
            int CalculatedMonth = 0;    // звітний місяць
            int BegYear = 0;        // рік початку звітного періоду
            int CalculatedYear = 0;     // звітний рік
            int MonthBegin = 0;     // місяць нарахування
            int TypYearBegin = 0;   // рік нарахування
            int MonthEnd = 0;       // місяць розрахунку
            int YearEnd = 0;        // рік розрахунку

            double dSumAlim = 0;
            double dSump1 = 0;
            double dSump2 = 0;
            double dSump3 = 0;
            double dSump4 = 0;
            // summa3All and summa3Allcalcmonth are never reset per person; they total the whole
            // firm and end up in VZB, VZB_PAY and VZB_BASE of row 0.
            decimal summa3All = 0;
            decimal summa3Allcalcmonth = 0;
            string tin = " ";
            // maxsum is the cap used by the material-help split and by the DOX 150 limit below;
            // the year switch always overwrites this starting value.
            double maxsum = 1500;
            bool control8 = false;
            // tts collects distinct TINs of written rows, and its size becomes KF through cntPSP;
            // ttss collects TINs of counted staff and of code 102 rows, and its count becomes PS.
            List<string> tts = new List<string>();
            List<string> ttss = new List<string>();
            TRepUnitData sUnitData = new TRepUnitData();
            // SRow holds the accrual month, accrual year, calculation month, calculation year and
            // DOX of the row being processed. After a loop it still holds the last row's values,
            // and the material-help rows added after that loop reuse them as their keys.
            object[] SRow = new object[5];

            DataTable DoxTable = new DataTable();
            DataTable arr = new DataTable();
            DataTable DsOstTax = new DataTable();
            DataTable DsTemp = new DataTable();
            // DsTemp is the per-person scratch list of amounts keyed by TN, DOX, both month/year
            // pairs and CDVO; it is cleared at the start of each person and routed into month
            // records afterwards.
            DsTemp.Columns.Add("TN", typeof(Int64));
            DsTemp.Columns.Add("DOX", typeof(Int32));
            DsTemp.Columns.Add("ACCMONTH", typeof(Int32));
            DsTemp.Columns.Add("ACCYEAR", typeof(Int32));
            DsTemp.Columns.Add("CALCMONTH", typeof(Int32));
            DsTemp.Columns.Add("CALCYEAR", typeof(Int32));
            DsTemp.Columns.Add("SUM", typeof(Double));
            DsTemp.Columns.Add("CDVO", typeof(Int64));
            List<string> Tins = new List<string>();
            // dicPeopleAll maps TN to person data and later also maps negative TNs to alimony
            // recipients; dicMonthTemp and dicPFUtemp are per-person stages, while dicPeopleTemp
            // collects the merged records of every person.
            Dictionary<Int32, TRepUnitData> dicPeopleAll = new Dictionary<Int32, TRepUnitData>();
            Dictionary<Int32, TTempReport> dicMonthTemp = new Dictionary<Int32, TTempReport>();
            Dictionary<Int32, TTempReport> dicPFUtemp = new Dictionary<Int32, TTempReport>();
            Dictionary<Int32, TTempReport> dicPeopleTemp = new Dictionary<Int32, TTempReport>();

            // alims totals alimony by recipient TIN across all persons; each entry later becomes
            // one synthetic person with its own record.
            Dictionary<string, sAlim> alims = new Dictionary<string, sAlim>();
            Dictionary<int, List<int>> privilages = new Dictionary<int, List<int>>();
            // Builds a map from privilege NUM to its distinct CODEs for GetNumPrivilage; rows
            // missing either value are skipped, and a repeated pair is stored once.
            foreach (DataRow DR in db.GetCodePrivilages(firm, partTax).Rows)
            {
                if (DR["NUM"] != DBNull.Value && DR["CODE"] != DBNull.Value)
                {
                    Int32 NUM = Convert.ToInt32(DR["NUM"].ToString());
                    Int32 CODE = Convert.ToInt32(DR["CODE"].ToString());
                    if (!privilages.ContainsKey(NUM))
                        privilages.Add(NUM, new List<Int32>());
                    if (!privilages[NUM].Contains(CODE))
                        privilages[NUM].Add(CODE);
                }
            }

            // Fixed caps apply for the listed years; 2015 and every other year take the default
            // formula.
            switch (period.Year)
            {
                case 2012:
                    maxsum = 1500;
                    break;
                case 2013:
                    maxsum = 1610;
                    break;
                case 2014:
                    maxsum = 1710;
                    break;
                case 2016:
                    maxsum = 1930;
                    break;
                case 2017:
                    maxsum = 2240;
                    break;
                default:
                    // Reads a global percent value for 1 January of the period year, multiplies it
                    // by 1.4 and rounds to tens. For example, a value of 1378 gives 1378 × 1.4 =
                    // 1929.2, then /10 = 192.92, which rounds to 193, and × 10 = 1930.
                    maxsum = Math.Round((EnvrManager.Instance()._EnvrHotSpr._HBGlobal.GetPercent(SPRGLB_NUM.TITAREAGLB, new DateTime(period.Year, 1, 1))) * 1.4 / 10) * 10;
                    break;
            }

            // год
            BegYear = period.Year;
            CalculatedYear = period.Year; // звітний рік 

            // beginTax and endTax bound the tax, calculation, alimony and quarter material-help
            // queries; endTax is the period itself.
            DateTime beginTax = DateTime.MinValue;
            DateTime endTax = DateTime.MinValue;


            // квартал
            switch (period.Month)
            {
                // Only quarter-end months are handled. Any other month leaves BegMonth and
                // CalculatedMonth at 0 and beginTax at DateTime.MinValue, so the queries start
                // from that minimum. AddMonths keeps the day where it can: 31 March gives 31
                // January, and 30 June gives 30 April.
                case 3:
                    BegMonth = 1;
                    CalculatedMonth = 3; // звітний місяць
                    beginTax = period.AddMonths(-2);
                    break;
                case 6:
                    BegMonth = 4;
                    CalculatedMonth = 6;
                    beginTax = period.AddMonths(-2);
                    break;
                case 9:
                    BegMonth = 7;
                    CalculatedMonth = 9;
                    beginTax = period.AddMonths(-2);
                    break;
                case 12:
                    BegMonth = 10;
                    CalculatedMonth = 12;
                    beginTax = period.AddMonths(-2);
                    break;
            }
            endTax = period;
            DataTable Documents = new DataTable();
            DataTable dtDoc = new DataTable();
            // Each document from FillDox becomes a dtDoc row. Its NUM is the code matched against
            // DOX, and its POS is the zero-based position that indexes every dSumArr below, so the
            // document order fixes the slot layout.
            Documents = db.FillDox(firm, period);
            dtDoc.Columns.Add("DT_BEG", typeof(DateTime));
            dtDoc.Columns.Add("POS", typeof(Int32));
            dtDoc.Columns.Add("NUM", typeof(Int32));
            dtDoc.Columns.Add("RSUM", typeof(Double));
            Int32 i = 0;
            //Масив документов
            foreach (DataRow DR in Documents.Rows)
            {
                DataRow nDR = dtDoc.NewRow();
                nDR["DT_BEG"] = DR["DT_BEG"];
                nDR["POS"] = i;
                nDR["NUM"] = DR["NUM"];
                nDR["RSUM"] = 0;
                dtDoc.Rows.Add(nDR);
                i++;
            }
            // branch stays 0 unless a list was stored under true by flag 1 or was already present.
            Int32 branch = 0;
            if (_Envr._Units.TabDeps.Count != 0 && _Envr._Units.TabDeps.ContainsKey(true))
            {
                branch = _Envr._Units.TabDeps[true][0];
            }
            //Масив людей
            DoxTable = db.FillDsUnit(firm, branch);
            // First pass: builds person data for every unit. A unit whose conversion throws is
            // skipped silently by the empty catch. Because Add throws on a duplicate key, a
            // repeated TN keeps its first entry.
            foreach (DataRow DRUnit in DoxTable.Rows)
            {
                try
                {
                    // The "without" list (the persons ticked in the grid, see PayZvitReportLoader.Check_Lan)
                    // keeps only the persons whose CODE is in it.
                    if (_Envr._Units.TabDeps.ContainsKey(false))
                    {
                        if(!_Envr._Units.TabDeps[false].Contains(Convert.ToInt32(DRUnit["CODE"].ToString())))
                        {
                            continue;
                        }
                    }

                    sUnitData = new TRepUnitData();
                    // TN is read without a null check, so a null TN throws and that unit is
                    // skipped by the catch.
                    sUnitData.iTn = Convert.ToInt32(DRUnit["TN"]);
                    sUnitData.sName = Convert.ToString(DRUnit["NAME"]);
                    if ((DRUnit["NUM"] != null) && (DRUnit["NUM"] != DBNull.Value))
                    {
                        sUnitData.sTin = Convert.ToString(DRUnit["NUM"]);
                    }
                    if ((DRUnit["CODE"] != null) && (DRUnit["CODE"] != DBNull.Value))
                    {
                        sUnitData.iIdpers = Convert.ToInt64(DRUnit["CODE"]);
                    }
                    if ((DRUnit["DATEADD"] != null) && (DRUnit["DATEADD"] != DBNull.Value))
                    {
                        sUnitData.dtEmployment = Convert.ToDateTime(DRUnit["DATEADD"]);
                    }
                    // A missing dismissal date is stored as DateTime.MinValue; the other optional
                    // fields are left unset when their column is null.
                    if ((DRUnit["DATEEND"] != null) && (DRUnit["DATEEND"] != DBNull.Value))
                    {
                        sUnitData.dtDismiss = Convert.ToDateTime(DRUnit["DATEEND"]);
                    }
                    else
                    {
                        sUnitData.dtDismiss = DateTime.MinValue;
                    }
                    if ((DRUnit["SERDOC"] != null) && (DRUnit["SERDOC"] != DBNull.Value))
                    {
                        sUnitData.sPasSeries = Convert.ToString(DRUnit["SERDOC"]);
                    }
                    if ((DRUnit["NUMDOC"] != null) && (DRUnit["NUMDOC"] != DBNull.Value))
                    {
                        sUnitData.sPasNumber = Convert.ToString(DRUnit["NUMDOC"]);
                    }
                    if ((DRUnit["SPSOST"] != null) && (DRUnit["SPSOST"] != DBNull.Value))
                    {
                        sUnitData.iType = Convert.ToInt32(DRUnit["SPSOST"]);
                    }
                    if ((DRUnit["ststrax"] != null) && (DRUnit["ststrax"] != DBNull.Value))
                    {
                        sUnitData.proc = Convert.ToInt32(DRUnit["ststrax"]);
                    }
                    dicPeopleAll.Add(sUnitData.iTn, sUnitData);
                }
                catch
                {

                }
            }
            //Відбираємо список людей в спісанні юнітов в тимчасові
            DataTable DTStSostRecords = new DataTable();
            // The NUM values returned for mask 4 form Sostlst, which later decides whether a
            // person adds to cntPSSRows or to the staff count.
            Int32 mask = 4;
            DTStSostRecords = db.FillSpSost(firm, partTax, mask);
            List<Int32> Sostlst = new List<Int32>();
            foreach (DataRow DRStatus in DTStSostRecords.Rows)
            {
                Sostlst.Add(Convert.ToInt32(DRStatus["NUM"]));
            }

            //Список видів ЗАРАХУВАНЬ
            DataTable DsOpers = new DataTable();
            // The CDVO codes of the deduction list are joined with commas, so rows 5 and 7 give
            // "5,7". The string filters DsOstTax, and when it is empty it stops the person loop.
            DsOpers = db.FillDsDeducate(firm, partTax, 2);
            //Список видів відрахувань
            string line = string.Empty;
            if (DsOpers.Rows.Count > 0)
            {
                foreach (DataRow DR in DsOpers.Rows)
                {
                    if (string.IsNullOrEmpty(line))
                    {
                        line = Convert.ToString(DR["CDVO"]);
                    }
                    else
                    {
                        line = line + "," + Convert.ToString(DR["CDVO"]);
                    }
                }
            }
            // The first document's date decides which code set applies (years 2005–2010 or later)
            // throughout the method. dtDoc must have at least one row, or Rows[0] throws before
            // any person is processed.
            DateTime dateDocA = Convert.ToDateTime(dtDoc.Rows[0].ItemArray[0]);
            // DoxN, the part number for that date, is passed to the alimony-code, calculation and
            // material-help queries.
            Int32 DoxN = _Envr._TableEntriece.GetPartDox(dateDocA);
            //Список видів відрахувань по аліментах
            string lineAlims = string.Empty;
            // For document years up to 2004, lineAlims stays empty and no alimony code list is
            // loaded.
            if (dateDocA.Year > 2004)
            {
                Int32 alimCode = 0;
                DataTable alimsOut = new DataTable();
                if (dateDocA.Year > 2004 && dateDocA.Year <= 2010)
                {
                    alimCode = 29;
                }
                else if (dateDocA.Year > 2010)
                {
                    alimCode = 140;
                }
                alimsOut = db.FillDataSetAlimVO(firm, DoxN, alimCode);

                if (alimsOut.Rows.Count > 0)
                {
                    foreach (DataRow DR in alimsOut.Rows)
                    {
                        if (string.IsNullOrEmpty(lineAlims))
                        {
                            lineAlims = Convert.ToString(DR["CDVO"]);
                        }
                        else
                        {
                            lineAlims = lineAlims + "," + Convert.ToString(DR["CDVO"]);
                        }
                    }
                }
            }

            //Список видів ПСП
            string linePSP = "";
            // Codes whose char code is ВЗБ are joined into linePSP. DsTax holds their tax rows for
            // the quarter and feeds summa3All and summa3Allcalcmonth, and linePSP also scopes the
            // past-base query.
            DataTable DsCodesPsp = db.GetVoByFirmAndCharcode(firm, "ВЗБ");
            if (DsCodesPsp.Rows.Count > 0)
            {
                foreach(DataRow SR in DsCodesPsp.Rows)
                {
                    if (string.IsNullOrEmpty(linePSP))
                    {
                        linePSP = Convert.ToString(SR["CODE"]);
                    }
                    else
                    {
                        linePSP = linePSP + "," + Convert.ToString(SR["CODE"]);
                    }
                }
            }
            DataTable DsTax = db.FillDataSetTax(firm, 0, beginTax, endTax, linePSP);

            Logger.LogDebug(SourceProcedure, "Код організації: " + firm + " Внутрішній код ВЗБ: " + linePSP + ". Дата початку: " + beginTax.ToShortDateString() + ". Дата кінця: " + endTax.ToShortDateString() + System.Environment.NewLine + " Знайдено рядків: " + DsTax.Rows.Count);
            
            //Список р/с відрахувань
            DsOstTax = db.FillDataSetTax(firm, 0, beginTax, endTax, line);
            // DsOstCalc covers the quarter, while DsOstMatHelp starts on 1 January of the period
            // year, so year-to-date material help can be split into earlier months and the quarter
            // below.
            DataTable DsOstCalc = db.FillDataSetCalc(firm, 0, DoxN, beginTax, endTax);
            DataTable DsOstMatHelp = db.FillMatHelp(firm, 0, DoxN, new DateTime(period.Year, 1, 1), endTax);

            DataTable DsMatHelpAlims = new DataTable();
            // The codes returned for 150 select the material-help rows that feed the DOX 150 cap.
            // With no codes, dsOstMatHelpAlims stays an empty table and its step is skipped.
            DsMatHelpAlims = db.FillDataSetAlimVO(firm, DoxN, 150);
            string lineMatHelpAlims = string.Empty;
            if (DsMatHelpAlims.Rows.Count > 0)
            {
                foreach (DataRow DR in DsMatHelpAlims.Rows)
                {
                    if (string.IsNullOrEmpty(lineMatHelpAlims))
                    {
                        lineMatHelpAlims = Convert.ToString(DR["CDVO"]);
                    }
                    else
                    {
                        lineMatHelpAlims = lineMatHelpAlims + "," + Convert.ToString(DR["CDVO"]);
                    }
                }
            }
            DataTable dsOstMatHelpAlims = new DataTable();
            if (lineMatHelpAlims != string.Empty)
            {
                dsOstMatHelpAlims = db.FillMatHelp(firm, 0, DoxN, beginTax, endTax, lineMatHelpAlims);
            }

            #region CalculatePerson
            //******************************************************
            //Основной лоооооооооооооооооооооооооооооооооооооооп
            foreach (DataRow DRUnit in DoxTable.Rows)
            {
                // Any exception inside a person is logged and the loop moves on to the next
                // person. What earlier persons added to the shared totals, alims and dicPeopleTemp
                // is kept, and so is anything this person added to the totals before the failure.
                try
                {
                    //Створення масиву працівників
                    TN = Convert.ToInt32(DRUnit["TN"]);
                    // A TN dropped by the first pass is missing from dicPeopleAll, so this lookup
                    // throws and the person is logged and skipped.
                    sUnitData = dicPeopleAll[TN];
                    if(sUnitData.iTn != TN)
                    {
                        continue;
                    }

                    TTempReport TempMonth = new TTempReport();

                    // The per-person scratch state is reset here, but the key counters, totals and
                    // alims carry over to the next person.
                    DsTemp.Clear();
                    arr.Clear();

                    dicPFUtemp.Clear();
                    dicMonthTemp.Clear();        // по месяцам

                    for (Int32 j = 0; j < SRow.Length; j++)
                    {
                        SRow[j] = null;
                    }
                    Tins.Clear();

                    // This is a break, not a continue: an empty deduction list ends the whole loop
                    // at the first person, before any person adds a record.
                    if (string.IsNullOrEmpty(line)) break;  // если справочник начислений пуст, то и данных в этой таблице нет

                    // заполняем налоговые данные по каждому работнику таблицы плательщиков
                    // из временной таблицы
                    TTaxIndex TIndex = new TTaxIndex();
                    Boolean dcondition = false;
                    DateTime datetimeBegin = DateTime.MinValue;
                    DateTime datetimeEnd = DateTime.MinValue;
                    DateTime testAcc = DateTime.MinValue;
                    DateTime testCalc = DateTime.MinValue;
                    bool isRetro = false;
                    DataTable dtRetroPrivilagesBase = new DataTable();
                    // Holds the firm total before this person, so the debug line can show this
                    // person's own share as the difference.
                    decimal minusRetroPrivilagesBase = summa3Allcalcmonth;
                    string querySumCalcMonthTax = "";

                    //****************************************
                    foreach (DataRow DR in DsTax.Select( " TN = " + TN.ToString() ))
                    {
                        // Rows whose ACC date is after their CALC date are treated as retroactive.
                        // Only a row later than every retroactive row seen so far for this person
                        // (compared by CALC, then ACC) fetches a new past base.
                        if (Convert.ToDateTime(DR["ACC"]) > Convert.ToDateTime(DR["CALC"]))
                        {
                            if (Convert.ToDateTime(DR["CALC"]) > testCalc || (Convert.ToDateTime(DR["CALC"]) >= testCalc && Convert.ToDateTime(DR["ACC"]) > testAcc))
                            {
                                testCalc = Convert.ToDateTime(DR["CALC"]);
                                testAcc = Convert.ToDateTime(DR["ACC"]);
                                // The past base uses this person's TN, the dates of that latest
                                // retroactive row, and the ВЗБ code list.
                                dtRetroPrivilagesBase = db.GetPastBase(firm, TN, testCalc, testAcc, linePSP);
                                isRetro = true;
                            }
                        }
                        // Every row adds RSUM to summa3All and RSUMCALC to summa3Allcalcmonth. On
                        // a freshly fetched retroactive row, the pastbase of the last base row is
                        // subtracted once, so RSUMCALC 1000 with pastbase 300 adds 700, and
                        // isRetro is cleared so later rows are not reduced again.
                        summa3All = summa3All + (decimal)DR["RSUM"];
                        querySumCalcMonthTax += System.Environment.NewLine + "Тн " + TN + " " + ((decimal)DR["RSUMCALC"]).ToString() + " " + ((DateTime)DR["ACC"]).ToShortDateString() + " " + ((DateTime)DR["CALC"]).ToShortDateString();
                        if (!isRetro)
                        {
                            summa3Allcalcmonth = summa3Allcalcmonth + (decimal)DR["RSUMCALC"];
                        }
                        else
                        {
                            summa3Allcalcmonth = summa3Allcalcmonth + (decimal)DR["RSUMCALC"];
                            if (dtRetroPrivilagesBase != null && dtRetroPrivilagesBase.Rows.Count > 0) {
                                DataRow drRetro = dtRetroPrivilagesBase.Rows[dtRetroPrivilagesBase.Rows.Count - 1];
                                summa3Allcalcmonth = summa3Allcalcmonth - (decimal)drRetro["pastbase"];
                                querySumCalcMonthTax += System.Environment.NewLine + "Тн " + TN + " - " + ((decimal)drRetro["pastbase"]).ToString();
                            }
                            isRetro = false;
                        }
                    }
                    // The log shows each row's RSUMCALC and dates, then this person's share and
                    // the running firm total.
                    Logger.LogDebug("Calculate 1DF", querySumCalcMonthTax + System.Environment.NewLine + "Тн №" + TN + " сумма " + (summa3Allcalcmonth - minusRetroPrivilagesBase) + "; загально = " + summa3Allcalcmonth);

                    // Each deduction row of this person creates or updates one record in
                    // dicMonthTemp, and adds a zero-sum DsTemp row that later routes amounts to
                    // that record.
                    foreach (DataRow DR in DsOstTax.Select( " TN = " + TN.ToString() ))
                    {
                        try
                        {
                            if (dcondition)
                            {
                                MonthBegin = -1;
                                TypYearBegin = -1;
                                MonthEnd = -1;
                                YearEnd = -1;
                                dcondition = false;

                                datetimeBegin = DateTime.MinValue;
                                datetimeEnd = DateTime.MinValue;
                                TIndex.iPrivilage = 0;
                                TIndex.dSum = 0;
                                TIndex.dSumPrivilage = 0;
                                TIndex.dSumHelp = 0;
                            }
                            else
                            {
                                //-- корректирующие остатки--
                                //Місяць початку
                                MonthBegin = Convert.ToDateTime(DR["ACC"]).Month;
                                //Рік початку
                                TypYearBegin = Convert.ToDateTime(DR["ACC"]).Year;
                                //Місяць кінця
                                MonthEnd = Convert.ToDateTime(DR["CALC"]).Month;
                                //Рік кінця
                                YearEnd = Convert.ToDateTime(DR["CALC"]).Year;
                                // The date is built from year and month, whatever the culture.
                                datetimeBegin = new DateTime(TypYearBegin, MonthBegin, 1);
                                datetimeEnd = new DateTime(YearEnd, MonthEnd, 1);

                                // Missing values count as 0. iPrivilage selects the branch of the
                                // switches below: −1, 0, or any other code.
                                TIndex.iPrivilage = DR["PRIVILAGE"] == DBNull.Value ? 0 : Convert.ToInt32(DR["PRIVILAGE"]);
                                TIndex.dSum =
                                    DR["RSUM"] == DBNull.Value ? 0 : Convert.ToDouble(DR["RSUM"]);
                                TIndex.dSumPrivilage =
                                    DR["RSUMPRIVILAGE"] == DBNull.Value ? 0 : Convert.ToDouble(DR["RSUMPRIVILAGE"]);

                                TIndex.dSumHelp = DR["RSUM1"] == DBNull.Value ? 0 : Convert.ToDouble(DR["RSUM1"]);

                                DataRow nnDR = DsTemp.NewRow();
                                nnDR["TN"] = TN;
                                // The zero-sum DsTemp row gets DOX 101 after 2010 and 1 otherwise,
                                // giving the document loop a row on the main income code for this
                                // record's months.
                                if (dateDocA.Year > 2010)
                                {
                                    nnDR["DOX"] = 101; // sDOX;
                                }
                                else
                                {
                                    nnDR["DOX"] = 1; // sDOX;
                                }
                                nnDR["ACCMONTH"] = MonthBegin;
                                nnDR["ACCYEAR"] = TypYearBegin;
                                nnDR["CALCMONTH"] = MonthEnd;
                                nnDR["CALCYEAR"] = YearEnd;
                                nnDR["SUM"] = 0;
                                nnDR["CDVO"] = DR["CDVO"]; // sNDOLG;
                                DsTemp.Rows.Add(nnDR);
                            }

                            // Looks first for a record with both the same accrual and calculation
                            // months, then for one with only this calculation month. The result is
                            // used as a key of dicMonthTemp, with −1 meaning no match.
                            chetchik = IsMonthExists(dicMonthTemp, TN, MonthBegin, TypYearBegin, MonthEnd, YearEnd);

                            if (chetchik == -1) chetchik = IsMonthExists(dicMonthTemp, TN, MonthEnd, YearEnd);

                            if (chetchik != -1)
                            {
                                TempMonth = dicMonthTemp[chetchik];
                                // The privilege code depends on how the accrual month compares
                                // with the calculation month. An earlier accrual gives 0. A later
                                // one gives 1 (for −1) or GetNumPrivilage's value (for other
                                // codes) only when RSUMPRIVILAGE is non-zero. The same month gives
                                // 1 for a positive privileged sum when the code is −1 or 0, and
                                // GetNumPrivilage's value otherwise. The same switch is repeated
                                // for new records, so both copies must change together.
                                switch (TIndex.iPrivilage)
                                {
                                    case -1:             // ---- запись
                                        if (datetimeBegin < datetimeEnd)
                                        {
                                            TempMonth.iCodePrivilage = 0;
                                        }
                                        else if (datetimeBegin > datetimeEnd)
                                        {
                                            TempMonth.iCodePrivilage = 0;
                                            if (TIndex.dSumPrivilage == 0) TempMonth.iCodePrivilage = 0;
                                            else TempMonth.iCodePrivilage = 1;
                                        }
                                        else
                                        {
                                            TempMonth.iCodePrivilage = TIndex.dSumPrivilage > 0 ? 1 : 0;
                                        }
                                        break;
                                    case 0:
                                        TempMonth.iCodePrivilage = TIndex.dSumPrivilage > 0 ? 1 : 0;
                                        break;
                                    default:             // ---- зачисление
                                        if (datetimeBegin < datetimeEnd)
                                        {
                                            TempMonth.iCodePrivilage = 0;
                                        }
                                        else if (datetimeBegin > datetimeEnd)
                                        {
                                            if (TIndex.dSumPrivilage == 0) TempMonth.iCodePrivilage = 0;
                                            else TempMonth.iCodePrivilage = GetNumPrivilage(privilages, TIndex.iPrivilage);
                                        }
                                        else
                                        {
                                            TempMonth.iCodePrivilage = 0;
                                            TempMonth.iCodePrivilage = GetNumPrivilage(privilages, TIndex.iPrivilage);
                                        }
                                        break;
                                }
                                // An existing record keeps adding tax and help sums, and the last
                                // row's privilege code replaces the earlier one; dSum is not
                                // changed here.
                                TempMonth.dSumTax += TIndex.dSum;
                                TempMonth.dSumHelp += TIndex.dSumHelp;
                                dicMonthTemp[chetchik] = TempMonth;
                            }
                            else
                            {
                                // A new record gets a dSumArr of TMPREPLEN slots indexed by dtDoc
                                // POS, starts with this row's tax and help, and is stored under
                                // the next cntP value.
                                TempMonth.iTn = sUnitData.iTn;
                                TempMonth.iDox = 0;
                                TempMonth.iAccMonth = MonthBegin;
                                TempMonth.iAccYear = TypYearBegin;
                                TempMonth.iCalcMonth = MonthEnd;
                                TempMonth.iCalcYear = YearEnd;
                                TempMonth.dSumArr = new double[TMPREPLEN];
                                switch (TIndex.iPrivilage)
                                {
                                    case -1:             // ---- запись
                                        if (datetimeBegin < datetimeEnd)
                                        {
                                            TempMonth.iCodePrivilage = 0;
                                        }
                                        else if (datetimeBegin > datetimeEnd)
                                        {
                                            TempMonth.iCodePrivilage = 0;
                                            if (TIndex.dSumPrivilage == 0) TempMonth.iCodePrivilage = 0;
                                            else TempMonth.iCodePrivilage = 1;
                                        }
                                        else
                                        {
                                            TempMonth.iCodePrivilage = TIndex.dSumPrivilage > 0 ? 1 : 0;
                                        }
                                        break;
                                    case 0:
                                        TempMonth.iCodePrivilage = TIndex.dSumPrivilage > 0 ? 1 : 0;
                                        break;
                                    default:             // ---- зачисление
                                        if (datetimeBegin < datetimeEnd)
                                        {
                                            TempMonth.iCodePrivilage = 0;
                                        }
                                        else if (datetimeBegin > datetimeEnd)
                                        {
                                            if (TIndex.dSumPrivilage == 0) TempMonth.iCodePrivilage = 0;
                                            else TempMonth.iCodePrivilage = GetNumPrivilage(privilages, TIndex.iPrivilage);
                                        }
                                        else
                                        {
                                            TempMonth.iCodePrivilage = 0;
                                            TempMonth.iCodePrivilage = GetNumPrivilage(privilages, TIndex.iPrivilage);
                                        }
                                        break;
                                }
                                TempMonth.dSum = 0;
                                TempMonth.dSumTax = TIndex.dSum;
                                TempMonth.dSumHelp = TIndex.dSumHelp;
                                dicMonthTemp[cntP++] = TempMonth;
                            }
                        }
                        catch (Exception EX)
                        {
                            
                        }
                    }
                    
                    // обчисленна сума
                    foreach (DataRow DR in DsOstCalc.Select("TN = " + sUnitData.iTn.ToString()))
                    {
                        // Calculated amounts are merged into DsTemp by TN, both month/year pairs,
                        // CDVO and DOX; a match adds RSUM, and otherwise a new row is added.
                        SRow[0] = Convert.ToDateTime(DR["ACC"]).Month;
                        SRow[1] = Convert.ToDateTime(DR["ACC"]).Year;
                        SRow[2] = Convert.ToDateTime(DR["CALC"]).Month;
                        SRow[3] = Convert.ToDateTime(DR["CALC"]).Year;
                        SRow[4] = DR["DOX"];
                        DataRow[] rr = DsTemp.Select(" TN=" + sUnitData.iTn.ToString() + " AND ACCMONTH=" + SRow[0] + " AND ACCYEAR=" + SRow[1] + " AND CALCMONTH=" + SRow[2] + " AND CALCYEAR=" + SRow[3] + " AND CDVO=" + DR["CDVO"] + " AND DOX=" + SRow[4]);
                        DataRow odRow = null;
                        if (rr.Length != 0)
                        {
                            odRow = rr[0];
                        }
                        if (odRow != null)
                        {
                            odRow["SUM"] = Convert.ToDouble(odRow["SUM"]) + Convert.ToDouble(DR["RSUM"]);
                        }
                        else
                        {
                            DataRow nnDR = DsTemp.NewRow();
                            nnDR["TN"] = sUnitData.iTn;
                            nnDR["DOX"] = DR["DOX"]; // sDOX;
                            nnDR["ACCMONTH"] = SRow[0];
                            nnDR["ACCYEAR"] = SRow[1];
                            nnDR["CALCMONTH"] = SRow[2];
                            nnDR["CALCYEAR"] = SRow[3];
                            nnDR["SUM"] = DR["RSUM"];
                            nnDR["CDVO"] = DR["CDVO"]; // sNDOLG;
                            // A DOX 127 row whose CDVO is not in VoInListener(firm, 3, 11, …) is
                            // stored as 1271, which the statement loop taxes by its own formula
                            // and writes as 127. The lookup above uses the DOX from DR, so a later
                            // DOX 127 row does not match a stored 1271 row, and each such row
                            // stays separate.
                            if (DR["DOX"].ToString() == "127" && !VoInListener(firm, 3, 11, Int32.Parse(DR["CDVO"].ToString())))
                            {
                                nnDR["DOX"] = 1271;
                            }
                            DsTemp.Rows.Add(nnDR);
                        }
                    }

                    DateTime periodMATH = DateTime.MinValue;
                    // periodMATH stays DateTime.MinValue unless the period is a quarter-end month
                    // in years 2001–2999, so the material-help split runs only for such periods
                    // from September 2011 on.
                    if (period.Year > 2000 && period.Year < 3000)
                    {
                        if (period.Month == 3 || period.Month == 6 || period.Month == 9 || period.Month == 12)
                        {
                            periodMATH = period;
                        }
                    }

                    if (periodMATH >= new DateTime(2011, 9, 1))
                    {
                        double SummaPostupleniye = 0;
                        double SumGroupVichet = 0;
                        // For year-to-date material help, rows whose calculation month is at or
                        // after beginTax's month add the matching DsTemp SUM for DOX 169 to
                        // SummaPostupleniye; only months are compared, not years. Earlier DOX 169
                        // rows add their own RSUM to SumGroupVichet.
                        foreach (DataRow DR in DsOstMatHelp.Select(" TN = " + sUnitData.iTn.ToString()))
                        {
                            SRow[0] = Convert.ToDateTime(DR["ACC"]).Month;
                            SRow[1] = Convert.ToDateTime(DR["ACC"]).Year;
                            SRow[2] = Convert.ToDateTime(DR["CALC"]).Month;
                            SRow[3] = Convert.ToDateTime(DR["CALC"]).Year;
                            SRow[4] = DR["DOX"];
                            if (beginTax.Month <= Convert.ToInt16(SRow[2])) // если расчетный месяц меньше месяца работы с начала, то данные не показывать
                            {
                                DataRow[] rr = DsTemp.Select(" TN=" + sUnitData.iTn.ToString() + " AND ACCMONTH=" + SRow[0] + " AND ACCYEAR=" + SRow[1] + " AND CALCMONTH=" + SRow[2] + " AND CALCYEAR=" + SRow[3] + " AND DOX=" + SRow[4]);
                                DataRow odRow = null;
                                if (rr.Length != 0)
                                {
                                    odRow = rr[0];
                                }
                                if (odRow != null && Convert.ToInt32(DR["DOX"]) == 169)
                                {
                                    SummaPostupleniye = SummaPostupleniye + Convert.ToDouble(odRow["SUM"]);
                                }
                            }
                            else
                            {
                                if (Convert.ToInt32(DR["DOX"]) == 169)
                                {
                                    SumGroupVichet = SumGroupVichet + Convert.ToDouble(DR["RSUM"]);
                                }
                            }
                        }
                        // The cap left after earlier months is maxsum − SumGroupVichet. For
                        // example, with maxsum 1930, 500 earlier and 2000 in the quarter, the
                        // excess 2000 − 1430 = 570 goes to a DOX 126 row, and a DOX 169 row of
                        // −570 brings the 169 total down to 1430. When SummaPostupleniye is 0 or
                        // within the cap, nothing is added.
                        if (maxsum - SumGroupVichet > 0)
                        {
                            if (SummaPostupleniye != 0)
                            {
                                double nn = SummaPostupleniye - (maxsum - SumGroupVichet);
                                if (nn > 0)
                                {
                                    DataRow nnDR = DsTemp.NewRow();
                                    nnDR["TN"] = sUnitData.iTn;
                                    nnDR["DOX"] = 126;
                                    // The month keys come from SRow, so both new rows take the
                                    // months of the last material-help row read.
                                    nnDR["ACCMONTH"] = SRow[0];
                                    nnDR["ACCYEAR"] = SRow[1];
                                    nnDR["CALCMONTH"] = SRow[2];
                                    nnDR["CALCYEAR"] = SRow[3];
                                    nnDR["SUM"] = nn;
                                    DsTemp.Rows.Add(nnDR);

                                    nnDR = DsTemp.NewRow();
                                    nnDR["TN"] = sUnitData.iTn;
                                    nnDR["DOX"] = 169;
                                    nnDR["ACCMONTH"] = SRow[0];
                                    nnDR["ACCYEAR"] = SRow[1];
                                    nnDR["CALCMONTH"] = SRow[2];
                                    nnDR["CALCYEAR"] = SRow[3];
                                    nnDR["SUM"] = maxsum - SumGroupVichet - SummaPostupleniye;
                                    DsTemp.Rows.Add(nnDR);
                                }
                            }
                        }
                        else
                        {
                            // With no cap left, all of SummaPostupleniye moves to DOX 126, and
                            // every DOX 169 row of this person in DsTemp is deleted so none of it
                            // reaches a 169 slot.
                            DataRow nnDR = DsTemp.NewRow();
                            nnDR["TN"] = sUnitData.iTn;
                            nnDR["DOX"] = 126;
                            nnDR["ACCMONTH"] = SRow[0];
                            nnDR["ACCYEAR"] = SRow[1];
                            nnDR["CALCMONTH"] = SRow[2];
                            nnDR["CALCYEAR"] = SRow[3];
                            nnDR["SUM"] = SummaPostupleniye;
                            DsTemp.Rows.Add(nnDR);

                            foreach (DataRow DRpost in DsTemp.Select(" TN = " + sUnitData.iTn.ToString() + " AND DOX=169 "))
                            {
                                DRpost.Delete();
                            }
                        }
                    }

                    // For material-help alimony, a matching DOX 150 row above maxsum is cut to
                    // maxsum, and the rest moves to a new DOX 127 row. For example, 2500 with
                    // maxsum 1930 leaves 1930 and adds 570.
                    if (dsOstMatHelpAlims.Rows.Count > 0)
                    {
                        foreach (DataRow DR in dsOstMatHelpAlims.Select(" TN = " + sUnitData.iTn.ToString()))
                        {
                            SRow[0] = Convert.ToDateTime(DR["ACC"]).Month;
                            SRow[1] = Convert.ToDateTime(DR["ACC"]).Year;
                            SRow[2] = Convert.ToDateTime(DR["CALC"]).Month;
                            SRow[3] = Convert.ToDateTime(DR["CALC"]).Year;
                            SRow[4] = DR["DOX"];
                            DataRow[] rr = DsTemp.Select(" TN=" + sUnitData.iTn.ToString() + " AND ACCMONTH=" + SRow[0] + " AND ACCYEAR=" + SRow[1] + " AND CALCMONTH=" + SRow[2] + " AND CALCYEAR=" + SRow[3] + " AND DOX=" + SRow[4]);
                            DataRow odRow = null;
                            if (rr.Length != 0)
                            {
                                odRow = rr[0];
                            }
                            if (odRow != null && Convert.ToInt32(DR["DOX"]) == 150 && Convert.ToDouble(odRow["SUM"]) > maxsum)
                            {
                                double arpArp = Convert.ToDouble(odRow["SUM"]) - maxsum;
                                odRow["SUM"] = maxsum;
                                if (arpArp > 0)
                                {
                                    DataRow nnDR = DsTemp.NewRow();
                                    nnDR["TN"] = sUnitData.iTn;
                                    nnDR["DOX"] = 127;
                                    nnDR["ACCMONTH"] = SRow[0];
                                    nnDR["ACCYEAR"] = SRow[1];
                                    nnDR["CALCMONTH"] = SRow[2];
                                    nnDR["CALCYEAR"] = SRow[3];
                                    nnDR["SUM"] = arpArp;
                                    DsTemp.Rows.Add(nnDR);
                                }
                            }
                        }
                    }

                    //-- обушуємо дані
                    control8 = false;
                    #region NDFL Docs
                    // control8 is cleared per person so the alimony lookup below runs at most once
                    // for that person. Each DsTemp row is routed by four lookups in turn: both
                    // month pairs, then the calculation month, then the accrual month used as
                    // both, then the −1 record.
                    foreach (DataRow DR in DsTemp.Rows)
                    {
                        // находим позицию в массиве записей в регистре
                        chetchik = 0;

                        chetchik = IsMonthExists(dicMonthTemp, sUnitData.iTn, Convert.ToInt32(DR["ACCMONTH"]), Convert.ToInt32(DR["ACCYEAR"]), Convert.ToInt32(DR["CALCMONTH"]), Convert.ToInt32(DR["CALCYEAR"]));
                        if (chetchik == -1)
                        {
                            chetchik = IsMonthExists(dicMonthTemp, sUnitData.iTn, Convert.ToInt32(DR["CALCMONTH"]), Convert.ToInt32(DR["CALCYEAR"]));
                        }
                        if (chetchik == -1)
                        {
                            chetchik = IsMonthExists(dicMonthTemp, sUnitData.iTn, Convert.ToInt32(DR["ACCMONTH"]), Convert.ToInt32(DR["ACCYEAR"]), Convert.ToInt32(DR["ACCMONTH"]), Convert.ToInt32(DR["ACCYEAR"]));
                        }
                        if (chetchik == -1)
                        {
                            chetchik = IsMonthExists(dicMonthTemp, sUnitData.iTn, -1, -1, -1, -1);
                        }
                        // нашли позицию пишем в масив
                        if (chetchik != -1)
                        {
                            TTempReport TempR = new TTempReport();
                            TempR = dicMonthTemp[chetchik];
                            Int32 DR4 = Convert.ToInt32(DR["DOX"]);
                            // DOX is mapped to a dSumArr slot through dtDoc's NUM, and a DOX with
                            // no document adds nothing.
                            DataRow[] Numrows = dtDoc.Select("NUM=" + DR4.ToString());
                            DataRow Numrow = null;
                            if (Numrows.Length != 0)
                            {
                                Numrow = Numrows[0];
                            }
                            if (Numrow != null)
                            {
                                Int32 POS = Convert.ToInt32(Numrow["POS"]);
                                // For 2005–2010 documents, DOX 17 adds the record's dSumHelp
                                // instead of the row's SUM, once per such DsTemp row.
                                if (dateDocA.Year > 2004 && dateDocA.Year <= 2010 && DR4 == 17) //Помощь//MAT_HELP                             
                                {
                                    if (TempR.dSumHelp != 0)
                                    {
                                        TempR.dSumArr[POS] = TempR.dSumArr[POS] + TempR.dSumHelp;
                                    }
                                }
                                else if ((dateDocA.Year > 2004 && dateDocA.Year <= 2010 && DR4 == 29) || (dateDocA.Year > 2010 && DR4 == 140)) //алименты
                                {
                                    // Alimony rows do not add to the person's slot. Payments from
                                    // FillDataSetAlim are matched to the person's deductions by
                                    // IDPOST equal to Code and totalled in alims under the
                                    // recipient TIN, and then the slot is set to 0. Payments with
                                    // no matching deduction or an empty TIN are not counted, and a
                                    // person with no deductions keeps the slot value.
                                    if (!control8)
                                    {
                                        Dictionary<Int32, LicDeducateItem> padeduktebyState = new Dictionary<int, LicDeducateItem>();
                                        padeduktebyState = EnvrManager.Instance()._PersonService.GetPersonDeducate(_Envr, sUnitData.iIdpers);
                                        if (padeduktebyState.Count > 0)
                                        {
                                            arr = db.FillDataSetAlim(firm, sUnitData.iTn, beginTax, endTax, lineAlims);

                                            foreach (DataRow DA in arr.Rows)
                                            {
                                                tin = "";
                                                foreach (KeyValuePair<Int32, LicDeducateItem> kvp in padeduktebyState)
                                                {
                                                    if (kvp.Value.Code == Convert.ToInt32(DA["IDPOST"]))
                                                    {
                                                        tin = kvp.Value.Tinrecipient;
                                                        if (!(string.IsNullOrEmpty(tin)))
                                                        {
                                                            if (alims.ContainsKey(tin))
                                                            {
                                                                dSumAlim = alims[tin].Sum;
                                                            }
                                                            else
                                                            {
                                                                dSumAlim = 0;
                                                            }
                                                            dSumAlim = dSumAlim + Convert.ToDouble(DA["RSUM"]);
                                                            // The entry is replaced, so the recipient name is
                                                            // the one from the latest matching deduction.
                                                            alims[tin] = new sAlim()
                                                            {
                                                                Sum = dSumAlim,
                                                                Name = kvp.Value.Namerecipient
                                                            };
                                                        }
                                                    }
                                                }
                                            }
                                            TempR.dSumArr[POS] = 0;
                                        }
                                        control8 = true;
                                    }

                                }
                                else
                                {
                                    // All other codes add the DsTemp SUM to their slot.
                                    TempR.dSumArr[POS] = TempR.dSumArr[POS] + Convert.ToDouble(DR["SUM"]);
                                }
                            }
                            dicMonthTemp[chetchik] = TempR;
                        }
                    }
                    #endregion

                    #region TELDANEX
                    //-- объединение данных
                    //Доход
                    chetchik = -1;
                    // Merges this person's month records into dicPFUtemp, one per privilege code.
                    // Sums and every dSumArr slot are added together, and the first record seen
                    // for a code keeps its months.
                    foreach (KeyValuePair<Int32, TTempReport> TempMonth1 in dicMonthTemp)
                    {
                        TTempReport TempR = new TTempReport();
                        TempR = TempMonth1.Value;
                        // проверка на существование месяца
                        chetchik = -1;
                        foreach (KeyValuePair<Int32, TTempReport> TempTELDANEX in dicPFUtemp)
                        {
                            if (TempTELDANEX.Value.iTn == sUnitData.iTn && TempTELDANEX.Value.iCodePrivilage == TempR.iCodePrivilage)
                            {
                                chetchik = TempTELDANEX.Key;
                                break;
                            }
                        }
                        if (chetchik != -1)
                        {
                            TTempReport TempP = new TTempReport();
                            TempP.dSumArr = new double[TMPREPLEN];
                            TempP = dicPFUtemp[chetchik];
                            TempP.dSum += TempR.dSum;
                            TempP.dSumTax += TempR.dSumTax;
                            TempP.dSumHelp += TempR.dSumHelp;
                            // перебор индексов
                            for (Int32 i1 = 0; i1 < TMPREPLEN; i1++)
                            {
                                TempP.dSumArr[i1] += TempR.dSumArr[i1];
                            }
                            dicPFUtemp[chetchik] = TempP;
                        }
                        else
                        {
                            dicPFUtemp[cntPSPayments++] = TempR;
                        }
                    }

                    // Each merged record goes into dicPeopleTemp under the next NewCardNum.
                    dicMonthTemp.Clear();
                    //Сплачено с прошлых периодов
                    foreach (KeyValuePair<Int32, TTempReport> TempMonth1 in dicPFUtemp)
                    {
                        dicPeopleTemp[NewCardNum++] = TempMonth1.Value;
                    }
                    #endregion
                    dicPFUtemp.Clear();
                }
                catch (Exception E)
                {
                    Logger.LogError(SourceProcedure, E.Message);
                }
            }        //Розрахунок працівникаааааааааааааааааааааааааааааааа
            #endregion

            //Виписка
            Int32 my = -1;
            // The synthetic recipients get TNs −1, −2, … and an iType of −1, so the staff count
            // below treats them like any person with that status.
            sUnitData.iTn = my;
            sUnitData.sName = "";
            sUnitData.sTin = "";
            sUnitData.iType = -1;
            sUnitData.dtEmployment = DateTime.MinValue;
            sUnitData.dtDismiss = DateTime.MinValue;
            sUnitData.sPasSeries = "";
            sUnitData.sPasNumber = "";

            foreach (KeyValuePair<string, sAlim> DR in alims) //Alim//ALIM//ПсАРАБ.DBF//DOXY//Перечисленные алименты за работника 
            {
                // Each recipient's single record sits in the first month of the quarter, with the
                // recipient's total in the slot of document 29 (2005–2010) or 140 (later). An
                // empty Select result makes [0] throw out of the method, and for document years up
                // to 2004 the record holds only zeros.
                TTempReport TempR = new TTempReport();

                TempR.iTn = my;
                TempR.iAccMonth = BegMonth;
                TempR.iAccMonth = BegMonth;
                TempR.iCalcMonth = BegMonth;
                TempR.iAccYear = BegYear;
                TempR.iCalcYear = BegYear;

                TempR.iCodePrivilage = 0;
                TempR.dSumArr = new double[TMPREPLEN];
                chetchik = -1;
                if (dateDocA.Year > 2004 && dateDocA.Year <= 2010)
                {
                    DataRow Numrow = dtDoc.Select("NUM=29")[0];
                    if (Numrow != null)
                    {
                        chetchik = Convert.ToInt32(Numrow["POS"]);
                    }
                }
                else if (dateDocA.Year > 2010)
                {
                    DataRow Numrow = dtDoc.Select("NUM=140")[0];
                    if (Numrow != null)
                    {
                        chetchik = Convert.ToInt32(Numrow["POS"]);
                    }
                }
                if (chetchik >= 0)
                {
                    TempR.dSumArr[chetchik] = DR.Value.Sum;
                }
                dicPeopleTemp[NewCardNum++] = TempR;

                sUnitData.iTn = my;
                sUnitData.sTin = DR.Key;
                sUnitData.sName = DR.Value.Name;
                dicPeopleAll[my--] = sUnitData;
            }

            TN = -1;
            Boolean pervNdfl = false;
            tts.Clear();
            //Загрузка в масив бланків до 1ДФ
            foreach (KeyValuePair<Int32, TTempReport> TempMonth in dicPeopleTemp)
            {
                // Each merged record is spread over the dtDoc codes, with one output row per code
                // whose slot is non-zero, plus the fallback described below.
                TRepRecord RepRecord;
                RepRecord = new TRepRecord();
                TTempReport TempMonThTemp = new TTempReport();
                TempMonThTemp.dSumArr = new double[TMPREPLEN];

                TempMonThTemp = TempMonth.Value;
                // Synthetic recipients are found here under their negative TN, so their rows use
                // the recipient TIN and name.
                sUnitData = dicPeopleAll[TempMonThTemp.iTn];
                RepRecord.sTin = sUnitData.sTin;
                RepRecord.sName = sUnitData.sName;
                pervNdfl = false;
                // считаем процентную ставку дла людей без ИНН
                if (TN != sUnitData.iTn)
                {
                    // A person is counted when its TN differs from the previous record's TN. A
                    // status not in Sostlst adds to cntPSSRows (PSH). Otherwise, a status other
                    // than −1 adds the TIN to ttss and increments cntPStaff.
                    if (!Sostlst.Contains(sUnitData.iType))
                    {
                        cntPSSRows++;
                    }
                    else
                    {
                        if (sUnitData.iType != -1)
                        {
                            if (!ttss.Contains(sUnitData.sTin))
                            {
                                ttss.Add(sUnitData.sTin);
                            }
                            cntPStaff++;
                        }
                    }
                    TN = sUnitData.iTn;
                }

                // isInsertPSP puts the record's tax on the first written code other than 169, and
                // later codes of the same record get tax 0.
                Boolean isInsertPSP = false;
                //Массив по кодам
                foreach (DataRow DR in dtDoc.Rows) // новые коды расчетов  //KODYRAZ_DOCS//NKOD//таблиця документи, коди розрахунку, НДФЛ
                {
                    Boolean flag2 = false;
                    DataTable arrTemp = new DataTable();
                    Double vsusd = 0;
                    Int32 i2 = Convert.ToInt32(DR["POS"]);
                    RepRecord.iDox = Convert.ToInt32(DR["NUM"]);

                    // A slot beyond the array or equal to 0 writes nothing for this code.
                    if (TempMonThTemp.dSumArr.Length > i2 && TempMonThTemp.dSumArr[i2] != 0)
                    {
                        RepRecord.dSum31 = TempMonThTemp.dSumArr[i2];
                        RepRecord.dSum3 = TempMonThTemp.dSumArr[i2];
                        if (isInsertPSP)
                        {
                            RepRecord.dSum41 = 0;
                            RepRecord.dSum4 = 0;
                        }
                        else if (RepRecord.iDox != 169) /*PSD VKL NP*/
                        {
                            RepRecord.dSum41 = TempMonThTemp.dSumTax;
                            RepRecord.dSum4 = TempMonThTemp.dSumTax;
                            isInsertPSP = true;
                        }

                        // Codes 126 and 127 take a share of the remaining tax. Before 2016 the
                        // share is min((S − S × 0.036) × 0.15, tax), so S = 1000 gives 144.60;
                        // from 2016 it is min(S × 0.18, tax), which gives 180. The share is taken
                        // off dSumTax and becomes this row's tax.
                        if (RepRecord.iDox == 126 || RepRecord.iDox == 127)
                        {
                            if (endTax < Convert.ToDateTime("01.01.2016"))
                            {
                                vsusd = CalcService.RoundEx(Math.Min((RepRecord.dSum3 - RepRecord.dSum3 * 0.036) * 0.15, TempMonThTemp.dSumTax), 2);
                                TempMonThTemp.dSumTax = TempMonThTemp.dSumTax - vsusd;
                                RepRecord.dSum41 = vsusd;
                                RepRecord.dSum4 = vsusd;
                            }
                            else
                            {
                                vsusd = CalcService.RoundEx(Math.Min(RepRecord.dSum3 * 0.18, TempMonThTemp.dSumTax), 2);
                                TempMonThTemp.dSumTax = TempMonThTemp.dSumTax - vsusd;
                                RepRecord.dSum41 = vsusd;
                                RepRecord.dSum4 = vsusd;
                            }
                        }
                        else if (RepRecord.iDox == 1271)
                        {
                            // Code 1271 uses S × 0.15 before 2016 and S × 0.18 after, limited by
                            // the remaining tax, and is written as 127.
                            if (endTax < Convert.ToDateTime("01.01.2016"))
                            {
                                vsusd = CalcService.RoundEx(Math.Min(RepRecord.dSum3 * 0.15, TempMonThTemp.dSumTax), 2);
                                TempMonThTemp.dSumTax = TempMonThTemp.dSumTax - vsusd;
                                RepRecord.dSum41 = vsusd;
                                RepRecord.dSum4 = vsusd;
                                RepRecord.iDox = 127;
                            }
                            else
                            {
                                vsusd = CalcService.RoundEx(Math.Min(RepRecord.dSum3 * 0.18, TempMonThTemp.dSumTax), 2);
                                TempMonThTemp.dSumTax = TempMonThTemp.dSumTax - vsusd;
                                RepRecord.dSum41 = vsusd;
                                RepRecord.dSum4 = vsusd;
                                RepRecord.iDox = 127;
                            }
                        }
                        flag2 = true;
                    }
                    //--------- нулевая сумма вместо пустой-----
                    if (i2 == 0)
                    {
                        // The privilege code goes only to position 0 and to code 101; every other
                        // row gets 0.
                        RepRecord.iPrivilage = TempMonThTemp.iCodePrivilage;                               // для книги
                    }
                    else if (RepRecord.iDox == 101) // начислено тепер оновлюємо для 1 файлу
                    {
                        RepRecord.iPrivilage = TempMonThTemp.iCodePrivilage;                               // для книги
                    }
                    else RepRecord.iPrivilage = 0;                               // для книги
                    RepRecord.dtEmployment = sUnitData.dtEmployment;
                    RepRecord.dtDismiss = sUnitData.dtDismiss;

                    RepRecord.sPasSeries = sUnitData.sPasSeries;
                    RepRecord.sPasNumber = sUnitData.sPasNumber;
                    RepRecord.iSign = 0;           // для отчета
                    RepRecord.iBegMonth = BegMonth;       // для отчета
                    RepRecord.iEndMonth = CalculatedMonth;
                    RepRecord.iBegYear = BegYear;        // для отчета
                    RepRecord.iEndYear = CalculatedYear;        // для отчета
                                                                // нулевая сумма в каждой графе
                    if (i2 == dtDoc.Rows.Count - 1)
                    {
                        // At the last code, a record that has written nothing yet and has an empty
                        // last slot gets a zero-income row on code 101 (or 1 up to 2010). The row
                        // carries the tax unless the tax was already placed, and it is kept only
                        // if some sum is non-zero.
                        if (!flag2 && !pervNdfl)
                        {
                            if (dateDocA.Year > 2010)
                            {
                                RepRecord.iDox = 101;
                            }
                            else
                            {
                                RepRecord.iDox = 1;
                            }
                            RepRecord.iPrivilage = TempMonThTemp.iCodePrivilage;                               // для книги
                            RepRecord.dSum31 = 0;
                            RepRecord.dSum3 = 0;
                            if (isInsertPSP)
                            {
                                RepRecord.dSum41 = 0;
                                RepRecord.dSum4 = 0;
                            }
                            else
                            {
                                RepRecord.dSum41 = TempMonThTemp.dSumTax;
                                RepRecord.dSum4 = TempMonThTemp.dSumTax;
                            }
                            if (RepRecord.dSum31 != 0 || RepRecord.dSum3 != 0 || RepRecord.dSum41 != 0 || RepRecord.dSum4 != 0)
                            {
                                flag2 = true;
                            }
                        }
                    }
                    if (flag2)
                    {
                        // pervNdfl blocks the zero-income fallback once the record has a row. nN
                        // is the running line number, and it advances only when InsRecord sets
                        // alldata.
                        pervNdfl = true;
                        RepRecord.iNpp = nN;
                        RepRecord.TN = TempMonth.Value.iTn;
                        Boolean alldata = false;
                        dSump1 = dSump1 + RepRecord.dSum31;    //показатель всех выплат
                        dSump2 = dSump2 + RepRecord.dSum3;    //показатель всех выплат
                        dSump3 = dSump3 + RepRecord.dSum41;   //показатель всех начислений
                        dSump4 = dSump4 + RepRecord.dSum4;    //показатель всех начислений
                        // Distinct TINs of written rows give KF, and a code 102 row also adds its
                        // TIN to ttss.
                        if (!tts.Contains(RepRecord.sTin))
                        {
                            tts.Add(RepRecord.sTin);
                            cntPSP++;
                        }
                        if (RepRecord.iDox == 102 && !ttss.Contains(RepRecord.sTin))
                        {
                            ttss.Add(RepRecord.sTin);
                        }
                        InsRecord(Table1DF, RepRecord, false, ref alldata);

                        // After a 126 or 127 row, a code 101 row with the share negated is
                        // written. For 127 this always happens; for 126 only when the remaining
                        // dSumTax is at least the share. For example, a tax of 300 with a share of
                        // 180 leaves 120, so no 126 correction row is written.
                        if (RepRecord.iDox == 126 || RepRecord.iDox == 127)
                        {
                            if (RepRecord.iDox == 127)
                            {
                                RepRecord.iDox = 101;
                                RepRecord.iPrivilage = TempMonThTemp.iCodePrivilage;                               // для книги
                                RepRecord.dSum31 = 0;
                                RepRecord.dSum3 = 0;
                                RepRecord.dSum41 = -1 * vsusd;
                                RepRecord.dSum4 = -1 * vsusd;
                                InsRecord(Table1DF, RepRecord, false, ref alldata);
                            }
                            else
                            {
                                RepRecord.iDox = 101;
                                RepRecord.iPrivilage = TempMonThTemp.iCodePrivilage;                               // для книги
                                RepRecord.dSum31 = 0;
                                RepRecord.dSum3 = 0;
                                RepRecord.dSum41 = -1 * vsusd;
                                RepRecord.dSum4 = -1 * vsusd;
                                if (TempMonThTemp.dSumTax >= vsusd)
                                {
                                    InsRecord(Table1DF, RepRecord, false, ref alldata);
                                }
                            }
                        }

                        if (alldata)
                        {
                            nN++;
                        }

                    }
                }
                DsOstTax.Clear();
            }


            List<string> TTIN = new List<string>();
            List<DataRow> Drsd2del = new List<DataRow>();

            // Folds rows that share a TAB1_A2 value, once per value, at the first row of that
            // value with a non-zero TAB1_A8. The four sums of the first row with that value and
            // TAB1_A8 = 0 are added into it, and that row is queued for removal. Removal waits
            // until after the loop, because Rows cannot change while it is being enumerated.
            if (Table1DF.Rows.Count > 0)
            {
                foreach (DataRow Drt in Table1DF.Rows) // собираем в одну строку одинаковые
                {
                    string itemInn = Drt["TAB1_A2"] != DBNull.Value ? Drt["TAB1_A2"].ToString() : string.Empty;

                    if (!(string.IsNullOrEmpty(itemInn)))
                    {
                        if (!TTIN.Contains(itemInn))
                        {
                            if (Convert.ToInt32(Drt["TAB1_A8"] != DBNull.Value ? Drt["TAB1_A8"] : 0) != 0)
                            {
                                // Only the first zero-privilege row is merged, and further such
                                // rows stay. A null TAB1_A8 counts as 0 in the outer check but is
                                // excluded by this filter.
                                List<DataRow> ldDrt = Table1DF.AsEnumerable().Where(x => { return (x["TAB1_A2"].ToString() == itemInn) && (x["TAB1_A8"] != DBNull.Value && Convert.ToInt32(x["TAB1_A8"]) == 0); }).ToList();
                                if (ldDrt != null && ldDrt.Count > 0)
                                {
                                    Drt["TAB1_A31"] = Convert.ToDecimal(ldDrt[0]["TAB1_A31"]) + Convert.ToDecimal(Drt["TAB1_A31"]);
                                    Drt["TAB1_A3"] = Convert.ToDecimal(ldDrt[0]["TAB1_A3"]) + Convert.ToDecimal(Drt["TAB1_A3"]);
                                    Drt["TAB1_A41"] = Convert.ToDecimal(ldDrt[0]["TAB1_A41"]) + Convert.ToDecimal(Drt["TAB1_A41"]);
                                    Drt["TAB1_A4"] = Convert.ToDecimal(ldDrt[0]["TAB1_A4"]) + Convert.ToDecimal(Drt["TAB1_A4"]);

                                    Drsd2del.Add(ldDrt[0]);
                                }
                                TTIN.Add(itemInn);
                            }
                        }
                    }
                }

                foreach (DataRow r in Drsd2del)
                {
                    Table1DF.Rows.Remove(r);
                }

                // Rows are renumbered 1..n after the removals, so TAB1_A1 has no gaps and follows
                // table order.
                for (int f = 0; f < Table1DF.Rows.Count; f++)
                {
                    Table1DF.Rows[f]["TAB1_A1"] = f + 1;
                }

                Table1DF.AcceptChanges();
            }

            if (Table1DF.Rows.Count > 0)
            {
                // Summary values go only into row 0. KK is nN − 1 because nN starts at 1, and VZB
                // and VZB_PAY both take summa3All.
                Table1DF.Rows[0]["PSH"] = cntPSSRows;
                Table1DF.Rows[0]["PS"] = ttss.Count;
                Table1DF.Rows[0]["KK"] = (nN - 1);
                Table1DF.Rows[0]["KF"] = cntPSP;
                Table1DF.Rows[0]["VZB"] = summa3All;
                Table1DF.Rows[0]["VZB_PAY"] = summa3All;
                // The tiny addition pushes exact midpoints upward, because decimal Math.Round
                // rounds half to even: 12.345 would give 12.34, but 12.345001 gives 12.35.
                summa3Allcalcmonth = Math.Round(summa3Allcalcmonth + Convert.ToDecimal(0.000001), 2);
                Table1DF.Rows[0]["VZB_BASE"] = summa3Allcalcmonth;
                Table1DF.Rows[0]["N5"] = "X";
                Table1DF.Rows[0]["N4"] = "";
                Table1DF.Rows[0]["N3"] = "";
                Table1DF.Rows[0]["PN"] = 1;
            }

            DataTable CalculatedValues = Table1DF;

            return CalculatedValues;
        }
    }
}

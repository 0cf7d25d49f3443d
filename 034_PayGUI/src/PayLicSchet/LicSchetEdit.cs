/*
 * Holds the payroll tables for one personnel card (charges, deductions, funds, coefficients,
 * benefits, categories, seniority, addresses and accounts) and carries every read and write
 * between them and services resolved from MELVILIAEnvironment's provider, scoped to the current
 * firm from ZvitClientInterface globals. Pending edits are tracked in each row's ISCHANGE column
 * rather than in DataRowState: the code uses 1 for new, 2 for edited, 3 for marked for deletion
 * and 0 for unchanged, and it calls AcceptChanges after most changes. LoadUnits or LoadUnit fill
 * the tables, the Add, Upd and Clear helpers change rows, and SaveAccounts, SaveCatCh,
 * DelFromTable and the environment's SetUnits act on the marks. Address rows need their name
 * columns filled by GetAddrName before AddressToStr can render them, and GetNameD builds inflected
 * name forms by replacing word endings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using MELVILIA.Config;
using static PayData.LicSchet;
using static PayData.Graphic;


namespace PayGUI.PayLicSchet
{
    /// <summary>
    /// One instance holds the tables of one loaded person; the static GetAddr also creates
    /// throwaway instances just to reach the address helpers, so no method may assume the tables
    /// below were loaded.
    /// </summary>
    public class LicSchetEdit
    {
        /// <summary>
        /// Параметр вида оплаты - оклад или основная деятельность.
        /// </summary>
        private const short ParamPaySys = 300;

        /// <summary>
        /// Each unit table is replaced, not refilled, by LoadUnits and LoadUnit, so a reference a
        /// form obtained earlier through the matching property keeps pointing at the old table
        /// after a reload.
        /// </summary>
        LICCHARGEDataTable zrpTabCharge;
        LICDEDUCATEDataTable zrpTabDeducate;
        LICFUNDDataTable zrpTabFund;
        LICSENIORITYDataTable zrpTabSeniority;
        LICPILGIDataTable zrpTabPilgi;
        LICCATZODataTable zrpTabCatZO;
        LICCATCHDataTable zrpTabCatCh;
        INDPRICESDataTable zrpTabIndPrices;
        /// <summary>
        /// The constructor does not create this table; it stays null until GetLSAddr assigns the
        /// result of the address service, and SetNewCDTabs relies on that having happened.
        /// </summary>
        LICSCHETADDRDataTable zrpLicSchetAddr;
        LICSCHETADDRDataTable zrpCalcPaper;
        /// <summary>
        /// Created empty by the constructor; LoadUnits and ClearUnits never touch it, and
        /// GetAccounts returns a fresh table from the service without storing it here.
        /// </summary>
        ACCOUNTDataTable zrpAccount; 

        /// <summary>
        /// The public setters let a caller swap in its own table; every helper that reads a field
        /// uses whatever table is stored at the moment of the call.
        /// </summary>
        public LICCHARGEDataTable ZrpTabCharge { get => zrpTabCharge; set => zrpTabCharge = value; }
        public LICDEDUCATEDataTable ZrpTabDeducate { get => zrpTabDeducate; set => zrpTabDeducate = value; }
        public LICFUNDDataTable ZrpTabFund { get => zrpTabFund; set => zrpTabFund = value; }
        public LICSENIORITYDataTable ZrpTabSeniority { get => zrpTabSeniority; set => zrpTabSeniority = value; }
        public LICPILGIDataTable ZrpTabPilgi { get => zrpTabPilgi; set => zrpTabPilgi = value; }
        public LICCATZODataTable ZrpTabCatZO { get => zrpTabCatZO; set => zrpTabCatZO = value; }
        public LICCATCHDataTable ZrpTabCatCh { get => zrpTabCatCh; set => zrpTabCatCh = value; }
        public INDPRICESDataTable ZrpTabIndPrices { get => zrpTabIndPrices; set => zrpTabIndPrices = value; }
        /// <summary>
        /// Only code inside this class can replace the address, calculation-sheet and account
        /// tables; callers may still change their rows through the returned references.
        /// </summary>
        public LICSCHETADDRDataTable ZrpLicSchetAddr { get => zrpLicSchetAddr; private set => zrpLicSchetAddr = value; }
        public LICSCHETADDRDataTable ZrpCalcPaper { get => zrpCalcPaper; private set => zrpCalcPaper = value; }
        public ACCOUNTDataTable ZrpAccount { get => zrpAccount; private set => zrpAccount = value; }

        /// <summary>
        /// Creates empty tables for nine of the eleven fields so that ClearUnits and the Add
        /// helpers can run before any load; zrpLicSchetAddr and zrpCalcPaper are left null.
        /// </summary>
        public LicSchetEdit()
        {
            zrpTabCharge  = new LICCHARGEDataTable();
            zrpTabDeducate = new LICDEDUCATEDataTable();
            zrpTabFund = new LICFUNDDataTable();
            zrpTabSeniority = new LICSENIORITYDataTable();
            zrpTabPilgi = new LICPILGIDataTable();
            zrpTabCatZO = new LICCATZODataTable();
            zrpTabIndPrices = new INDPRICESDataTable();
            zrpAccount = new ACCOUNTDataTable();
            zrpTabCatCh = new LICCATCHDataTable();
        }

        /// <summary>
        /// Функция для загрузки таблиц по персональной карте
        /// </summary>
        /// <param name="idpers"></param>
        /// <param name="syspayment"></param>
        public void LoadUnits(long idpers, long syspayment)
        {
            // A person id of 0 resets seven unit tables to fresh empty ones without calling any
            // service; the category, account and address tables keep their current contents.
            if (idpers == 0)
            {
                zrpTabCharge = new LICCHARGEDataTable();
                zrpTabDeducate = new LICDEDUCATEDataTable();
                zrpTabFund = new LICFUNDDataTable();
                zrpTabIndPrices = new INDPRICESDataTable();
                zrpTabPilgi = new LICPILGIDataTable();
                zrpTabCatZO = new LICCATZODataTable();
                zrpTabSeniority = new LICSENIORITYDataTable();
                return;
            }

            // The environment service is looked up with an as-cast, so if the provider returns
            // nothing of type IPayEnvr the variable is null and the first GetUnits call throws a
            // NullReferenceException.
            var envr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;

            // Each category is fetched with its own UNITITEM value and cast with as; a result of
            // another table type becomes null in the field instead of raising an error, and later
            // calls such as ClearUnits would then fail on it.
            zrpTabCharge = envr.GetUnits(ZvitClientInterface.Client.Globals.CurrentFirm, idpers, syspayment, PayInterface.Units.UNITITEM.UI_LICCHARGE) as LICCHARGEDataTable;
            zrpTabDeducate = envr.GetUnits(ZvitClientInterface.Client.Globals.CurrentFirm, idpers, syspayment, PayInterface.Units.UNITITEM.UI_LICDEDUCATE) as LICDEDUCATEDataTable;
            zrpTabFund = envr.GetUnits(ZvitClientInterface.Client.Globals.CurrentFirm, idpers, syspayment, PayInterface.Units.UNITITEM.UI_LICFUND) as LICFUNDDataTable;
            zrpTabIndPrices = envr.GetUnits(ZvitClientInterface.Client.Globals.CurrentFirm, idpers, syspayment, PayInterface.Units.UNITITEM.UI_INDPRICES) as INDPRICESDataTable;
            zrpTabPilgi = envr.GetUnits(ZvitClientInterface.Client.Globals.CurrentFirm, idpers, syspayment, PayInterface.Units.UNITITEM.UI_LICPILGI) as LICPILGIDataTable;
            zrpTabCatZO = envr.GetUnits(ZvitClientInterface.Client.Globals.CurrentFirm, idpers, syspayment, PayInterface.Units.UNITITEM.UI_LICCATZO) as LICCATZODataTable;
            zrpTabSeniority = envr.GetUnits(ZvitClientInterface.Client.Globals.CurrentFirm, idpers, syspayment, PayInterface.Units.UNITITEM.UI_LICSENIORITY) as LICSENIORITYDataTable;
        }

        /// <summary>
        /// Reloads a single category chosen by item, leaving the other tables untouched; syspayment
        /// is an int here while LoadUnits takes a long.
        /// </summary>
        public void LoadUnit(long idpers, int syspayment, PayInterface.Units.UNITITEM item)
        {
            var envr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;

            // Only seven UNITITEM values are handled; any other item falls through the switch and
            // changes nothing, although the environment service has still been resolved.
            switch (item)
            {
                case PayInterface.Units.UNITITEM.UI_LICCHARGE:
                    zrpTabCharge = envr.GetUnits(ZvitClientInterface.Client.Globals.CurrentFirm, idpers, syspayment, PayInterface.Units.UNITITEM.UI_LICCHARGE) as LICCHARGEDataTable;
                    break;
                case PayInterface.Units.UNITITEM.UI_LICDEDUCATE:
                    zrpTabDeducate = envr.GetUnits(ZvitClientInterface.Client.Globals.CurrentFirm, idpers, syspayment, PayInterface.Units.UNITITEM.UI_LICDEDUCATE) as LICDEDUCATEDataTable;
                    break;
                case PayInterface.Units.UNITITEM.UI_LICFUND:
                    zrpTabFund = envr.GetUnits(ZvitClientInterface.Client.Globals.CurrentFirm, idpers, syspayment, PayInterface.Units.UNITITEM.UI_LICFUND) as LICFUNDDataTable;
                    break;
                case PayInterface.Units.UNITITEM.UI_INDPRICES:
                    zrpTabIndPrices = envr.GetUnits(ZvitClientInterface.Client.Globals.CurrentFirm, idpers, syspayment, PayInterface.Units.UNITITEM.UI_INDPRICES) as INDPRICESDataTable;
                    break;
                case PayInterface.Units.UNITITEM.UI_LICPILGI:
                    zrpTabPilgi = envr.GetUnits(ZvitClientInterface.Client.Globals.CurrentFirm, idpers, syspayment, PayInterface.Units.UNITITEM.UI_LICPILGI) as LICPILGIDataTable;
                    break;
                case PayInterface.Units.UNITITEM.UI_LICCATZO:
                    zrpTabCatZO = envr.GetUnits(ZvitClientInterface.Client.Globals.CurrentFirm, idpers, syspayment, PayInterface.Units.UNITITEM.UI_LICCATZO) as LICCATZODataTable;
                    break;
                case PayInterface.Units.UNITITEM.UI_LICSENIORITY:
                    zrpTabSeniority = envr.GetUnits(ZvitClientInterface.Client.Globals.CurrentFirm, idpers, syspayment, PayInterface.Units.UNITITEM.UI_LICSENIORITY) as LICSENIORITYDataTable;
                    break;
            }
        }

        /// <summary>
        /// Функция для очистки таблиц по персональной карте
        /// </summary>
        public void ClearUnits()
        {
            // Clear removes the rows outright, so nothing marked with ISCHANGE 3 remains to tell a
            // later save which records disappeared; every one of the seven fields must be non-null
            // here.
            zrpTabCharge.Clear();
            zrpTabDeducate.Clear();
            zrpTabFund.Clear();
            zrpTabIndPrices.Clear();
            zrpTabPilgi.Clear();
            zrpTabCatZO.Clear();
            zrpTabSeniority.Clear();
        }

        /// <summary>
        /// Функция для клонирования данных одного работника к другуму
        /// </summary>
        /// <param name="idpers"></param>
        /// <param name="syspayment"></param>
        public void ClonePersonUnits(long oldperson, long idpers, int syspayment)
        {
            // Copies the units of oldperson to idpers for six categories (charges, deductions,
            // funds, coefficients, benefits and seniority), each built into a fresh table and
            // handed to SetUnits before the next category starts; categories, accounts and
            // addresses are not copied.
            var envr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;

            //Начисления
            LICCHARGEDataTable tab_charge = new LICCHARGEDataTable();
            
            // Source rows come from the firm environment's in-memory unit collections, not from
            // the zrp fields, and are filtered by Idpers; an oldperson with no rows yields an
            // empty table that is still passed to SetUnits.
            foreach (var keyValue in envr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Units.TabLicCharge)
            {
                if (keyValue.Value.Idpers == oldperson)
                {
                    // The copy gets the new person id, empty display code and name strings and
                    // ISCHANGE 1 so it is treated as new; zero days, hours, percent, sum or
                    // graphic and MinValue dates are left unset by AddChargeRec's sentinel rules.
                    AddChargeRec(tab_charge, (int)keyValue.Value.Code, false, keyValue.Value.Cdvo, 
                        string.Empty, string.Empty, idpers, keyValue.Value.Dt_beg, 
                        keyValue.Value.Dt_end, keyValue.Value.Class_vo, keyValue.Value.Days, 
                        keyValue.Value.Hours, keyValue.Value.Percent, keyValue.Value.Rsum, 
                        keyValue.Value.Account, keyValue.Value.Graphic, keyValue.Value.Filltn, 
                        keyValue.Value.Intt, keyValue.Value.Iscalcall, 1, keyValue.Value.Autoadd);
                }
            }

            // The environment is read again through GetEnvr for every block, so each later
            // category sees whatever state the preceding SetUnits call has left behind.
            envr.SetUnits(ZvitClientInterface.Client.Globals.CurrentFirm, tab_charge);
            tab_charge = null;

            //Удержания
            LICDEDUCATEDataTable tab_deducate = new LICDEDUCATEDataTable();

            foreach (var keyValue in envr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Units.TabLicDeducate)
            {
                if (keyValue.Value.Idpers == oldperson)
                {
                    // Deductions copy the recipient tax number and name but always pass false for
                    // autoadd, unlike charges, which keep the source Autoadd value.
                    AddDeducateRec(tab_deducate, (int)keyValue.Value.Code, false, keyValue.Value.Cdvo,
                        string.Empty, string.Empty, idpers, keyValue.Value.Dt_beg,
                        keyValue.Value.Dt_end, keyValue.Value.Class_vo, keyValue.Value.Days,
                        keyValue.Value.Hours, keyValue.Value.Percent, keyValue.Value.Rsum,
                        keyValue.Value.Account, keyValue.Value.Graphic, keyValue.Value.Tinrecipient, 
                        keyValue.Value.Namerecipient, keyValue.Value.Iscalcall, 1, false);
                }
            }

            envr.SetUnits(ZvitClientInterface.Client.Globals.CurrentFirm, tab_deducate);
            tab_deducate = null;

            //Фонды
            LICFUNDDataTable tab_fund = new LICFUNDDataTable();

            foreach (var keyValue in envr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Units.TabLicFunds)
            {
                if (keyValue.Value.Idpers == oldperson)
                {
                    // Fund rows are built directly instead of through a helper, carrying only the
                    // code, fund code, constant flag, calc-all flag and the new person id; the
                    // display string and name are blanked.
                    LICFUNDRow row = tab_fund.NewRow() as LICFUNDRow;

                    row.CODE = keyValue.Value.Code;
                    row.CDFD = keyValue.Value.Cdfd;
                    row.CDFD_STR = string.Empty;
                    row.CDFD_NAME = string.Empty;
                    row.IDPERS = idpers;
                    row.FD_CONST = keyValue.Value.Fd_const;
                    row.ISCALCALL = keyValue.Value.Iscalcall;
                    row.ISCHANGE = 1;

                    // Rows.Add attaches the row and AcceptChanges immediately marks it unchanged,
                    // so only ISCHANGE 1 records that it is new.
                    row.Table.Rows.Add(row);
                    row.Table.AcceptChanges();
                }
            }

            envr.SetUnits(ZvitClientInterface.Client.Globals.CurrentFirm, tab_fund);
            tab_fund = null;

            //Коэффициенты
            INDPRICESDataTable tab_prices = new INDPRICESDataTable();

            foreach (var keyValue in envr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Units.TabLicIndPrices)
            {
                if (keyValue.Value.Idpers == oldperson)
                {
                    // Coefficient copies carry just the code and start date besides the new person
                    // id and the new-row mark.
                    INDPRICESRow row = tab_prices.NewRow() as INDPRICESRow;

                    row.CODE = keyValue.Value.Code;
                    row.DT_BEG = keyValue.Value.Dt_beg;
                    row.IDPERS = idpers;
                    row.ISCHANGE = 1;

                    row.Table.Rows.Add(row);
                    row.Table.AcceptChanges();
                }
            }

            envr.SetUnits(ZvitClientInterface.Client.Globals.CurrentFirm, tab_prices);
            tab_prices = null;

            //Титульные льготы
            LICPILGIDataTable tab_pilgi = new LICPILGIDataTable();

            foreach (var keyValue in envr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Units.TabLicPilgi)
            {
                if (keyValue.Value.Idpers == oldperson)
                {
                    // Benefit copies keep both period dates and the benefit code.
                    LICPILGIRow row = tab_pilgi.NewRow() as LICPILGIRow;

                    row.CODE = keyValue.Value.Code;
                    row.DT_BEG = keyValue.Value.Dt_beg;
                    row.DT_END = keyValue.Value.Dt_end;
                    row.CD_PRIV = keyValue.Value.Cd_priv;
                    row.IDPERS = idpers;
                    row.ISCHANGE = 1;

                    row.Table.Rows.Add(row);
                    row.Table.AcceptChanges();
                }
            }

            envr.SetUnits(ZvitClientInterface.Client.Globals.CurrentFirm, tab_pilgi);
            tab_pilgi = null;


            //Стаж
            LICSENIORITYDataTable tab_seniority = new LICSENIORITYDataTable();

            foreach (var keyValue in envr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Units.TabLicSeniority)
            {
                if (keyValue.Value.Idpers == oldperson)
                {
                    // Seniority copies carry the years, months and days as stored plus the
                    // seniority type code and start date.
                    LICSENIORITYRow row = tab_seniority.NewRow() as LICSENIORITYRow;

                    row.CODE = keyValue.Value.Code;
                    row.DT_BEG = keyValue.Value.Dt_beg;
                    row.DAYS = keyValue.Value.Days;
                    row.MONTHS = keyValue.Value.Months;
                    row.YEARS = keyValue.Value.Years;
                    row.CD_SENIORITY = keyValue.Value.Cd_seniority;
                    row.IDPERS = idpers;
                    row.ISCHANGE = 1;

                    row.Table.Rows.Add(row);
                    row.Table.AcceptChanges();
                }
            }

            envr.SetUnits(ZvitClientInterface.Client.Globals.CurrentFirm, tab_seniority);
            tab_seniority = null;
        }

        private void copyUnit(DataTable tab, long idpers, short ischange)
        {
            if (!tab.Columns.Contains("IDPERS") || !tab.Columns.Contains("ISCHANGE"))
            {
                return;
            }

            foreach (DataRow row in tab.Rows)
            {
                row["IDPERS"] = idpers;
                row["ISCHANGE"] = ischange;
            }

            tab.AcceptChanges();
        }

        /// <summary>
        /// функция GetGraphicAlt для получения способа расчета.
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public GRAPHICRow GetGraphicAlt(int num)
        {
            // Reads the graphic with the given number from the current firm's environment, passing
            // true as the second argument of GetGraphic.
            var envr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;
            return envr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Graphics.GetGraphic(num, true);
        }

        public PayInterface.Envr.ChevItem GetChev(int code)
        {
            var envr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;
            // Returns the item from the firm's reference cache for the given code; what is
            // returned for an unknown code depends on GetChevItem.
            return envr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._HotSpr.GetChevItem(code);
        }

        public PayInterface.Envr.ChevItem GetChevByNum(DateTime period, int num)
        {
            var envr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;
            // Same cache as GetChev but looked up by period and number instead of by code.
            return envr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._HotSpr.GetChevByNum(period, num);
        }

        /// <summary>
        /// Установка нового идентификатора персоны во всех таблицах.
        /// </summary>
        /// <param name="idpers"></param>
        public void SetNewCDTabs(long idpers)
        {
            // Rewrites the person id in eight tables; zrpLicSchetAddr is null until GetLSAddr has
            // run, so calling this first throws a NullReferenceException, and the benefit-category
            // and person-category tables are not included.
            SetNewCD(idpers, zrpTabCharge);
            SetNewCD(idpers, zrpTabDeducate);
            SetNewCD(idpers, zrpTabFund);
            SetNewCD(idpers, zrpTabIndPrices);
            SetNewCD(idpers, zrpTabPilgi);
            SetNewCD(idpers, zrpTabSeniority);
            SetNewCD(idpers, zrpLicSchetAddr);
            SetNewCD(idpers, zrpAccount);
        }

        /// <summary>
        /// Установка нового идентификатора персоны.
        /// </summary>
        /// <param name="idpers"></param>
        /// <param name="tab"></param>
        public void SetNewCD(long idpers, DataTable tab)
        {
            // A table without an IDPERS column is left alone; otherwise every row gets the new id
            // whatever its ISCHANGE mark, including rows marked 3, and the changes are accepted at
            // once.
            if (!tab.Columns.Contains("IDPERS"))
            {
                return;
            }

            foreach (DataRow row in tab.Rows)
            {
                row["IDPERS"] = idpers;
            }

            tab.AcceptChanges();
        }

        public string GetDeclination(string sLastName, string sFirstName, string sMiddleName, bool sex)
        {
            // Inflects each part separately with the same sex flag and joins them with single
            // spaces, so an empty middle name still contributes its own result and a trailing
            // space.
            return GetNameD(sLastName, sex) + " " + GetNameD(sFirstName, sex) + " " + GetNameD(sMiddleName, sex);
        }

        public string GetNameD(string sName, bool sex)
        {
            string sRes = "";

            // Surrounding whitespace is removed before matching; a null name throws here, and an
            // empty name matches no ending and becomes "у" when sex is false or stays empty when
            // true.
            sName = sName.TrimEnd().TrimStart();

            // Endings are tested from the most specific to the most general, and only the first
            // match applies, so the order of this chain is the rule: "ача" must precede "ча", and
            // both must precede the bare "а". Example: a name ending in "ача" loses its last 2
            // letters ("ча") and gains "чі", so "…ача" becomes "…ачі".
            if(sName.EndsWith("ача"))
            {
                sRes = sName.Substring(0, sName.Length - 2) + "чі";
            }
            else
            if (sName.EndsWith("льова")) 
            {
                // Each branch cuts exactly as many letters as the suffix it tested (here 5) and
                // appends the replacement; a 9-letter name ending in "льова" keeps 4 letters and
                // gets "льовій".
                sRes = sName.Substring(0, sName.Length - 5) + "льовій";
            }
            else
            if (sName.EndsWith("ський")) 
            {
                sRes = sName.Substring(0, sName.Length - 5) + "ському";
            }
            else
            if (sName.EndsWith("цький")) 
            {
                sRes = sName.Substring(0, sName.Length - 5) + "цькому";
            }
            else
            if (sName.EndsWith("цька"))
            {
                sRes = sName.Substring(0, sName.Length - 4) + "цькій";
            }
            else
            if (sName.EndsWith("льов")) 
            {
                sRes = sName.Substring(0, sName.Length - 4) + "льову";
            }
            else
            if (sName.EndsWith("йова"))
            {
                sRes = sName.Substring(0, sName.Length - 4) + "йовій";
            }
            else
            if (sName.EndsWith("ська"))
            {
                sRes = sName.Substring(0, sName.Length - 4) + "ській";
            }
            else
            if (sName.EndsWith("лова"))
            {
                sRes = sName.Substring(0, sName.Length - 4) + "ловій";
            }
            else
            if (sName.EndsWith("кіна"))
            {
                sRes = sName.Substring(0, sName.Length - 4) + "киній";
            }
            else
            if (sName.EndsWith("Суха"))
            {
                // This test is case-sensitive and requires the capitalised "Суха" at the end;
                // removing "ха" and appending "хій" turns it into "Сухій". Lower-case endings in
                // "ха" reach the later "ха" branch instead.
                sRes = sName.Substring(0, sName.Length - 2) + "хій";
            }
            else
            if (sName.EndsWith("йов"))
            {
                sRes = sName.Substring(0, sName.Length - 3) + "йову";
            }
            else
            if (sName.EndsWith("чий"))
            {
                sRes = sName.Substring(0, sName.Length - 3) + "чому";
            }
            else
            if (sName.EndsWith("чна"))
            {
                sRes = sName.Substring(0, sName.Length - 3) + "чній";
            }
            else
            if (sName.EndsWith("лов"))
            {
                sRes = sName.Substring(0, sName.Length - 3) + "лову";
            }
            else
            if (sName.EndsWith("ева"))
            {
                sRes = sName.Substring(0, sName.Length - 3) + "евій";
            }
            else
            if (sName.EndsWith("єва"))
            {
                sRes = sName.Substring(0, sName.Length - 3) + "євій";
            }
            else
            if (sName.EndsWith("іна"))
            {
                sRes = sName.Substring(0, sName.Length - 3) + "іній";
            }
            else
            if (sName.EndsWith("ана"))
            {
                sRes = sName.Substring(0, sName.Length - 3) + "ані";
            }
            else            
            if (sName.EndsWith("ець"))
            {
                // For the ending "ець", and likewise for "ок", "ей", "й", "к", "ь", "о" and the
                // final default, a true sex flag returns the name unchanged; only a false flag
                // rewrites the ending.
                if (sex)
                    sRes = sName;
                else
                    sRes = sName.Substring(0, sName.Length - 3) + "цю";
            }
            else
            if (sName.EndsWith("ова"))
            {
                sRes = sName.Substring(0, sName.Length - 3) + "овій";
            }
            else            
            if (sName.EndsWith("ін"))
            {
                sRes = sName.Substring(0, sName.Length - 2) + "іну";
            }
            else
            if (sName.EndsWith("ха"))
            {
                // Any other name ending in "ха" swaps those 2 letters for "сі", a stem change
                // rather than a plain suffix append.
                sRes = sName.Substring(0, sName.Length - 2) + "сі";
            }
            else            
            if (sName.EndsWith("ок"))
            {
                if (sex)
                    sRes = sName;
                else
                    sRes = sName.Substring(0, sName.Length - 2) + "ку";
            }
            else
            if (sName.EndsWith("ев"))
            {
                sRes = sName.Substring(0, sName.Length - 2) + "еву";
            }
            else
            if (sName.EndsWith("єв"))
            {
                sRes = sName.Substring(0, sName.Length - 2) + "єву";
            }
            else
            if (sName.EndsWith("ня"))
            {
                sRes = sName.Substring(0, sName.Length - 2) + "ній";
            }
            else
            if (sName.EndsWith("га")) 
            {
                // Names ending in "га" get "зі" in place of those 2 letters, again changing the
                // stem consonant.
                sRes = sName.Substring(0, sName.Length - 2) + "зі";
            }
            else
            if (sName.EndsWith("ов"))
            {
                sRes = sName.Substring(0, sName.Length - 2) + "ову";
            }
            else
            if (sName.EndsWith("ка"))
            {
                sRes = sName.Substring(0, sName.Length - 2) + "ці";
            }
            else
            if (sName.EndsWith("ла"))
            {
                sRes = sName.Substring(0, sName.Length - 2) + "лій";
            }
            else
            if (sName.EndsWith("ча"))
            {
                sRes = sName.Substring(0, sName.Length - 2) + "чій";
            }
            else
            if (sName.EndsWith("ей"))
            {
                if (sex)
                    sRes = sName;
                else
                    sRes = sName.Substring(0, sName.Length - 2) + "ею";
            }
            else
            if (sName.EndsWith("й"))
            {
                if (sex)
                    sRes = sName;
                else
                    sRes = sName.Substring(0, sName.Length - 1) + "ю";
            }
            else
            if (sName.EndsWith("а"))
            {
                // The generic "а" and "я" rules come after every longer ending that also ends in
                // those letters, so they only catch what no earlier branch matched; both replace
                // the last letter with "і" for either sex.
                sRes = sName.Substring(0, sName.Length - 1) + "і";
            }
            else
            if (sName.EndsWith("я"))
            {
                sRes = sName.Substring(0, sName.Length - 1) + "і";
            }
            else
            if (sName.EndsWith("к")) 
            {
                if (sex)
                    sRes = sName;
                else
                    sRes = sName.Substring(0, sName.Length - 1) + "ку";
            }
            else
            if (sName.EndsWith("ь"))
            {
                if (sex)
                    sRes = sName;
                else
                    sRes = sName.Substring(0, sName.Length - 1) + "ю";
            }
            else            
            if (sName.EndsWith("о"))
            {
                if (sex)
                    sRes = sName;
                else
                    sRes = sName.Substring(0, sName.Length - 1) + "у";
            }
            else
            {
                // A name matching no listed ending stays as it is for a true sex flag; otherwise
                // "у" is appended without removing anything.
                if (sex)
                    sRes = sName;
                else
                    sRes = sName + "у";
            }

            return sRes;
        }

        /// <summary>
        /// Проверка наличия начислений по списку кодов.
        /// </summary>
        /// <param name="tab_charge"></param>
        /// <param name="pcdvo"></param>
        /// <returns></returns>
        public bool ExistInCharge(LICCHARGEDataTable tab_charge, List<int> pcdvo)
        {
            // Returns true as soon as one live charge row has a CDVO in the list; rows with a null
            // CDVO and rows marked 3 are ignored, so a code pending deletion does not count as
            // present.
            bool rez = false;

            foreach (LICCHARGERow row in tab_charge.Rows)
            {
                // The raw indexer is checked against DBNull first because the typed CDVO accessor
                // throws on a null value.
                if (row[tab_charge.CDVOColumn.ColumnName] != DBNull.Value)
                {
                    if (row.ISCHANGE != 3)
                    {
                        if (pcdvo.Contains(row.CDVO))
                        {
                            rez = true;
                            break;
                        }
                    }
                }
            }

            return rez;
        }

        /// <summary>
        /// Устанавка признака в начислениях - оклад или основная деятельность(зависит от настройки)
        /// </summary>
        /// <param name="tab_charge"></param>
        public void SetSysPay(LICCHARGEDataTable tab_charge, long idpers, int cdvo, bool delrec)
        {
            // Keeps at most one pay-system charge row in sync with cdvo; a person id of 0 leaves
            // the table unchanged.
            if (idpers == 0)
            {
                return;
            }

            LICCHARGERow row_pay = null;

            var envr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;
            var vo = envr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Vo;

            foreach (LICCHARGERow row in tab_charge.Rows)
            {
                if (row[tab_charge.CDVOColumn.ColumnName] != DBNull.Value)
                {
                    if (row.ISCHANGE == 3)
                    {
                        continue;
                    }

                    // The first live row with VO_CONST set whose code has the boolean parameter
                    // ParamPaySys in the firm's payment-kind settings becomes the pay-system row;
                    // later matching rows are not examined.
                    if (row.VO_CONST && vo.GetParamAsBool(row.CDVO, ParamPaySys))
                    {
                        row_pay = row;
                        break;
                    }
                }
            }

            // With delrec the found row is deleted and accepted, which removes it from the table
            // instead of marking it 3; if delrec is true but no row was found, execution continues
            // to the add-or-update steps below.
            if (delrec && row_pay != null)
            {
                row_pay.Delete();
                row_pay.Table.AcceptChanges();

                return;
            }

            // An unknown cdvo ends the method without adding or changing anything.
            var item = vo.GetVo(cdvo);

            if(item == null)
            {
                return;
            }

            if(row_pay == null)
            {
                // A missing pay-system row is created with VO_CONST true, the code, display
                // string, name and class from the payment-kind item, no dates or amounts,
                // ISCALCALL true and ISCHANGE 0.
                AddChargeRec(tab_charge, item.Code, true, cdvo, item.Charcode, item.Name, idpers, DateTime.MinValue, DateTime.MinValue,
                    item.Useclass8, 0, 0.0, 0.0, 0.0, string.Empty, 0, 0, 0, true, 0, false);
            }
            else
            {
                // An existing row already holding cdvo is left untouched; otherwise its code,
                // display fields and class are overwritten in place while its ISCHANGE mark is
                // left as it was.
                if (row_pay.CDVO != cdvo)
                {
                    row_pay.CODE = item.Code;
                    row_pay.CDVO = cdvo;
                    row_pay.CDVO_STR = item.Charcode;
                    row_pay.CDVO_NAME = item.Name;
                    row_pay.CLASSVO = item.Useclass8;
                    row_pay.Table.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Добавление новой записи в начисление
        /// </summary>
        /// <param name="tab_charge"></param>
        /// <param name="pvo_const"></param>
        /// <param name="pcdvo"></param>
        /// <param name="pcdvo_str"></param>
        /// <param name="pcdvo_name"></param>
        /// <param name="pidpers"></param>
        /// <param name="pdt_beg"></param>
        /// <param name="pdt_end"></param>
        /// <param name="pclass_vo"></param>
        /// <param name="pdays"></param>
        /// <param name="phours"></param>
        /// <param name="ppercent"></param>
        /// <param name="prsum"></param>
        /// <param name="paccount"></param>
        /// <param name="pgraphic"></param>
        /// <param name="pfilltn"></param>
        /// <param name="pintt"></param>
        /// <param name="piscalcall"></param>
        /// <param name="ischange"></param>
        public void AddChargeRec(LICCHARGEDataTable tab_charge, int pcode, bool pvo_const, int pcdvo, string pcdvo_str,
            string pcdvo_name, long pidpers, DateTime pdt_beg, DateTime pdt_end, short pclass_vo, short pdays, double phours, double ppercent,
            double prsum, string paccount, int pgraphic, int pfilltn, int pintt, bool piscalcall, short ischange, bool autoadd)
        {
            // Zero numbers, MinValue dates and an empty account act as "not given": those columns
            // keep the default NewRow assigns, while the code, flags and ISCHANGE are always
            // written. Example: pdays 0 and phours 8.5 leave DAYS at its default and set HOURS to
            // 8.5.
            LICCHARGERow row = tab_charge.NewRow() as LICCHARGERow;

            row.CODE = pcode;
            row.VO_CONST = pvo_const;
            row.CDVO = pcdvo;
            row.CDVO_STR = pcdvo_str;
            row.CDVO_NAME = pcdvo_name;
            row.IDPERS = pidpers;

            if(pdt_beg != DateTime.MinValue)
            {
                row.DT_BEG = pdt_beg;
            }

            if (pdt_end != DateTime.MinValue)
            {
                row.DT_END = pdt_end;
            }

            row.CLASSVO = pclass_vo;

            if (pdays != 0)
            {
                row.DAYS = pdays;
            }

            if(phours != 0)
            {
                row.HOURS = phours;
            }

            if(ppercent != 0)
            {
                row.RPERCENT = ppercent;
            }

            if(prsum != 0)
            {
                row.RSUM = prsum;
            }

            if(!string.IsNullOrEmpty(paccount))
            {
                row.ACCOUNT = paccount;
            }

            if(pgraphic != 0)
            {
                row.GRAPHIC = pgraphic;
            }

            // These five values are written even when zero or false, so a caller must pass the
            // intended value rather than rely on the sentinel rule above.
            row.FILLTN = pfilltn;
            row.INTT = pintt;
            row.ISCALCALL = piscalcall;
            row.ISCHANGE = ischange;
            row.AUTOADD = autoadd;

            // The row is accepted right after being added, so the caller's ischange argument is
            // the only record that it is new.
            row.Table.Rows.Add(row);
            row.Table.AcceptChanges();
        }

        /// <summary>
        /// Добавление новой записи в начисление
        /// </summary>
        /// <param name="tab_charge"></param>
        /// <param name="pvo_const"></param>
        /// <param name="pcdvo"></param>
        /// <param name="pcdvo_str"></param>
        /// <param name="pcdvo_name"></param>
        /// <param name="pidpers"></param>
        /// <param name="pdt_beg"></param>
        /// <param name="pdt_end"></param>
        /// <param name="pclass_vo"></param>
        /// <param name="pdays"></param>
        /// <param name="phours"></param>
        /// <param name="ppercent"></param>
        /// <param name="prsum"></param>
        /// <param name="paccount"></param>
        /// <param name="pgraphic"></param>
        /// <param name="pfilltn"></param>
        /// <param name="pintt"></param>
        /// <param name="piscalcall"></param>
        /// <param name="ischange"></param>
        public void AddChargeRec(BindingSource bind, int pcode, bool pvo_const, int pcdvo, string pcdvo_str,
            string pcdvo_name, long pidpers, DateTime pdt_beg, DateTime pdt_end, short pclass_vo, short pdays, double phours, double ppercent,
            double prsum, string paccount, int pgraphic, int pfilltn, int pintt, bool piscalcall, short ischange, bool autoadd)
        {
            // Here the row is created through the BindingSource's AddNew, which is cast to
            // DataRowView, so the source must be bound to a view of a LICCHARGEDataTable; the row
            // is then added to that view's table and accepted.
            LICCHARGERow row = (bind.AddNew() as DataRowView).Row as LICCHARGERow;

            row.CODE = pcode;
            row.VO_CONST = pvo_const;
            row.CDVO = pcdvo;
            row.CDVO_STR = pcdvo_str;
            row.CDVO_NAME = pcdvo_name;
            row.IDPERS = pidpers;

            if (pdt_beg != DateTime.MinValue)
            {
                row.DT_BEG = pdt_beg;
            }

            if (pdt_end != DateTime.MinValue)
            {
                row.DT_END = pdt_end;
            }

            row.CLASSVO = pclass_vo;

            if (pdays != 0)
            {
                row.DAYS = pdays;
            }

            if (phours != 0)
            {
                row.HOURS = phours;
            }

            if (ppercent != 0)
            {
                row.RPERCENT = ppercent;
            }

            if (prsum != 0)
            {
                row.RSUM = prsum;
            }

            if (!string.IsNullOrEmpty(paccount))
            {
                row.ACCOUNT = paccount;
            }

            if (pgraphic != 0)
            {
                row.GRAPHIC = pgraphic;
            }

            row.FILLTN = pfilltn;
            row.INTT = pintt;
            row.ISCALCALL = piscalcall;
            row.ISCHANGE = ischange;
            row.AUTOADD = autoadd;

            // Apart from where the row comes from, the field rules match the table overload above.
            row.Table.Rows.Add(row);
            row.Table.AcceptChanges();
        }

        /// <summary>
        /// Редактирование записи в начислении
        /// </summary>
        /// <param name="row"></param>
        /// <param name="pvo_const"></param>
        /// <param name="pcdvo"></param>
        /// <param name="pcdvo_str"></param>
        /// <param name="pcdvo_name"></param>
        /// <param name="pdt_beg"></param>
        /// <param name="pdt_end"></param>
        /// <param name="pclass_vo"></param>
        /// <param name="pdays"></param>
        /// <param name="phours"></param>
        /// <param name="ppercent"></param>
        /// <param name="prsum"></param>
        /// <param name="paccount"></param>
        /// <param name="pgraphic"></param>
        /// <param name="pfilltn"></param>
        /// <param name="pintt"></param>
        public void UpdChargeRec(LICCHARGERow row, bool pvo_const, int pcdvo, string pcdvo_str,
            string pcdvo_name, DateTime pdt_beg, DateTime pdt_end, short pclass_vo, short pdays, double phours, double ppercent,
            double prsum, string paccount, int pgraphic, int pfilltn, int pintt)
        {
            // Unlike the Add helpers, MinValue dates clear the stored dates to null, and days,
            // hours, percent and sum are written even when zero.
            row.VO_CONST = pvo_const;
            row.CDVO = pcdvo;
            row.CDVO_STR = pcdvo_str;
            row.CDVO_NAME = pcdvo_name;

            if (pdt_beg != DateTime.MinValue)
            {
                row.DT_BEG = pdt_beg;
            }
            else
            {
                row.SetDT_BEGNull();
            }

            if (pdt_end != DateTime.MinValue)
            {
                row.DT_END = pdt_end;
            }
            else
            {
                row.SetDT_ENDNull();
            }

            row.CLASSVO = pclass_vo;
            row.DAYS = pdays;
            row.HOURS = phours;
            row.RPERCENT = ppercent;
            row.RSUM = prsum;

            // An empty account or a graphic of 0 leaves the old value in place, so this method
            // cannot clear either column.
            if (!string.IsNullOrEmpty(paccount))
            {
                row.ACCOUNT = paccount;
            }

            if (pgraphic != 0)
            {
                row.GRAPHIC = pgraphic;
            }

            row.FILLTN = pfilltn;
            row.INTT = pintt;

            // Only an unchanged row moves to 2; a row still marked 1 stays new and a row marked 3
            // stays marked for deletion.
            if(row.ISCHANGE == 0)
            {
                row.ISCHANGE = 2; //edit
            }

            row.Table.AcceptChanges();
        }


        /// <summary>
        /// Проставить на удаление записей по списку кодов.
        /// </summary>
        /// <param name="tab_charge"></param>
        /// <param name="pcdvo"></param>
        public void ClearCharge(LICCHARGEDataTable tab_charge, List<int> pcdvo)
        {
            // Marks every row whose CDVO is listed with ISCHANGE 3 whatever its previous mark,
            // including rows still marked 1; rows stay in the table until DelFromTable or a save
            // removes them.
            foreach (LICCHARGERow row in tab_charge.Rows)
            {
                if (row[tab_charge.CDVOColumn.ColumnName] != DBNull.Value)
                {
                    if (pcdvo.Contains(row.CDVO))
                    {
                        row.ISCHANGE = 3;
                    }
                }
            }

            tab_charge.AcceptChanges();
        }

        /// <summary>
        /// Получение списка кодов видов выплат.
        /// </summary>
        /// <param name="tab_charge"></param>
        /// <param name="cdvo"></param>
        /// <returns></returns>
        public List<int> GetCdvoSys(LICCHARGEDataTable tab_charge, int cdvo)
        {
            // Collects the CDVO of every live row whose payment kind has the ParamPaySys flag, in
            // table order and with duplicates kept, so the result can be passed straight to
            // ClearCharge or ExistInCharge.
            List<int> cdvo_list = new List<int>();
            var envr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;
            var vo = envr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Vo;

            foreach (LICCHARGERow row in tab_charge.Rows)
            {
                if (row[tab_charge.CDVOColumn.ColumnName] != DBNull.Value)
                {
                    if (row.ISCHANGE == 3)
                    {
                        continue;
                    }

                    if (vo.GetParamAsBool(row.CDVO, ParamPaySys))
                    {
                        // A non-zero cdvo is left out of the list. Example: rows with CDVO 10 and
                        // 20 both flagged and 30 not flagged give [10] for cdvo 20 and [10, 20]
                        // for cdvo 0.
                        if (cdvo != 0)
                        {
                            if (cdvo != 0 && row.CDVO == cdvo)
                            {
                                continue;
                            }
                        }

                        cdvo_list.Add(row.CDVO);
                    }
                }
            }

            return cdvo_list;
        }

        /// <summary>
        /// Проверка наличия удержания по списку кодов.
        /// </summary>
        /// <param name="tab_deducate"></param>
        /// <param name="pcdvo"></param>
        /// <returns></returns>
        public bool ExistInDeducate(LICDEDUCATEDataTable tab_deducate, List<int> pcdvo)
        {
            // Same rule as ExistInCharge applied to deductions: rows with a null CDVO or ISCHANGE
            // 3 never match.
            bool rez = false;

            foreach (LICDEDUCATERow row in tab_deducate.Rows)
            {
                if (row[tab_deducate.CDVOColumn.ColumnName] != DBNull.Value)
                {
                    if (row.ISCHANGE != 3)
                    {
                        if (pcdvo.Contains(row.CDVO))
                        {
                            rez = true;
                            break;
                        }
                    }
                }
            }

            return rez;
        }

        /// <summary>
        /// Добавление записи в таблицу удержаний(не на грид).
        /// </summary>
        /// <param name="tab_deducate"></param>
        /// <param name="pcode"></param>
        /// <param name="pcdvo"></param>
        /// <param name="pcdvo_str"></param>
        /// <param name="pcdvo_name"></param>
        /// <param name="pidpers"></param>
        /// <param name="pdt_beg"></param>
        /// <param name="pdt_end"></param>
        /// <param name="pclass_vo"></param>
        /// <param name="pdays"></param>
        /// <param name="phours"></param>
        /// <param name="ppercent"></param>
        /// <param name="prsum"></param>
        /// <param name="paccount"></param>
        /// <param name="pgraphic"></param>
        /// <param name="tinrecipient"></param>
        /// <param name="namerecipient"></param>
        /// <param name="piscalcall"></param>
        /// <param name="ischange"></param>
        public void AddDeducateRec(LICDEDUCATEDataTable tab_deducate, int pcode, bool pvo_const, int pcdvo, string pcdvo_str,
            string pcdvo_name, long pidpers, DateTime pdt_beg, DateTime pdt_end, short pclass_vo, short pdays, double phours, double ppercent,
            double prsum, string paccount, int pgraphic, string tinrecipient, string namerecipient, bool piscalcall, short ischange, bool autoadd)
        {
            // Follows AddChargeRec's sentinel rules for dates, amounts, account and graphic; the
            // recipient tax number and name are written as given.
            LICDEDUCATERow row = tab_deducate.NewRow() as LICDEDUCATERow;

            row.CODE = pcode;
            row.VO_CONST = pvo_const;
            row.CDVO = pcdvo;
            row.CDVO_STR = pcdvo_str;
            row.CDVO_NAME = pcdvo_name;
            row.IDPERS = pidpers;

            if (pdt_beg != DateTime.MinValue)
            {
                row.DT_BEG = pdt_beg;
            }

            if (pdt_end != DateTime.MinValue)
            {
                row.DT_END = pdt_end;
            }

            row.CLASSVO = pclass_vo;

            if (pdays != 0)
            {
                row.DAYS = pdays;
            }

            if (phours != 0)
            {
                row.HOURS = phours;
            }

            if (ppercent != 0)
            {
                row.RPERCENT = ppercent;
            }

            if (prsum != 0)
            {
                row.RSUM = prsum;
            }

            if (!string.IsNullOrEmpty(paccount))
            {
                row.ACCOUNT = paccount;
            }

            if (pgraphic != 0)
            {
                row.GRAPHIC = pgraphic;
            }

            row.TINRECIPIENT = tinrecipient;
            row.NAMERECIPIENT = namerecipient;
            row.ISCALCALL = piscalcall;
            row.ISCHANGE = ischange;

            row.Table.Rows.Add(row);
            row.Table.AcceptChanges();
        }

        public void AddDeducateRec(BindingSource bind, int pcode, bool pvo_const, int pcdvo, string pcdvo_str,
            string pcdvo_name, long pidpers, DateTime pdt_beg, DateTime pdt_end, short pclass_vo, short pdays, double phours, double ppercent,
            double prsum, string paccount, int pgraphic, string tinrecipient, string namerecipient, bool piscalcall, short ischange, bool autoadd)
        {
            // BindingSource variant of the method above; the source must yield DataRowView objects
            // over a LICDEDUCATEDataTable.
            LICDEDUCATERow row = (bind.AddNew() as DataRowView).Row as LICDEDUCATERow;

            row.CODE = pcode;
            row.VO_CONST = pvo_const;
            row.CDVO = pcdvo;
            row.CDVO_STR = pcdvo_str;
            row.CDVO_NAME = pcdvo_name;
            row.IDPERS = pidpers;

            if (pdt_beg != DateTime.MinValue)
            {
                row.DT_BEG = pdt_beg;
            }

            if (pdt_end != DateTime.MinValue)
            {
                row.DT_END = pdt_end;
            }

            row.CLASSVO = pclass_vo;

            if (pdays != 0)
            {
                row.DAYS = pdays;
            }

            if (phours != 0)
            {
                row.HOURS = phours;
            }

            if (ppercent != 0)
            {
                row.RPERCENT = ppercent;
            }

            if (prsum != 0)
            {
                row.RSUM = prsum;
            }

            if (!string.IsNullOrEmpty(paccount))
            {
                row.ACCOUNT = paccount;
            }

            if (pgraphic != 0)
            {
                row.GRAPHIC = pgraphic;
            }

            row.TINRECIPIENT = tinrecipient;
            row.NAMERECIPIENT = namerecipient;
            row.ISCALCALL = piscalcall;
            row.ISCHANGE = ischange;

            row.Table.Rows.Add(row);
            row.Table.AcceptChanges();
        }

        /// <summary>
        /// Редактирование записи в удержании.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="pvo_const"></param>
        /// <param name="pcdvo"></param>
        /// <param name="pcdvo_str"></param>
        /// <param name="pcdvo_name"></param>
        /// <param name="pdt_beg"></param>
        /// <param name="pdt_end"></param>
        /// <param name="pclass_vo"></param>
        /// <param name="pdays"></param>
        /// <param name="phours"></param>
        /// <param name="ppercent"></param>
        /// <param name="prsum"></param>
        /// <param name="paccount"></param>
        /// <param name="pgraphic"></param>
        /// <param name="tinrecipient"></param>
        /// <param name="namerecipient"></param>
        public void UpdDeducateRec(LICDEDUCATERow row, bool pvo_const, int pcdvo, string pcdvo_str,
            string pcdvo_name, DateTime pdt_beg, DateTime pdt_end, short pclass_vo, short pdays, double phours, double ppercent,
            double prsum, string paccount, int pgraphic, string tinrecipient, string namerecipient)
        {
            // Same update rules as UpdChargeRec: MinValue dates become null, amounts are always
            // written, and an empty account or zero graphic keeps the stored value; the recipient
            // fields are always overwritten.
            row.VO_CONST = pvo_const;
            row.CDVO = pcdvo;
            row.CDVO_STR = pcdvo_str;
            row.CDVO_NAME = pcdvo_name;

            if (pdt_beg != DateTime.MinValue)
            {
                row.DT_BEG = pdt_beg;
            }
            else
            {
                row.SetDT_BEGNull();
            }

            if (pdt_end != DateTime.MinValue)
            {
                row.DT_END = pdt_end;
            }
            else
            {
                row.SetDT_ENDNull();
            }

            row.CLASSVO = pclass_vo;
            row.DAYS = pdays;
            row.HOURS = phours;
            row.RPERCENT = ppercent;
            row.RSUM = prsum;

            if (!string.IsNullOrEmpty(paccount))
            {
                row.ACCOUNT = paccount;
            }

            if (pgraphic != 0)
            {
                row.GRAPHIC = pgraphic;
            }

            row.TINRECIPIENT = tinrecipient;
            row.NAMERECIPIENT = namerecipient;

            if (row.ISCHANGE == 0)
            {
                row.ISCHANGE = 2; //edit
            }

            row.Table.AcceptChanges();
        }

        /// <summary>
        /// Проставить на удаление записей по списку кодов.
        /// </summary>
        /// <param name="tab_charge"></param>
        /// <param name="pcdvo"></param>
        public void ClearDeducate(LICDEDUCATEDataTable tab_deducate, List<int> pcdvo)
        {
            // Marks listed deduction codes with ISCHANGE 3 exactly as ClearCharge does for
            // charges.
            foreach (LICDEDUCATERow row in tab_deducate.Rows)
            {
                if (row[tab_deducate.CDVOColumn.ColumnName] != DBNull.Value)
                {
                    if (pcdvo.Contains(row.CDVO))
                    {
                        row.ISCHANGE = 3;
                    }
                }
            }

            tab_deducate.AcceptChanges();
        }

        /// <summary>
        /// Фонды
        /// </summary>
        /// <param name="row"></param>
        public void UpdFund(DataRow row)
        {
            // The service's UpdRec receives the row, a list holding "DT_BEG" and a key map with
            // the row's CODE converted to a string; a null CODE becomes an empty string.
            List<string> ekey = new List<string>() { "DT_BEG" };
            var dict = new Dictionary<string, string>() { { "CODE", row["CODE"].ToString() } };

            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IZrpInit)) as PayInterface.IZrpInit).UpdRec(row, ekey, dict);
        }

        /// <summary>
        /// Получение даты начала стажа.
        /// </summary>
        /// <param name="dtEmployment"></param>
        /// <param name="pyears"></param>
        /// <param name="pmonth"></param>
        /// <param name="pdays"></param>
        /// <returns></returns>
        public DateTime GetSeniority(DateTime dtEmployment, int pyears, int pmonth, int pdays)
        {
            // Subtracts years, then months, then days from the employment date; AddMonths clamps
            // to the end of a shorter month, so a 31st minus one month lands on the last day of
            // the previous month. A result outside DateTime's range is swallowed and MinValue is
            // returned.
            DateTime dtRes = DateTime.MinValue;

            try
                {

                DateTime dt = dtEmployment.AddYears(-pyears);
                dt = dt.AddMonths(-pmonth);
                dtRes = dt.AddDays(-pdays);
            }
            catch { }

            return dtRes;
        }

        /// <summary>
        /// Отримати суму роботи за межами Укр раніше.
        /// </summary>
        /// <param name="dtPeriod"></param> Дата на яку рахувати стаж
        /// <param name="dtEmployment"></param>
        /// <param name="pyears"></param>
        /// <param name="pmonths"></param>
        /// <param name="pdays"></param>
        /// <returns></returns>
        public bool GetSeniority(DateTime dtPeriod, DateTime dtEmployment, out int pyears, out int pmonths, out int pdays)
        {
            // Delegates to the environment service, which fills the three out values; the meaning
            // of the returned bool is defined there.
            var envr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;
           
            return envr.GetSeniority(dtPeriod, dtEmployment, out pyears, out pmonths, out pdays);
        }

        /// <summary>
        /// Добавление кэффициентов.
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public long AddIndPrices(DataRow row)
        {
            // Inserts the coefficient row through IZrpInit and returns the service's long result
            // unchanged.
            long rez = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IZrpInit)) as PayInterface.IZrpInit).InsRec(row);

            return rez;
        }

        /// <summary>
        /// Сохранение редактируемой строки в кэффициентах.
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public void UpdIndPrices(DataRow row)
        {
            // Uses the same key construction as UpdFund: CODE as a string in the key map and
            // "DT_BEG" in the list.
            List<string> ekey = new List<string>() { "DT_BEG" };
            var dict = new Dictionary<string, string>() { { "CODE", row["CODE"].ToString() } };

            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IZrpInit)) as PayInterface.IZrpInit).UpdRec(row, ekey, dict);
        }

        /// <summary>
        /// Получение таблицы адресов по реестру.
        /// </summary>
        /// <param name="persons"></param>
        /// <returns></returns>
        public LICSCHETADDRDataTable GetLSAddr(long persons)
        {
            // The service's result is stored in zrpLicSchetAddr before being returned, and this is
            // the only method that sets that field.
            var envr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayLicSchets)) as PayInterface.IPayLicSchets;
            zrpLicSchetAddr = envr.GetLicSchetsAddr(persons);

            return zrpLicSchetAddr;
        }

        /// <summary>
        /// Добавление адреса по реестру.
        /// </summary>
        /// <param name="person"></param>
        /// <param name="addrtype"></param>
        /// <param name="country"></param>
        /// <param name="zip"></param>
        /// <param name="region"></param>
        /// <param name="area"></param>
        /// <param name="locality"></param>
        /// <param name="district"></param>
        /// <param name="street"></param>
        /// <param name="streetcat"></param>
        /// <param name="buildnum"></param>
        /// <param name="buildlatter"></param>
        /// <param name="corpsnum"></param>
        /// <param name="apartnum"></param>
        /// <param name="addaddr"></param>
        /// <param name="aparttype"></param>
        /// <returns></returns>
        public int AddLSAddr(int person, short addrtype, int country, string zip, int region, int area, int locality, int district, int street, int streetcat,
                    string buildnum, string buildlatter, string corpsnum, string apartnum, string addaddr, short aparttype, string strAdr)
        {
            // Passes every address part to the service together with the current firm and returns
            // its int result.
            var envr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayLicSchets)) as PayInterface.IPayLicSchets;
            int rez = envr.AddLicShetAddr(ZvitClientInterface.Client.Globals.CurrentFirm, person, addrtype, country, zip, region, area, locality, district, street, streetcat,
                    buildnum, buildlatter, corpsnum, apartnum, addaddr, aparttype, strAdr);

            return rez;
        }

        public int AddLSAddr(LICSCHETADDRRow row)
        {
            // A row that does not belong to a LICSCHETADDRDataTable yields 0 without calling the
            // service.
            LICSCHETADDRDataTable tab = row.Table as LICSCHETADDRDataTable;

            if (tab == null)
                return 0;

            // Null numeric address parts are sent as -1 and null text parts as empty strings.
            int country = row[tab.COUNTRYColumn.ColumnName] == DBNull.Value ? -1 : row.COUNTRY;

            int region = row[tab.REGIONColumn.ColumnName] == DBNull.Value ? -1 : row.REGION;

            int area = row[tab.AREAColumn.ColumnName] == DBNull.Value ? -1 : row.AREA;

            int locality = row[tab.LOCALITYColumn.ColumnName] == DBNull.Value ? -1 : row.LOCALITY;

            int district = row[tab.DISTRICTColumn.ColumnName] == DBNull.Value ? -1 : row.DISTRICT;

            int street = row[tab.STREETColumn.ColumnName] == DBNull.Value ? -1 : row.STREET;

            int streetcat = row[tab.STREETCATColumn.ColumnName] == DBNull.Value ? -1 : row.STREETCAT;

            string zip = row[tab.ZIPColumn.ColumnName] == DBNull.Value ? string.Empty : row.ZIP;

            string buildnum = row[tab.BUILDNUMColumn.ColumnName] == DBNull.Value ? string.Empty : row.BUILDNUM;

            string buildlatter = row[tab.BUILDLETTERColumn.ColumnName] == DBNull.Value ? string.Empty : row.BUILDLETTER;

            string corpsnum = row[tab.CORPSNUMColumn.ColumnName] == DBNull.Value ? string.Empty : row.CORPSNUM;

            string apartnum = row[tab.APARTNUMColumn.ColumnName] == DBNull.Value ? string.Empty : row.APARTNUM;

            string addaddr = row[tab.ADDADDRColumn.ColumnName] == DBNull.Value ? string.Empty : row.ADDADDR;

            // A null apartment type is sent as 0 here, while UpdLSAddr sends -1.
            short aparttype = row[tab.APARTTYPEColumn.ColumnName] == DBNull.Value ?  (short)0 : row.APARTTYPE;

            // The stored one-line address is the short form, cut to 99 characters once it exceeds
            // 100, and it uses only the name columns already present in the row.
            string strAdr = AddressToStr(row, false);

            int res = AddLSAddr((int)row.IDPERS, row.ADDRTYPE, country, zip, region, area, locality, district, street, streetcat,
                    buildnum, buildlatter, corpsnum, apartnum, addaddr, aparttype, strAdr);

            return res;
        }

        /// <summary>
        /// Обновление адреса по реестру.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="country"></param>
        /// <param name="zip"></param>
        /// <param name="region"></param>
        /// <param name="area"></param>
        /// <param name="locality"></param>
        /// <param name="district"></param>
        /// <param name="street"></param>
        /// <param name="streetcat"></param>
        /// <param name="buildnum"></param>
        /// <param name="buildlatter"></param>
        /// <param name="corpsnum"></param>
        /// <param name="apartnum"></param>
        /// <param name="addaddr"></param>
        /// <param name="aparttype"></param>
        /// <returns></returns>
        public void UpdLSAddr(int code, int country, string zip, int region, int area, int locality, int district, int street, int streetcat,
                    string buildnum, string buildlatter, string corpsnum, string apartnum, string addaddr, short aparttype, string strAdr)
        {
            // Updates the address identified by code through the address service; no firm is
            // passed on this path.
            var envr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayLicSchets)) as PayInterface.IPayLicSchets;
            envr.UpdLicShetAddr(code, country, zip, region, area, locality, district, street, streetcat,
                    buildnum, buildlatter, corpsnum, apartnum, addaddr, aparttype, strAdr);
        }

        public void UpdLSAddr(LICSCHETADDRRow row)
        {
            // Mirrors AddLSAddr(row) except that the record is identified by the row's CODE.
            LICSCHETADDRDataTable tab = row.Table as LICSCHETADDRDataTable;

            if (tab == null)
                return;


            int country = row[tab.COUNTRYColumn.ColumnName] == DBNull.Value ? -1 : row.COUNTRY;

            int region = row[tab.REGIONColumn.ColumnName] == DBNull.Value ? -1 : row.REGION;

            int area = row[tab.AREAColumn.ColumnName] == DBNull.Value ? -1 : row.AREA;

            int locality = row[tab.LOCALITYColumn.ColumnName] == DBNull.Value ? -1 : row.LOCALITY;

            int district = row[tab.DISTRICTColumn.ColumnName] == DBNull.Value ? -1 : row.DISTRICT;

            int street = row[tab.STREETColumn.ColumnName] == DBNull.Value ? -1 : row.STREET;

            int streetcat = row[tab.STREETCATColumn.ColumnName] == DBNull.Value ? -1 : row.STREETCAT;

            string zip = row[tab.ZIPColumn.ColumnName] == DBNull.Value ? string.Empty : row.ZIP;

            string buildnum = row[tab.BUILDNUMColumn.ColumnName] == DBNull.Value ? string.Empty : row.BUILDNUM;

            string buildlatter = row[tab.BUILDLETTERColumn.ColumnName] == DBNull.Value ? string.Empty : row.BUILDLETTER;

            string corpsnum = row[tab.CORPSNUMColumn.ColumnName] == DBNull.Value ? string.Empty : row.CORPSNUM;

            string apartnum = row[tab.APARTNUMColumn.ColumnName] == DBNull.Value ? string.Empty : row.APARTNUM;

            string addaddr = row[tab.ADDADDRColumn.ColumnName] == DBNull.Value ? string.Empty : row.ADDADDR;

            // A null apartment type becomes -1 on update.
            short aparttype = row[tab.APARTTYPEColumn.ColumnName] == DBNull.Value ? (short)-1 : row.APARTTYPE;

            string strAdr = AddressToStr(row, false);

            UpdLSAddr(row.CODE, country, zip, region, area, locality, district, street, streetcat,
                    buildnum, buildlatter, corpsnum, apartnum, addaddr, aparttype, strAdr);
        }

        /// <summary>
        /// Удаление адреса по реестру.
        /// </summary>
        /// <param name="code"></param>
        public void DelLSAddr(int code)
        {
            // Removes the address record identified by code through the address service.
            var envr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayLicSchets)) as PayInterface.IPayLicSchets;
            envr.DelLicShetAddr(code);
        }

        /// <summary>
        /// Получение строки адреса по типу.
        /// </summary>
        /// <param name="tab"></param>
        /// <param name="addrtype"></param>
        /// <returns></returns>
        public LICSCHETADDRRow GetLSAddrByType(LICSCHETADDRDataTable tab, short addrtype)
        {
            // Returns the first row whose address type equals addrtype, or null; a null ADDRTYPE
            // makes the typed accessor throw, and the catch then ends the search with null even if
            // a later row would match.
            try
            {
                foreach (LICSCHETADDRRow row in tab.Rows)
                {
                    if (int.Parse(row.ADDRTYPE.ToString()) == addrtype)
                    {
                        return row;
                    }
                }
            }
            catch 
            {
                
            }

            return null;
        }

        /// <summary>
        /// Convenience entry for code without an instance; a new LicSchetEdit is built only to call
        /// GetAddrStr.
        /// </summary>
        internal static string GetAddr(long person, int addrtype)
        {
            var le = new LicSchetEdit();
            return le.GetAddrStr(person, addrtype);
        }

        public string GetAddrStr(long person, int addrtype)
        {
            // Loads all addresses of the person, fills the name columns of the first row of the
            // requested type that gets any names back, and returns its full text; with no such row
            // the result is an empty string.
            string str = string.Empty;
            var rep = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayLicSchets)) as PayInterface.IPayLicSchets;
            LICSCHETADDRDataTable tab = rep.GetLicSchetsAddr((int)person);

            if (tab == null) return str;

            // Ids default to 0 when a column is null, not to -1 as in the add and update paths;
            // they are not reset between rows.
            long country = 0, region = 0, area = 0, locality = 0, district = 0, street = 0, streetcat = 0;

            foreach (LICSCHETADDRRow row in tab.Rows)
            {
                // A row with a null ADDRTYPE is skipped instead of throwing.
                if (row[tab.ADDRTYPEColumn.ColumnName] != DBNull.Value && row.ADDRTYPE == addrtype)
                {
                    if (row[tab.COUNTRYColumn.ColumnName] != DBNull.Value)
                    {
                        country = Convert.ToInt64(row.COUNTRY);
                    }

                    if (row[tab.REGIONColumn.ColumnName] != DBNull.Value)
                    {
                        region = Convert.ToInt64(row.REGION);
                    }

                    if (row[tab.AREAColumn.ColumnName] != DBNull.Value)
                    {
                        area = Convert.ToInt64(row.AREA);
                    }

                    if (row[tab.LOCALITYColumn.ColumnName] != DBNull.Value)
                    {
                        locality = Convert.ToInt64(row.LOCALITY);
                    }

                    if (row[tab.DISTRICTColumn.ColumnName] != DBNull.Value)
                    {
                        district = Convert.ToInt64(row.DISTRICT);
                    }

                    if (row[tab.STREETColumn.ColumnName] != DBNull.Value)
                    {
                        street = Convert.ToInt64(row.STREET);
                    }

                    if (row[tab.STREETCATColumn.ColumnName] != DBNull.Value)
                    {
                        streetcat = Convert.ToInt64(row.STREETCAT);
                    }

                    // If the name service returns nothing for this row, the loop moves on to the
                    // next row of the same type rather than stopping.
                    ADDRNAMEDataTable tabNames = rep.GetAddrName(country, region, area, locality, district, street, streetcat);

                    if (tabNames != null && tabNames.Count >= 1)
                    {
                        try
                        {
                            foreach (ADDRNAMERow rowNames in tabNames.Rows)
                            {
                                // Each returned name row carries an ID that selects the column: 1
                                // country, 2 region together with REGIONNUM, 3 area, 4 locality, 5
                                // district, 6 street and 7 street category; other IDs are ignored.
                                switch (rowNames.ID)
                                {
                                    case 1:
                                        {
                                            row.COUNTRYNAME = rowNames.NAME;
                                            break;
                                        }
                                    case 2:
                                        {
                                            row.REGIONNAME = rowNames.NAME;
                                            row.REGIONNUM = rowNames.NUM;
                                            break;
                                        }
                                    case 3:
                                        {
                                            row.AREANAME = rowNames.NAME.ToString();
                                            break;
                                        }
                                    case 4:
                                        {
                                            row.LOCALITYNAME = rowNames.NAME.ToString();
                                            break;
                                        }
                                    case 5:
                                        {
                                            row.DISTRICTNAME = rowNames.NAME.ToString();
                                            break;
                                        }
                                    case 6:
                                        {
                                            row.STREETNAME = rowNames.NAME.ToString();
                                            break;
                                        }
                                    case 7:
                                        {
                                            row.STREETCATNAME = rowNames.NAME.ToString();
                                            break;
                                        }
                                }
                            }
                        }
                        catch { }

                        // Any exception while copying names is swallowed, so the row keeps the
                        // names copied before the failure; accepting afterwards makes the filled
                        // names part of the unchanged row.
                        row.Table.AcceptChanges();

                        // Only the full form is produced here, so the 100-character cut does not
                        // apply.
                        str = AddressToStr(row, true);

                        break;
                    }
                }
            }

            return str;
        }

        public void SetAddrName(LICSCHETADDRRow row)
        {
            // Fills the name columns of a single address row from its ids; a null row, a row
            // outside a typed address table, or an empty or null name table returns with the row
            // unchanged.
            if (row == null)
            {
                return;
            }

            LICSCHETADDRDataTable tab = row.Table as LICSCHETADDRDataTable;

            if (tab == null)
            {
                return;
            }

            // As in GetAddrStr, null ids are sent to the name service as 0.
            long country = 0, region = 0, area = 0, locality = 0, district = 0, street = 0, streetcat = 0;

            if (row[tab.COUNTRYColumn.ColumnName] != DBNull.Value)
            {
                country = Convert.ToInt64(row.COUNTRY);
            }

            if (row[tab.REGIONColumn.ColumnName] != DBNull.Value)
            {
                region = Convert.ToInt64(row.REGION);
            }

            if (row[tab.AREAColumn.ColumnName] != DBNull.Value)
            {
                area = Convert.ToInt64(row.AREA);
            }

            if (row[tab.LOCALITYColumn.ColumnName] != DBNull.Value)
            {
                locality = Convert.ToInt64(row.LOCALITY);
            }

            if (row[tab.DISTRICTColumn.ColumnName] != DBNull.Value)
            {
                district = Convert.ToInt64(row.DISTRICT);
            }

            if (row[tab.STREETColumn.ColumnName] != DBNull.Value)
            {
                street = Convert.ToInt64(row.STREET);
            }

            if (row[tab.STREETCATColumn.ColumnName] != DBNull.Value)
            {
                streetcat = Convert.ToInt64(row.STREETCAT);
            }

            var rep = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayLicSchets)) as PayInterface.IPayLicSchets;
            ADDRNAMEDataTable tabNames = rep.GetAddrName(country, region, area, locality, district, street, streetcat);

            if (tabNames == null)
            {
                return;
            }

            if (tabNames.Count == 0)
            {
                return;
            }

            try
            {
                foreach (ADDRNAMERow rowNames in tabNames.Rows)
                {
                    // Uses the same ID-to-column mapping as GetAddrStr, and a failure part-way
                    // leaves the names set so far.
                    switch (rowNames.ID)
                    {
                        case 1:
                            {
                                row.COUNTRYNAME = rowNames.NAME;
                                break;
                            }
                        case 2:
                            {
                                row.REGIONNAME = rowNames.NAME;
                                row.REGIONNUM = rowNames.NUM;
                                break;
                            }
                        case 3:
                            {
                                row.AREANAME = rowNames.NAME.ToString();
                                break;
                            }
                        case 4:
                            {
                                row.LOCALITYNAME = rowNames.NAME.ToString();
                                break;
                            }
                        case 5:
                            {
                                row.DISTRICTNAME = rowNames.NAME.ToString();
                                break;
                            }
                        case 6:
                            {
                                row.STREETNAME = rowNames.NAME.ToString();
                                break;
                            }
                        case 7:
                            {
                                row.STREETCATNAME = rowNames.NAME.ToString();
                                break;
                            }
                    }
                }
            }
            catch { }

            row.Table.AcceptChanges();
        }

        /// <summary>
        /// Builds the text only from the name and text columns, so ids without filled names
        /// contribute nothing; SetAddrName or GetAddrStr must run first for region, locality and
        /// the rest to appear.
        /// </summary>
        public string AddressToStr(LICSCHETADDRRow row, bool isFull = true)
        {
            string adr = string.Empty;

            if (row == null)
            {
                return adr;
            }

            LICSCHETADDRDataTable tab = row.Table as LICSCHETADDRDataTable;

            if (tab == null)
            {
                return adr;
            }

            //Улица
            if (row[tab.STREETNAMEColumn.ColumnName] != DBNull.Value && !string.IsNullOrEmpty(row.STREETNAME))
            {
                // The street category is written before the street name with a space between; with
                // no category the text starts with that space.
                if (row[tab.STREETCATNAMEColumn.ColumnName] != DBNull.Value && !string.IsNullOrEmpty(row.STREETCATNAME))
                {
                    adr += row.STREETCATNAME;
                }

                adr = adr + " " + row.STREETNAME; 
            }

            //Дом
            if (row[tab.BUILDNUMColumn.ColumnName] != DBNull.Value && !string.IsNullOrEmpty(row.BUILDNUM))
            {
                if (!string.IsNullOrEmpty(adr))
                {
                    adr += ", ";
                }

                // The building number gets the word "будинок" and, when present, the building
                // letter after a slash.
                adr = adr + "будинок " + row.BUILDNUM;

                if (row[tab.BUILDLETTERColumn.ColumnName] != DBNull.Value && !string.IsNullOrEmpty(row.BUILDLETTER))
                {
                    adr = adr + "/" + row.BUILDLETTER;
                }
            }

            //Корпус
            if (row[tab.CORPSNUMColumn.ColumnName] != DBNull.Value && !string.IsNullOrEmpty(row.CORPSNUM))
            {
                if (!string.IsNullOrEmpty(adr))
                {
                    adr += ", ";
                }

                adr = adr + "корпус " + row.CORPSNUM;
            }

            //Квартира
            if (row[tab.APARTNUMColumn.ColumnName] != DBNull.Value && !string.IsNullOrEmpty(row.APARTNUM))
            {
                if (!string.IsNullOrEmpty(adr))
                {
                    adr += ", ";
                }

                // The apartment number is prefixed with "офіс" only when APARTTYPE is 0; a null
                // type and every other value give "квартира".
                if (row[tab.APARTTYPEColumn.ColumnName] == DBNull.Value)
                {
                    adr += "квартира ";
                }
                else
                {
                    if(row.APARTTYPE == 0)
                    {
                        adr += "офіс ";
                    }
                    else
                    {
                        adr += "квартира ";
                    }
                }

                adr += row.APARTNUM;                
            }

            //Населенный пункт
            if (row[tab.LOCALITYNAMEColumn.ColumnName] != DBNull.Value && !string.IsNullOrEmpty(row.LOCALITYNAME))
            {
                // From here the parts run from locality up to country in a fixed order (locality,
                // region, area, district, country), each joined with a comma and space when text
                // already exists.
                if (!string.IsNullOrEmpty(adr))
                {
                    adr += ", ";
                }

                adr += row.LOCALITYNAME;
            }

            //Регион
            if (row[tab.REGIONNAMEColumn.ColumnName] != DBNull.Value && !string.IsNullOrEmpty(row.REGIONNAME))
            {
                if (!string.IsNullOrEmpty(adr))
                {
                    adr += ", ";
                }

                adr += row.REGIONNAME;
            }

            //Область
            if (row[tab.AREANAMEColumn.ColumnName] != DBNull.Value && !string.IsNullOrEmpty(row.AREANAME))
            {
                if (!string.IsNullOrEmpty(adr))
                {
                    adr += ", ";
                }

                adr += row.AREANAME;
            }

            //Район области
            if (row[tab.DISTRICTNAMEColumn.ColumnName] != DBNull.Value && !string.IsNullOrEmpty(row.DISTRICTNAME))
            {
                if (!string.IsNullOrEmpty(adr))
                {
                    adr += ", ";
                }

                adr += row.DISTRICTNAME;
            }

            //Страна
            if (row[tab.COUNTRYNAMEColumn.ColumnName] != DBNull.Value && !string.IsNullOrEmpty(row.COUNTRYNAME))
            {
                if (!string.IsNullOrEmpty(adr))
                {
                    adr += ", ";
                }

                adr += row.COUNTRYNAME;
            }

            //Индекс
            if (row[tab.ZIPColumn.ColumnName] != DBNull.Value && !string.IsNullOrEmpty(row.ZIP))
            {
                // The ZIP is always preceded by a comma and space, even when it is the only part
                // present.
                adr += ", ";
                adr += row.ZIP;
            }

            // The short form keeps the first 95 characters and adds " ...", so a 130-character
            // address becomes 99 characters; text of exactly 100 characters is kept whole.
            if (!isFull && adr.Length > 100)
            {
                adr = adr.Substring(0, 95) + " ...";
            }

            return adr;
        }

        public byte[] GetLSPhoto(long persons)
        {
            var photoRep = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayLicSchets)) as PayInterface.IPayLicSchets;
            // Returns the stored photo bytes for the person as the service delivers them.
            byte[] photo = photoRep.GetLicSchetPhoto(persons);

            return photo;
        }

        public void SetLSPhoto(byte[] photo, long code)
        {
            var photoRep = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayLicSchets)) as PayInterface.IPayLicSchets;
            // Saves the photo bytes for the given code through the same service.
            photoRep.SetLicShetPhoto(photo, code);
        }

        public void GetCalcPaper()
        {
            var rep = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;
        }

        public LICCATCHDataTable GetCatCh(long idpers)
        {
            var rep = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayLicSchets)) as PayInterface.IPayLicSchets;
            // Fetches the person's category rows for the current firm without storing them in
            // zrpTabCatCh.
            return rep.GetCatCh(ZvitClientInterface.Client.Globals.CurrentFirm, idpers);
        }

        /// <summary>
        /// Добавление/удаление/реадктирование категории человека(вредность)
        /// </summary>
        /// <param name="tab"></param>
        /// <param name="idpers"></param>
        public void SaveCatCh(LICCATCHDataTable tab, long idpers)
        {
            // Walks the caller's table and sends each new or edited row to the service as a
            // single-row table; rows marked 0 are not sent.
            var rep = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayLicSchets)) as PayInterface.IPayLicSchets;
            LICCATCHDataTable tab_new = new LICCATCHDataTable();

            foreach (LICCATCHRow row in tab.Rows)
            {
                // Rows added before the person had an id are given idpers here, so the save works
                // for a card that has only just been created.
                if (row.IDPERS == 0)
                {
                    row.IDPERS = idpers;
                }

                switch (row.ISCHANGE)
                {
                    case 1: //new
                        {
                            // One scratch table is reused and cleared before each row, so every
                            // call to the service sees exactly one row.
                            tab_new.Clear();
                            DataRow newRow = tab_new.NewRow();

                            newRow["IDPERS"] = row["IDPERS"];
                            newRow["CATEGORY"] = row["CATEGORY"];
                            newRow["SERDOC"] = row["SERDOC"];
                            newRow["NUMDOC"] = row["NUMDOC"];
                            newRow["VYDDOC"] = row["VYDDOC"];
                            newRow["DT_BEG"] = row["DT_BEG"];

                            tab_new.Rows.Add(newRow);

                            // A non-zero result is taken as the new record code and the row
                            // becomes unchanged; a zero result leaves it marked 1, so a later save
                            // sends it again.
                            int rez = rep.AddCatCh(tab_new);

                            if (rez != 0)
                            {
                                row.CODE = rez;
                                row.ISCHANGE = 0;
                            }

                            break;
                        }
                    case 2: //edit
                        {
                            tab_new.Clear();
                            DataRow newRow = tab_new.NewRow();

                            // The edit copy includes CODE so the service can identify the record;
                            // the row is marked unchanged after the call whatever the service did.
                            newRow["CODE"] = row["CODE"];
                            newRow["IDPERS"] = row["IDPERS"];
                            newRow["CATEGORY"] = row["CATEGORY"];
                            newRow["SERDOC"] = row["SERDOC"];
                            newRow["NUMDOC"] = row["NUMDOC"];
                            newRow["VYDDOC"] = row["VYDDOC"];
                            newRow["DT_BEG"] = row["DT_BEG"];

                            tab_new.Rows.Add(newRow);

                            rep.UpdCatCh(tab_new);

                            row.ISCHANGE = 0;

                            break;
                        }
                    case 3: //del
                        {
                            break;
                        }
                }
            }

            // Accepting at the end fixes the reset marks and the new codes as the row's current
            // state.
            tab.AcceptChanges();
        }

        public ACCOUNTDataTable GetAccounts(long idpers)
        {
            var rep = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayLicSchets)) as PayInterface.IPayLicSchets;
            // MinValue is passed as the date argument, and the result is returned without being
            // stored in zrpAccount.
            return rep.GetAccount(ZvitClientInterface.Client.Globals.CurrentFirm, DateTime.MinValue, idpers);
        }

        /// <summary>
        /// Добавление/удаление/редактирование счетов оплат
        /// </summary>
        /// <param name="tab"></param>
        /// <param name="idpers"></param>
        public void SaveAccounts(ACCOUNTDataTable tab, long idpers)
        {
            // Applies each row's ISCHANGE mark through the account service: 1 adds, 2 updates, 3
            // deletes; rows without an id get idpers first.
            var rep = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayLicSchets)) as PayInterface.IPayLicSchets;

            foreach (ACCOUNTRow row in tab.Rows)
            {
                if (row.IDPERS == 0)
                {
                    row.IDPERS = idpers;
                }

                switch (row.ISCHANGE)
                {
                    case 1: //new
                        {
                            // A null account number is sent as an empty string; a non-zero result
                            // becomes the row's CODE and clears the mark, while a zero result
                            // keeps it new for a later retry.
                            int rez = rep.AddAccount(row.IDPERS, DateTime.MinValue, row.BANK, row.RSUM,
                                row.RPERCENT, row[tab.ACCOUNTColumn.ColumnName] == DBNull.Value ? string.Empty : row.ACCOUNT);

                            if (rez != 0)
                            {
                                row.CODE = rez;
                                row.ISCHANGE = 0;
                            }
                            break;
                        }
                    case 2: //edit
                        {
                            rep.UpdAccount(row.CODE, DateTime.MinValue, row.BANK, row.RSUM,
                                row.RPERCENT, row[tab.ACCOUNTColumn.ColumnName] == DBNull.Value ? string.Empty : row.ACCOUNT);
                            row.ISCHANGE = 0;
                            break;
                        }
                    case 3: //del
                        {
                            // Delete on an already accepted row only marks it, so the foreach
                            // keeps running, and the AcceptChanges below removes it from the
                            // table.
                            rep.DelAccount(row.CODE);
                            row.Delete();
                            break;
                        }
                }
            }

            tab.AcceptChanges();
        }

        /// <summary>
        /// Удаление записи по коду.
        /// </summary>
        /// <param name="tab"></param>
        /// <param name="val"></param>
        public void DelRecByCode(DataTable tab, string val)
        {
            // Deletes the record of tab's kind identified by CODE val through IZrpInit.DelRec.
            var rep = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IZrpInit)) as PayInterface.IZrpInit;

            var dict = new Dictionary<string, string>() { { "CODE", val } };

            rep.DelRec(tab, dict);
        }

        /// <summary>
        /// Удаление записи с таблицы.
        /// </summary>
        /// <param name="tab"></param>
        public void DelFromTable(DataTable tab)
        {
            // Applies deletion marks locally: rows with ISCHANGE 3 are deleted, and a table
            // without that column is left alone.
            if (!tab.Columns.Contains("ISCHANGE"))
            {
                return;
            }

            for (int i = 0; i < tab.Rows.Count; i++)
            {
                int ischange = 0;

                // A null mark counts as 0; any other value is parsed as a short, so a non-numeric
                // value throws.
                if (tab.Rows[i]["ISCHANGE"] != DBNull.Value)
                {
                    ischange = short.Parse(tab.Rows[i]["ISCHANGE"].ToString());
                }
                else
                {
                    ischange = 0;
                }

                if (ischange == 3)
                {
                    // For rows already accepted, Delete only marks them, so indices stay aligned
                    // during the loop and the final AcceptChanges removes them.
                    tab.Rows[i].Delete();
                }
            }

            tab.AcceptChanges();
        }

        /// <summary>
        /// Получение максимального значения
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="column"></param>
        /// <param name="increment"></param>
        /// <returns></returns>
        public static int GetMaxValue(DataTable dt, string column, int increment)
        {
            // Returns the largest value in the column plus increment. Example: CODE values 3, 7
            // and 5 with increment 1 give 8; an empty table gives just the increment.
            int num = 0;
            int num_row;
            string my_col = column;

            try
            {
                // A null or empty column name falls back to "CODE".
                if (string.IsNullOrEmpty(my_col))
                {
                    my_col = "CODE";
                }

                if (!dt.Columns.Contains(my_col))
                {
                    return num;
                }

                // A missing column or one that is not Int32 returns 0 without adding the
                // increment, the same value as an exception.
                if (dt.Columns[my_col].DataType != Type.GetType("System.Int32"))
                {
                    return num;
                }

                foreach (DataRow row in dt.Rows)
                {
                    // A row without a value (a person with no personnel number) is passed over.
                    if (row[my_col] == DBNull.Value) continue;
                    num_row = int.Parse(row[my_col].ToString());

                    if (num < num_row)
                    {
                        num = num_row;
                    }
                }

                num = num + increment;
            }
            catch
            {
                // Any parse failure or other exception also yields 0.
                num = 0;
            }

            return num;
        }

        /// <summary>
        /// Получение максимального значения колонки CODE
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="increment"></param>
        /// <returns></returns>
        public static int GetMaxValue(DataTable dt, int increment)
        {
            // Shortcut for the CODE column.
            return GetMaxValue(dt, string.Empty, increment);
        }

        /// <summary>
        /// Проверка существования кода в таблице
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public bool IsExistCode(DataTable dt, int code)
        {
            // Reports whether a row with this CODE exists; when the table has an ISCHANGE column,
            // rows marked 3 are ignored, so a code pending deletion counts as free.
            int num_check;
            bool checkChange = false;
            string my_check = "CODE";
            string my_change = "ISCHANGE";

            if (!dt.Columns.Contains(my_check))
            {
                return false;
            }

            if (dt.Columns[my_check].DataType != Type.GetType("System.Int32"))
            {
                return false;
            }

            if (dt.Columns.Contains(my_change))
            {
                checkChange = true;
            }

            foreach (DataRow row in dt.Rows)
            {


                // Each CODE is parsed from its string form; a null CODE gives an empty string, and
                // the parse then throws.
                num_check = int.Parse(row[my_check].ToString());

                if (code == num_check)
                {
                    if (checkChange)
                    {
                        // The mark is parsed as a short, so a null or non-numeric ISCHANGE on a
                        // matching row throws instead of being treated as 0.
                        if (short.Parse(row[my_change].ToString()) == 3)
                            continue;

                        return true;
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}

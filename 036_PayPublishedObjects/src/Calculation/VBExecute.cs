/*
 * Prepares and runs payroll calculation scripts against a shared VBApplication object, which
 * scripts see under the name App. A caller first fills person-level values with InitScript, which
 * also binds the environment. Next it fills payment-level values with one of the InitVo overloads,
 * loads the script text with LoadMethod and calls Execute, which invokes the script's ExecScript
 * sub. Results are then read back through the Get methods, which all read from VBApp. Errors
 * thrown while Execute or CalcTax run are caught and kept in _IsError and _Error rather than
 * rethrown, so callers have to check those fields after each run.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using PayData;
using static PayData.Calculate;
using PayInterface;
using PayInterface.Units;
using ElreNor;

namespace PayPublishedObjects.Calculation
{
    /// <summary>
    /// Holds one script engine and one VBApplication; the engine is rebuilt after a caught failure,
    /// but VBApp and _Envr are only assigned in the constructors and stay for the object's life.
    /// </summary>
    public class VBExecute
    {
        #region Contsant definition

        /// <summary>
        /// Name of the script sub that Execute calls; Execute also cuts the engine's error message
        /// at this name before logging it.
        /// </summary>
        const String _SubFunction = "ExecScript";

        #endregion

        #region Public defined vars

        /// <summary>
        /// Message of the last caught failure in Execute or CalcTax; LoadMethod empties it through
        /// Clear.
        /// </summary>
        public String _Error = string.Empty;
        public String _Script = string.Empty;
        /// <summary>
        /// Becomes true on a caught failure and is reset only by InitScript, not by LoadMethod, so
        /// a failure stays flagged across later scripts until the next InitScript.
        /// </summary>
        public bool _IsError;
        #endregion

        #region Private defined vars

        /// <summary>
        /// Replaced with a new instance after any caught failure; the new instance has no objects
        /// registered until the next LoadMethod calls AddObjectsToScript.
        /// </summary>
        VBScriptExecutor VBScriptExec;

        /// <summary>
        /// State shared between this class and the running script: the Init methods write
        /// parameters into it and the Get methods read results out of it.
        /// </summary>
        VBApplication VBApp;
        private MELVILIA.Document.Script.VB.ZDataset ZBoardDS;

        /// <summary>
        /// Environment with graphics, payment types (vo) and methods, used here to look up
        /// schedules and flags; InitEnvr hands it to VBApp.
        /// </summary>
        private EnvrObjItem _Envr;

        #endregion

        /// <summary>
        /// Builds its own VBApplication and links it back to this instance through SetVBExecute.
        /// </summary>
        public VBExecute(EnvrObjItem envr)
        {
            VBScriptExec = new VBScriptExecutor();
            VBApp = new VBApplication();
            ZBoardDS = new MELVILIA.Document.Script.VB.ZDataset();
            _Envr = envr;

            SetVBExecute();
        }

        /// <summary>
        /// Reuses a VBApplication supplied by the caller, so parameters and results live in an
        /// object that other holders also see. Unlike the other constructor, it does not set
        /// VBApp.VbExecute, so that link keeps whatever value the supplied object already has.
        /// </summary>
        public VBExecute(EnvrObjItem envr, VBApplication vbapp)
        {
            VBScriptExec = new VBScriptExecutor();
            ZBoardDS = new MELVILIA.Document.Script.VB.ZDataset();
            VBApp = vbapp;
            _Envr = envr;
        }

        #region AddObjectsToScript
        /// <summary>
        /// Clears the engine's object list first, so each load starts from a list that holds only
        /// VBApp under the name App.
        /// </summary>
        private void AddObjectsToScript()
        {
            VBScriptExec.ClearObjectList();
            VBScriptExec.AddObject("App", true, VBApp);
        }
        #endregion

        #region InitScript
        /// <summary>
        /// Must run before the payment-level InitVo overloads, which read the VBScriptParams stored
        /// here in VBApp.Params and return without doing anything when that is null. It builds a
        /// fresh parameter set from the person record, the period and the timesheet items. The set
        /// is assigned to VBApp.Params only as the last step.
        /// </summary>
        public void InitScript(long firm, LicSchetItem person, DateTime period, List<PayInterface.Envr.BoardItem> board, bool bIsHandSysPayment, String _UserID, PayInterface.Envr.EXECUTE_SCRIPT_TYPE etype, PayInterface.Envr.CALC_MODE calmode, bool bIsPlanTime)
        {
            InitEnvr();

            VBScriptParams vbParams = new VBScriptParams();
            // A new instance plus Init gives the default values; for example, dtDismiss and
            // dtPension start at DateTime.MaxValue.
            vbParams.Init();

            vbParams._UserID = _UserID;

            vbParams._EScrType = etype;

            vbParams.iFirm = firm;

            vbParams.iPerson = person.Code;
            vbParams.iTn = person.Tn;
            vbParams.iStStrax = person.StStrax;
            vbParams.iGraphic = person.Graphic;
            vbParams.iGraphicNum = person.GraphicNum;

            // Periods before CalculationList.PERIOD_EV use the person's CatPens; later periods put
            // StStrax into iCatPens.
            vbParams.iCatPens = period < PayInterface.Envr.CalculationList.PERIOD_EV ? person.CatPens : person.StStrax;

            vbParams.iAccExpenses = person.AccExpenses;
            vbParams.iInvalid = person.Invalid;
            vbParams.iSex = person.Sex;

            vbParams.iCalcMonth = period.Month;
            vbParams.iCalcYear = period.Year;

            vbParams.dtCalcPeriod = period;

            vbParams.dSalary = person.Salary;

            // An unset date (DateTime.MinValue) reaches the script as DateTime.MaxValue, for both
            // the employment date and the dismissal date.
            vbParams.dtEmploy = (person.DateAdd == DateTime.MinValue ? DateTime.MaxValue : person.DateAdd);
            vbParams.dtDismiss = (person.DateEnd == DateTime.MinValue ? DateTime.MaxValue : person.DateEnd);

            vbParams.dtPension = person.DtPens == DateTime.MinValue ? DateTime.MinValue : person.DtPens;

            vbParams.sName = person.Name;
            vbParams.sNameD = person.NameD;
            vbParams.sNameR = person.NameR;
            vbParams.sNameGraphic = person.GraphicName;

            vbParams.CalcMode = calmode;

            // The table is created only to read its column names, which serve as keys of the extra
            // script parameters below; it is disposed right after.
            PayData.LicSchet.LICSCHETDataTable ls = new PayData.LicSchet.LICSCHETDataTable();
            // Each group of number, name and sum is added only when the matching code on the
            // person is non-zero; otherwise the key stays absent and GetScriptParam returns null
            // for it.
            if (person.Rank != 0)
            {
                vbParams.SetScriptParam(ls.RANKNUMColumn.ColumnName, person.RankNum);
                vbParams.SetScriptParam(ls.RANKNAMEColumn.ColumnName, person.RankName);
                vbParams.SetScriptParam(ls.RANKSUMColumn.ColumnName, person.RankSum);
            }
            if (person.Title != 0)
            {
                vbParams.SetScriptParam(ls.TITLENUMColumn.ColumnName, person.TitleNum);
                vbParams.SetScriptParam(ls.TITLENAMEColumn.ColumnName, person.TitleName);
                vbParams.SetScriptParam(ls.TITLESUMColumn.ColumnName, person.TitleSum);
            }
            if (person.Qalif != 0)
            {
                vbParams.SetScriptParam(ls.QUALIFNUMColumn.ColumnName, person.QualifNum);
                vbParams.SetScriptParam(ls.QUALIFNAMEColumn.ColumnName, person.QualifName);
                vbParams.SetScriptParam(ls.QUALIFSUMColumn.ColumnName, person.QualifSum);
            }
            if (person.Diff != 0)
            {
                vbParams.SetScriptParam(ls.DIFFNUMColumn.ColumnName, person.DiffNum);
                vbParams.SetScriptParam(ls.DIFFNAMEColumn.ColumnName, person.DiffName);
                vbParams.SetScriptParam(ls.DIFFSUMColumn.ColumnName, person.DiffSum);
            }
            if (person.Profy != 0)
            {
                vbParams.SetScriptParam(ls.PROFYNUMColumn.ColumnName, person.ProfyNum);
                vbParams.SetScriptParam(ls.PROFYNAMEColumn.ColumnName, person.ProfyName);
                vbParams.SetScriptParam(ls.PROFYSUMColumn.ColumnName, person.ProfySum);
            }

            ls.Dispose();

            vbParams.bIsHandSysPayment = bIsHandSysPayment;
            vbParams.bNotIndexing = person.NotIndexing != 0;
            vbParams.bPrivDox = person.PrivDox != 0;
            vbParams.bPrivChrn = person.PrivChrn != 0;

            vbParams.iSysPayment = person.CdVo;

            vbParams.iSpSost = person.SpSost;
            vbParams.iGraphic = person.Graphic;
            // The schedule used for plan time starts as the person's own graphic and is replaced
            // by the graphic's GRAPHICPLAN when that column is set and non-zero.
            int iSysPay = vbParams.iGraphic;

            PayData.Graphic.GRAPHICRow g = _Envr._Graphics.GetGraphic(vbParams.iGraphic, false);
            if (g != null)
            {
                vbParams.iNotUsedPlan = g.NOTUSEDPLAN;
                vbParams.iTypeCalcGraphic = g.DAYCALCULATION;
                if (!g.IsGRAPHICPLANNull() && g.GRAPHICPLAN != 0)
                {
                    iSysPay = g.GRAPHICPLAN;
                }
            }

            // If the graphic is not found, both values stay at 0 from Init and this branch is
            // taken: plan days and hours are counted as working-norm days from the period to its
            // last day, and used time starts equal to plan. Otherwise plan comes from the PLANTIME
            // row and stays 0 when there is none, while used time stays 0 until it is set below.
            if (vbParams.iNotUsedPlan == 0 && vbParams.iTypeCalcGraphic == 0)
            {
                Envr.EnvrManager.Instance()._EnvrGraphic.GetCountDaysPeriod(_Envr.IDOrg, iSysPay, period, Period.GetLastDay(period), Envr.CALC_DAYS.WRKNORM, out vbParams.iPlanDays, out vbParams.dPlanHours);
                vbParams.iUsedDays = vbParams.iPlanDays;
                vbParams.dUsedHours = vbParams.dPlanHours;
            }
            else
            {
                PayData.Graphic.PLANTIMERow plan = Envr.EnvrManager.Instance()._EnvrBoard.GetPlanTime(iSysPay, period, _Envr._Graphics, _UserID);
                if (plan != null)
                {
                    vbParams.iPlanDays = plan.DAYS;
                    vbParams.dPlanHours = plan.HOURS;
                }
            }

            // Зроблено у зв'язку з приходом на роботу
            if (bIsPlanTime)
            {
                // With plan time requested, used time equals plan time, bIsPlanCalc tells the
                // script so, and the board items are ignored.
                vbParams.iUsedDays = vbParams.iPlanDays;
                vbParams.dUsedHours = vbParams.dPlanHours;
                vbParams.bIsPlanCalc = true;
            }
            else if (board != null)
            {
                // Used time is rebuilt as the sum of the items' fact days and hours; with no board
                // and no plan time, the values from the plan step remain.
                vbParams.iUsedDays = 0;
                vbParams.dUsedHours = 0;
                foreach (PayInterface.Envr.BoardItem MyBoard in board)
                {
                    if (MyBoard != null)
                    {
                        bool IsUsedOpInMain = false;
                        double hour = 0;
                        PayData.Graphic.GRAPHICRow graphic = _Envr._Graphics.GetGraphic(MyBoard.Graphic);
                        if (graphic != null)
                        {
                            // The deduction applies only when the item's graphic has USEDOPINMAIN
                            // set to a value other than 1; a null column or an unknown graphic
                            // means no deduction.
                            IsUsedOpInMain = graphic.IsUSEDOPINMAINNull() ? false : graphic.USEDOPINMAIN != 1;
                        }
                        vbParams.iUsedDays += MyBoard.FactTime.Days; // Они уже посчитаны с учетом неизменности графика
                        vbParams.dUsedHours += MyBoard.FactTime.Hours; // Они уже посчитаны с учетом неизменности графика
                        if (IsUsedOpInMain)
                        {
                            // Sums the hours GetNormHour gives from the item's Dt_rp day through
                            // the last day of that month. For example, Dt_rp on the 20th of a
                            // 30-day month covers days 20 to 30, eleven days, and the total is
                            // taken off the used hours.
                            for (short i = (short)MyBoard.Dt_rp.Day; i <= Period.GetLastDay(MyBoard.Dt_rp).Day; i++)
                            {
                                hour += MyBoard.GetNormHour(i, PayInterface.Envr.NORM_HOUR.RESERVE, PayInterface.Envr.NORM_HOUR.NORM, false);
                            }
                        }
                        vbParams.dUsedHours -= hour;
                    }
                }
            }

            vbParams.dCycleHours = 0;

            // Services are fetched from the environment provider by interface; the as-cast yields
            // null if the provider returns another type.
            IPayUni payUni = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
            vbParams.iSysTax = payUni.GetSysTax(firm);

            // A zero tax system only writes a debug log entry, and the calculation goes on.
            if (vbParams.iSysTax == 0)
            {
                MELVILIA.Config.Logger.LogDebug("InitScript", "Для підприємства не визначена система оподаткування - розрахунки можуть юути виконаны з помилками.\nЗайдіть, будь-ласка, у картку підприємства розділ \"Пенсійний фонд\" і задайте систему оподаткування");
            }

            // The work state is taken from the raw DateEnd, not from the MaxValue-mapped
            // dtDismiss.
            vbParams.iState = Envr.EnvrManager.Instance()._EnvrService.GetWrkState(period, person.DateEnd);

            IPayCalculate iCalc = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate;
            // Material help sum for the period, using the payment codes that the environment maps
            // to the MAT_HELP and DEATH_FAMILY_HELP methods.
            vbParams.dSumMatHelp = iCalc.GetMatHelp(person.Code, period, _Envr._Params.CalcPeriod,
                                                _Envr._Vo.GetVoByMethod(PayInterface.Envr.VO_NUM.MAT_HELP, _Envr._Methods.GetVOMethods(PayInterface.Envr.VO_NUM.MAT_HELP)),
                                                _Envr._Vo.GetVoByMethod(PayInterface.Envr.VO_NUM.DEATH_FAMILY_HELP, _Envr._Methods.GetVOMethods(PayInterface.Envr.VO_NUM.DEATH_FAMILY_HELP)),
                                                1, true);


            // Clears an error flag left from an earlier run before the new parameters are
            // published.
            _IsError = false;

            VBApp.Params = vbParams;
        }

        /// <summary>
        /// Same as the full overload with bIsPlanTime false, so used time comes from the board.
        /// </summary>
        public void InitScript(long firm, LicSchetItem person, DateTime period, List<PayInterface.Envr.BoardItem> board, bool bIsHandSysPayment, String _UserID, PayInterface.Envr.EXECUTE_SCRIPT_TYPE etype, PayInterface.Envr.CALC_MODE calmode)
        {
            InitScript(firm, person, period, board, bIsHandSysPayment, _UserID, etype, calmode, false);
        }

        /// <summary>
        /// Builds payment-level parameters on top of the person-level set and stores them in
        /// VBApp.ParamsVo. use_result and calc_result are copied to the script, and calc_result
        /// also decides whether zero days or hours on vo_tools overwrite the defaults. Caller
        /// variables in param_var are applied last, so they replace any key of the same name set
        /// here.
        /// </summary>
        public void InitVo(DateTime period, PayInterface.Envr.VoItem vo, Dictionary<short, double> param, LicVoItem vo_tools, PayInterface.Envr.BoardItem board, String _UserID, Dictionary<String, object> param_var, bool use_result, bool calc_result)
        {
            VBScriptParams vbParams = (VBScriptParams)VBApp.Params;
            // Without a prior InitScript there are no person-level values, and ParamsVo is left as
            // it was.
            if (vbParams == null) return;

            VBVoParams vbVoParams = new VBVoParams();
            vbVoParams.Init();
            vbVoParams.bUseResult = use_result;
            vbVoParams.bCalcResult = calc_result;

            vbVoParams.dtRegPeriod = period;
            vbVoParams.iVoType = vo.Vo_type;
            vbVoParams.iCdVo = vo.Code;
            vbVoParams.iCdMethod = vo.Method;
            vbVoParams.iRecCode = 0;
            vbVoParams.iCodePostVo = 0;
            vbVoParams.dCycleHoursAlt = 0;
            // Calc days and hours default to the person's used time and are overridden from
            // vo_tools below.
            vbVoParams.iCalcDays = vbParams.iUsedDays;
            vbVoParams.dCalcHours = vbParams.dUsedHours;
            vbVoParams.iUnitDays = 0;
            vbVoParams.dUnitHours = 0;

            vbVoParams.nummedcertif = vo_tools?.Nummedcertif;

            if (vo_tools != null)
            {
                vbVoParams.iRecCode = vo_tools.CodeRec;
                // Constant payments are identified by their negated vo code (Cdvo 42 gives -42),
                // others by their own record code.
                vbVoParams.iCodePostVo = vo_tools.Vo_const ? vo_tools.Cdvo * -1 : vo_tools.Code;
                // An unset Dt_up keeps the calculation period as the registration period.
                vbVoParams.dtRegPeriod = vo_tools.Dt_up == DateTime.MinValue ? period : vo_tools.Dt_up;

                vbVoParams.iGraphicAlt = vo_tools.Graphic;
                vbVoParams.iUnitDays = vo_tools.Days;
                vbVoParams.dUnitHours = vo_tools.Hours;
                vbVoParams.iGroupContinue = vo_tools.GroupContinue; // Признак, фиксирующий составную больничную отработку
                vbVoParams.iVacPeriod = vo_tools.VacPeriod; // Период, в котором будет учитываться в расчете отпускных отработка на которую назначены компенсационные дни

                // Without calc_result, only non-zero days or hours replace the defaults; for
                // example, Days 0 and Hours 16 keep the person's used days and set 16 hours. With
                // calc_result, both are copied even when zero.
                if (!vbVoParams.bCalcResult)
                {
                    if (vo_tools.Days != 0) vbVoParams.iCalcDays = vo_tools.Days;
                    if (vo_tools.Hours != 0) vbVoParams.dCalcHours = vo_tools.Hours;
                }
                else
                {
                    vbVoParams.iCalcDays = vo_tools.Days;
                    vbVoParams.dCalcHours = vo_tools.Hours;
                }

                int iSysPay, typecalc;
                // Records of the account named by Filltn are read for the organisation. Every row
                // writes the same Fill keys, so with several rows the last row's values remain.
                // DBNull columns become 0 or an empty string, and FillTypeCalculation is 1 unless
                // the row's graphic is found.
                if (vo_tools.Filltn != 0)
                {
                    PayData.LicSchet.LICSCHETDataTable ds = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets).GetLicSchets(_Envr.IDOrg, 0, vo_tools.Filltn);
                    PayData.Graphic.GRAPHICRow g;
                    foreach (PayData.LicSchet.LICSCHETRow MyRow in ds.Rows)
                    {
                        typecalc = 1;
                        iSysPay = MyRow[ds.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : MyRow.GRAPHIC;
                        g = _Envr._Graphics.GetGraphic(iSysPay, false);
                        if (g != null)
                        {
                            typecalc = g.DAYCALCULATION;
                        }

                        vbVoParams.SetScriptParam("FillCD", (Double)vo_tools.Filltn);
                        vbVoParams.SetScriptParam("FillTn", MyRow[ds.TNColumn.ColumnName] == DBNull.Value ? 0 : MyRow.TN);
                        vbVoParams.SetScriptParam("FillSalary", MyRow[ds.SALARYColumn.ColumnName] == DBNull.Value ? 0 : MyRow.SALARY);
                        vbVoParams.SetScriptParam("FillName", vo_tools.Namerecipient);
                        vbVoParams.SetScriptParam("FillType", vo_tools.Intt);
                        vbVoParams.SetScriptParam("FillGraphic", iSysPay);
                        vbVoParams.SetScriptParam("FillGraphicNum", MyRow[ds.GRAPHICNUMColumn.ColumnName] == DBNull.Value ? 0 : MyRow.GRAPHICNUM);
                        vbVoParams.SetScriptParam("FillGraphicName", MyRow[ds.GRAPHICNAMEColumn.ColumnName] == DBNull.Value ? "" : MyRow.GRAPHICNAME);
                        vbVoParams.SetScriptParam("FillSysPay", MyRow[ds.CDVOColumn.ColumnName] == DBNull.Value ? 0 : MyRow.CDVO);
                        vbVoParams.SetScriptParam("FillSysPayCharCode", MyRow[ds.CDVOCHARColumn.ColumnName] == DBNull.Value ? "" : MyRow.CDVOCHAR);
                        vbVoParams.SetScriptParam("FillSysPayName", MyRow[ds.CDVONAMEColumn.ColumnName] == DBNull.Value ? "" : MyRow.CDVONAME);
                        vbVoParams.SetScriptParam("FillTypeCalculation", typecalc);
                    }
                }

                // An empty account leaves the Account key absent rather than empty.
                if (!string.IsNullOrEmpty(vo_tools.Account))
                {
                    vbVoParams.SetScriptParam("Account", vo_tools.Account);
                }

                vbVoParams.dPercent = vo_tools.Percent;
                vbVoParams.dRSum = vo_tools.Rsum;
                vbVoParams.dStartSum = vo_tools.Startsum;
                vbVoParams.dtBegVo = vo_tools.Dt_beg;
                vbVoParams.dtEndVo = vo_tools.Dt_end;
                vbVoParams.dtBegNextVo = vo_tools.Dt_begnext;
                vbVoParams.dtEndNextVo = vo_tools.Dt_endnext;
                vbVoParams.iIntt = vo_tools.Intt;

                vbVoParams.iPrivilage = vo_tools.Privilage;
            }

            // iGraphicAlt is only assigned from vo_tools in this method. With NOTUSEDPLAN 0 on
            // that graphic, plan time comes from PLANTIME; otherwise working-norm days and hours
            // are counted into the used fields. A board item then overwrites the used fields with
            // its fact time in either case.
            if (vbVoParams.iGraphicAlt != 0)
            {
                PayData.Graphic.GRAPHICRow graphic = _Envr._Graphics.GetGraphic(vbVoParams.iGraphicAlt, false);
                if (graphic != null)
                {
                    vbVoParams.iNotUsedPlanAlt = graphic.NOTUSEDPLAN;
                    vbVoParams.iTypeCalcGraphicAlt = graphic.DAYCALCULATION;
                }

                if (vbVoParams.iNotUsedPlanAlt == 0)
                {
                    PayData.Graphic.PLANTIMERow plan = Envr.EnvrManager.Instance()._EnvrBoard.GetPlanTime(vbVoParams.iGraphicAlt, period, _Envr._Graphics, _UserID);
                    if (plan != null)
                    {
                        vbVoParams.iPlanDaysAlt = plan.DAYS;
                        vbVoParams.dPlanHoursAlt = plan.HOURS;
                    }
                }
                else
                {
                    Envr.EnvrManager.Instance()._EnvrGraphic.GetCountDaysPeriod(_Envr.IDOrg, vbVoParams.iGraphicAlt, period, Period.GetLastDay(period), Envr.CALC_DAYS.WRKNORM, out vbVoParams.iUsedDaysAlt, out vbVoParams.dUsedHoursAlt);
                }

                if (board != null)
                {
                    vbVoParams.iUsedDaysAlt = board.FactTime.Days;
                    vbVoParams.dUsedHoursAlt = board.FactTime.Hours;
                }
            }

            vbVoParams.sNameVo = vo.Name;

            // Flag 300 of the payment type sets bIsSysPayment.
            if (_Envr._Vo.GetParamAsBool(vo.Code, (short)300))
            {
                vbVoParams.bIsSysPayment = true;
            }

            // With flag 100, a system payment other than the person's own uses the alternative
            // graphic's DAYCALCULATION, and any other payment uses the person's graphic. Flag 101
            // gives 1, and no flag gives 0. Flag 100 wins when both are set.
            if (_Envr._Vo.GetParamAsBool(vo.Code, (short)100))
            {
                // Расчитывается при неизменности графика
                if (vbVoParams.bIsSysPayment && vbVoParams.iCdVo != vbParams.iSysPayment)
                {
                    vbVoParams.iTypeCalc = vbVoParams.iTypeCalcGraphicAlt;
                }
                else
                {
                    vbVoParams.iTypeCalc = vbParams.iTypeCalcGraphic;
                }
            }
            else if (_Envr._Vo.GetParamAsBool(vo.Code, (short)101))
            {
                /// Автоматически расчитывать
                vbVoParams.iTypeCalc = 1;
            }
            else
            {
                /// Не расчитывать
                vbVoParams.iTypeCalc = 0;
            }
            // With flag 308 the pay date is DateTime.MinValue instead of the period.
            if (_Envr._Vo.GetParamAsBool(vo.Code, (short)308))
            {
                // имеющие приоритет перед выплатой аванса
                vbVoParams.dtPay = DateTime.MinValue;
            }
            else
            {
                vbVoParams.dtPay = period;
            }

            // Flags 214 and 215 reach the script as the integers 1 or 0.
            vbVoParams.SetScriptParam("RoundPayment", _Envr._Vo.GetParamAsBool(vo.Code, (short)214) ? 1 : 0);
            vbVoParams.SetScriptParam("RoundPaymentRank", _Envr._Vo.GetParamAsBool(vo.Code, (short)215) ? 1 : 0);

            // Applied last, so a caller value replaces a key such as Account, FillTn or
            // RoundPayment set above.
            if (param_var != null)
            {
                foreach (KeyValuePair<String, object> kp in param_var)
                {
                    vbVoParams.SetScriptParam(kp.Key, kp.Value);
                }
            }

            VBApp.ParamsVo = vbVoParams;
        }

        /// <summary>
        /// Derives both flags from the script type: use_result is false only for ENDVACESC_Grid and
        /// ENDVACESC_SaveData, and calc_result is false only for ONE_CDVO.
        /// </summary>
        public void InitVo(DateTime period, PayInterface.Envr.VoItem vo, Dictionary<short, double> param, LicVoItem vo_tools, PayInterface.Envr.BoardItem board, String _UserID, Dictionary<String, object> param_var, PayInterface.Envr.EXECUTE_SCRIPT_TYPE use_result)
        {
            InitVo(period, vo, param, vo_tools, board, _UserID, param_var,
                use_result == PayInterface.Envr.EXECUTE_SCRIPT_TYPE.ENDVACESC_Grid || use_result == PayInterface.Envr.EXECUTE_SCRIPT_TYPE.ENDVACESC_SaveData ? false : true,
                use_result == PayInterface.Envr.EXECUTE_SCRIPT_TYPE.ONE_CDVO ? false : true);
        }

        /// <summary>
        /// use_result is derived as above, calc_result is passed directly, and no caller variables
        /// are applied.
        /// </summary>
        public void InitVo(DateTime period, PayInterface.Envr.VoItem vo, Dictionary<short, double> param, LicVoItem vo_tools, PayInterface.Envr.BoardItem board, String _UserID, PayInterface.Envr.EXECUTE_SCRIPT_TYPE use_result, bool calc_result)
        {
            InitVo(period, vo, param, vo_tools, board, _UserID, null,
                use_result == PayInterface.Envr.EXECUTE_SCRIPT_TYPE.ENDVACESC_Grid || use_result == PayInterface.Envr.EXECUTE_SCRIPT_TYPE.ENDVACESC_SaveData ? false : true,
                calc_result);
        }

        /// <summary>
        /// calc_result false means zero days or hours on vo_tools keep the person-level defaults.
        /// </summary>
        public void InitVo(DateTime period, PayInterface.Envr.VoItem vo, Dictionary<short, double> param, LicVoItem vo_tools, PayInterface.Envr.BoardItem board, String _UserID, bool use_result)
        {
            InitVo(period, vo, param, vo_tools, board, _UserID, null, use_result, false);
        }

        /// <summary>
        /// Payment-level parameters for a fund: it needs no prior InitScript and sets only the
        /// code, method, name, zero days and hours, and the caller variables.
        /// </summary>
        public void InitVo(PayInterface.Envr.FundItem fund, Dictionary<short, double> param, Dictionary<String, object> param_var)
        {
            VBVoParams vbVoParams = new VBVoParams();
            vbVoParams.Init();

            vbVoParams.bUseResult = true;
            vbVoParams.iCalcDays = 0;
            vbVoParams.bCalcResult = false;
            vbVoParams.iCdVo = fund.Code;
            vbVoParams.iCdMethod = fund.Method;
            vbVoParams.iRecCode = 0;
            vbVoParams.dCalcHours = 0;
            vbVoParams.dCycleHoursAlt = 0;

            vbVoParams.sNameVo = fund.Name;

            if (param_var != null)
            {
                foreach (KeyValuePair<String, object> p in param_var)
                {
                    vbVoParams.SetScriptParam(p.Key, p.Value);
                }
            }

            VBApp.ParamsVo = vbVoParams;
        }

        public void InitVo(PayInterface.Envr.FundItem fund, Dictionary<short, double> param)
        {
            InitVo(fund, param, null);
        }

        /// <summary>
        /// Adds or replaces one variable on the current payment-level parameters, so an InitVo call
        /// has to come first.
        /// </summary>
        public void AddScriptVar(string name, object val)
        {
            VBApp.ParamsVo.SetScriptParam(name, val);
        }

        /// <summary>
        /// Removes only the named variables of the current payment parameters; the fixed fields
        /// keep their values.
        /// </summary>
        public void ClearVo()
        {
            VBApp.ParamsVo.ClearScriptParams();
        }

        public void InitEnvr()
        {
            VBApp.Envr = _Envr;
        }

        public void InitBoard(List<PayInterface.Envr.BoardItem> board)
        {
            VBApp.Board = board;
        }

        public void SetListVo(Dictionary<int, LicVoItem> lst_vo)
        {
            VBApp.ListCalcVo = lst_vo;
        }


        public void SetListFund(Dictionary<int, LicFundItem> lst_fund)
        {
            VBApp.ListCalcFund = lst_fund;
        }

        #endregion

        #region SetVBExecute
        /// <summary>
        /// Gives VBApp a reference back to this executor; only the first constructor calls it.
        /// </summary>
        void SetVBExecute()
        {
            VBApp.VbExecute = this;
        }
        #endregion

        #region Clear
        /// <summary>
        /// Leaves _IsError untouched.
        /// </summary>
        void Clear()
        {
            _Error = String.Empty;
            _Script = String.Empty;
        }
        #endregion

        #region GetResult
        /// <summary>
        /// The script's stored result is passed through CalcService.FrmSum with argument 2 before
        /// it is returned, as is the calc sum below.
        /// </summary>
        public Double GetResult()
        {
            return CalcService.FrmSum(VBApp.Result, 2);
        }
        #endregion

        #region SetResult
        public void SetResult(Double Result)
        {
            VBApp.SetResult(Result);
        }
        #endregion

        #region GetCalcSum
        public Double GetCalcSum()
        {
            return CalcService.FrmSum(VBApp.ParamsVo.dCalcSum, 2);
        }
        #endregion

        #region GetExplan
        public String GetExplan()
        {
            return VBApp.GetExplan();
        }
        #endregion

        #region GetNUMMEDCERTIF
        public String GetNUMMEDCERTIF()
        {
            return VBApp.GetNUMMEDCERTIF();
        }
        #endregion

        #region GetCodeRec
        public long GetCodeRec()
        {
            return (long)VBApp.GetCodeRec();
        }
        #endregion

        #region GetTabVo
        public CALCPERIODDataTable GetTabVo()
        {
            return VBApp.GetTabVo();
        }
        #endregion

        #region LoadMethod
        /// <summary>
        /// Both overloads store the script text and register App on the engine again, which also
        /// restores it after a failed Execute has replaced the engine; both return true in every
        /// case.
        /// </summary>
        public bool LoadMethod(PayInterface.Envr.MethodItem method)
        {
            Clear();
            _Script = method.Prg;
            AddObjectsToScript();
            return true;
        }
        public bool LoadMethod(string script)
        {
            Clear();
            _Script = script;
            AddObjectsToScript();
            return true;
        }
        #endregion

        #region Execute
        /// <summary>
        /// Does nothing when no script is loaded. Failures are not rethrown: the flag, the message
        /// and a log entry record them, and the engine is replaced so that the next LoadMethod and
        /// run start on a fresh one.
        /// </summary>
        public void Execute()
        {
            try
            {
                if (!string.IsNullOrEmpty(_Script))
                    VBScriptExec.RunSub(_Script, _SubFunction, false);
            }
            catch (Exception e)
            {
                _IsError = true;
                _Error = e.Message;
                // Logs the part of the message before the first occurrence of the sub name and
                // adds the current payment code; a message that does not contain the name is
                // logged whole.
                MELVILIA.Config.Logger.LogError("Execute", e.Message.Split(new string[] { _SubFunction }, StringSplitOptions.None)[0] + " CDVO = " + VBApp.ParamsVo.iCdVo.ToString());

                VBScriptExec = new VBScriptExecutor();
            }
            finally
            {
                Close();
            }
        }
        #endregion

        #region Close
        public void Close()
        {
        }
        #endregion

        #region CalcTax
        /// <summary>
        /// Runs the tax calculation for one person and date through VBApp; errors are caught as in
        /// Execute but are not logged.
        /// </summary>
        public void CalcTax(long idpers, DateTime dt_up)
        {
            try
            {
                VBApp.CalcTaxAll(idpers, dt_up);

            }
            catch (Exception e)
            {
                _IsError = true;
                _Error = e.Message;

                VBScriptExec = new VBScriptExecutor();
            }
            finally
            {
                Close();
            }
        }
        #endregion

        /// <summary>
        /// Protocol text held by the current payment-level parameters.
        /// </summary>
        public string GetVoResultProtocol()
        {
            return VBApp.ParamsVo.protocolText;
        }
    }
}

/*
 * Keeps, per organization id, a calculation environment (methods, postings, statement variants,
 * funds, timesheet entries, graphics, units, boards and params) that is loaded once through
 * EnvrService and then reused, and exposes it to remote clients together with pass-through service
 * calls. PayEnvr is the remotable front. Each of its methods gets the process-wide EnvrManager
 * through Instance(). It then either forwards to one of the manager's helpers (EnvrService,
 * EnvrBoard, EnvrHB, PersonUnit), or first resolves the cached environment with GetEnvr and hands
 * one of its parts to a service conversion. The manager's dictionary and current item are shared
 * by all callers and guarded by one lock, and Dispose drops the singleton so the next Instance()
 * starts with an empty cache.
 */
using PayInterface;
using PayInterface.Calculate;
using PayInterface.Envr;
using PayInterface.Units;
using PayPublishedObjects.Calculation;
using System;
using System.Collections.Generic;
using System.Data;

namespace PayPublishedObjects.Envr
{
  /// <summary>
  /// Singleton holder for the environment cache and the helper objects; the protected constructor
  /// leaves Instance() as the way to obtain it from outside the type hierarchy.
  /// </summary>
  public class EnvrManager
  {
    /// <summary>
    /// Process-wide instance, created lazily by Instance() and cleared by Dispose().
    /// </summary>
    private static EnvrManager reestrEnvr;
    /// <summary>
    /// Cache of loaded environments keyed by organization id (EnvrObjItem.IDOrg); an id of -1 is
    /// never stored because no item is built for it.
    /// </summary>
    private Dictionary<long, EnvrObjItem> envrList;
    /// <summary>
    /// Environment touched last by GetEnvr, SetEnvr or ReInitEnvr; it is shared by all callers, so
    /// it reflects whichever organization was requested most recently, not necessarily the caller's
    /// own.
    /// </summary>
    private EnvrObjItem envrCurr;
    /// <summary>
    /// Guards envrList and envrCurr in GetEnvr, SetEnvr and ReInitEnvr; the C# lock is reentrant,
    /// so those methods can call SetEnvr while already holding it.
    /// </summary>
    private readonly object envrLock = new object();

    private EnvrService _envrService;
    private EnvrGraphic _envrGraphic;
    private EnvrBoard _envrBoard;
    private EnvrHB _envrHotSpr;
    private EnvrHB _envrHotSprGlobal;
    private PersonUnit _personService;

    #region СВОЙСТВА
    /// <summary>
    /// Returns the live dictionary, so code that reads or changes it through this property does so
    /// outside envrLock.
    /// </summary>
    public Dictionary<long, EnvrObjItem> EnvrList
    {
      get { return this.envrList; }
      set { this.envrList = value; }
    }
    public EnvrObjItem EnvrCurr
    {
      get { return this.envrCurr; }
      set { this.envrCurr = value; }
    }
    public EnvrService _EnvrService
    {
      get { return _envrService; }
      set { _envrService = value; }
    }
    public EnvrGraphic _EnvrGraphic
    {
      get { return _envrGraphic; }
      set { _envrGraphic = value; }
    }
    public EnvrBoard _EnvrBoard
    {
      get { return _envrBoard; }
      set { _envrBoard = value; }
    }
    public EnvrHB _EnvrHotSpr
    {
      get { return _envrHotSpr; }
      set { _envrHotSpr = value; }
    }
    public EnvrHB _EnvrHotSprGlobal
    {
      get { return _envrHotSprGlobal; }
      set { _envrHotSprGlobal = value; }
    }
    public PersonUnit _PersonService
    {
      get { return _personService; }
      set { _personService = value;}
    }
    #endregion

    /// <summary>
    /// Creates the empty cache and the helpers that every PayEnvr call goes through; environments
    /// are loaded only on demand by GetEnvr.
    /// </summary>
    protected EnvrManager()
    {
      envrList = new Dictionary<long, EnvrObjItem>();
      _envrService = new EnvrService();
      _envrGraphic = new EnvrGraphic();
      _envrBoard = new EnvrBoard();
      _envrHotSpr = new EnvrHB();
      _personService = new PersonUnit();
    }

    /// <summary>
    /// Builds the manager on first call and returns the same object afterwards until Dispose()
    /// clears it.
    /// </summary>
    public static EnvrManager Instance()
    {
      if (reestrEnvr == null)
      {
        reestrEnvr = new EnvrManager();
      }
      return reestrEnvr;
    }

    /// <summary>
    /// Only drops the static reference; the next Instance() builds a new manager, so all
    /// environments are reloaded from the database on later requests.
    /// </summary>
    public static void Dispose()
    {
      reestrEnvr = null;
    }

    /// <summary>
    /// Returns the cached environment for the organization, loading and caching it on first
    /// request, and in both cases makes it current; for example, a second GetEnvr(5) returns the
    /// same object the first call built, without touching the database.
    /// </summary>
    public EnvrObjItem GetEnvr(long firm)
    {
      lock (envrLock)
      {
        EnvrObjItem item;
        if (envrList.TryGetValue(firm, out item))
        {
          envrCurr = item;
        }
        else
        {
          // For firm -1, CreateEnvrItem returns null, SetEnvr then stores nothing and clears
          // envrCurr, and null is returned to the caller.
          item = this.CreateEnvrItem(firm);
          SetEnvr(item);
        }
        return item;
      }
    }

    /// <summary>
    /// Stores the item under its IDOrg, replacing any earlier one with the same id, and makes it
    /// current; a null item is not stored but still becomes current, which clears envrCurr.
    /// </summary>
    public void SetEnvr(EnvrObjItem item)
    {
      lock (envrLock)
      {
        if (item != null)
        {
          if (envrList.ContainsKey(item.IDOrg))
          {
            envrList[item.IDOrg] = item;
          }
          else
          {
            envrList.Add(item.IDOrg, item);
          }
        }
        envrCurr = item;
      }
    }

    /// <summary>
    /// Discards any cached environment for the organization and loads a fresh one from the
    /// database, making it current and cached; callers holding the old item keep their reference,
    /// but it is no longer in the cache.
    /// </summary>
    public EnvrObjItem ReInitEnvr(long firm)
    {
      lock (envrLock)
      {
        if (envrList.ContainsKey(firm))
        {
          envrCurr = envrList[firm];
          envrCurr = null;
          envrList.Remove(firm);
        }
        // The whole rebuild runs inside the lock, so concurrent GetEnvr calls for any organization
        // wait until the reload finishes instead of seeing a missing entry.
        EnvrObjItem item = CreateEnvrItem(firm);
        envrCurr = item;
        SetEnvr(item);
        return item;
      }
    }

    #region ЗАГРУЗИТЬ СРЕДУ ИЗ БАЗЫ

    /// <summary>
    /// Builds a complete environment for one organization from EnvrService loaders; returns null
    /// for -1 without calling any loader.
    /// </summary>
    private EnvrObjItem CreateEnvrItem(long firm)
    {
      if (firm != -1)
      {
        EnvrObjItem envrItem = new EnvrObjItem(firm);

        // The statement variants and timesheet entries must both be loaded before FillSortCalcVo
        // below, which takes the timesheet entries as its input when filling the variants'
        // indexes.
        envrItem._Methods = _envrService.LoadMethods(firm);
        envrItem._Postings = _envrService.LoadPostings(firm);
        envrItem._Vo = _envrService.LoadVos(firm);
        envrItem._Funds = _envrService.LoadFunds(firm);
        envrItem._TableEntriece = _envrService.LoadTableEnriece(firm);
        envrItem._Graphics = _envrService.LoadGraphics(firm);
        envrItem._Units = _envrService.LoadUnits(firm);
        envrItem._Boards = _envrService.LoadBoards(firm);
        // загружаем в индексы ВО
        envrItem._Vo.FillSortCalcVo(envrItem._TableEntriece, true);

        // Params are loaded last, after the variant indexes are filled; the item is returned only
        // once every loader has finished, so a loader exception inside GetEnvr leaves nothing
        // cached.
        envrItem._Params = _envrService.LoadParams(firm);

        return envrItem;
      }
      else
        return null;
    }

    #endregion
  }

  /// <summary>
  /// Deriving from MarshalByRefObject lets .NET Remoting hand clients a proxy to this object, so
  /// every call runs in the hosting process against the shared EnvrManager cache.
  /// </summary>
  public class PayEnvr : MarshalByRefObject, IPayEnvr
  {
    #region ПАРАМЕТРЫ

    /// <summary>
    /// Получает параметры расчета
    /// </summary>
    /// <param name="firm">Код организации</param>
    /// <param name="isclone">Клонировать ли таблицу</param>
    /// <param name="reload">Восстановить или перегрузить параметры</param>
    /// <returns>Параметры расчета</returns>
    public OrgParams GetParams(long firm, bool isclone, bool reload)
    {
      // The isclone and reload flags are passed straight to EnvrService; nothing here consults the
      // cached environment's _Params.
      return EnvrManager.Instance()._EnvrService.GetParams(firm, isclone, reload);
    }

    /// <summary>
    /// Записывает параметры расчета
    /// </summary>
    /// <param name="firm">Код организации</param>
    /// <param name="param">Параметры расчета</param>
    public void SetParams(long firm, OrgParams param)
    {
      EnvrManager.Instance()._EnvrService.SaveOrgParams(firm, param);
    }

    /// <summary>
    /// Получает среду расчета
    /// </summary>
    /// <param name="firm">Код организации</param>
    /// <returns>Среда расчета</returns>
    public EnvrObjItem GetEnvr(long firm)
    {
      return EnvrManager.Instance().GetEnvr(firm);
    }

    public EnvrObjItem ReInitEnvr(long firm)
    {
      return EnvrManager.Instance().ReInitEnvr(firm);
    }

    #endregion

    #region МЕТОДЫ

    public MethodList GetMethods(long firm)
    {
      // Reads the methods from the cached environment (loading it if needed) and passes them
      // through CloneMethods before returning; the other Get methods below follow the same pattern
      // of a cached part plus a service conversion.
      return EnvrManager.Instance()._EnvrService.CloneMethods(EnvrManager.Instance().GetEnvr(firm)._Methods);
    }
    public MethodList SetMethods(long firm, MethodList method)
    {
      // Saves through EnvrService directly; nothing in this method replaces the cached
      // environment, which ReInitEnvr rebuilds from the database.
      return EnvrManager.Instance()._EnvrService.SaveMethods(firm, method);
    }
    #endregion

    #region ПРОВОДКИ

    public PostingList GetPostings(long firm)
    {
      return EnvrManager.Instance()._EnvrService.ClonePostings(EnvrManager.Instance().GetEnvr(firm)._Postings);
    }
    public PostingList SetPostings(long firm, PostingList posting)
    {
      return EnvrManager.Instance()._EnvrService.SavePostings(firm, posting);
    }

    #endregion

    #region СТАТЬИ РАСХОДА

    public PayData.Funds.FUNDSDataTable GetFunds(long firm)
    {
      return EnvrManager.Instance()._EnvrService.GetFundsTable(EnvrManager.Instance().GetEnvr(firm)._Funds);
    }
    public PayData.Funds.FUNDSDataTable SetFunds(long firm, PayData.Funds.FUNDSDataTable fund, PayData.Posting.POSTINGDataTable posting_in)
    {
      return EnvrManager.Instance()._EnvrService.SaveFunds(firm, fund, posting_in);
    }

    #endregion
    #region ВАРИАНТЫ ВЕДОМОСТЕЙ

    public PayData.Vos.VOSDataTable GetVos(long firm)
    {
      return EnvrManager.Instance()._EnvrService.GetVosTable(EnvrManager.Instance().GetEnvr(firm)._Vo);
    }
    public PayData.Vos.VOSDataTable GetVos(long firm, DateTime period)
    {
      return EnvrManager.Instance()._EnvrService.GetVosTable(EnvrManager.Instance().GetEnvr(firm)._Vo, period);
    }
    public PayData.Vos.VOGROUPDataTable GetVoGroups(long firm)
    {
      return EnvrManager.Instance()._EnvrService.GetVoGroupsTable(EnvrManager.Instance().GetEnvr(firm)._Vo);
    }
    public PayData.Vos.VOPARAMDataTable GetVosParam(long firm)
    {
      return EnvrManager.Instance()._EnvrService.GetVoParamsTable(EnvrManager.Instance().GetEnvr(firm)._Vo);
    }
    public PayData.Vos.VOSDataTable SetVos(long firm, PayData.Vos.VOSDataTable vo, PayData.Posting.POSTINGDataTable posting_in, PayData.Vos.VOPARAMDataTable param_in, List<TabEntrVo> tabentr_in, string user_id)
    {
      return EnvrManager.Instance()._EnvrService.SaveVos(firm, vo, posting_in, param_in, tabentr_in, user_id);
    }
    public void SetVosParam(long firm, PayData.Vos.VOPARAMDataTable param)
    {
      EnvrManager.Instance()._EnvrService.SaveVosParam(firm, param);
    }

    /// <summary>
    /// Проверяет медицинское ВО
    /// </summary>
    public bool IsMedVo(long firm, int cdvo)
    {
      return EnvrManager.Instance()._EnvrService.IsMedVo(firm, cdvo);
    }

    /// <summary>
    /// Проверяет является ли вид операции ВО
    /// </summary>
    public bool IsVo(long firm, int cdvo, List<VO_NUM> vo_num)
    {
      return EnvrManager.Instance()._EnvrService.IsVo(firm, cdvo, vo_num);
    }
    public bool IsVo(long firm, int cdvo, VO_NUM vo_num)
    {
      return EnvrManager.Instance()._EnvrService.IsVo(firm, cdvo, vo_num);
    }
    #endregion

    #region ТАБЕЛИ

    public TabEntrList GetTableEntrieces(long firm)
    {
      return EnvrManager.Instance()._EnvrService.CloneTableEnriece(EnvrManager.Instance().GetEnvr(firm)._TableEntriece);
    }
    public TabEntrList SetTableEntrieces(long firm, TabEntrList tabentr)
    {
      return EnvrManager.Instance()._EnvrService.SaveTableEnriece(firm, tabentr);
    }

    #endregion

    #region ГРАФИКИ РАБОТЫ

    public GraphicList GetGraphics(long firm)
    {
      return EnvrManager.Instance()._EnvrService.CloneGraphics(EnvrManager.Instance().GetEnvr(firm)._Graphics);
    }
    public GraphicList SetGraphics(long firm, GraphicList graphic)
    {
      return EnvrManager.Instance()._EnvrService.SaveGraphics(firm, graphic);
    }

    #endregion

    #region УЧЕТНЫЕ ЗАПИСИ

    public UserAccount SetUserAccount(long firm, UserAccount UAcc)
    {
      return EnvrManager.Instance()._EnvrService.SaveUserAccount(firm, UAcc);
    }
    public UserAccount SetBlockUAcc(long firm, string userID, string part, List<string> items)
    {
      return EnvrManager.Instance()._EnvrService.SetBlockUAcc(firm, userID, part, items);
    }
    public bool DelBlockUAcc(long firm, string userID, string part, List<string> items)
    {
      return EnvrManager.Instance()._EnvrService.DelBlockUAcc(firm, userID, part, items);
    }
    public bool IsBlockUAcc(long firm, string userID, string part, List<string> items)
    {
      return EnvrManager.Instance()._EnvrService.IsBlockUAcc(firm, userID, part, items);
    }
    #endregion

    #region ПЛАНОВОЕ ВРЕМЯ
    /// <summary>
    /// Returns both the plan table and a graphic list while also taking the graphic list by ref, so
    /// EnvrBoard may replace the caller's variable.
    /// </summary>
    public (PayData.Graphic.PLANTIMEDataTable, GraphicList) GetPlanYear(long firm, int codegraphic, int year, bool refreshPlan, bool refreshCalendar, ref GraphicList graphic, string user_id)
    {
      return EnvrManager.Instance()._EnvrBoard.GetPlanYear(firm, codegraphic, year, refreshPlan, refreshCalendar, ref graphic, user_id);
    }
    #endregion

    #region ПОДРАЗДЕЛЕНИЯ

    public DataTable GetUnits(long firm, long persons, long syspayment, UNITITEM item)
    {
      return EnvrManager.Instance()._EnvrService.GetUnitTable(firm, persons, syspayment, item);
    }
    public void SetUnits(long firm, DataTable table)
    {
      EnvrManager.Instance()._EnvrService.SaveUnits(firm, table);
    }

    #endregion

    #region ГОРЯЧИЙ СПРАВОЧНИК

    public void InitHotSpr(long firm)
    {
      EnvrManager.Instance()._EnvrHotSpr.InitSpr(firm);
    }

    public void InitHotSprGlobal()
    {
      EnvrManager.Instance()._EnvrHotSpr.InitSprGlobal();
    }

    public void ClearHotSpr(long firm)
    {
      EnvrManager.Instance()._EnvrHotSpr.ClearSpr(firm);
    }

    public void ClearHotSprGlobal(long firm)
    {
      EnvrManager.Instance()._EnvrHotSpr.ClearSprGlobal();
    }
    #endregion

    #region ТАБЕЛЬ

    public BoardItem GetBoard(LicSchetItem person, DateTime period, int cdvo, int graphic, RB_TYPE recalc)
    {
      return EnvrManager.Instance()._EnvrBoard.GetBoard(person, period, cdvo, graphic, recalc);
    }
    public BoardItem GetBoard(long idboard)
    {
      return EnvrManager.Instance()._EnvrBoard.GetBoard(idboard);
    }
    /// <summary>
    /// Получает все табели по графику, выводя все темплате, выделяя текущий и останавливаясь на первом пустом в ряду
    /// </summary>
    /// <param name="person">Объект на который создается табель</param>
    /// <param name="period">Расчетный период, по которому ищется позиция объекта в списке</param>
    /// <param name="recalc">Тип табеля</param>
    /// <returns>Список табельных записей</returns>
    public List<BoardItem> GetPersonBoards(LicSchetItem person, DateTime period, RB_TYPE recalc)
    {
      // Always asks EnvrBoard with true and an empty string for its last two arguments; callers
      // cannot choose them through this interface.
      return EnvrManager.Instance()._EnvrBoard.GetPersonBoards(person, period, recalc, true, string.Empty);
    }
    public CalendarItem GetVirtualBoard(long firm, long idpers, int cd_graphic, DateTime dt_beg, DateTime dt_end, bool showlog, string _UserID, int tn, int syspayment, bool is_calc_pervo)
    {
      return EnvrManager.Instance()._EnvrBoard.GetVirtualBoard(firm, idpers, cd_graphic, dt_beg, dt_end, showlog, _UserID, tn, syspayment, false);
    }
    #endregion

    #region ПЛАНОВЫЙ ГРАФИК (functions)

    public PayData.Graphic.PLANTIMEDataTable GetPlanTime(long firm, int codegraphic, DateTime dt_rp, string user_id)
    {
      // GetPlanTime's result is cast to DataRow and its owning Table is returned; the cast throws
      // if the result is not a DataRow, and "as" yields null if the table is not a
      // PLANTIMEDataTable.
      return ((DataRow)EnvrManager.Instance()._EnvrBoard.GetPlanTime(codegraphic, dt_rp, EnvrManager.Instance().GetEnvr(firm)._Graphics, user_id)).Table as PayData.Graphic.PLANTIMEDataTable;
    }

    #endregion

    #region СТАЖ РАБОТЫ
    /// <summary>
    /// A date computation passed to EnvrService; no organization or cached environment is involved.
    /// </summary>
    public bool GetSeniority(DateTime dtBeg, DateTime dtEnd, out int pyears, out int pmonths, out int pdays)
    {
      return EnvrManager.Instance()._EnvrService.GetSeniority(dtBeg, dtEnd, out pyears, out pmonths, out pdays);
    }
    #endregion

    #region ХАРАКТЕРИСТИКА ДЛЯ НАЧИСЛЕНИЙ
    public Dictionary<int, LicChargeItem> GetPersonCharge(long firm, long idpers, long syspayment)
    {
      // PersonUnit calls go straight to that helper without resolving the cached environment
      // first.
      return EnvrManager.Instance()._PersonService.GetPersonCharge(firm, idpers, syspayment);
    }
    #endregion

    #region ХАРАКТЕРИСТИКА ДЛЯ НАЧИСЛЕНИЙ ПО ОТРАБОТАННОМУ ВРЕМЕНИ
    public bool IsCalcBoardVO(long firm, long idpers, long syspayment, int sysgraphic, DateTime period, long cdvo, int graphic)
    {
      return EnvrManager.Instance()._PersonService.IsCalcBoardVO(firm, idpers, syspayment, sysgraphic, period, cdvo, graphic);
    }
    public void IsCalcBoardVO(long firm, long idpers, long syspayment, int sysgraphic, DateTime period, long cdvo, int graphic, out DateTime dt_beg, out DateTime dt_end)
    {
      EnvrManager.Instance()._PersonService.IsCalcBoardVO(firm, idpers, syspayment, sysgraphic, period, cdvo, graphic, out dt_beg, out dt_end);
    }
    public Dictionary<int, LicChargeItem> GetCalcBoardVO(long firm, long idpers, long syspayment, int sysgraphic, DateTime period)
    {
      // получить характеристику только для отработанного времени
      return EnvrManager.Instance()._PersonService.GetCalcBoardVO(firm, idpers, syspayment, sysgraphic, period);
    }
    #endregion

    #region ХАРАКТЕРИСТИКА ДЛЯ УДЕРЖАНИЙ
    public Dictionary<int, LicDeducateItem> GetPersonDeducate(long firm, long idpers)
    {
      return EnvrManager.Instance()._PersonService.GetPersonDeducate(firm, idpers);
    }
    #endregion

    public PayData.Params.UACCDataTable GetUserAccounts(long firm, string excludeID)
    {
      return EnvrManager.Instance()._EnvrService.GetUserAccounts(firm, excludeID);
    }

    #region ДОЛЖНОСТИ
    /// <summary>
    /// CreateEnvrItem loads no jobs, so this goes to EnvrService.LoadJobs on every call rather than
    /// to the cache.
    /// </summary>
    public JobsItem GetJobs(long firm, long code)
    {
      return EnvrManager.Instance()._EnvrService.LoadJobs(firm, code);
    }
    #endregion

    #region ВАЛИДАЦИЯ АВАНСА
    public void SetPeriodAvans(long firm, short day, bool addall)
    {
      EnvrManager.Instance()._EnvrService.SetPeriodAvans(firm, day, addall);
    }

    public VO_NUM GetSysPay(long firm, int cdvo)
    {
      return EnvrManager.Instance()._EnvrService.GetSysPay(firm, cdvo);
    }
    #endregion

  }
}

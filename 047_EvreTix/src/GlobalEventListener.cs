/*
 * Two helpers for reporting screens. A global event listener reacts when a document is changed or
 * closed: for document forms that NaklFunction recognises, it passes the form and card codes to
 * the fiscal accounting object. A period-combo helper fills a period combo and a year combo
 * (toolbar ComboBoxTool or UltraComboEditor) from the IReps period list, pre-selects the entry
 * matching a given date and period type, and later reads the selection back as a date or period
 * type. The helper keeps the last period list and the bound combos in fields, so one of the Init
 * methods must run before PerDate, PerType, UPerDate, UPerType or ColorPerCombo are used, because
 * those members match combo text against PerList descriptions.
 */
using MELVILIA.Config;
using System;
using System.Collections.Generic;
using System.Drawing;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;

namespace EvreTix
{
  /// <summary>
  /// Попытка создать в конце работы с документом задание на перепубликацию налоговых
  /// </summary>
  public class GlobalEventModifyDocListener : IGlobalEventListener
  {
    #region IGlobalEventListener Members

    /// <summary>
    /// Any event other than DocChanged or DocClosed returns at once, as do arguments that are not
    /// GlobalEventDocChangeArgs, so only document-change payloads with a form code reach the form
    /// check.
    /// </summary>
    public void OnGlobalEvent(GlobalEventType eventType, GlobalEventArgs eventArgs)
    {
      if ((eventType != GlobalEventType.DocChanged) && (eventType != GlobalEventType.DocClosed))
        return;

      GlobalEventDocChangeArgs  ea = eventArgs as GlobalEventDocChangeArgs;
      if (ea == null)
        return;

      // Only forms accepted by IsNaklForm or IsRNNForm go on; every other form code is ignored.
      if (NaklFunction.IsNaklForm(ea.FormCode) || NaklFunction.IsRNNForm(ea.FormCode))
      {
         NNaklChanged(ea);
      }
    }

    #endregion


    private void NNaklChanged(GlobalEventDocChangeArgs ea)
    {
      // The fiscal accounting object is looked up from the environment on every event rather than
      // cached, then given the changed document's form and card codes.
      IFiscalAcc fiscal = MELVILIAEnvironment.GetObject<IFiscalAcc>();
      fiscal.MarkVATDocsNotActual(ea.FormCode, ea.CardCode);
    }

  }

  #region Класс PerComboInfragistics
  /// <summary>
  /// Класс PerCombo.
  /// Используется для заполнения и получения 
  /// текущего значения комбобоксов периодов
  /// </summary>
  public class PerComboInfragistics : IDisposable
  {
    /// <summary>
    /// Комбобокс с периодами
    /// </summary>
    Infragistics.Win.UltraWinToolbars.ComboBoxTool FcmbPer = null;
    /// <summary>
    /// Комбобокс с годами
    /// </summary>
    Infragistics.Win.UltraWinToolbars.ComboBoxTool FcmbYear = null;

    /// <summary>
    /// Комбобокс с периодами
    /// </summary>
    Infragistics.Win.UltraWinEditors.UltraComboEditor FcmbUPer = null;
    /// <summary>
    /// Комбобокс с годами
    /// </summary>
    Infragistics.Win.UltraWinEditors.UltraComboEditor FcmbUYear = null;

    /// <summary>
    /// Начальный год для комбобокса
    /// </summary>
    int YearBegin;
    /// <summary>
    /// Лист периодов - сформирован по отчетам
    /// </summary>
    List<PeriodInfo> PerList = new List<PeriodInfo>();

    /// <summary>
    /// YearBegin is only a lower bound for the UltraComboEditor year lists, which start one year
    /// before the later of WorkDateBeg.Year and YearBegin; the editor overloads that take a year
    /// overwrite it for all later calls.
    /// </summary>
    public PerComboInfragistics()
    {
      YearBegin = 1899;
    }

    /// <summary>
    /// Period items are appended without clearing the combo, so a second call on the same combo
    /// adds a second copy of every period. The loop keeps going after a match, so the last period
    /// whose month and type both match PerDate and PerType becomes the text.
    /// </summary>
    public void InitCombos(DateTime PerDate, EPeriodType PerType,
      Infragistics.Win.UltraWinToolbars.ComboBoxTool cmbPer,
      Infragistics.Win.UltraWinToolbars.ComboBoxTool cmbYear,
      bool bAll)
    {
      FcmbPer = cmbPer;
      FcmbYear = cmbYear;

      // Номер месяца из даты файла
      int Mon = PerDate.Month;
      int Year = PerDate.Year;

      IReps Reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;

      // Список периодов
      PerList = Reps.GetPeriodList(bAll);
      int CurrDateIndex = -1;

      for (int i = 0; i < PerList.Count; i++)
      {
        cmbPer.ValueList.ValueListItems.Add(PerList[i]);
        // CurrDateIndex records the last period whose month is today's month, whatever its type;
        // it is used only by the fallback below.
        if (PerList[i].PerMonth == System.DateTime.Now.Month)
        {
          CurrDateIndex = i;
        }
        // Если от наших значений до буфера не дошла очеред screen_update то комбобокс будет не обновлен - отображен не прав ильно
        if (PerList[i].PerMonth == Mon && PerList[i].PerType == PerType)
          FcmbPer.Text = PerList[i].ToString();
      }
      // The fallback runs only when nothing matched and PerType is -1 cast to EPeriodType. With
      // bAll it shows the first period, which requires a non-empty list. Otherwise it shows the
      // today's-month entry, if one was found.
      if (String.IsNullOrEmpty(FcmbPer.Text) && PerType == (EPeriodType)(-1))
      {
        if (bAll)
          FcmbPer.Text = PerList[0].ToString();
        else if (CurrDateIndex>=0)
          FcmbPer.Text = PerList[CurrDateIndex].ToString();
      }

      int cury = DateTime.Today.Year;
      // With WorkDateBeg in year Y0 and today in year Y, the list runs from Y0-1 to Y+2 inclusive,
      // giving Y-Y0+4 entries. The year text is then set from PerDate even if that year is not in
      // the list.
      for (int i = (Client.Globals.WorkDateBeg.Year - 1); i <= cury + 2; i++)
      {
        cmbYear.ValueList.ValueListItems.Add(i);
      }

      FcmbYear.Text = Year.ToString();
    }

    /// <summary>
    /// Same flow as the bAll overload, but the period list is always requested with false and only
    /// periods whose type is in periodTypeToFill are added; a null list adds every period.
    /// </summary>
    public void InitCombos(System.DateTime PerDate, ZvitInterface.EPeriodType PerType, 
      Infragistics.Win.UltraWinToolbars.ComboBoxTool cmbPer, 
      Infragistics.Win.UltraWinToolbars.ComboBoxTool cmbYear,
      List<ZvitInterface.EPeriodType> periodTypeToFill)
    {
      FcmbPer = cmbPer;
      FcmbYear = cmbYear;

      // Номер месяца из даты файла
      int Mon = PerDate.Month;
      int Year = PerDate.Year;

      IReps Reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;

      // Список периодов
      PerList = Reps.GetPeriodList(false);

      for (int i = 0; i < PerList.Count; i++)
      {
        if (periodTypeToFill == null || periodTypeToFill.Contains(PerList[i].PerType))
        {
          cmbPer.ValueList.ValueListItems.Add(PerList[i]);
          // Если от наших значений до буфера не дошла очеред screen_update то комбобокс будет не обновлен - отображен не прав ильно
          if (PerList[i].PerMonth == Mon && PerList[i].PerType == PerType)
            FcmbPer.Text = PerList[i].ToString();
        }
      }
      // When no added period matched, the first added item is shown, so at least one period must
      // pass the type filter. The year list below ends at the current year + 1, one year shorter
      // than the bAll toolbar overload.
      if (String.IsNullOrEmpty(FcmbPer.Text))
        FcmbPer.Text = cmbPer.ValueList.ValueListItems[0].ToString();

      int cury = DateTime.Today.Year;
      
      for (int i = (Client.Globals.WorkDateBeg.Year - 1); i <= cury+1; i++)
      {
        cmbYear.ValueList.ValueListItems.Add(i);
      }

      FcmbYear.Text = Year.ToString();
    }


    #region Методы для UltraindowEditor-ов
    public void InitCombos(System.DateTime PerDate, ZvitInterface.EPeriodType PerType, 
      Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPer,
      Infragistics.Win.UltraWinEditors.UltraComboEditor cmbYear,
      bool bAll)
    {
      // Passing the current YearBegin keeps the lower bound that the constructor or an earlier
      // call with an explicit year left behind.
      InitCombos(PerDate, PerType, cmbPer, cmbYear, bAll, YearBegin);
    }

    public void InitCombos(System.DateTime PerDate, ZvitInterface.EPeriodType PerType,
      Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPer,
      Infragistics.Win.UltraWinEditors.UltraComboEditor cmbYear,
      bool bAll, int year)
    {
      // Storing the year here changes the starting year for every later editor call that relies on
      // YearBegin, including the InitMonYearCombos overload that takes editors.
      YearBegin = year;
      FcmbUPer = cmbPer;
      FcmbUYear = cmbYear;

      // Номер месяца из даты файла
      int Mon = PerDate.Month;
      int Year = PerDate.Year;

      IReps Reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;

      // Список периодов
      PerList = Reps.GetPeriodList(bAll);

      // Unlike the toolbar overloads, there is no fallback selection here: if no period matches
      // both month and type, the period editor's text is left as it was.
      foreach (PeriodInfo perinf in PerList)
      {
        cmbPer.Items.ValueList.ValueListItems.Add(perinf);
        if (perinf.PerMonth == Mon && perinf.PerType == PerType)
          FcmbUPer.Text = perinf.ToString();
      }

      int cury = DateTime.Today.Year;
      // Example: if WorkDateBeg.Year is Y0 and year is Y0+3, the later of the two is Y0+3, so the
      // list starts at Y0+2 and ends at the current year + 1.
      for (int i = ((Client.Globals.WorkDateBeg.Year >= YearBegin ? Client.Globals.WorkDateBeg.Year : YearBegin )- 1); i <= cury + 1; i++)
      {
        cmbYear.Items.ValueList.ValueListItems.Add(i);
      }

      FcmbUYear.Text = Year.ToString();
    }


    public void InitCombos(System.DateTime PerDate, ZvitInterface.EPeriodType PerType,
      Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPer,
      Infragistics.Win.UltraWinEditors.UltraComboEditor cmbYear,
      List<ZvitInterface.EPeriodType> periodTypeToFill)
    {
      // This resolves to the overload that takes periodTypeToFill and a year, which passes no
      // detail filter.
      InitCombos(PerDate, PerType, cmbPer, cmbYear, periodTypeToFill, YearBegin);
    }

    /// <summary>
    /// Most general editor overload. Both editors are cleared first, so repeated calls replace
    /// their items rather than duplicating them. A period is added when its type is allowed, or
    /// when the detail list asks for one particular quarter or half-year whose whole type is not
    /// allowed.
    /// </summary>
    public void InitCombos(System.DateTime PerDate, ZvitInterface.EPeriodType PerType,
      Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPer,
      Infragistics.Win.UltraWinEditors.UltraComboEditor cmbYear,
      List<ZvitInterface.EPeriodType> periodTypeToFill,
      List<ZvitInterface.EPeriodTypeDet> periodTypeDetToFill, 
      int year)
    {
      YearBegin = year;
      FcmbUPer = cmbPer;
      FcmbUYear = cmbYear;

      // Номер месяца из даты файла
      int Mon = PerDate.Month;
      int Year = PerDate.Year;

      PerList = ObjHelper.GetReps.GetPeriodList(false);

      cmbPer.Items.ValueList.ValueListItems.Clear();
      string perText = "";
      foreach (PeriodInfo perinf in PerList)
      {
        // Example: with periodTypeToFill holding only Month and the details holding Quart2, months
        // pass on type, the period named "Quart2" passes through the detail clause because Quarter
        // is not an allowed type, and the other quarters are skipped. If Quarter were allowed,
        // every quarter would pass on type and the quarter details would add nothing.
        if (periodTypeToFill == null || periodTypeToFill.Contains(perinf.PerType) 
          || (periodTypeDetToFill != null && ((!periodTypeToFill.Contains(EPeriodType.Quarter) && periodTypeDetToFill.Contains(EPeriodTypeDet.Quart1) && perinf.PerName == "Quart1")
                                           || (!periodTypeToFill.Contains(EPeriodType.Quarter) && periodTypeDetToFill.Contains(EPeriodTypeDet.Quart2) && perinf.PerName == "Quart2")
                                           || (!periodTypeToFill.Contains(EPeriodType.Quarter) && periodTypeDetToFill.Contains(EPeriodTypeDet.Quart3) && perinf.PerName == "Quart3")
                                           || (!periodTypeToFill.Contains(EPeriodType.Quarter) && periodTypeDetToFill.Contains(EPeriodTypeDet.Quart4) && perinf.PerName == "Quart4")
                                           || (!periodTypeToFill.Contains(EPeriodType.HalfYear) && periodTypeDetToFill.Contains(EPeriodTypeDet.Half1) && perinf.PerName == "Half1")
                                           || (!periodTypeToFill.Contains(EPeriodType.HalfYear) && periodTypeDetToFill.Contains(EPeriodTypeDet.Half2) && perinf.PerName == "Half2")
                                            )))
        {
          // perText is set only when a detail list was given. It keeps the description of the last
          // added period whose type equals PerType, whatever its month, and is used by the
          // fallback below.
          if (periodTypeDetToFill != null && perinf.PerType == PerType)
              perText = perinf.PerDesc.ToString();
          cmbPer.Items.ValueList.ValueListItems.Add(perinf);
          // An exact month-and-type match writes straight to cmbPer, which is the same editor held
          // in FcmbUPer; the last match in list order wins.
          if (perinf.PerMonth == Mon && perinf.PerType == PerType)
            cmbPer.Text = perinf.ToString();
        }
      }
      // если искали за полугодие, 
      // но в списке полугодий не было пришлось заполнить список кварталами,
      // но текущим был выбран непосредственно кварал с выбранной детализацией
      if (cmbPer.Text == "" && perText != "")
      { 
        cmbPer.Text = perText;
      }
      int cury = DateTime.Today.Year;
      // Like the other overloads, this takes the later of WorkDateBeg and YearBegin, so the
      // list starts one year before that.
      int begY = Client.Globals.WorkDateBeg.Year >= YearBegin ? Client.Globals.WorkDateBeg.Year : YearBegin;
      // When PerDate lies beyond next year, the upper bound is raised so its year still appears.
      // Example: today in year Y and PerDate in Y+3 gives cury = Y+3, and the list ends at Y+4.
      if (cury + 1 < Year)
      { 
        cury = Year;
      }
      // The year editor is cleared too, so the range computed above fully replaces any earlier
      // years.
      cmbYear.Items.ValueList.ValueListItems.Clear();
      for (int i = (begY - 1); i <= cury + 1; i++)
      {
        cmbYear.Items.ValueList.ValueListItems.Add(i);
      }
      FcmbUYear.Text = Year.ToString();
    }

    public void InitCombos(System.DateTime PerDate, ZvitInterface.EPeriodType PerType,
      Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPer,
      Infragistics.Win.UltraWinEditors.UltraComboEditor cmbYear,
      List<ZvitInterface.EPeriodType> periodTypeToFill, int year)
    {
      // Passing null details reduces the filter to period types alone and leaves perText empty, so
      // the detail fallback never applies.
      InitCombos(PerDate, PerType, cmbPer, cmbYear, periodTypeToFill, null, year);
    }

    /// <summary>
    /// Month-only toolbar variant: the period combo is cleared, only Month-type periods are added,
    /// and the year combo is rebuilt by FillYearCombo.
    /// </summary>
    public void InitMonYearCombos(System.DateTime PerDate, ZvitInterface.EPeriodType PerType,
      Infragistics.Win.UltraWinToolbars.ComboBoxTool cmbPer,
      Infragistics.Win.UltraWinToolbars.ComboBoxTool cmbYear,
      bool bAll, int beginYear)
    {
      IReps Reps = MELVILIAEnvironment.GetObject<IReps>();

      FcmbPer = cmbPer;
      FcmbYear = cmbYear;
      FcmbPer.ValueList.ValueListItems.Clear();

      // Номер месяца из даты файла
      int Mon = PerDate.Month;

      // Список периодов
      PerList = Reps.GetPeriodList(bAll);

      foreach (PeriodInfo periodInfo in PerList)
      {
        if (periodInfo.PerType == EPeriodType.Month)
        {
          cmbPer.ValueList.ValueListItems.Add(periodInfo);
          // Since only Month items get here, a match is possible only when PerType is Month and
          // PerDate's month is present.
          if (periodInfo.PerMonth == Mon && periodInfo.PerType == PerType)
          {
            FcmbPer.Text = periodInfo.ToString();
          }
        }
      }
      // When PerType is -1 cast to EPeriodType and nothing was selected, the text comes from
      // PerList[0], the first entry of the unfiltered period list.
      if (PerType == (EPeriodType)(-1) && String.IsNullOrEmpty(FcmbPer.Text))
        FcmbPer.Text = PerList[0].ToString();

      FillYearCombo(PerDate, cmbYear, beginYear);
    }
    public void InitMonYearCombos(System.DateTime PerDate, ZvitInterface.EPeriodType PerType,
      Infragistics.Win.UltraWinToolbars.ComboBoxTool cmbPer,
      Infragistics.Win.UltraWinToolbars.ComboBoxTool cmbYear,
      bool bAll)
    {
      // Passes 0 as the begin year, which FillYearCombo hands on to PerCombo.GetYearList.
      InitMonYearCombos(PerDate, PerType, cmbPer, cmbYear, bAll, 0);
    }


    #endregion

    /// <summary>
    /// Editor month-only variant: items are appended without clearing. Only month entries are
    /// added, and the selection is made by index instead of by text.
    /// </summary>
    public void InitMonYearCombos(System.DateTime PerDate, 
      Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPer,
      Infragistics.Win.UltraWinEditors.UltraComboEditor cmbYear,
      bool bAll)
    {
      FcmbUPer = cmbPer;
      FcmbUYear = cmbYear;

      // Номер месяца из даты файла
      int Mon = PerDate.Month;
      int Year = PerDate.Year;

      IReps Reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;

      // Список периодов
      PerList = Reps.GetPeriodList(bAll);
      int selIndex = 0;
      foreach (PeriodInfo perinf in PerList)
      {
        if (perinf.PerType == EPeriodType.Month)
        {
          cmbPer.Items.ValueList.ValueListItems.Add(perinf);
          if (perinf.PerMonth == Mon)
          {
            // This relies on month items being added in month order from the first month, so month
            // m sits at index m-1; for example, a PerDate in month 4 selects index 3. With no
            // match, index 0 is selected.
            selIndex = perinf.PerMonth - 1;
          }
        }
      }
      cmbPer.SelectedIndex = selIndex;
      int cury = DateTime.Today.Year;
      // The year range uses whatever YearBegin the constructor or an earlier editor call with a
      // year left behind, and ends at the current year + 1.
      for (int i = ((Client.Globals.WorkDateBeg.Year >= YearBegin ? Client.Globals.WorkDateBeg.Year : YearBegin) - 1); i <= cury + 1; i++)
      {
        cmbYear.Items.ValueList.ValueListItems.Add(i);
      }
      FcmbUYear.Text = Year.ToString();
    }

    public static void FillYearCombo(DateTime PerDate, Infragistics.Win.UltraWinToolbars.ComboBoxTool cmbYear)
    {
      // Public entry point that passes 0 as the begin year.
      FillYearCombo(PerDate, cmbYear, 0);
    }

    private static void FillYearCombo(DateTime PerDate, Infragistics.Win.UltraWinToolbars.ComboBoxTool cmbYear,
      int beginYear)
    {
      // The year combo is cleared before it is refilled from PerCombo.GetYearList, so repeated
      // calls never duplicate years; the text is then set to PerDate's year.
      cmbYear.ValueList.ValueListItems.Clear();
      foreach (int year in PerCombo.GetYearList(beginYear))
      {
          cmbYear.ValueList.ValueListItems.Add(year);
      }
      cmbYear.Text = PerDate.Year.ToString();
    }

    /// <summary>
    /// Установить цвет выделения для каждого из элементов cbt
    /// </summary>
    /// <param name="cbt"></param>
    public void ColorPerCombo(Infragistics.Win.UltraWinToolbars.ComboBoxTool cbt)
    {
      // Each item is matched against PerList by description, and the first matching period sets
      // its style: None and Quarter bold, HalfYear and Decade bold navy, Year bold blue, and any
      // other type indented by two spaces.
      if (cbt != null)
      {
        foreach (Infragistics.Win.ValueListItem vil in cbt.ValueList.ValueListItems)
        {
          foreach (PeriodInfo perInf in PerList)
          {
            // TrimStart lets items indented by an earlier call still match, but every call adds
            // another two spaces to the indented items.
            if (perInf.PerDesc == vil.DisplayText.TrimStart())
            {
              switch (perInf.PerType)
              {
                case EPeriodType.None:
                case EPeriodType.Quarter:
                  vil.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                  break;
                case EPeriodType.HalfYear:
                case EPeriodType.Decade:
                  vil.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                  vil.Appearance.ForeColor = Color.Navy;
                  break;
                case EPeriodType.Year:
                  vil.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                  vil.Appearance.ForeColor = Color.Blue;
                  break;
                default:
                  vil.DisplayText = "  " + vil.DisplayText;
                  break;
              }
              break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Установить цвет выделения для каждого из элементов cbt
    /// </summary>
    /// <param name="cbt"></param>
    public void ColorPerCombo(Infragistics.Win.UltraWinEditors.UltraComboEditor cbt)
    {
      // Same styling as the toolbar version, applied to the editor's ValueList items.
      if (cbt != null)
      {
        foreach (Infragistics.Win.ValueListItem vil in cbt.ValueList.ValueListItems)
        {
          foreach (PeriodInfo perInf in PerList)
          {
            if (perInf.PerDesc == vil.DisplayText.TrimStart())
            {
              switch (perInf.PerType)
              {
                case EPeriodType.None:
                case EPeriodType.Quarter:
                  vil.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                  break;
                case EPeriodType.HalfYear:
                case EPeriodType.Decade:
                  vil.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                  vil.Appearance.ForeColor = Color.Navy;
                  break;
                case EPeriodType.Year:
                  vil.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                  vil.Appearance.ForeColor = Color.Blue;
                  break;
                default:
                  vil.DisplayText = "  " + vil.DisplayText;
                  break;
              }
              break;
            }
          }
        }
      }
    }

    public DateTime PerDate
    {
      get
      {
        // When only the editor combos are bound, the result comes from UPerDate instead.
        if (FcmbPer == null && FcmbUPer != null)
          return UPerDate;
        // The year falls back to this fixed value when the year combo is unbound or empty.
        // Non-numeric year text makes Convert.ToInt32 throw FormatException.
        int yr = 2009;
        if ((FcmbYear != null) && FcmbYear.Text != "")
          yr = Convert.ToInt32(FcmbYear.Text);
        int m = 1;
        
        // The month comes from the last period whose trimmed description equals the trimmed combo
        // text; with no match it stays 1.
        foreach (PeriodInfo perInf in PerList)
        {
          if ((FcmbPer != null) && perInf.PerDesc.Trim() == FcmbPer.Text.Trim())
            m = perInf.PerMonth;
        }
        // A month outside 1..12 (for example 0 or 13) is replaced by 1, so the DateTime
        // constructor below always gets a valid month.
        if (m < 1 || m > 12)
          m = 1;
        return new DateTime(yr, m, 1);
      }
    }
    /// <summary>
    /// Устанавливает значение периода для комбобоксов 
    /// </summary>
    /// <param name="cmbPer">Комбо периодов</param>
    /// <param name="cmbYear">Комбо лет</param>
    /// <param name="perType">Данные</param>
    /// <param name="perDate">Данные</param>
    /// <returns>Успешность</returns>
    public static bool SelectPeriod(Infragistics.Win.UltraWinToolbars.ComboBoxTool cmbPer,
                                    Infragistics.Win.UltraWinToolbars.ComboBoxTool cmbYear,
                                    EPeriodType perType, DateTime perDate)
    {
      // Finds the first period item whose DataValue is a PeriodInfo with the wanted type and
      // month, and the first year item equal to perDate's year. Only when both are found are the
      // two SelectedIndex values set; otherwise neither combo changes and false is returned.
      int indPer = -1;
      int indYear = -1;
      for (int i = 0; i < cmbPer.ValueList.ValueListItems.Count; i++)
      {
        Infragistics.Win.ValueListItem item = cmbPer.ValueList.ValueListItems[i];
        PeriodInfo info = item.DataValue as PeriodInfo;
        if (info != null)
          if (info.PerType == perType && info.PerMonth == perDate.Month)
          {
            indPer = i;
            break;
          }
      }
      for (int i = 0; i < cmbYear.ValueList.ValueListItems.Count; i++)
      {
        Infragistics.Win.ValueListItem item = cmbYear.ValueList.ValueListItems[i];
        int year;
        // The year DataValue is parsed from its string form, so year items added as ints by the
        // fill methods match, and null or non-numeric values are skipped.
        if ((item.DataValue != null) && Int32.TryParse(item.DataValue.ToString(), out year))
          if (year == perDate.Year)
          {
            indYear = i;
            break;
          }
      }
      if (indPer < 0 || indYear < 0)
        return false;
      cmbPer.SelectedIndex = indPer;
      cmbYear.SelectedIndex = indYear;
      return true;
    }

    public DateTime PerDateBeg
    {
      get
      {
        // Same lookup as PerDate but using PerMonthBeg, with no editor fallback and no month
        // clamp; a PerMonthBeg outside 1..12 would make the DateTime constructor throw
        // ArgumentOutOfRangeException.
        int yr = 2009;
        if (FcmbYear != null && FcmbYear.Text != "")
          yr = Convert.ToInt32(FcmbYear.Text);
        int m = 1;
        foreach (PeriodInfo perInf in PerList)
        {
          if (FcmbPer != null && perInf.PerDesc.Trim() == FcmbPer.Text.Trim())
            m = perInf.PerMonthBeg;
        }
        return new DateTime(yr, m, 1);
      }
    }

    public EPeriodType PerType
    {
      get
      {
        // Delegates to UPerType when only the editor combos are bound. Otherwise it returns the
        // type of the first period whose description matches the combo text, or None when nothing
        // matches.
        if (FcmbPer == null && FcmbUPer != null)
          return UPerType;
        foreach (PeriodInfo perInf in PerList)
        {
          if (perInf.PerDesc.Trim() == FcmbPer.Text.Trim())
            return perInf.PerType;
        }
        return EPeriodType.None;
      }
    }

    #region UltraDropDown-ы

    public DateTime UPerDate
    {
      get
      {
        // Editor counterpart of PerDate, with the same fixed fallback year and last-match month
        // lookup but no month clamp; both editor fields must already be bound by an Init method.
        int yr = 2009;
        if (FcmbUYear.Text != "")
          yr = Convert.ToInt32(FcmbUYear.Text);
        int m = 1;
        // Временно для монтиров (для работы с ними все-таки нужно было перезаполнять список периодов
        foreach (PeriodInfo perInf in PerList)
        {
          if (perInf.PerDesc.Trim() == FcmbUPer.Text.Trim())
            m = perInf.PerMonth;
        }
        return new DateTime(yr, m, 1);
      }
    }

    public EPeriodType UPerType
    {
      get
      {
        // Returns the type of the first period whose trimmed description equals the period
        // editor's trimmed text, or None when none matches.
        foreach (PeriodInfo perInf in PerList)
        {
          if (perInf.PerDesc.Trim() == FcmbUPer.Text.Trim())
            return perInf.PerType;
        }
        return EPeriodType.None;
      }
    }

    public List<PeriodInfo> PeriodsList
    {
      // Returns the field itself, so changes a caller makes to this list also change what the
      // lookups and ColorPerCombo match against.
      get { return PerList; }
    }
    #endregion

    /// <summary>
    /// Only the combo references are dropped. The combos are not disposed and PerList is kept.
    /// Afterwards PerDate takes neither bound branch and returns the fixed fallback year with month
    /// 1.
    /// </summary>
    public void Dispose()
    {
      FcmbPer = null;
      FcmbYear = null;
      FcmbUPer = null;
      FcmbUYear = null;
    }

  }
  #endregion Период Combo
}

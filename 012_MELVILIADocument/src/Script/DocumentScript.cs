using System;
using System.Collections;
using System.Collections.Generic;
using MELVILIA.Report.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Script;
using MELVILIA.Document.Script.VB;
using System.Data.OleDb;
using MELVILIA.Document;
using MELVILIA.Report.Control;
using MELVILIA.Report;
using MELVILIA.Report.Info;
using ElreNor;
using MELVILIA.Common;

namespace MELVILIA.Document.Script
{
  /// <summary>
  /// Абстрактный класс для реализации "скриптинга" документага
  /// </summary>
  [Serializable()]
  public abstract class DocumentScript
  {
    protected Document prDoc;
    protected List<ErorrInfo> _ErrorFormatted = new List<MELVILIA.Report.Document.ErorrInfo>();
    protected List<ErorrInfo> _WarningFormatted = new List<MELVILIA.Report.Document.ErorrInfo>();
    protected List<ErorrInfo> _InfoFormatted = new List<MELVILIA.Report.Document.ErorrInfo>();
    protected Dictionary<string, string> scriptMethodList = new Dictionary<string, string>();
    public Dictionary<string, string> ScriptMethodList { get { return scriptMethodList; } }

    /// <summary>
    /// Если флаг включен - то разрешаем запускать все скрипты
    /// Выключаем флаг через тот же флаг при необходимости выключить 
    /// срабатывание процедуры "после изменения свойства"
    /// </summary>
    protected bool prisScriptAllow;

    /// <summary>
    /// Если установить флаг - то скрипты будут запускаться даже в том случае,
    /// когда у документа установлен признак "не считать"
    /// </summary>
    protected bool runScriptAnyWay;

    protected ScriptSubType prDisabledScripts;

    protected bool prisAddRemoveAction;

    /// <summary>
    /// Разрешение запускать скрипты для документов
    /// </summary>
    public bool isScriptAllow
    {
      get { return prisScriptAllow; }
      set { prisScriptAllow = value; }
    }

    /// <summary>
    /// Если установить флаг - то скрипты будут запускаться даже в том случае,
    /// когда у документа установлен признак "не считать"
    /// </summary>
    public virtual bool RunScriptAnyWay { get { return runScriptAnyWay; } set { runScriptAnyWay = value; } }

    /// <summary>
    /// Допустимые типы скриптов
    /// </summary>
    public virtual ScriptSubType DisabledScripts { get { return prDisabledScripts; } set { prDisabledScripts = value; } }

    public bool IsAddRemoveAction
    {
      get { return prisAddRemoveAction; }
      set { prisAddRemoveAction = value; }
    }

    /// <summary>
    /// Запуск функции по имени
    /// </summary>
    /// <param name="function_name">имя функции</param>
    /// <returns>возвращает признак выполнения или нет(если такой функции не существует)</returns>
    public abstract bool RunFunction(string function_name);

    /// <summary>
    /// Составление списка функций данного скрипта
    /// </summary>
    public abstract void CreateFunctionList();


    /// <summary>
    /// Выполняется после изменения парамера
    /// </summary>
    /// <param name="tableName">таблица</param>
    /// <param name="property">имя свойства</param>
    /// <param name="row">строка</param>
    public abstract void AfterPropertyChange(string tableName, string property, int row);

    /// <summary>
    /// Выполняется после создания нового документа,
    /// но до момента вызова установки значений по умолчанию
    /// </summary>
    public abstract void AfterCreateDocument();
    
    /// <summary>
    /// Создание нового документа
    /// </summary>
    public abstract bool NewDocument();

    /// <summary>
    /// Открытие документа в базе
    /// </summary>
    public abstract bool OpenDocument();
    
    /// <summary>
    /// Сохранение документа в базе
    /// </summary>
    public abstract void SaveDocument();

    /// <summary>
    /// Срабатывает на вызов процедуры пересчета документа
    /// </summary>
    public abstract void CalculateDocument();
    
    /// <summary>
    /// Проверка документа
    /// </summary>
    public abstract bool Check();
    
    /// <summary>
    /// Импорт документа
    /// </summary>
    public abstract bool Import();

    /// <summary>
    /// Экспорт документа
    /// </summary>
    public abstract bool Export();

    public abstract void BeforeSpr(ShowDictionaryEventArgs event_arg, PropertyInfo property, string table, int row);

    public abstract Hashtable GlobalVarList { get; set; }

    public virtual Document Doc
    {
      get { return prDoc; }
      set { prDoc = value; }
    }

    public abstract ZDocument ZDocumentObj { get; }

    public abstract List<ErorrInfo> ErrorFormatted { get; }

    public abstract List<ErorrInfo> WarningFormatted { get; }

    public abstract List<ErorrInfo> InfoFormatted { get; }
    
    protected void RunFieldsScript(string tableName, int row, PropertyInfo info, ZDocument prZDoc)
    {
      // Table names are "MAIN" or a three-letter prefix followed by the index, so "TAB3" gives 3.
      // Any other name makes int.Parse throw.
      int tableIdx = tableName == "MAIN" ?
        0 : int.Parse(tableName.Substring(3));
      bool lastScriptEnableState = isScriptAllow;
      try
      {
        // Scripts are switched off while field scripts run, so that values they set do not
        // re-enter AfterPropertyChange. The finally block restores the caller's state, even after
        // an exception.
        isScriptAllow = false;

        // Incremental table fields are recalculated before the field script runs, so the script
        // reads current totals.
        RecalcIncFields();

        bool isCheckBox = (info.IsCheckBoxType.HasValue && info.IsCheckBoxType.Value);

        if (isCheckBox)
        {
          if (info.CheckType.HasValue)
          {
            if (info.CheckType.Value == EFieldChkType.chkChangeTypeDoc)
            {
              //Изменение типа документа
              long _val = Doc.GetLongValue(info);
              if (!string.IsNullOrEmpty(info.CheckVal))
              {
                // Only a checked type box (value 1 or more) changes the document specifier.
                // CheckVal must parse to 0..2. A value that does not parse becomes 0 and so
                // selects specifier 0.
                if (_val >= 1)
                {
                  int _vIntF = 0;
                  int.TryParse(info.CheckVal, out _vIntF);
                  if (_vIntF >= 0 && _vIntF <= 2)
                  {
                    prZDoc.put_Specif(_vIntF);
                  }
                }

                //если изменился тип документа - то сбрасываем в ноль все поля, связанные с типами документов, кроме захрдкоженного типа "Обычный"
                ResetFormTypeFields(info.Name);
              }
            }
          }
        }

        ZEnvImpl _ZEnv = new ZEnvImpl(ZDocumentObj, FieldOperation.calcField, info.Name);
        _ZEnv.RunInternalFldScript(info, tableName, row);

        // For checkboxes, checking one box in a group clears the other boxes in that group, which
        // makes the group act like radio buttons.
        if (isCheckBox)
        {
          long _groupVal;
          if (tableIdx > 0)
            _groupVal = Doc.GetTable(tableName).GetRow(row).GetLongValue(info);
          else
            _groupVal = Doc.GetLongValue(info);

          if ((info.GroupIdx.HasValue))
          {
            // A negative group index marks a box as belonging to no group, so nothing else is
            // cleared.
            if (info.GroupIdx.Value < 0)
              return;
            if (_groupVal >= 1)
            {
              foreach (PropertyInfo p in Doc.Class.GetPropertiesByGroupIdx(info.GroupIdx.Value, tableName))
              {
                // Boxes are compared by reference so that the edited box itself keeps its value.
                if ((object)p == (object)info) continue;

                if ((p.IsCheckBoxType.HasValue))
                {
                  if (p.IsCheckBoxType.Value)
                  {
                    // Only group members that are checkboxes with a CheckType are cleared. Other
                    // fields that share the group index are left alone.
                    if (p.CheckType.HasValue)
                    {
                      if (tableIdx > 0)
                        Doc.GetTable(tableName).GetRow(row).SetValue(p, 0);
                      else
                        Doc.SetValue(p, 0);
                    }
                  }
                }
              }

              return;
            }
          }
        }
      }
      finally
      {
        isScriptAllow = lastScriptEnableState;
      }
    }

    /// <summary>
    /// Runs the calc script of a single field to see whether it evaluates. It returns false with
    /// the base exception message when it throws, and returns false with an empty message when the
    /// field is unknown.
    /// </summary>
    public virtual bool ValidateFieldEvaluation(string fullPInfoName, out string errorMsg)
    {
      bool rez = true;
      errorMsg = string.Empty;
      try
      {
        PropertyInfo pInfo = Doc.GetPropertyInfo(fullPInfoName);
        if (pInfo == null)
          return false;

        string[] path = fullPInfoName.Split('.');
        // "TABn.Field" gives table index n, and a plain name gives 0 (the main table). Only row 0
        // is evaluated.
        int tableIdx = (path.Length == 1) ? 0 : Convert.ToInt32(path[0].Replace("TAB", ""));
        bool lastScriptEnableState = isScriptAllow;
        try
        {
          isScriptAllow = false;

          ZEnvImpl _ZEnv = new ZEnvImpl(ZDocumentObj, FieldOperation.calcField, pInfo.Name);
          string tableName = tableIdx == 0 ? "MAIN" : "TAB" + tableIdx.ToString();
          if (path.Length == 2)
            tableName = path[0];
          _ZEnv.RunInternalFldScript(pInfo, tableName, 0);
        }
        finally
        {
          isScriptAllow = lastScriptEnableState;
        }
      }
      catch (Exception ex)
      {
        rez = false;
        errorMsg = ex.GetBaseException().Message;
      }
      return rez;
    }
    /// <summary>
    /// Keeps the document-type boxes mutually exclusive. If none is left checked, the edited box is
    /// set back to 1. If the edited box is checked, every other type box is cleared.
    /// </summary>
    protected virtual void ResetFormTypeFields(string editedFieldName)
    {
      PropertyInfo editedBox = null;
      List<PropertyInfo> formTypeBoxes = new List<PropertyInfo>();
      //все FormType HRDC поля
      foreach (PropertyInfo _p in prDoc.Properties)
      {
        if ((_p.IsCheckBoxType.HasValue && _p.IsCheckBoxType.Value) &&
          (_p.CheckType.HasValue && (_p.CheckType == EFieldChkType.chkChangeTypeDoc)))
        {
          // Only the first property with the edited name is taken. Names are compared ordinally
          // and with case.
          if ((editedBox == null) && (string.CompareOrdinal(_p.Name, editedFieldName) == 0))
          {
            editedBox = _p;
          }
          formTypeBoxes.Add(_p);
        }
      }
      // If the edited field is not a document-type box, nothing changes.
      if (editedBox == null)
      {
        return;
      }

      bool hasChanged = false;
      foreach (PropertyInfo _p in formTypeBoxes)
      {
        if (prDoc.GetLongValue(_p) >= 1)
        {
          hasChanged = true;
          break;
        }
      }

      // Clearing the last checked type box would leave no type at all, so the edited box is turned
      // back on.
      if (!hasChanged)
      {
        //вернули дефолтный тип ("Обычный")
        prDoc.SetValue(editedBox, 1);
        return;
      }
      //иначе проставили значения для FormType флажков
      if (prDoc.GetLongValue(editedBox) <= 0)
      {
        return;
      }
      
      foreach (PropertyInfo _p in formTypeBoxes)
      {
        if ((object)_p == (object)editedBox)
        {
          continue;
        }
        prDoc.SetValue(_p, 0);
      }
    }

    protected bool _NotSetDefFormType;
    public bool NotSetDefFormType {
      get { return _NotSetDefFormType; }
      set { _NotSetDefFormType = value; }
    }

    /// <summary>
    /// Checks the type box whose CheckVal equals docTypeVal, but only when no type box is checked
    /// yet. The first match wins, and NotSetDefFormType turns this off.
    /// </summary>
    protected virtual void SetDefaultFormTypeVal(int docTypeVal)
    {
      if (NotSetDefFormType)
      {
        return;
      }

      List<PropertyInfo> formTypeBoxes = new List<PropertyInfo>();
      //все FormType HRDC поля
      foreach (PropertyInfo _p in prDoc.Properties)
      {
        if ((_p.IsCheckBoxType.HasValue && _p.IsCheckBoxType.Value) && 
          (_p.CheckType.HasValue && (_p.CheckType == EFieldChkType.chkChangeTypeDoc)))
        {
          formTypeBoxes.Add(_p);
        }
      }
      // A document class without type boxes has nothing to default.
      if (formTypeBoxes.Count == 0)
      {
        return;
      }
      //если хоть одно FormType поле установлено, то это сопутствующее поле и выходим
      bool anyHasValue = false;
      foreach (PropertyInfo _p in formTypeBoxes)
      {
        if (prDoc.GetLongValue(_p) >= 1)
        {
          anyHasValue = true;
          break;
        }
      }

      if (!anyHasValue)
      {
        foreach (PropertyInfo _p in formTypeBoxes)
        {
          if (!string.IsNullOrEmpty(_p.CheckVal))
          {
            int _pVInt = 0;
            // A CheckVal that does not parse counts as 0, so it matches docTypeVal 0.
            int.TryParse(_p.CheckVal, out _pVInt);
            if (_pVInt == docTypeVal)
            {
              prDoc.SetValue(_p, 1);
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Only table-typed properties of the class are visited. A table that is missing from the
    /// document is skipped.
    /// </summary>
    public virtual void RecalcIncFields()
    {
      foreach (PropertyInfo p in prDoc.Class.Properties)
      {
        if (p.Type == TypeProperty.typeTable)
        {
          IDocumentTable t = prDoc.GetTable(p.Name);
          if (t != null)
            t.RecalcIncFields();
        }
      }
    }
  }
}

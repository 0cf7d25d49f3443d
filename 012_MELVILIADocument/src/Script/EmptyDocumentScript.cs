/*
 * Supplies a default DocumentScript that runs no user-written script and drives only the built-in
 * field scripts through ZEnvImpl over one lazily created ZDocument. Each hook that runs field
 * scripts first checks isScriptAllow, clears it while the scripts run and restores it in a finally
 * block, so AfterPropertyChange and the other hooks return early if they are called meanwhile.
 * NewDocument runs default-value scripts and CalculateDocument runs calculation scripts. Check
 * clears the three message lists, runs the global VB checks and the field check scripts, then
 * records an error for each required field left null. Import, Export, RunFunction and OpenDocument
 * all return false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Data;
using MELVILIA.Document.Script;
using MELVILIA.Document.Script.VB;
using MELVILIA.Report.Control;
using ElreNor;
using MELVILIA.Report.Document;
using MELVILIA.Report.Info;

namespace MELVILIA.Document.Script
{
  /// <summary>
  /// дефолтный скрипт, работает, только когда не указан никакой скрипт в БД
  /// (например на момент создания документа, пока не заведем в БД и не укажем у класса документов)
  /// но он также необходим и если в процессе выполнения нет специфических переопределений:
  /// - в документе 
  /// - в классе документов
  /// - в NSI
  /// - в DocNumerator
  /// </summary>
  [Serializable]
  internal class EmptyDocumentScript : DocumentScript
  {
    /// <summary>
    /// Created on the first read of ZDocumentObj and reused after that; it shares this script's
    /// three message lists, so messages raised through it end up in ErrorFormatted,
    /// WarningFormatted and InfoFormatted.
    /// </summary>
    private ZDocument prZDoc;
    public override void AfterPropertyChange(string tableName, string property, int row)
    {
      // A null or empty table name means the main document; any other name is read as "TAB" plus a
      // table number, for example "TAB2".
      if (string.IsNullOrEmpty(tableName)) tableName = "MAIN";

      try
      {
        // The flag is off while another hook is running field scripts, which keeps this handler
        // from re-entering them.
        if (!isScriptAllow) return;
        if (!Doc.AutoCalcEnabled) return;

        // Main-document fields are looked up by their plain name, table columns by
        // "table.property", for example "TAB2.SUM".
        PropertyInfo pInfo = Doc.GetPropertyInfo(tableName == "MAIN" ?
          property : tableName + "." + property);
        // An unknown property ends the handler without running any field script.
        if (pInfo == null)
          return;

        int tableIdx = (tableName == "MAIN") ?
          0 : int.Parse(tableName.Substring(3));

        // Выполняем расчет полей Таблиц

        RunFieldsScript(tableName, row, pInfo, prZDoc);
      }
      catch(Exception ex)
      {
        string ss = ex.Message;
      }
    }

    public override void AfterCreateDocument()
    {
    }

    public override bool NewDocument()
    {
      // When scripts are disabled, no defaults are set and the result is false; otherwise the
      // result is always true.
      if (!this.isScriptAllow) return false;

      bool lastScriptEnableState = isScriptAllow;
      try
      {
        isScriptAllow = false;
        // setDefField makes RunFldScript evaluate the default-value scripts rather than the
        // calculation scripts.
        ZEnvImpl _ZEnv = new ZEnvImpl(ZDocumentObj, FieldOperation.setDefField);
        _ZEnv.RunFldScript();
      }
      finally
      {
        isScriptAllow = lastScriptEnableState;
      }

      return true;
    }

    public override bool OpenDocument()
    {
      if (!this.isScriptAllow) return false;

      // Nothing runs on open, and the result is false whether scripts are allowed or not.
      return false;
    }

    public override void SaveDocument()
    {
    }

    public override void CalculateDocument()
    {
      if (!this.isScriptAllow) return;
      if (!Doc.AutoCalcEnabled) return;

      // While rows are being added or removed, recalculation is skipped entirely.
      if (IsAddRemoveAction)
        return;

      bool lastScriptEnableState = isScriptAllow;
      try
      {
        isScriptAllow = false;
        
        // The incremental fields of every table are recomputed first, so the calculation scripts
        // read current values.
        RecalcIncFields();

        ZEnvImpl _ZEnv = new ZEnvImpl(ZDocumentObj, FieldOperation.calcField);
        _ZEnv.RunFldScript();
      }
      finally
      {
        isScriptAllow = lastScriptEnableState;
      }
    }

    public override bool Check()
    {
			// The lists are cleared before the isScriptAllow test, so with scripts disabled Check
			// returns false with all three lists empty.
			_ErrorFormatted.Clear();
			_WarningFormatted.Clear();
			_InfoFormatted.Clear();

      if (!this.isScriptAllow) return false;

      bool lastScriptEnableState = isScriptAllow;
      try
      {
        isScriptAllow = false;
        ZEnvImpl _ZEnv = new ZEnvImpl(ZDocumentObj, FieldOperation.checkField);
        // Если есть глобальные проверки, то запускаем их
        if (Doc.GlbCheckItem != null)
        {
          string str = string.Empty;
          foreach (CheckScriptItem ch in Doc.GlbCheckItem)
          {
            if (ch.Active && !string.IsNullOrEmpty(ch.Expr))
            {
              // Each active global check with a non-empty expression becomes one VB line. ChkType
              // 0 calls Env.ErrorMessage and any other value calls Env.WarnMessage. Expr and Msg
              // are inserted as raw text, so both must already be valid VB; for example, Expr "A >
              // B" with ChkType 1 yields a line beginning "If A > B Then Env.WarnMessage(".
              str += string.Format("If {0} Then {1}({2},{3})",
                       ch.Expr, (ch.ChkType == 0) ? "Env.ErrorMessage" : "Env.WarnMessage",
                         ch.Msg, "");
              str += "\r\n";
            }
          }
          if (!string.IsNullOrEmpty(str))
          {
            try
            {
              VBScriptExecutor v = new VBScriptExecutor();
              // Exposing _ZEnv as Env lets these lines add messages to the lists shared with
              // ZDocumentObj.
              v.AddObject("Env", _ZEnv);
              v.RunSub(str, null, ZApplication.AllowScriptDebug);
            }
            catch (Exception ex)
            {
              throw ex;
            }
          }
        }
        // The field-level check scripts run after the global checks, in the same environment.
        _ZEnv.RunFldScript();
      }
      finally
      {
        isScriptAllow = lastScriptEnableState;
      }

      //проверка "Обязательное"
      CheckDocForRequiredProperty(Doc.Class.Properties, "MAIN");

      // The result is true even when required-field errors were collected, so callers must inspect
      // ErrorFormatted.
      return true;
    }
    /// <summary>
    /// Works recursively. A property without a PropertyTable is a field checked in tableName, and a
    /// property with one is a nested table whose columns are checked under that property's name.
    /// Main-document errors get row 0, and table errors get their row index.
    /// </summary>
    private void CheckDocForRequiredProperty(PropertyInfo[] pInfoList, string tableName)
    {
      foreach (PropertyInfo p in pInfoList)
      {
        if ((p.PropertyTable == null) || (p.PropertyTable.Length == 0))
        {
          if (!p.Required.HasValue) continue;
          if (!p.Required.Value) continue;

          if (tableName == "MAIN")
          {
            if (Doc.GetValue(p) == null)
            {
              _ErrorFormatted.Add(new ErorrInfo(p.Name, "Поле является обовязковим для заповнення", 0));
            }
          }
          else
          {
            IDocumentTable t = Doc.GetTable(tableName);
            for (int i = 0; i < t.GetRowCount(); i++)
            {
              if (t.GetRow(i).GetValue(p) == null)
              {
                _ErrorFormatted.Add(new ErorrInfo(p.Name, "Поле является обовязковим для заповнення", i));
              }
            }
          }
        }
        else
        {
          CheckDocForRequiredProperty(p.PropertyTable, p.Name);
        }
      }
    }

    public override bool Import()
    {
      return false;
    }
    public override bool Export()
    {
      return false;
    }
    /// <summary>
    /// Reading always returns null, and assigned values are discarded.
    /// </summary>
    public override Hashtable GlobalVarList
    {
      get { return null; }
      set { }
    }

    /// <summary>
    /// The ZApplication parent is built from the Doc current at the first read, so Doc must be set
    /// before then; a later change of Doc does not reach the cached ZDocument.
    /// </summary>
    public override ZDocument ZDocumentObj
    {
      get
      {
        if (prZDoc == null)
        {
          prZDoc = new ZDocument();
          prZDoc.ErrorFormatted = _ErrorFormatted;
          prZDoc.WarnFormatted = _WarningFormatted;
          prZDoc.InfoFormatted = _InfoFormatted;
          prZDoc.Doc = Doc;
          ZApplication _Z = new ZApplication(Doc, null);
          prZDoc.put_Parent(_Z);
        }
        return prZDoc;
      }
    }

    public override void BeforeSpr(ShowDictionaryEventArgs event_arg, PropertyInfo info, string table, int row)
    {
      if (!this.isScriptAllow) return;

      if (info == null) return;
      // Фильтр
      if (string.IsNullOrEmpty(event_arg.Filter) && !string.IsNullOrEmpty(info.DicFilter))
      {
        event_arg.Filter = info.DicFilter;
      }
    }

    public override bool RunFunction(string function_name)
    {
      return false;
    }

    public override void CreateFunctionList()
    {
    }

    public override List<ErorrInfo> ErrorFormatted
    {
      get
      {
        return _ErrorFormatted;
      }
    }

    public override List<ErorrInfo> WarningFormatted
    {
      get
      {
        return _WarningFormatted;
      }
    }

    public override List<ErorrInfo> InfoFormatted
    {
      get
      {
        return _InfoFormatted;
      }
    }
  }
}

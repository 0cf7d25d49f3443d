using System;

using Infragistics.Win.UltraWinEditors;

using ZvitInterface.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.Doc.GovQry;
using ZvitInterface.Adm;
using ZvitInterface;
using MELVILIA.Report.Document;

namespace EvreTix.Doc
{
  /// <summary>
  /// Editor settings plus handler fields for a document editor. The On* methods invoke a handler
  /// only when one is attached, so an unset handler does nothing.
  /// </summary>
  public class DocEditParams : ICloneable, IDisposable
  {
    #region Поля
    bool _EnableErrorTab;
    bool _EnableStanFlags;
    protected SubSystemSettingsCollection _AccessSettings;
    #endregion

    #region Конструктор
    public DocEditParams()
    {
      // The error tab and the state flags are on by default.
      _EnableErrorTab = true;
      _EnableStanFlags = true;
    } 
    #endregion

    #region Свойства
    /// <summary>
    /// Закладка с ошибками
    /// </summary>
    public virtual bool EnableErrorTab
    {
      get { return _EnableErrorTab; }
      set { _EnableErrorTab = value; }
    }
      
    /// <summary>
    /// Закладка действия
    /// </summary>
    public virtual bool ShowActionsTab
    {
      // The actions, notes and properties tabs are always shown unless a subclass overrides them.
      get { return true; }
    }

    /// <summary>
    /// Закладка Примечание
    /// </summary>
    public virtual bool ShowNotesTab
    {
      get { return true; }
    }

    /// <summary>
    /// Закладка Свойства
    /// </summary>
    public virtual bool ShowPropsTab
    {
      get { return true; }
    }

    /// <summary>
    /// Отображать закладку Вложения
    /// </summary>
    public virtual bool ShowAttachmentsTab { get { return false; } }


    /// <summary>
    /// Подсвечивать таблицу документа
    /// </summary>
    public string HightlightingTableName{ get; set; }

    /// <summary>
    /// Подсвечивать таблицу документа. Какую строку подсвечивать
    /// </summary>
    public int HightlightingTableLine { get; set; }


    public virtual bool ShowRcvrInProps
    {
      get { return true; }
    }

    /// <summary>
    /// Показывать ли стан флаги
    /// </summary>
    public bool EnableStanFlags
    {
      get { return _EnableStanFlags; }
      set { _EnableStanFlags = value; }
    }

    public virtual bool ShowJrnFromParent
    {
      get
      {
        bool res = true;
        // Only a positive IDParent means there is a parent. 0, the default, and negative values
        // show the journal.
        if (IDParent > 0)
        {
          // The parent's journal is hidden when the parent is a packet document.
          res = !ObjHelper.GetReps.CheckParentIsPacketDoc(IDParent);
        }
        return res;
      }
    }
    #endregion

    #region События
    /// <summary>
    /// This event is raised through OnBackFieldPaint with the editor as sender.
    /// </summary>
    public event MELVILIA.Report.Document.EventDocumentReportFieldPaint BackFieldPaint;
    #endregion

    #region Методы
    /// <summary>
    /// Метод вызывается из вью документа в его событии GetActionText
    /// </summary>
    /// <param name="doc"></param>
    /// <param name="e"></param>
    public virtual void OnGetActionText(ZDocumentImplData doc, GetActionTextEventArgs e)
    {
      // GetActionText, Action and Proto are public fields. Any code can replace or clear them, not
      // only add to them.
      if (GetActionText != null)
      {
        GetActionText(doc, e);
      }
    }
    
    /// <summary>
    /// Метод вызывается из вью документа в его событии Action
    /// </summary>
    /// <param name="doc"></param>
    /// <param name="e"></param>
    public virtual void OnAction(ZDocumentImplData doc, ActionEventArgs e)
    {
      if (Action != null)
      {
        Action(doc, e);
      }
    }
    
    /// <summary>
    /// Метод вызывается из вью документа в его событии Proto
    /// </summary>
    /// <param name="doc"></param>
    /// <param name="e"></param>
    public virtual void OnProto(ZDocumentImplData doc, ProtoEventArgs e)
    {
      if (Proto != null)
      {
        Proto(doc, e);
      }
    }

    /// <summary>
    /// Метод вызывает только при нажатии на кнопку "Зберегти усе"
    /// </summary>
    /// <param name="ucDocEdit"></param>
    /// <param name="e"></param>
    public virtual void OnPostSaveDocument(IUCDocEdit ucDocEdit, EventArgs e)
    {
      // This runs only for the save-all command. A single save does not raise PostSaveDocument.
      if (PostSaveDocument != null)
      {
        PostSaveDocument(ucDocEdit, e);
      }
    }

    public virtual void OnPostCheckDocument(IUCDocEdit ucDocEdit, EventArgs e)
    {
      if (PostCheckDocument != null)
      {
        PostCheckDocument(ucDocEdit, e);
      }
    }

    /// <summary>
    /// Метод вызывается после посторения визуальной 
    /// </summary>
    /// <param name="ucDocEdit"></param>
    /// <param name="e"></param>
    public virtual void OnPostInitDocument(IUCDocEdit ucDocEdit, EventArgs e)
    {
      if (PostInitDocument != null)
      {
        PostInitDocument(ucDocEdit, e);
      }
    }

    /// <summary>
    /// Метод вызывается после того, как все связанные значения обновлены, а также обновлены и пересчитаны системные поля
    /// </summary>
    /// <param name="ucDocEdit"></param>
    /// <param name="e"></param>
    public virtual void OnPostDocValueChanged(IUCDocEdit ucDocEdit, EventArgs e)
    {
      // Handlers see linked values and recalculated system fields in their final state.
      if(PostDocValueChanged != null)
      {
        PostDocValueChanged(ucDocEdit, e);
      }
    }

    public virtual void OnExportDocument(IUCDocEdit ucDocEdit, PerformActionEventArgs e)
    {
      if (ExportDocument != null)
      {
        ExportDocument(ucDocEdit, e);
      }
    }

    public virtual void OnPrintDocument(IUCDocEdit ucDocEdit, PerformActionEventArgs e)
    {
      if (PrintDocument != null)
      {
        PrintDocument(ucDocEdit, e);
      }
    }

    public virtual void OnCalcDocument(IUCDocEdit ucDocEdit, PerformActionEventArgs e)
    {
      if (CalcDocument != null)
      {
        CalcDocument(ucDocEdit, e);
      }
    }

    public virtual void OnRefreshSysFieldsDocument(IUCDocEdit ucDocEdit, PerformActionEventArgs e)
    {
      if (RefreshSysFields != null)
      {
        RefreshSysFields(ucDocEdit, e);
      }
    }

    public virtual void OnUpdateMenu(IUCDocEdit ucDocEdit, EventArgs e)
    {
      if (UpdateMenu != null)
      {
        UpdateMenu(ucDocEdit, e);
      }
    }
      
    /// <summary>
    /// Метод вызовется в UcDocEdit из метода _CellWindowValueDlg в случае если ячейка является ссылкой на строку в таблице. В открывающейся форме можно будет отредактировать строку
    /// </summary>
    /// <param name="ucDocEdit"></param>
    /// <param name="e"></param>
    public virtual void OnEditTableRow(IUCDocEdit ucDocEdit, PerformedEventArgs e)
    {
      if (EditTableRow != null)
      {
        EditTableRow(ucDocEdit, e);
      }
    }

    /// <summary>
    /// These are plain delegate fields, not events. Assigning with = drops any handler already
    /// attached.
    /// </summary>
    public EventHandler<GetActionTextEventArgs> GetActionText;
    public EventHandler<ActionEventArgs> Action;
    public EventHandler<ProtoEventArgs> Proto;

    public EventHandler<EventArgs> PostSaveDocument;
    public EventHandler<EventArgs> PostCheckDocument;
    public EventHandler<EventArgs> PostInitDocument;
    public EventHandler<EventArgs> PostDocValueChanged;

    public EventHandler<EventArgs> ExportDocument;
    public EventHandler<EventArgs> PrintDocument;
    public EventHandler<EventArgs> CalcDocument;
    public EventHandler<EventArgs> RefreshSysFields;
    public EventHandler<EventArgs> UpdateMenu;
    public EventHandler<PerformedEventArgs> EditTableRow;
    public EventHandler<AccessSettingsEventArgs> LoadAccessSettings;
    public EventHandler<AccessSettingsEventArgs> CheckAccessSettings;
    public EventHandler<PerformedEventArgs> SendDocument;
    public EventHandler<PerformedEventArgs> AddDocument;
    public EventHandler<PerformedEventArgs> CopyDocument;

    /// <summary>
    /// Метод, вызываемый при отправке документа на прием
    /// </summary>
    /// <param name="ucDocEdit"></param>
    /// <param name="e"></param>
    public virtual void OnSendDocument(IUCDocEdit ucDocEdit, PerformedEventArgs e)
    {
      if (SendDocument != null)
      {
        SendDocument(ucDocEdit, e);
      }
    }

    /// <summary>
    /// Метод, вызываемый при создании нового документа
    /// </summary>
    /// <param name="ucDocEdit"></param>
    /// <param name="e"></param>
    public virtual void OnAddDocument(IUCDocEdit ucDocEdit, PerformedEventArgs e)
    {
      if (AddDocument != null)
      {
        AddDocument(ucDocEdit, e);
      }
    }

    /// <summary>
    /// Метод, вызываемый при копировании документа
    /// </summary>
    /// <param name="ucDocEdit"></param>
    /// <param name="e"></param>
    public virtual void OnCopyDocument(IUCDocEdit ucDocEdit, PerformedEventArgs e)
    {
      if (CopyDocument != null)
      {
        CopyDocument(ucDocEdit, e);
      }
    }

    public virtual void OnBackFieldPaint(IUCDocEdit ucDocEdit, DocumentReportFieldPaintEventArgs e)
    {
      if (BackFieldPaint != null)
      {
        BackFieldPaint(ucDocEdit, e);
      }
    }
    public virtual void OnUpdateCardJournal(IUCDocEdit ucDocEdit, UpdateCardJournalEventArgs e)
    {
      // With no override, the card journal update is reported as not done, so the caller keeps its
      // own handling.
      e.Performed = false;
    }

    public virtual void OnGetCardJournalByCode(IUCDocEdit ucDocEdit, EvreTix.Doc.OnGetCardJournalByCodeEventArgs e)
    {
      // With no override, lookup by code is reported as not done.
      e.Performed = false;
    }

    public virtual void OnCheckCreateCustomPropsTab(IUCDocEdit ucDocEdit, IPropsTabCustomTab customTabViewer)
    {
    }

    public virtual bool IsDocReadOnly(IUCDocEdit ucDocEdit, PerformedEventArgs ea)
    {
      // With no override, nothing is decided here: Performed is cleared and the document is not
      // read-only.
      ea.Performed = false;
      return false;
    }

    public virtual void Dispose()
    {
      // Only these handlers are dropped. EditTableRow, the access, send, add, copy, calc, refresh
      // and menu handlers and BackFieldPaint stay attached after Dispose.
      GetActionText = null;
      Action = null;
      Proto = null;

      PostSaveDocument = null;
      PostCheckDocument = null;
      PostInitDocument = null;
      PostDocValueChanged = null;
      ExportDocument = null;
      PrintDocument = null;
    }

    public virtual object Clone()
    {
      DocEditParams item = null;
      // The copy keeps the runtime type only for GovQryDocEditParams. Any other subclass clones as
      // a plain DocEditParams unless it overrides Clone.
      if (this is GovQryDocEditParams) item = new GovQryDocEditParams();
      else item = new DocEditParams();
      // Only the two tab flags are copied. Handlers, IDParent, the highlighted table and row and
      // the access settings are not carried over.
      item._EnableErrorTab = _EnableErrorTab;
      item._EnableStanFlags = _EnableStanFlags;
      return item;
    }


    public virtual bool ShowCheckResMsg
    {
      get { return true; }
    }

    public virtual void OnLoadAccessSettings(IUCDocEdit ucDocEdit, AccessSettingsEventArgs e)
    {
      // Settings from the handler replace the stored ones only when it returns a non-null
      // collection. A null result keeps what was loaded before.
      if (LoadAccessSettings != null)
      {
        LoadAccessSettings(ucDocEdit, e);
        if (e.AccessSettings != null)
        {
          _AccessSettings = e.AccessSettings;
        }
      }
      // After this call _AccessSettings is never null. With no handler or no result it is an empty
      // collection.
      if (_AccessSettings == null)
      {
        _AccessSettings = new SubSystemSettingsCollection();
      }
    }

    public virtual void OnAccessSettingCheck(IUCDocEdit ucDocEdit, AccessSettingsEventArgs e)
    {
      if (CheckAccessSettings != null)
      {
        CheckAccessSettings(ucDocEdit, e);
      }
    }

    /// <summary>
    /// Parent document id. Only values above 0 are treated as a parent by ShowJrnFromParent.
    /// </summary>
    public long IDParent { get; set; }

    public virtual void OnViewCellClick(IUCDocEdit ucDocEdit, ViewCellClickPerformedEventArgs e)
    {

    }
    #endregion
  }
}

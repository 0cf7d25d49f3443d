using System;

using MELVILIA.Document;
using MELVILIA.Report.Control;
using ZvitInterface.Adm;
using ZvitData;

namespace EvreTix.Doc
{
    #region Класс GetActionTextEventArgs

    /// <summary>
    /// Класс, содержащий параметры, используемые
    /// в событии окна IEditParams.OnGetActionText.
    /// </summary>
    public class GetActionTextEventArgs : EventArgs
    {
        /// <summary>
        /// Конструктор класса.
        /// </summary>
        public GetActionTextEventArgs()
        {
            // Text and CaptionText stay null until a handler fills them.
            this.Performed = false;
            this.DocChanged = false;
        }

        #region Свойства
        /// <summary>
        /// Показывает, что обработка события закончена.
        /// </summary>
        public bool Performed { get; set; }

        /// <summary>
        /// Содержание раскрывающегося окна.
        /// </summary>
        public string Text { get; set; }


        /// <summary>
        /// Заголовок всплывающей подсказки.
        /// </summary>
        public string CaptionText { get; set; }

        /// <summary>
        /// Показывает, что документ изменен.
        /// </summary>
        public bool DocChanged { get; set; }
        #endregion
    }
    #endregion

    #region Класс ActionEventArgs
    /// <summary>
    /// Класс, содержащий параметры, используемые
    /// в событии окна DocEditParams.OnPostDocAction.
    /// </summary>
    public class ActionEventArgs : EventArgs
    {
        #region Поля
        /// <summary>
        /// All flags except _ReloadDocProps start as false.
        /// </summary>
        private bool _NeedReSetFocus;
        private bool _Performed;
        protected string _Name;
        private bool _SetReadOnly;
        private IUCDocEdit _UcDocEdit;
        private bool _ReloadDocProps;
        private bool _RefreshStatusStamts;
        #endregion

        #region Конструктор
        /// <summary>
        /// Изменненый конструктор класса. Создает экземпляр класса ActionEventArgs() , выполняет инициализацию его полей и свойств.
        /// </summary>
        /// <param name="name"> Имя события. </param>
        /// <param name="ucDocEdit"> Ссылка на окно документа, для которого
        /// выполняется действие. </param>
        public ActionEventArgs(string name, IUCDocEdit ucDocEdit)
        {
            this._Name = name;
            this._UcDocEdit = ucDocEdit;
            this._Performed = false;
            // Reloading is the default. A handler must clear ReloadDocProps to skip reloading the
            // document status and errors.
            this._ReloadDocProps = true;
        }
        #endregion

        #region Свойства
        /// <summary>
        /// Показывает, что обработка события закончена.
        /// </summary>
        public bool Performed
        {
            get { return this._Performed; }
            set { this._Performed = value; }
        }

        /// <summary>
        /// Показывает, что перед завершением обработки события 
        /// нужно снова вызвать FocusMyControl().
        /// </summary>
        public bool NeedReSetFocus
        {
            get { return this._NeedReSetFocus; }
            set { this._NeedReSetFocus = value; }
        }

        /// <summary>
        /// Показывает, что нужно перевести документ в режим только для чтения.
        /// </summary>
        public bool SetReadOnly
        {
            get { return this._SetReadOnly; }
            set { this._SetReadOnly = value; }
        }

        /// <summary>
        /// Имя события
        /// </summary>
        public string Name
        {
            // Read-only for callers. Only subclasses can change the name, through _Name.
            get { return this._Name; }
        }

        /// <summary>
        /// Отображаемый в окне визуальный документ
        /// </summary>
        public VisualDocument VDoc
        {
            // Not cached: it is read through the window on every call. A null ucDocEdit passed to
            // the constructor makes this throw NullReferenceException.
            get { return _UcDocEdit.VisualDoc; }
        }

        /// <summary>
        /// Интерфейс текущего окна рендеринга документа
        /// </summary>
        public IUCDocEdit UCDocEditInterface
        {
            get { return this._UcDocEdit; }
        }

        /// <summary>
        /// Показывает, что нужно обновить статусные штампы документа
        /// </summary>
        public bool RefreshStatusStamps
        {
            get { return this._RefreshStatusStamts; }
            set { this._RefreshStatusStamts = value; }
        }

        /// <summary>
        /// Показывает, нужно ли перезагружать данные по документу(статус, ошибки)
        /// </summary>
        public bool ReloadDocProps
        {
            get { return this._ReloadDocProps; }
            set { this._ReloadDocProps = value; }
        }
        #endregion
    }
    #endregion

    #region Класс PerformedEventArgs

    /// <summary>
    /// Класс, содержащий параметры, используемые
    /// в событии Performed.
    /// </summary>
    public class PerformedEventArgs : EventArgs
    {
        #region Свойства
        /// <summary>
        /// Показывает, что обработка события закончена.
        /// </summary>
        public bool Performed { get; set; }
        #endregion
    }
    #endregion

    /// <summary>
    /// Both Performed and NeedReSetFocus start as false.
    /// </summary>
    public class PerformActionEventArgs : PerformedEventArgs
    {
        #region Свойства
        /// <summary>
        /// Показывает, что перед завершением обработки события 
        /// нужно снова вызвать FocusMyControl().
        /// </summary>
        public bool NeedReSetFocus { get; set; }
        #endregion

    }
    public class AccessSettingsEventArgs : EventArgs
    {
        /// <summary>
        /// Access is allowed by default, and a handler must set CanAccess to false to deny it.
        /// ShowMsg starts as false and SettingsType as null.
        /// </summary>
        private bool _CanAccess = true;

        public SubSystemSettingsCollection AccessSettings { get; set; }
        public SettingsType? SettingsType { get; set; }

        public bool CanAccess
        {
            get { return _CanAccess; }
            set { _CanAccess = value; }
        }     
       
        public bool ShowMsg { get; set; }

    }

    /// <summary>
    /// Journal is null until a handler supplies it.
    /// </summary>
    public class UpdateCardJournalEventArgs : PerformedEventArgs
    {
        #region Свойства
        /// <summary>
        /// Журнал карточек
        /// </summary>
        public DocJournalDS.CARDJOURNALOPERDataTable Journal { get; set; }
        #endregion
    }

    /// <summary>
    /// Получение одного документа из журанала по строкового коду
    /// </summary>
    public class OnGetCardJournalByCodeEventArgs : PerformedEventArgs
    {
        #region Члены
        /// <summary>
        /// Код строки таблицы журнала
        /// </summary>
        public long RowCode;
        #endregion

        #region Свойства
        /// <summary>
        /// Журнал карточек
        /// </summary>
        public DocJournalDS.CARDJOURNALOPERDataTable Journal { get; set; }
        #endregion
    }

    /// <summary>
    /// Adds a handled flag, false by default, to the view cell click arguments, matching
    /// PerformedEventArgs.
    /// </summary>
    public class ViewCellClickPerformedEventArgs : ViewCellClickEventArgs
    {
        #region Свойства
        /// <summary>
        /// Показывает, что обработка события закончена.
        /// </summary>
        public bool Performed { get; set; }
        #endregion
    }
}

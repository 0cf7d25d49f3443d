using System;

namespace MELVILIA.Document.Script
{
  // Event subtypes
  [Flags]
  [Serializable]
  public enum ScriptSubType
  {
    /// <summary>
    /// [Flags] with power-of-two values, so subtypes combine by bitwise OR; for example, Open |
    /// Modify is 6. None (0) means no subtype is set.
    /// </summary>
    None = 0,
    /// <summary>
    /// Вызывается при создании нового документа.
    /// </summary>
    Create = 1,

    /// <summary>
    /// Вызывается при открытии сохраненного документа
    /// </summary>
    Open = 2,

    /// <summary>
    /// Вызывается при открытии сохраненного документа на
    /// изменение.
    /// </summary>
    Modify = 4,

    /// <summary>
    /// Вызывается после открытия справочника для заполнения
    /// таблицы полей документа.
    /// </summary>
    Table = 8,

    AfterSpr = 16,

    /// <summary>
    /// Перед показом справочника
    /// </summary>
    BeforeSpr = 32,

    /// <summary>
    /// Вызывается при сохранении документа.
    /// </summary>
    Save = 64,

    /// <summary>
    /// Вызывается перед вызовом скрипта подсчета документов и
    /// дает возможность провести дополнительную проверку перед началом саммо процесса 
    /// подсчета.
    /// </summary>
    Check = 128,

    // the table cell's value check, which the invoice register's import switches off (the next free bit)
    OnYCellValueValidating = 256
  }

  //Event component
  public struct EventInfo
  {
    /// <summary>
    /// As a struct, a default EventInfo has all four strings null.
    /// </summary>
    public string begin;
    public string end;
    public string name;
    public string title;
  }
}

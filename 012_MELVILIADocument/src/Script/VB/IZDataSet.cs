using System;
using MELVILIA.Document.MetaInfo;

namespace MELVILIA.Document.Script.VB
{
  // Презентация набора данных
  public interface IZDataSet : ICloneable
  {
    // Признаки состояния набора данных
    bool get_Bof();
    /// <summary>
    /// Next returns nothing, so a loop over records checks get_Eof to know when to stop.
    /// </summary>
    bool get_Eof();
    int get_MaxRecords();
    int get_RecordCount();
    // Перемещения по набору данных
    int get_RecNo();
    /// <summary>
    /// The record number is writable, so a script can jump to a record instead of stepping to it.
    /// </summary>
    void put_RecNo(int p);
    // Работа с данными
    object get_FldVal(string index);
    /// <summary>
    /// put_FldVal takes object, so the value's type is not checked at compile time.
    /// </summary>
    void put_FldVal(string index, object val);
    object get_FldOrigVal(string index);
    void put_FldOrigVal(string index, object val);
    // Перемещения по набору данных
    void Append();
    void Insert();
    /// <summary>
    /// afterCurrent is an int, not a bool. The parameterless Insert is a separate overload.
    /// </summary>
    void Insert(int afterCurrent);
    /// <summary>
    /// MoveBy returns an int, unlike Next and Prior, which return nothing.
    /// </summary>
    int MoveBy (int NumRecords);
    void Next();
    void Prior();
    void First();
    void Last();
    void Delete();
    // Редактирование и сохранение
    void Post();
    void Cancel();
    // Очистка набора данных
    void Clear();
    // Работа со структурой набора данных
    int get_FieldsCount();
    /// <summary>
    /// Field properties are read by position, bounded by get_FieldsCount, while values are read by
    /// field name.
    /// </summary>
    PropertyInfo get_FieldProp (int Index);
    string get_Sort();
    void put_Sort(string sortVal);
    string get_Filter();
    void put_Filter(string filterVal);
    // Дополнительные методы
    void Remove();
    void AddField(string fieldName, Type fieldType);
    /// <summary>
    /// AddFieldEx takes the field type as a short code instead of a System.Type.
    /// </summary>
    void AddFieldEx(string fieldName, short fieldType);
    // Работа с данными
    bool get_FldEditable(string index);
    void put_FldEditable(string index, bool val);
    // Форматирование
    // Установление признаков
    // Установление признака высоты шрифта для заданного поля
    void SetFontSize(string fieldName, int val);
    // Сброс признака высоты шрифта для заданного поля
    void ResetFontSize(string fieldName);
    // Установление признака жирности шрифта для заданного поля
    void SetFontBold(string fieldName, bool val);
    // Сброс признака жирности шрифта для заданного поля
    void ResetFontBold(string fieldName);
    // Установление признака наклона шрифта для заданного поля
    void SetFontItalic(string fieldName, bool val);
    // Сброс признака наклона шрифта для заданного поля
    void ResetFontItalic(string fieldName);
    // Установление признака подчеркивания шрифта для заданного поля
    void SetFontUnderline(string fieldName, bool val);
    // Сброс признака подчеркивания шрифта для заданного поля
    void ResetFontUnderline(string fieldName);
    // Установление цвета текста для заданного поля
    void SetForeColor(string fieldName, int val);
    // Сброс цвета текста для заданного поля
    void ResetForeColor(string fieldName);
    // Установление цвета заливки для заданного поля
    void SetBackColor(string fieldName, int val);
    // Сброс цвета заливки для заданного поля
    void ResetBackColor(string fieldName);
    // Установление признака тонкой левой на границе поля
    void SetBorderLeft(string fieldName, bool val);
    // Сброс признака тонкой левой на границе поля
    void ResetBorderLeft(string fieldName);
    // Установление признака тонкой правой на границе поля
    void SetBorderRight(string fieldName, bool val);
    // Сброс признака тонкой правой на границе поля
    void ResetBorderRight(string fieldName);
    // Установление признака тонкой верхней на границе поля
    void SetBorderTop(string fieldName, bool val);
    // Сброс признака тонкой верхней на границе поля
    void ResetBorderTop(string fieldName);
    // Установление признака тонкой нижней  на границе поля
    void SetBorderBottom(string fieldName, bool val);
    // Сброс признака тонкой нижней на границе поля
    void ResetBorderBottom(string fieldName);
    // Установление признака горизонтального выравнивания (null по умолчанию)
    void SetHAlign(string fieldName, int val);
    // Сброс признака горизонтального выравнивания (null по умолчанию)
    void ResetHAlign(string fieldName);
    // Установление признака левого отступа в пикселах
    void SetLeftIdent(string fieldName, int val);
    // Сброс признака левого отступа в пикселах
    void ResetLeftIdent(string fieldName);
    // Формирование форматированного шаблона
    // Построение объединенной ячейки-поля и ячейки-текста
    void MergeWithField(int colStart, int colLength, int rowStart, int rowLength, string fieldName);
    /// <summary>
    /// Both merge methods take a start and a length, so a cell over columns 2 to 4 has colStart 2
    /// and colLength 3.
    /// </summary>
    void MergeWithText(int colStart, int colLength, int rowStart, int rowLength, string fieldName);
  }
}

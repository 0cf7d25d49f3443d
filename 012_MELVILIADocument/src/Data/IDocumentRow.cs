using System;
using System.ComponentModel;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report.Info;

namespace MELVILIA.Document.Data
{
    public delegate void DocumentRowChangedValue(object sender, DocumentRowChangedValueArgs args);
    public delegate void DocumentTableChangedValue(object sender, DocumentTableChangedValueArgs args);

    public interface IDocumentRow : ICustomTypeDescriptor
    {
        int RowIndex { get; }
        IDocumentTable DocumentTable { get; }
        PropertyInfo[] Properties { get; }
        Document Doc { get; }
        object GetValue(string field_name);
        object GetValue(PropertyInfo pInfo);
        // получает значение ячейки в формате, заданном пользователем (строка)
        string GetStringValue(string field_name);
        string GetStringValue(PropertyInfo pInfo);

        // получает значение ячейки, как будто пользователь ввел его вручную (строка)
        string GetStringValueStore(string field_name);

        // Всегда получает Decimal значение, вне зависимости от формата и типа ячейки
        decimal GetDecimalValue(string field_name);
        decimal GetDecimalValue(PropertyInfo pInfo);

        // Всегда получает Long значение, вне зависимости от формата и типа ячейки
        long GetLongValue(string field_name);
        long GetLongValue(PropertyInfo pInfo);

        // Получает значение ячейки, если оно есть (иначе null), то преобразует его в дату, иначе null
        DateTime? GetDateValue(string field_name);
        DateTime? GetDateValue(PropertyInfo pInfo);

        // Получает значение ячейки, если оно есть (иначе null), то преобразует его в дату и время, иначе null
        DateTime? GetDateTimeValue(string field_name);
        DateTime? GetDateTimeValue(PropertyInfo pInfo);

        // Получает значение ячейки, если оно есть (иначе null), то преобразует его в время, иначе null
        DateTime? GetTimeValue(string field_name);

        // Получает UID строки
        Guid GetGUIDValue(string field_name);
        Guid GetGUIDValue(PropertyInfo pInfo);

        // Получает значение ячейки, если оно есть (иначе null), то преобразует его в bool, иначе false    
        bool GetBoolValue(string field_name);
        bool GetBoolValue(PropertyInfo pInfo);

        // Получает значение ячейки, если оно есть 
        IDocumentTable GetTable(string field_name);

        // Форматирует объект value под формат поля для отображения
        // И устанавливает его строковое значение
        // Если формат неверный или тип не предусмотрен, то устанавливает как все остальные значения (SetStringValue) 
        void SetValue(string field_name, object value);
        void SetValue(PropertyInfo pInfo, object value);

        // То же, но указывается целевая культура
        // В частности, позволяет явно указывать разделитель целой и дробной частей
        void SetValue(string field_name, object value, System.Globalization.CultureInfo culture);
        void SetValue(PropertyInfo pInfo, object value, System.Globalization.CultureInfo culture);

        // Удаляет строку
        void Delete();

        // Проверяет, была ли введена хоть одна строка в строку документа
        bool RowEmpty();

        // Методы, обслуживающие сериализацию / десериализацию
        byte[] GetSerializationBuffer();
        byte[] GetFormatsSerializationBuffer();
        byte[] GetMergesSerializationBuffer();
        void SetSerializationBuffer(byte[] data);
        void SetFormatsSerializationBuffer(byte[] data);
        void SetMergesSerializationBuffer(byte[] data);

        // Методы, для поддержки внедрения в DataGridView
        void ResetPropertyDescriptor();

        // Метод, обращения к формату ячейки
        bool GetEditable(string field_name);
        bool GetEditable(PropertyInfo pInfo);

        void SetEditable(PropertyInfo pInfo, bool value);

        // Методы обращения к формату ячейки
        DocumnetRowCellFormat GetFormat(string field_name);
        DocumnetRowCellFormat GetFormat(PropertyInfo pInfo);

        void SetFormat(string field_name, DocumnetRowCellFormat fmt);
        void SetFormat(PropertyInfo pInfo, DocumnetRowCellFormat fmt);

        //Методы обращения к объединениям
        DocumentRowMerge[] GetMerges();
        void SetMerges(DocumentRowMerge[] val);

        // Методы для роботы с форматом
        void SetFontSize(string fieldName, int val);
        void ResetFontSize(string fieldName);
        void SetFontBold(string fieldName, bool val);
        void ResetFontBold(string fieldName);
        void SetFontItalic(string fieldName, bool val);
        void ResetFontItalic(string fieldName);
        void SetFontUnderline(string fieldName, bool val);
        void ResetFontUnderline(string fieldName);
        void SetForeColor(string fieldName, int val);
        void ResetForeColor(string fieldName);
        void SetBackColor(string fieldName, int val);
        void ResetBackColor(string fieldName);
        void SetBorderLeft(string fieldName, bool val);
        void ResetBorderLeft(string fieldName);
        void SetBorderRight(string fieldName, bool val);
        void ResetBorderRight(string fieldName);
        void SetBorderTop(string fieldName, bool val);
        void ResetBorderTop(string fieldName);
         void SetBorderBottom(string fieldName, bool val);
        void ResetBorderBottom(string fieldName);
        // 0 - none  1- Left   2 - Center  3 - Right
        void SetHAlign(string fieldName, int val);
        void ResetHAlign(string fieldName);
        void SetLeftIdent(string fieldName, int val);
        void ResetLeftIdent(string fieldName);
        // над строкой
        void ClearMerges();
        void MergeWithField(int colStart, int colLength, int rowStart, int rowLength, string fieldName);
        void MergeWithText(int colStart, int colLength, int rowStart, int rowLength, string text);
    }
}

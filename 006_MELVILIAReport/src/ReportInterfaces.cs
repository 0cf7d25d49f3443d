using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Data;
using System.Collections.Generic;
using MELVILIA.Report.Control;
using MELVILIA.Report.Document;

namespace MELVILIA.Report
{
	/// <summary>
	/// Описывает доступные методы для получения информации и управления шаблонами отчетов.
	/// This interface can be used for creating an instance.
	/// </summary>
	[ComVisible(true)]
	[Guid("0BD0A79B-ABCE-4954-B849-0B00D6629CBA")]
	[InterfaceType (ComInterfaceType.InterfaceIsDual)]
	public interface IReport
	{
		/// <summary>
		/// Общее количество страниц в документе
		/// </summary>
		int AllPageCount { get; }
		/// <summary>
		/// Получить коллекцию элементов List<IReportDataRow>
		/// </summary>
		IList		DataRowList { get; }
		/// <summary>
		/// Уничтожить объект
		/// </summary>
		void Dispose();
		/// <summary>
		/// Код типа документа
		/// </summary>
		string DocCharCode { get; set; }

		/// <summary>
		/// Ондователь документа
		/// </summary>
		DateTime DocPerDate	{ get; set; }
		/// <summary>
		/// Получить объект, хранящий информацию о бизнес-правилах документа 
		/// </summary>
		IDocumentReport Document { get; set; }

		/// <summary>
		/// Получить список первых строк страниц документа
		/// </summary>
		IList		PagesFirstRowList		{ get; }
		/// <summary>
		/// Получить шаблон отчета
		/// </summary>
		IReportShema ShemaIntf { get; }
		/// <summary>
		/// Получить код предприятия
		/// </summary>
		string OrgEDRPOU		{ get; }
		/// <summary>
		/// Получить подразделение
		/// </summary>
		string OrgDEPT			{ get; }
		/// <summary>
		/// Получить изображение с печатью
		/// </summary>
		byte[] FirmData			{ get; }

		/// <summary>
		/// IReport is a dual COM interface, so member order sets the dispatch layout. Add new
		/// members at the end rather than between existing ones.
		/// </summary>
		string Key				{ get; }

		string CharCode			{ get; }

		int	IsNet				{ get; }

		/// <summary>
		/// Получить визначені аналітики
		/// </summary>
		int[] FormCmpl			{ get;}

		/// <summary>
		/// This property can be written through the interface, unlike most of the identity
		/// properties around it.
		/// </summary>
		int[] HWKeys			{ get; set; }

		uint SubSystem			{ get; set; }
		bool IsMiveNoOnLine		{ get; }

		/// <summary>
		/// This call takes the organisation code, department and form code directly rather than
		/// reading them from this report.
		/// </summary>
		bool IsFreeOnlineForm(string edrpou, string dept, string charcode);

		bool Incoming			{ get; }		
	}
	#region IReportDictionaryInterface
	/// <summary>
	/// Описывает доступные методы для доступа к данным справочников.
	/// </summary>
	public interface IReportDictionary
	{
		/// <summary>
		/// Listeners subscribe here for dictionary display requests.
		/// </summary>
		event ShowDictionaryEventHandler	ShowDictionaryEvent;

		/// <summary>
		/// Получить набор данных по коду справочника
		/// </summary>
		DataSet GetDictionary(int code);
		/// <summary>
		/// Проверка наличия код справочника
		/// </summary>
		bool IsDicExists(int code);
		/// <summary>
		/// Показать справочник
		/// </summary>
		bool ShowDictionary(int code);
		/// <summary>
		/// This overload also takes a value.
		/// </summary>
		bool ShowDictionary(int code, object value);
		/// <summary>
		/// Получить значение
		///	column1 - fld_CODE
		///	column2 - fld_NAME
		///	column3 - fld_NAME_R
		///	column4 - fld_NAME_RC
		///	column5 - fld_EDRPOU
		///	column6 - fld_REGION
		///	column7 - fld_INSPECTION
		///	column8 - fld_ADDR
		/// concat - column1 + '\n' + column2
		/// </summary>
		string DictionaryDataValue { get; }

		/// <summary>
		/// fld_NAME
		/// округу, мiста
		/// номенклатури
		/// спожив вiдомствам
		/// </summary>
		string ValueName { get; set; }

		/// <summary>
		/// fld_CODE
		/// округу, мiста
		/// номенклатури
		///  спожив вiдомствам
		/// </summary>
		string ValueNum { get; set; }

		/// <summary>
		/// Получить\установить строку заполняемую в справочнике. Внимание!, svrepinfo.xml - не учавствует
		/// </summary>
		DataRow SelectedRow { get; set; }

		/// <summary>
		/// Получить набор значеня справочника
		/// </summary>
		string GetDicDataValue(int code, string filter, string fieldName, string fieldValue, DataTable sprShemaTable);
		/// <summary>
		/// Получить шаблон справочника по коду
		/// </summary>
		DataTable GetSprShema(int code);
		/// <summary>
		/// Проверка типа документа Декларація
		/// </summary>
		/// <param name="DocCharCode"></param>
		/// <returns></returns>
		bool IsRnnDoc(string DocCharCode);
		/// <summary>
		/// Проверка на новую декларацию
		/// </summary>
		/// <param name="DocCharCode"></param>
		/// <returns></returns>
		bool IsNewRnnDoc(string DocCharCode);

		/// <summary>
		/// Получить запись из справочника
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="num"></param>
		/// <param name="caption"></param>
		/// <returns></returns>
		
		Dictionary<string, object> GetRecord(DataTable dt, string num, string caption);
	}
	#endregion

	/// <summary>
	/// Описывает доступные методы для управления строками/секциями.
	/// </summary>
	[ComVisible(true)]
	[Guid("7463A2BD-EAFB-47fc-A5C8-530B099B202B")]
	[InterfaceType (ComInterfaceType.InterfaceIsDual)]
	public interface IReportRow 
	{
		/// <summary>
		/// Коллекция List<ReportCell> ячеек в строке или List<ReportCell> шапки, подвала таблицы
		/// </summary>
		IList CellList { get; }

		/// <summary>
		/// Свойство отображает тип конкретной строки документа
		/// DocHeader, или PageHeader или Detailed или Summary или PageFooter или DocFooter
		/// </summary>
		FragRowType FragmentType							{get; set;}
		
		/// <summary>
		/// Свойство, содержащее ID для определения принадлежности строки документа к определенной группе Multiple.
		/// Свойство можно считать устаревшим и неиспользуемым.
		/// </summary>
		short GrpID										{get; set;}
		
		/// <summary>
		/// Свойство, отображающее высоту строки в пунктах
		/// </summary>
		float Height									{get; set;}
		
		/// <summary>
		/// Устарело
		/// </summary>
		short PrintSett									{get; set;}
		
		/// <summary>
		/// Индекс строки в коллекции Rows
		/// </summary>
		int RowIndex									{get; set;}

		/// <summary>
		/// Возвращает ссылку на ReportShema
		/// </summary>
		IReportShema ShemaIntf							{ get; }

		/// <summary>
		/// Свойство, отображающее необходимость переброски строки документа на новую страницу.
		/// </summary>
		bool StartFromNewPage							{get; set;}

		/// <summary>
		/// Строка, указывающая имя таблицы, которой принадлежит строка документа. 
		/// Таблица должна быть доменной, либо иметь статус кросс-таблицы.
		/// </summary>
		string Table									{get; set;}

		/// <summary>
		/// Устарело
		/// </summary>
		bool NoPrint									{get; set;}

		/// <summary>
		/// Устарело
		/// </summary>
		bool KeepPrevious								{get; set;}

	}

	/// <summary>
	/// Describes the shema formatting for the reports.
	/// </summary>
	[ComVisible(true)]
	[Guid("04536441-AD7B-4426-ABF1-A71FC99A72C9")]
	[InterfaceType (ComInterfaceType.InterfaceIsDual)]
	public interface IReportShema 
	{
		/// <summary>
		/// Indicates the color of the sheet.
		/// </summary>
		System.Drawing.Color Background						{set; get;}

		/// <summary>
		/// Indicates the margins of the sheet.
		/// </summary>
		IReportMargin Margin								{ get; }

		/// <summary>
		/// Count of rows per page
		/// </summary>
		int PageRowsCount									{set; get;}

		/// <summary>
		/// Collection of rows describes the structure of the report.
		/// It can contain rows and column representation.
		/// </summary>
		IList RowList										{ get; }
	}

	/// <summary>
	/// Represents a row in the report, which has cells of different types.
	/// (i.e. input fields, headers).
	/// Described by IReportRow. 
	/// This interface can be used for creating an instance.
	/// </summary>
	[ComVisible(true)]
	[Guid("8DEF3862-83BC-4c17-8A27-44A400DA17A3")]
	[InterfaceType (ComInterfaceType.InterfaceIsDual)]
	public interface IReportDataRow 
	{
		/// <summary>
		/// Переменная отображает высоту строки + отступы
		/// </summary>
		float Height									{get; set;}

		/// <summary>
		/// Страница документа
		/// </summary>
		int Page										{get; set;}

		/// <summary>
		/// Переменная указывает, принадлежит ли строка отчета шапке страницы.
		/// </summary>
		bool pageHeader									{get; set;}

		/// <summary>
		/// Переменная указывает, принадлежит ли строка отчета подвалу страницы.
		/// </summary>
		bool pageFooter									{get; set;}

		/// <summary>
		/// Положение в таблице
		/// </summary>
		int PageRow										{get; set;}

		/// <summary>
		/// Возвращает ссылку на IReportRow 
		/// </summary>
		IReportRow RowTemplateIntf						{ get; }

		/// <summary>
		/// Индекс строки в коллекции cellValues
		/// </summary>
		int TableRowIndex								{get; set;}

		/// <summary>
		/// Точка в которой лежит строка в коллекции DataRows документа
		/// </summary>
		float Y											{get; set;}

		/// <summary>
		/// Связана с буквой "Б" в полях учета.
		/// </summary>
		bool IsHighlighted								{ get; set; }

	}

    #region ICellPainter
    /// <summary>
    /// Описывает способ перерисовки конкретных ячеек, выполняющихся до, после, вместо необходимых ячеек 
    /// или необходимых свойств ячейки.
    /// </summary>
    [ComVisible(true)]
    [Guid("1D63CFBB-C297-43b9-8F2C-91B2115C8671")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICellPainter
    {
        /// <summary>
        /// Процедура перерисовки ячейки
        /// </summary>
        /// <param name="context"></param>
        /// <param name="cellIntf"></param>
        /// <param name="dataRowIntf"></param>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        void DoPaint(IntPtr context, IReportCell cellIntf, IReportDataRow dataRowIntf, float left, float top, float width, float height);
        /// <summary>
		/// Процедура перед перерисовкой ячейки
		/// </summary>
		/// <param name="context"></param>
		/// <param name="cellIntf"></param>
        /// <param name="dataRowIntf"></param>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        int Before(IntPtr context, IReportCell cellIntf, IReportDataRow dataRowIntf, float left, float top, float width, float height);
		/// <summary>
		/// Процедура вместо перерисовки ячейки
		/// </summary>
		/// <param name="context"></param>
		/// <param name="cellIntf"></param>
        /// <param name="dataRowIntf"></param>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        int Instead(IntPtr context, IReportCell cellIntf, IReportDataRow dataRowIntf, float left, float top, float width, float height);
		/// <summary>
		/// Процедура после перерисовки ячейки
		/// </summary>
		/// <param name="context"></param>
		/// <param name="cellIntf"></param>
        /// <param name="dataRowIntf"></param>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        int After(IntPtr context, IReportCell cellIntf, IReportDataRow dataRowIntf, float left, float top, float width, float height);

		/// <summary>
		/// Процедура рисуючая строку перед перерисовкой
		/// </summary>
		/// <param name="context"></param>
		/// <param name="dataRowIntf"></param>
        void BeforeRow(IntPtr context, IReportDataRow dataRowIntf);

		/// <summary>
		/// Процедура рисуючая строку после перерисовкои
		/// </summary>
		/// <param name="context"></param>
		/// <param name="dataRowIntf"></param>
        void AfterRow(IntPtr context, IReportDataRow dataRowIntf);
    }
    #endregion
}

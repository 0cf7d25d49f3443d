using System;
using System.Runtime.InteropServices;

namespace MELVILIA.Report
{
	#region FormType
	/// <summary>
	/// Форми документів
	/// </summary>
	/// 
	[Flags]
	public enum FormType
	{
        /// <summary>
        /// This is a Flags enum, so each form is a separate power-of-two bit. Undefined (0) means
        /// no bit is set and cannot be tested with HasFlag.
        /// </summary>
        Undefined = 0,
		NaklForm = 1,
		PhysForm = 2,
        ExciseForm = 4,
        ZvitMOForm = 8
	}
    #endregion

    #region DelegateReportDrawCell
    /// <summary>
    /// Делегат події необхідного для малювання колонок
    /// </summary>
    public delegate void DelegateReportDrawCell(object sender, ReportDrawCellArgs args);
    #endregion

	#region DelegateReportGetTextCell
	/// <summary>
	/// Делегат події необхідного для отримання троста значення для колонок
	/// </summary>
	public delegate void DelegateReportGetTextCell(object sender, ReportGetTextCellArgs args);
	#endregion

	#region DelegateReportPageRefresh
	/// <summary>
	/// Делегат події необхідної для пересторики сторінки звіту
	/// </summary>
	public delegate void ReportPageRefresh(object sender, EventReportPageArgs args);
    #endregion

    #region FragRowType
    /// <summary>
    /// Тип ряду
    /// </summary>
    [ComVisible(true)]
    [Guid("C0CB2035-2264-4d4a-9BDE-0E7791C756F3")]
	public enum FragRowType
	{
		/// <summary>
		/// No values are given, so the members are numbered by position from 0. Inserting or
		/// reordering members changes the stored values and what COM clients see.
		/// </summary>
		DocHeader,
		PageHeader, 
		Detailed,
		Summary, 
		PageFooter,
		DocFooter,
        DetailedGroup,
        DetailedGroupEnd,
        FragmentNone
	}
    #endregion

    #region EnumDrawType
    /// <summary>
    /// The numbers come from declaration order, so new kinds should be added at the end.
    /// </summary>
    public enum EnumDrawType
    {
        Before,
        After,
        Instead,
        Value,
        BeforeRow,
        AfterRow,
        Cell
    }
    #endregion

    #region ECellFormatDate

    /// <summary>
    /// The values are powers of two, but the enum is not marked Flags, so only one format is meant
    /// at a time.
    /// </summary>
    public enum ECellFormatDate
    {
        /// <summary>
        /// Формат не визначений
        /// </summary>
        NoneFormat		= 0,

        /// <summary>
        /// Формат типу "29032013"
        /// </summary>
        Format_dd_MMMM_yyyy = 2,

        /// <summary>
        /// Формат типу "290313"
        /// </summary>
        Format_dd_MM_yy = 4,

        /// <summary>
        /// Формат типу "29.03.2013"
        /// </summary>
        Format_dd_MM_yyyy = 8
    }

    #endregion

    #region StampKind
    /// <summary>
    /// Flags enum: a stamp set combines bits, for example EmployeeSign | DirSign = 5.
    /// </summary>
    [Flags]
    public enum StampKind
    {
        Undefined       = 0, 
        EmployeeSign	= 1,
        BuhSign			= 2, 
        DirSign			= 4,
		FizFake			= 8,
        Stamp			= 16
    }
    #endregion
}

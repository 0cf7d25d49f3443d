using MELVILIA.Report.Info;

namespace MELVILIA.Report.Document
{
	/// <summary>
	/// None is zero, so a default value means no table change.
	/// </summary>
	public enum EnumTableChanges
	{
		None	  = 0,	
		AddRow	  = 1,
		DeleteRow = 2
	}

	/// <summary>
	/// The event handler for an major operation.
	/// </summary>
	public delegate void	EventDocumentReportField(object sender, DocumentReportFieldChangeEventArgs args);
	/// <summary>
	/// The event handler for an major operation.
	/// </summary>
	public delegate void	EventDocumentReportFieldPaint(object sender, DocumentReportFieldPaintEventArgs args);
	/// <summary>
	/// The event handler for an major operation.
	/// </summary>
	public delegate void	EventDocumentReportTable(object sender, DocumentReportTableChangeEventArgs args);
}

using MELVILIA.Report.Control;

namespace MELVILIA.Report.Control
{
	#region ReportOperationEnabledEventHandler
	///<summary>
	///
	/// This delegate declaration identifies the method called 
	/// when ReportOperationEnabled occurs.
	/// 
	///</summary>
 	
	public delegate void ReportOperationEnabledEventHandler(object sender, DocOperationEnabledEventArgs args);

	#endregion
}

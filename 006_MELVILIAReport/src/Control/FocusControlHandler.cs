namespace MELVILIA.Report.Control
{
	#region FocusControlHandler
	///<summary>
	///
	/// This delegate declaration identifies the method called 
	/// when Focus control occurs.
	/// 
	///</summary>
 	
	public delegate void FocusControlHandler(ReportView sender);

	#endregion
}

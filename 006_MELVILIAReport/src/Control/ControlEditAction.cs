namespace MELVILIA.Report.Control
{
	#region ControlEditAction
	/// <summary>
	/// Дії редагування у контролі
	/// </summary>
	public enum ControlEditAction
	{
		/// <summary>
		/// The values are explicit integers; keep them unchanged wherever they are stored or
		/// compared as numbers.
		/// </summary>
		CopyAction	= 0,
		CutAction	= 1,
		PasteAction	= 2,
		UndoAction	= 3,
		NoAction	= 4
	}
	#endregion
}

namespace MELVILIA.Report.Control
{
	#region ShowDictionaryEventHandler
	///<summary>
	/// This delegate declaration identifies the method called 
	/// when ShowDictionaryHandler occurs.
	///</summary>
 	public delegate void ShowDictionaryEventHandler(object sender, ShowDictionaryEventArgs arg);

	#endregion
}

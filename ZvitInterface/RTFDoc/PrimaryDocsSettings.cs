namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// Which field transfer settings of the primary documents a user reads or changes (the mode of
	/// IRTFTmpl.GetFldTransferSettinsgChildsEx): the sales department's access modes, the settings the register shows and
	/// the templates UCDFDocsRstNew offers (all or the user's own, with or without the TGR ones).
	/// </summary>
	public enum PrimaryDocsSettings
	{
		NotChangeSettings = 0,
		ViewSettings = 1,
		ChangeSettings = 2,
		ShowDFPrtSettings,
		ShowDfSettings,
		ShowPriBarCodeSettings,
		AllWithTGR,
		AllWithoutTGR,
		MyWithoutTGR,
		// the alcohol excise register names the same settings by whose they are: only seen, the common ones to change, the user's own
		NotPersonal = ViewSettings,
		Common = ChangeSettings,
		Personal = NotChangeSettings
	}
}

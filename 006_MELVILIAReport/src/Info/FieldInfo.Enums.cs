/*
 * Enums for field metadata. Several names are aliases that share an existing value, so they
 * compare equal and cannot be told apart once stored.
 */
namespace MELVILIA.Report.Info
{
	#region EChkType
	public enum EFieldChkType
	{
		simple = 0,
		period = 1,
		formtype = 2,
		undefined = 3,
		visible = 4,
		chkPeriod = period,
		chkChangeTypeDoc = formtype,
		/// <summary>
		/// CheckItemPrint and efctAlways both equal undefined, 3, so which of these names
		/// Enum.ToString gives for 3 is not defined.
		/// </summary>
		CheckItemPrint = undefined,
		efctAlways = undefined
	}
	#endregion
	
	#region EFieldCnsType
	public enum EFieldCnsType
	{
		None	= 0,
		Sum		= 1,
		Min		= 2,
		Max		= 3,
		Grp		= 4,
		Count	= 5,
		Current = 6,
		/// <summary>
		/// efTable aliases None, so it equals 0.
		/// </summary>
		efTable = None
	}
	#endregion

	#region EFieldUM
	public enum EFieldUM
	{
		Undefined	= 0,
		Grn			= 1,
		Ths			= 2,
		Mln			= 3
	}
	#endregion

	#region EEditableValue
	public enum EEditableValue
	{
		Undefined	 = 0,
		Enabled		 = 1,
		Disabled	 = 2,
		Inherit		 = Undefined,
		Allow		 = Enabled,
		Forbid		 = Disabled,
		No			 = Disabled,
		NoEditable	 = Disabled,
		/// <summary>
		/// LIST, HasValue and Formula are the only values beyond 0, 1 and 2; every other name below
		/// aliases Undefined, Enabled or Disabled.
		/// </summary>
		LIST		 = 3,
		// the names the document editors' callers set the flag by
		Editable	 = Enabled,
		EditableConst = Enabled,
		TRUE		 = Enabled,
		Create		 = Enabled,
		evEditableOnCreate = Enabled,
		Forbidden	 = Disabled,
		Not			 = Disabled,
		NotEditable	 = Disabled,
		NOT_Editable = Disabled,
		DenyEditable = Disabled,
		FALSE		 = Disabled,
		OnlyView	 = Disabled,
		LogReadOnly	 = Disabled,
		EDIT_R		 = Disabled,
		HasValue	 = 4,
		Formula		 = 5
	}
	#endregion
}

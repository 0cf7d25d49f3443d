/*
 * Three-state flag where NotSpecified, Restricted and NotRestricted alias Undefined, Enabled and
 * Disabled.
 */
namespace MELVILIA.Report.Info
{
	#region ERestrictedNonSprValue
	public enum ERestrictedNonSprValue
	{
		Undefined	 = 0,
		Enabled		 = 1,
		Disabled	 = 2,
		NotSpecified = Undefined,
		Restricted	 = Enabled,
		NotRestricted = Disabled
	}
	#endregion
}

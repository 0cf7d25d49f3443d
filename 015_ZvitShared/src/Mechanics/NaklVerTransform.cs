namespace ZvitShared.Mechanics
{
	/// <summary>
	/// The change of an open invoice for the print of one of its instances (the editors' PDF export of the first and
	/// second instance, PrintingBase.PerformNaklTransform), given back by RevertChanges after the file is written. No
	/// file of the tree shows a field that marks an invoice's instance, so the transform holds no change and
	/// RevertChanges has nothing to give back (thin evidence: the callers only).
	/// </summary>
	public class NaklVerTransform
	{
		public void RevertChanges()
		{
		}
	}
}

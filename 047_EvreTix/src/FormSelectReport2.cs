using System;
using ZvitInterface;
using ZvitClientInterface;

namespace EvreTix
{
	/// <summary>
	/// The editors' choice of a form to create a document from (UCDocEdit2's "new document" of the same form part):
	/// the report picker of FormSelectReport, telling besides whether the creation was blocked (no document made).
	/// </summary>
	public class FormSelectReport2 : FormZBase
	{
		public static bool CallFormCreateTemplate(int initialPart, ref DateTime perDate, ref EPeriodType ePeriodType, ref long cardcode, SubSystems subSystem, out bool isBlocked)
		{
			bool created = FormSelectReport.CallFormCreateTemplate(initialPart, ref perDate, ref ePeriodType, ref cardcode, subSystem);
			isBlocked = !created;
			return created;
		}
	}
}

using System;

namespace ZvitInterface
{
	/// <summary>
	/// The filter of the list of reports for signing, as the newer list asks for it.
	/// </summary>
	[Serializable]
	public class RepListForSignRstParams5 : RepListForSignRstParams
	{
	}
}

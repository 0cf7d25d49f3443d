using System;

namespace ZvitInterface.DocFlow
{
	[Serializable]
	public class DFLimitXhgCodesSDocs
	{
	}
}

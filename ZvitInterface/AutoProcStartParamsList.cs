using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	[Serializable]
	public class AutoProcStartParamsList : List<AutoProcStartParams>
	{
	}
}

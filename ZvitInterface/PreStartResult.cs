/*
 * A serializable holder of two public fields; SignSubSys starts null until assigned.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class PreStartResult
	{
		public bool CanUseStampOnly;
		public System.Collections.Generic.List<ZvitInterface.ZFormPartSubSys> SignSubSys;
	}
}

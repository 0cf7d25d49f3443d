/*
 * Event data holding a flag value, which may be null.
 */
using System;
using ZvitInterface;

namespace EvreTix.WebSupport2.Controls
{
	internal class MeNewsVBHeaderClickEventArgs : EventArgs
	{
		public MeNewsVBItemFlag? Flag
		{
			get;
			set;
		}
	}

}

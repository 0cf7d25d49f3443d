/*
 * Event data that carries a single MeNewsVBListItem reference to handlers.
 */
using System;

namespace EvreTix.WebSupport2.Controls
{
	internal class MeNewsVBItemClickEventArgs : EventArgs
	{
		public MeNewsVBListItem VBListItem
		{
			get;
			set;
		}
	}
}

/*
 * A status's two texts; status groups use Name as caption.
 */
using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class RDStatusDescr
	{
		public string Name;
		public string SName;
	}
}

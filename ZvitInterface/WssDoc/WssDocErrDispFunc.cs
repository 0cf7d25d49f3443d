/*
 * A serializable class with no members; its instances carry no data.
 */
using System;

namespace ZvitInterface.WssDoc
{
	[Serializable]
	public class WssDocErrDispFunc
	{
	}
}

/*
 * An empty serializable class in the Rst namespace, with no members.
 */
using System;

namespace ZvitInterface.Rst
{
	[Serializable]
	public class DbRepCondElemType
	{
	}
}

/*
 * Serializable list of ErorrInfoImpl items that adds nothing to List<T>.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class DocErrorInfoList : System.Collections.Generic.List<ZvitInterface.ErorrInfoImpl>
	{
	}
}

/*
 * An empty serializable class that carries no fields or behaviour.
 */
using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class OraDb
	{
	}
}

/*
 * Declares connection state flags and a Connect call taking an untyped selection. It also exposes
 * a get-only CurrentConnect.
 */
using System;

namespace ZvitInterface
{
	public interface IStartupConnect
	{
		bool AvoidReadConnections { get; set; }
		void Connect(object selected);
		bool Connected { get; set; }
		bool IsMultiDB { get; set; }
		bool isGlobalFB { get; set; }
		ConnectionInfo CurrentConnect { get; }
	}
}

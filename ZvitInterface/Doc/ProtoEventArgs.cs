using System;

namespace ZvitInterface.Doc
{
	public class ProtoEventArgs : EventArgs
	{
	}
}

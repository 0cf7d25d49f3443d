using System;

namespace ZvitInterface.Doc
{
	public static class DocEditAction
	{
	}
}

using System;

namespace ZvitInterface
{
	public interface IDocumentOperation
	{
	}
}

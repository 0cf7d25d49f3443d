/*
 * Declares no members, so implementing it adds no obligations.
 */
using System;

namespace ZvitInterface
{
	public interface IMailGetter
	{
	}
}

/*
 * An interface with no members, so implementing it asks nothing of a class.
 */
using System;

namespace ZvitInterface
{
	public interface IAutoProcEventsSubscriber
	{
	}
}

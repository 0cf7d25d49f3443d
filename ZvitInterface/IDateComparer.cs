/*
 * Declares one call that takes a firm, a user and a byte array, and returns a byte array.
 */
using System;

namespace ZvitInterface
{
	public interface IDateComparer
	{
		byte[] Transfer(object currentFirm, object userID, byte[] file);
	}
}

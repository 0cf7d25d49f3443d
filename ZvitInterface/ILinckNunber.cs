/*
 * Declares two statistics calls, one keyed by method name and one by a string key.
 */
using System;

namespace ZvitInterface
{
	public interface ILinckNunber
	{
		void AddComStatistics(string methodName, int p2, bool p3);
		void AddExtStatistics(string key, int p2, int value);
	}
}

/*
 * How a duplicate check of an invoice proceeds; the values count 0, 1, 2.
 */
using System;

namespace ZvitInterface
{
	public enum NaklCheckDuplicateOptions
	{
		SameActOrNumAndDates,
		ModifyOnly,
		Create,
	}
}

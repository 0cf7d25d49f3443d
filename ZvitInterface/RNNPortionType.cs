/*
 * Twenty-four members valued 0 to 23; Portion (2) and PORTION (22) differ, and Default is 11, not
 * zero.
 */
using System;

namespace ZvitInterface
{
	public enum RNNPortionType
	{
		Consolidate,
		All,
		Portion,
		Text,
		Count,
		Common,
		pnKodVal,
		PCPortions,
		LAST,
		NumberInPeriod,
		Current,
		Default,
		NonePortion,
		Total,
		Add,
		nptHNP,
		Buffered,
		AddNew,
		EnterpriseSelect,
		Xml,
		rptRNNCommon,
		REG,
		PORTION,
		Сompensation,
	}
}

/*
 * Pairs one condition's kind, an RTFSSConditionType, with its value as text.
 */
using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class MatrixCondition
	{
		public RTFSSConditionType Code { get; set; }
		public string Value { get; set; }
	}
}

using System;

namespace EvreTix.Nakl
{
	/// <summary>
	/// A range of the invoice's row numbers, from Start to End inclusive (a single row has Start equal to End);
	/// ranges sort by Start.
	/// </summary>
	public class Range : IComparable<Range>
	{
		public Range(int start, int end)
		{
			Start = start;
			End = end;
		}

		public int Start { get; private set; }

		public int End { get; private set; }

		public int CompareTo(Range other)
		{
			return Start.CompareTo(other.Start);
		}
	}
}

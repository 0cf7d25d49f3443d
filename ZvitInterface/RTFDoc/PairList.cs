using System;
using System.Collections.Generic;

namespace ZvitInterface.RTFDoc
{
	/// <summary>A list of pairs (PE1 with PE2), as the automatic sending keeps a document with its invoice rows.</summary>
	[Serializable]
	public class PairList<T1, T2> : List<PairList<T1, T2>.Pair>
	{
		[Serializable]
		public class Pair
		{
			public T1 PE1;
			public T2 PE2;
		}

		public void AddPair(T1 pe1, T2 pe2)
		{
			Add(new Pair { PE1 = pe1, PE2 = pe2 });
		}
	}
}

using System;

namespace ZvitInterface
{
	/// <summary>
	/// A data set handed between the server and the client, sent in the data set's own (XML) form: Mono cannot send a
	/// column with a length (its SimpleType) in the binary form ("Operation is not supported on this platform").
	/// </summary>
	[Serializable]
	public class LightweightSerializableDS<T> where T : System.Data.DataSet
	{
		public T DS;

		public LightweightSerializableDS(T ds)
		{
			DS = ds;
		}
	}
}

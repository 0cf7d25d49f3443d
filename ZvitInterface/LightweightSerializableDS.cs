using System;

namespace ZvitInterface
{
	/// <summary>
	/// A data set handed between the server and the client, sent in the data set's binary form.
	/// </summary>
	[Serializable]
	public class LightweightSerializableDS<T> where T : System.Data.DataSet
	{
		public T DS;

		public LightweightSerializableDS(T ds)
		{
			ds.RemotingFormat = System.Data.SerializationFormat.Binary;
			DS = ds;
		}
	}
}

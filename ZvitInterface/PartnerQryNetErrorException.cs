using System;
using System.Runtime.Serialization;

namespace ZvitInterface
{
	/// <summary>The query to the central reference book could not go over the network; Block is the built query, which
	/// the client may send by mail instead.</summary>
	[Serializable]
	public class PartnerQryNetErrorException : Exception
	{
		public byte[] Block { get; private set; }

		public PartnerQryNetErrorException(string message, byte[] block) : base(message)
		{
			Block = block;
		}

		protected PartnerQryNetErrorException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			Block = (byte[])info.GetValue("Block", typeof(byte[]));
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("Block", Block);
		}
	}
}

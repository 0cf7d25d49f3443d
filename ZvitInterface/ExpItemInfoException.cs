using System;

namespace ZvitInterface
{
	/// <summary>A failure of an export's item, at the row of the list it stands in (RowIndex, from 0).</summary>
	[Serializable]
	public class ExpItemInfoException : Exception
	{
		public int RowIndex;

		public ExpItemInfoException(string message, int rowIndex) : base(message)
		{
			RowIndex = rowIndex;
		}

		protected ExpItemInfoException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			RowIndex = info.GetInt32("RowIndex");
		}

		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("RowIndex", RowIndex);
		}
	}
}

using System;

namespace ZvitInterface
{
	[Serializable]
	public class DocOperationException : Exception
	{
		public DocOperationException() { }
		public DocOperationException(string message) : base(message) { }
		public DocOperationException(string message, Exception innerException) : base(message, innerException) { }
		public int OperErrorCode;

		protected DocOperationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			OperErrorCode = info.GetInt32("OperErrorCode");
		}

		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("OperErrorCode", OperErrorCode);
		}

		/// <summary>
		/// The codes of OperErrorCode that the checks of the VAT accounts give (numbered from 1 in the order the
		/// register's handler names them; 0 stays the unset code).
		/// </summary>
		public enum ExceptionOperationErr
		{
			CheckAccountNDSHT_AVIP = 1,
			CheckAccountNDSHT_NotAssetOst = 2,
			CheckAccountNDSHT_WorkShopNull = 3,
			CheckAccountNDSHT_DocNotFinancial = 4,
		}
	}
}

using System;

namespace ZvitInterface
{
	/// <summary>
	/// What IAppendixRD.GetAppendixesForDoc returns of a document's appendixes: their files' data, their signed data,
	/// and the signature records of appendixes not yet signed.
	/// </summary>
	[Serializable]
	public class GetAppendixParam
	{
		public GetAppendixParam(long cardCode)
		{
			CardCode = cardCode;
		}

		public long CardCode { get; set; }

		public bool WithData { get; set; }

		public bool WithSignData { get; set; }

		public bool WithUnsignedSignData { get; set; }
	}
}

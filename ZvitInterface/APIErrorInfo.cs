using System;

namespace ZvitInterface
{
	/// <summary>The error of a request to an outside service (IWebSupport): its text, and whether the service was down.</summary>
	[Serializable]
	public class APIErrorInfo
	{
		public ErrorRequestType RequestType;
		public string ErrorText;
		public bool IsServiceDown;

		public APIErrorInfo(ErrorRequestType requestType)
		{
			RequestType = requestType;
		}
	}
}

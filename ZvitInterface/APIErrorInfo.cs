using System;

namespace ZvitInterface
{
	/// <summary>
	/// The error of a call to a web service (the budget settlements, the fuel registers' service), filled by the server
	/// and read by the window: its text, and whether the service could not be reached at all.
	/// </summary>
	[Serializable]
	public class APIErrorInfo
	{
		public APIErrorInfo(ErrorRequestType requestType)
		{
			RequestType = requestType;
		}

		public ErrorRequestType RequestType { get; set; }

		/// <summary>Empty when the call succeeded.</summary>
		public string ErrorText { get; set; } = string.Empty;

		/// <summary>The service did not answer (no connection), as opposed to an answer with an error.</summary>
		public bool IsServiceDown { get; set; }
	}
}

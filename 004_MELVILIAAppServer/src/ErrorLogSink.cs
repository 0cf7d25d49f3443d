using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using MELVILIA.Config;

namespace MELVILIA.AppServer
{
	/// <summary>
	/// Passes each call on to the next sink and writes to the log the exceptions that a published
	/// object throws, so that the server's log keeps what the clients are told.
	/// </summary>
	public class ErrorLogSink : BaseChannelSinkWithProperties, IServerChannelSink
	{
		private readonly IServerChannelSink _Next;

		public ErrorLogSink(IServerChannelSink next)
		{
			_Next = next;
		}

		public IServerChannelSink NextChannelSink
		{
			get { return _Next; }
		}

		public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack, IMessage requestMsg, ITransportHeaders requestHeaders, Stream requestStream,
			out IMessage responseMsg, out ITransportHeaders responseHeaders, out Stream responseStream)
		{
			ServerProcessing processing = _Next.ProcessMessage(sinkStack, requestMsg, requestHeaders, requestStream,
				out responseMsg, out responseHeaders, out responseStream);
			LogError(requestMsg as IMethodMessage, responseMsg as IMethodReturnMessage);
			// An exception the binary formatter cannot write (the Firebird client's IscException, inside its FbException) goes
			// as its message alone, as the data layers give a database's refusal; else the client gets a serialization error.
			Exception failure = (responseMsg as IMethodReturnMessage)?.Exception;
			for (Exception e = failure; e != null; e = e.InnerException)
				if (!e.GetType().IsSerializable)
				{
					responseMsg = new ReturnMessage(new Exception(failure.Message), requestMsg as IMethodCallMessage);
					break;
				}
			return processing;
		}

		public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers, Stream stream)
		{
			sinkStack.AsyncProcessResponse(msg, headers, stream);
		}

		public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers)
		{
			return null;
		}

		private static void LogError(IMethodMessage call, IMethodReturnMessage ret)
		{
			if (ret == null || ret.Exception == null)
				return;
			string method = call == null ? "" : call.TypeName.Split(',')[0] + "." + call.MethodName;
			Logger.LogException("ErrorLogSink " + method, ret.Exception);
		}
	}
}

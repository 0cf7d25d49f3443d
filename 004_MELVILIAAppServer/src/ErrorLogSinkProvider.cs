/*
 * Supplies the error log stage of the server sink chain. CreateSink first builds the rest of the
 * chain through Next, then wraps it in an ErrorLogSink, so this sink sits in front of later
 * providers' sinks. It adds no channel data.
 */
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Channels;
using MELVILIA.Config;

namespace MELVILIA.AppServer
{
    public class ErrorLogSinkProvider
		: IServerChannelSinkProvider
	{
		private IServerChannelSinkProvider _Next;

		#region IServerChannelSinkProvider Members

		public System.Runtime.Remoting.Channels.IServerChannelSink CreateSink(System.Runtime.Remoting.Channels.IChannelReceiver channel)
		{
			IServerChannelSink nextSink = null;

			if ( _Next != null )
				nextSink = _Next.CreateSink(channel);

			return new ErrorLogSink(nextSink);
		}

		public void GetChannelData(IChannelDataStore channelData)
		{
		}

		public IServerChannelSinkProvider Next
		{
			get { return _Next; }
			set { _Next = value; }
		}

		#endregion
	}
}

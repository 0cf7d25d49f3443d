/*
 * Server-side remoting channel sinks that check who is calling and compress traffic. Each provider
 * first asks its Next provider for the downstream sink, then wraps it, so sinks run in the same
 * order as their providers. ServerAuthenticatedSink resolves an IUserProvider and sets the thread
 * principal from request headers before passing the call on. If that fails, it answers itself with
 * security_error_* headers. ServerZipSink unpacks GZip requests flagged with use_zip and packs
 * responses larger than a configured size.
 */
using System;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting;
using System.IO;
using System.Data;

using MELVILIA.Common;
using MELVILIA.Config;
using MELVILIA.Security;
using System.Runtime.Remoting.Messaging;

namespace MELVILIA.Sink.Server
{
    public class ServerAuthenticatedSinkProvider : IServerChannelSinkProvider
	{
		private IServerChannelSinkProvider prNext;

		public void GetChannelData(IChannelDataStore channelData)
		{
		}
        
        public IServerChannelSink CreateSink(IChannelReceiver channel)
		{
            // The downstream sink is built before this one so it can be handed to the constructor.
            // The last provider in the chain gets a null next sink.
            IServerChannelSink Next_sink = (this.prNext != null ? this.prNext.CreateSink(channel) : null);
            return new ServerAuthenticatedSink(this, Next_sink);
		}

		public IServerChannelSinkProvider Next
		{
			get { return this.prNext; }
			set { this.prNext = value; }
		}
	}
    /// <summary>
    /// ServerAuthenticatedSink - Контроль аутентификации вызова на сервере
    /// </summary>
	public class ServerAuthenticatedSink : BaseChannelObjectWithProperties, IServerChannelSink, IChannelSinkBase
	{
		protected IServerChannelSinkProvider prProvider;
        protected IServerChannelSink prNext;

        public ServerAuthenticatedSink(IServerChannelSinkProvider provider, IServerChannelSink next)
		{
            this.prProvider = provider;
            this.prNext = next;
        }
        public ServerAuthenticatedSink() { }

        private string ToString(object o)
        {
            if (o == null)
                return "";

            return o.ToString();
        }

        #region IServerChannelSink Members

        /// <summary>
        /// Any failure stops the call here with ServerProcessing.Complete. The next sink is called
        /// only after the principal has been set.
        /// </summary>
        public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack, IMessage requestMsg, ITransportHeaders requestHeaders, Stream requestStream, out IMessage responseMsg, out ITransportHeaders responseHeaders, out Stream responseStream)
        {
            // Out parameters must be assigned on every return path. An early error return
            // therefore sends these headers, an empty stream and a null message.
            responseHeaders = new TransportHeaders();
            responseStream = new MemoryStream();
            responseMsg = null;

            IUserProvider userprovider;
            try
            {
                // Any exception from the lookup is treated like a missing provider, so both cases
                // give the not_server_configure error.
                userprovider = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IUserProvider)) as IUserProvider;
            }
            catch
            {
                userprovider = null;
            }
            if (userprovider == null)
            {
                responseHeaders["security_error_code"] = "not_server_configure";
                responseHeaders["security_error_text"] = "IUserProvider is null";
                return ServerProcessing.Complete;
            }
            try
            {
                // If __IPAddress is missing, ToString on null throws here. The outer catch then
                // reports it with the code "unknown".
                string _IPAddress = requestHeaders["__IPAddress"].ToString();
                string _client_info = "";
                // client_info is optional. If it is absent or fails, the value stays an empty
                // string.
                try
                {
                    _client_info = requestHeaders["client_info"].ToString();
                }
                catch { }

                // The private ToString helper turns missing header values into empty strings, so
                // the user provider never gets null credentials.
                if (!userprovider.SetPrincipalToCurrnetThread(
                        this.ToString(requestHeaders["security_user_name"]),
                        this.ToString(requestHeaders["security_user_password"]),
                        this.ToString(requestHeaders["security_authentication_type"]),
                        _IPAddress, _client_info))
                {
                    responseHeaders["security_error_code"] = "not_set_principal";
                    responseHeaders["security_error_text"] = "Not set principal";
                    return ServerProcessing.Complete;
                }
            }
            catch (Exception ex)
            {
                // A MELVILIA SecurityException supplies its own Code. Every other exception is
                // reported as "unknown", and both use the exception message as text.
                if (ex is MELVILIA.Security.SecurityException)
                    responseHeaders["security_error_code"] = (ex as MELVILIA.Security.SecurityException).Code;
                else
                    responseHeaders["security_error_code"] = "unknown";

                responseHeaders["security_error_text"] = ex.Message;
                return ServerProcessing.Complete;
            }
            // The next sink's outputs replace the placeholder headers and stream created above.
            return this.NextChannelSink.ProcessMessage(sinkStack, requestMsg, requestHeaders, requestStream, out responseMsg, out responseHeaders, out responseStream);
        }

        public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers, Stream stream)
        {
            // This sink does no extra work on the asynchronous response path and only forwards it
            // up the stack.
            sinkStack.AsyncProcessResponse(msg, headers, stream);
        }

        public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers)
        {
            // Returning null means this sink supplies no response stream of its own.
            return null;
        }

        public IServerChannelSink NextChannelSink
        {
            get { return this.prNext; }
        }
        #endregion
    }

    public class ServerGuardSinkProvider : IServerChannelSinkProvider
	{
		protected IServerChannelSinkProvider prNext;

        /// <summary>
        /// Same chaining as the other providers: the downstream sink is built first and then
        /// wrapped in a ServerGuardSink.
        /// </summary>
        public IServerChannelSink CreateSink(IChannelReceiver channel)
		{
            IServerChannelSink Next_sink = (this.prNext != null ? this.prNext.CreateSink(channel) : null);
            return new ServerGuardSink(this, Next_sink);
		}
        public IServerChannelSinkProvider Next
		{
			get { return this.prNext; }
			set { this.prNext = value; }
		}

		public void GetChannelData(IChannelDataStore channelData)
		{
		}

	}

    /// <summary>
    /// Сжатие
    /// </summary>
	public class ServerZipSinkProvider : IServerChannelSinkProvider
	{
		protected IServerChannelSinkProvider  prNext;

        public IServerChannelSink CreateSink(IChannelReceiver channel)
		{
			IServerChannelSink Next_sink = (this.prNext != null ? this.prNext.CreateSink(channel) : null);
            // Unlike the authenticated sink, this one is not given a reference to its provider.
            return new ServerZipSink(Next_sink);
		}

		public IServerChannelSinkProvider Next
		{
			get { return this.prNext; }
			set { this.prNext = value; }
        }

        public void GetChannelData(IChannelDataStore channelData)
        {
        }

	}
    /// <summary>
    /// Сжатие
    /// </summary>
	public class ServerZipSink : BaseChannelObjectWithProperties, IServerChannelSink, IChannelSinkBase
    {
        protected IServerChannelSink prNext;

        /// <summary>
        /// The limit is re-read from config on every access. A missing, non-numeric or unreadable
        /// value gives 2048. For example, a stored "4096" gives 4096.
        /// </summary>
        static int zip_limit_size
        {
            get 
            {
                try
                {
                    return Convert.ToInt32(CurrentConfig.Config.GetValue("Server/Config/Zip", "zip_limit_size"));
                }
                catch
                {
                    return 2048;
                }
            }
        }

        public ServerZipSink() { }
        public ServerZipSink(IServerChannelSink next)
        {
            this.prNext = next;
        }

        #region IServerChannelSink Members

        public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers, Stream stream)
        {
            sinkStack.AsyncProcessResponse(msg, headers, stream);
        }

        public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers)
        {
            return null;
        }

        public IServerChannelSink NextChannelSink
        {
            get { return this.prNext; }
        }
 
        public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack, IMessage requestMsg, ITransportHeaders requestHeaders, Stream requestStream, out IMessage responseMsg, out ITransportHeaders responseHeaders, out Stream responseStream)
        {
            // ===== распаковка запроса
            ServerProcessing result;

            // Only the exact string "true" turns on decompression, so "True" or "1" leaves the
            // stream as it arrived.
            if (requestHeaders != null && requestHeaders["use_zip"] != null && requestHeaders["use_zip"].ToString() == "true")
            {
                MemoryStream raw_ms = new MemoryStream();
                // The whole request is unpacked into memory and the original stream is closed. The
                // buffer is then rewound so the next sink reads from byte zero.
                Compressor.Decompress(requestStream, raw_ms, CompressMethod.GZip);
                requestStream.Close();
                requestStream.Dispose();

                raw_ms.Seek(0, SeekOrigin.Begin);
                result = this.NextChannelSink.ProcessMessage(sinkStack, requestMsg, requestHeaders, raw_ms, out responseMsg, out responseHeaders, out responseStream);
            }
            else
            {
                // Uncompressed requests go through unchanged, but their responses can still be
                // compressed below.
                result = this.NextChannelSink.ProcessMessage(sinkStack, requestMsg, requestHeaders, requestStream, out responseMsg, out responseHeaders, out responseStream);
            }
            // ===== запаковка ответа
            if (responseStream != null && responseStream.Length > ServerZipSink.zip_limit_size)
            {
                // The flag tells the receiving side to decompress. It is set before the stream is
                // replaced, on the headers returned by the next sink.
                responseHeaders["use_zip"] = "true";

                MemoryStream ms = new MemoryStream();
                Compressor.Compress(responseStream, ms, CompressMethod.GZip);
                // The compressed buffer is rewound so the caller reads it from the start. The
                // uncompressed stream is then closed and replaced.
                ms.Seek(0, SeekOrigin.Begin);

                responseStream.Close();
                responseStream.Dispose();
                responseStream = ms;
            }
            return result;
        }
        #endregion
    }
}

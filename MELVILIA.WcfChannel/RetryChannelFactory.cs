/*
 * The proxy returned by CreateChannel stands in for T, and every call on it goes through
 * RetryProxy.Invoke. Invoke creates one inner channel lazily under a lock, shares it across calls,
 * and invokes the method on it by reflection. If the channel breaks, it is aborted and dropped,
 * and the next attempt builds a fresh one. Other errors go back to the caller unchanged.
 */
using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace MELVILIA.WcfChannel
{
    /// <summary>
    /// A channel factory whose channels survive a broken connection: a call that fails with a
    /// communication error drops the faulted channel, opens a new one and is tried again.
    /// </summary>
    public class RetryChannelFactory<T> : ChannelFactory<T> where T : class
    {
        private const int RetryCount = 3;

        public RetryChannelFactory(Binding binding, string remoteAddress)
            : base(binding, new EndpointAddress(remoteAddress))
        {
        }

        /// <summary>
        /// This hides the base method rather than overriding it. Code that holds the object as a
        /// plain ChannelFactory&lt;T&gt; still gets the base, non-retrying channel.
        /// </summary>
        public new T CreateChannel()
        {
            return (T)new RetryProxy(this).GetTransparentProxy();
        }

        /// <summary>
        /// Lets the proxy reach the base method, because the hiding CreateChannel would return
        /// another proxy.
        /// </summary>
        private T CreateInnerChannel()
        {
            return base.CreateChannel();
        }

        private class RetryProxy : RealProxy
        {
            private readonly RetryChannelFactory<T> _Factory;
            private T _Channel;

            public RetryProxy(RetryChannelFactory<T> factory)
                : base(typeof(T))
            {
                _Factory = factory;
            }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                for (int attempt = 1; ; attempt++)
                {
                    T channel;
                    // Concurrent calls share one channel, and the lock lets only one of them
                    // create it.
                    lock (this)
                    {
                        if (_Channel == null)
                            _Channel = _Factory.CreateInnerChannel();
                        channel = _Channel;
                    }
                    try
                    {
                        object result = call.MethodBase.Invoke(channel, call.Args);
                        return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
                    }
                    catch (TargetInvocationException ex)
                    {
                        Exception inner = ex.InnerException;
                        // FaultException derives from CommunicationException but carries the
                        // service's own reply. The channel is still usable, so that case is
                        // neither dropped nor retried.
                        bool broken = inner is CommunicationException && !(inner is FaultException);
                        if (broken)
                            Drop(channel);
                        // For example, three communication failures in a row each drop the
                        // channel, and the third is returned. A non-communication error is
                        // returned on the first attempt. A ReturnMessage holding an exception
                        // makes the caller see it thrown.
                        if (!broken || attempt >= RetryCount)
                            return new ReturnMessage(inner, call);
                    }
                }
            }

            private void Drop(T channel)
            {
                lock (this)
                {
                    // The field is cleared only if it still holds this channel, because another
                    // thread may already have replaced it. The old channel is aborted either way.
                    if (ReferenceEquals(_Channel, channel))
                        _Channel = null;
                }
                ICommunicationObject co = channel as ICommunicationObject;
                if (co != null)
                    co.Abort();
            }
        }
    }
}

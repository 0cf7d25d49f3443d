/*
 * Registers Counter as the local class for ICounter and checks what the environment's provider
 * hands out. It should give an object that holds the environment, the same object on a second
 * request, a new one after Reset, and null for an interface with no registration.
 */
using System;
using MELVILIA.Config;
using MELVILIA.Config.ClassConfig;
using Xunit;

namespace Tests.MELVILIAConfig
{
    public interface ICounter
    {
        int Next();
    }

    public class Counter : ICounter, IObjectWithMELVILIAEnvironment
    {
        private int _Value;

        public IDMFEnvironment Env { get; set; }

        public int Next()
        {
            return ++_Value;
        }
    }

    public class ObjectProviderTests
    {
        [Fact]
        public void LocalObjectsAreMadeFromTheirRegisteredClass()
        {
            var env = new MELVILIAEnvironment();
            var provider = env.Provider;
            provider.OnlyLocal = true;
            provider.AddSimpleType(typeof(ICounter), typeof(Counter).AssemblyQualifiedName, null, null, true);

            var counter = (Counter) provider.GetObject(typeof(ICounter));
            Assert.Same(env, counter.Env);
            counter.Next();
            // The second request returns the same instance: its counter reached 1 above, so Next
            // now gives 2.
            Assert.Equal(2, ((ICounter) provider.GetObject(typeof(ICounter))).Next());

            provider.Reset("127.0.0.1:9996");
            Assert.Equal("127.0.0.1:9996", env["remote_server"]);
            // After Reset, which also stores the address as remote_server, a new Counter is made
            // and starts again at 1.
            Assert.Equal(1, ((ICounter) provider.GetObject(typeof(ICounter))).Next());

            Assert.Null(provider.GetObject(typeof(IDisposable)));
        }
    }
}

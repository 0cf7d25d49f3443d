// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using System;
using System.Collections.Generic;

namespace CoreRemoting.DependencyInjection
{
    /// <summary>
    /// The services a server publishes, by the full name of their interface.
    /// </summary>
    public class ServiceRegistry
    {
        private class Registration
        {
            public Type ImplementationType;
            public ServiceLifetime Lifetime;
            public object Instance;
        }

        private readonly Dictionary<string, Registration> _Services = new Dictionary<string, Registration>();

        public void RegisterService<TServiceInterface, TServiceImpl>(ServiceLifetime lifetime, string serviceName = "", bool asHiddenSystemService = false)
            where TServiceImpl : class, TServiceInterface, new()
        {
            var name = string.IsNullOrEmpty(serviceName) ? typeof(TServiceInterface).FullName : serviceName;
            lock (_Services)
                _Services[name] = new Registration { ImplementationType = typeof(TServiceImpl), Lifetime = lifetime };
        }

        /// <summary>
        /// The object that serves a call: a new one for SingleCall, the shared one for Singleton.
        /// </summary>
        public object GetService(string serviceName)
        {
            Registration registration;
            lock (_Services)
            {
                if (!_Services.TryGetValue(serviceName, out registration))
                    throw new InvalidOperationException("Service '" + serviceName + "' is not registered.");
                if (registration.Lifetime == ServiceLifetime.Singleton)
                    return registration.Instance ?? (registration.Instance = Activator.CreateInstance(registration.ImplementationType));
            }

            return Activator.CreateInstance(registration.ImplementationType);
        }
    }
}

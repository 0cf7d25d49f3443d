// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using System;
using System.Reflection;

namespace CoreRemoting.DependencyInjection
{
    public static class ServiceRegistryExtensions
    {
        /// <summary>
        /// RegisterService of the registry made for the interface and class given as types, for
        /// registering types that are only known at run time.
        /// </summary>
        public static MethodInfo GetRegisterServiceMethodForWellknownServiceType(this ServiceRegistry registry, Type interfaceType, Type implementationType)
        {
            return typeof(ServiceRegistry).GetMethod(nameof(ServiceRegistry.RegisterService)).MakeGenericMethod(interfaceType, implementationType);
        }
    }
}

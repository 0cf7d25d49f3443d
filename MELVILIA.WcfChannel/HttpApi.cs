/*
 * Native calls to the HTTP server API are made inside an initialize/terminate pair in config mode.
 * A single SSL set structure is built whose pointers reach two pinned managed arrays, the
 * serialized socket address and the certificate hash. If a binding already exists at that address,
 * it is deleted and the set is tried once more. The pinned handles and the config session are
 * released in finally, whatever the outcome.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

namespace MELVILIA.WcfChannel
{
    /// <summary>
    /// Binds a server certificate to an address and port in the HTTP server API (httpapi.dll),
    /// so that the https binding of the WCF proxy can accept connections there.
    /// </summary>
    public static class HttpApi
    {
        /// <summary>
        /// The same flag is passed to both HttpInitialize and HttpTerminate, so the session that is
        /// opened is the one that gets closed.
        /// </summary>
        private const int HTTP_INITIALIZE_CONFIG = 2;
        private const int HttpServiceConfigSSLCertInfo = 1;
        private const int ERROR_ALREADY_EXISTS = 183;

        /// <summary>
        /// Passed by value to HttpInitialize, and AddConfig asks for version 1.0.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct HTTPAPI_VERSION
        {
            public ushort Major;
            public ushort Minor;
        }

        /// <summary>
        /// Holds only a pointer to the socket address bytes, which must stay pinned while the
        /// native call reads them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct HTTP_SERVICE_CONFIG_SSL_KEY
        {
            public IntPtr pIpPort;
        }

        /// <summary>
        /// Sequential layout keeps the fields in declaration order for the native side. Unicode
        /// makes each string field marshal as a wide-character pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct HTTP_SERVICE_CONFIG_SSL_PARAM
        {
            public int SslHashLength;
            public IntPtr pSslHash;
            public Guid AppId;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pSslCertStoreName;
            public uint DefaultCertCheckMode;
            public int DefaultRevocationFreshnessTime;
            public int DefaultRevocationUrlRetrievalTimeout;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pDefaultSslCtlIdentifier;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pDefaultSslCtlStoreName;
            public uint DefaultFlags;
        }

        /// <summary>
        /// The key is followed by the parameters. The marshalled size of this whole structure is
        /// what is passed as the length argument.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct HTTP_SERVICE_CONFIG_SSL_SET
        {
            public HTTP_SERVICE_CONFIG_SSL_KEY KeyDesc;
            public HTTP_SERVICE_CONFIG_SSL_PARAM ParamDesc;
        }

        [DllImport("httpapi.dll", SetLastError = true)]
        private static extern int HttpInitialize(HTTPAPI_VERSION version, int flags, IntPtr reserved);

        [DllImport("httpapi.dll", SetLastError = true)]
        private static extern int HttpTerminate(int flags, IntPtr reserved);

        [DllImport("httpapi.dll", SetLastError = true)]
        private static extern int HttpSetServiceConfiguration(IntPtr serviceHandle, int configId,
            ref HTTP_SERVICE_CONFIG_SSL_SET configInformation, int configInformationLength, IntPtr overlapped);

        [DllImport("httpapi.dll", SetLastError = true)]
        private static extern int HttpDeleteServiceConfiguration(IntPtr serviceHandle, int configId,
            ref HTTP_SERVICE_CONFIG_SSL_SET configInformation, int configInformationLength, IntPtr overlapped);

        /// <summary>
        /// Binds the certificate with the given hash (in the given store of the local machine) to
        /// the endpoint for the application appId; an existing binding there is replaced.
        /// </summary>
        public static void AddConfig(IPEndPoint endPoint, byte[] certHash, StoreName storeName, Guid appId)
        {
            HTTPAPI_VERSION version = new HTTPAPI_VERSION { Major = 1, Minor = 0 };
            // The result is returned as an error code rather than through the last error, so that
            // code goes straight into Win32Exception. If this throws, nothing has been allocated
            // yet and nothing needs terminating.
            int res = HttpInitialize(version, HTTP_INITIALIZE_CONFIG, IntPtr.Zero);
            if (res != 0)
                throw new Win32Exception(res);

            // The SocketAddress is copied into a plain byte array so it can be pinned and pointed
            // at. An IPv4 endpoint, for example, gives 16 bytes.
            SocketAddress sa = endPoint.Serialize();
            byte[] addr = new byte[sa.Size];
            for (int i = 0; i < sa.Size; i++)
                addr[i] = sa[i];
            // Pinning stops the garbage collector from moving the arrays while native code holds
            // their addresses.
            GCHandle addrHandle = GCHandle.Alloc(addr, GCHandleType.Pinned);
            GCHandle hashHandle = GCHandle.Alloc(certHash, GCHandleType.Pinned);
            try
            {
                HTTP_SERVICE_CONFIG_SSL_SET set = new HTTP_SERVICE_CONFIG_SSL_SET();
                set.KeyDesc.pIpPort = addrHandle.AddrOfPinnedObject();
                set.ParamDesc.SslHashLength = certHash.Length;
                set.ParamDesc.pSslHash = hashHandle.AddrOfPinnedObject();
                set.ParamDesc.AppId = appId;
                // The enum's name is used as the store name, so StoreName.My gives "My".
                set.ParamDesc.pSslCertStoreName = storeName.ToString();
                int size = Marshal.SizeOf(typeof(HTTP_SERVICE_CONFIG_SSL_SET));

                res = HttpSetServiceConfiguration(IntPtr.Zero, HttpServiceConfigSSLCertInfo, ref set, size, IntPtr.Zero);
                // The existing binding is deleted and the set is retried once. The delete's own
                // result is ignored, and only the second set's result decides whether to throw.
                if (res == ERROR_ALREADY_EXISTS)
                {
                    HttpDeleteServiceConfiguration(IntPtr.Zero, HttpServiceConfigSSLCertInfo, ref set, size, IntPtr.Zero);
                    res = HttpSetServiceConfiguration(IntPtr.Zero, HttpServiceConfigSSLCertInfo, ref set, size, IntPtr.Zero);
                }
                if (res != 0)
                    throw new Win32Exception(res);
            }
            finally
            {
                // This runs on success and on a thrown Win32Exception alike, so the pins never
                // outlive the call.
                addrHandle.Free();
                hashHandle.Free();
                HttpTerminate(HTTP_INITIALIZE_CONFIG, IntPtr.Zero);
            }
        }
    }
}

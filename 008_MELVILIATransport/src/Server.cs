/*
 * Starts a CoreRemoting server with the address, port, channel and encryption setting taken from
 * the current environment, and registers the remote services listed in configuration. Each TYPE
 * entry under the first ObjectProvider node maps an interface to an implementation, registered
 * with a SingleCall lifetime. Before every call, the caller's machine name and IP, which the
 * client puts in the call context, are copied into ClientCallContext. They are cleared again after
 * the call.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using CoreRemoting;
using CoreRemoting.Serialization.Binary;
using CoreRemoting.Serialization;
using CoreRemoting.DependencyInjection;
using CoreRemoting.Channels.Websocket;
using CoreRemoting.Channels.Tcp;
using CoreRemoting.Channels;
using MELVILIA.Config;
using MELVILIA.Transport.Channels.FleckChannel;

#pragma warning disable 8632

namespace MELVILIA.Transport
{
    /// <summary>
    /// CoreRemoting server wrapper.
    /// </summary>
    public class Server
    {
        static RemotingServer? server;

        /// <summary>
        /// Start the CoreRemoting server.
        /// </summary>
        public static void Start()
        {
            var environment = (IDictionary<string, object>)MELVILIAEnvironment.CurrEnvironment;

            string bindTo = environment.ContainsKey("bindTo")
                ? environment["bindTo"]?.ToString() ?? "0.0.0.0"
                : "0.0.0.0";

            // Protocol is read as a string here, defaulting to "1" (WebSocket), and must match the
            // client's channel choice.
            var config = new ServerConfig
            {
                HostName = bindTo,
                NetworkPort = MELVILIAEnvironment.ServicePort,
                MessageEncryption = MELVILIAEnvironment.UseCoreEncryption,
                Serializer = new BinarySerializerAdapter(null),
                Channel = GetServerChannel(environment.ContainsKey("Protocol")
                    ? environment["Protocol"]?.ToString() ?? "1"
                    : "1")
            };

            server = new RemotingServer(config);

            var registry = server.ServiceRegistry;

            // Register service types from config
            var providers = CurrentConfig.Config.GetNode("ObjectProvider");
            // Only the first ObjectProvider node is used; without one, Start returns here before
            // the call hooks are attached and before the server is started.
            if (providers.Count > 0)
            {
                providers = providers[0].SelectNodes("TYPE")!;
            }
            else { return; }

            foreach (XmlNode item in providers)
            {
                if (item.Name == "TYPE")
                {
                    try
                    {
                        // Each TYPE entry names the interface in its name attribute and the
                        // implementation in its type attribute, both as names that Type.GetType
                        // resolves.
                        var inter = item.Attributes["name"].Value;
                        var impl = item.Attributes["type"].Value;

                        Type tInter = Type.GetType(inter)!;
                        Type tImpl = Type.GetType(impl)!;

                        // Get the generic RegisterService<TImpl>() method via extension
                        var regMethod = registry
                            .GetRegisterServiceMethodForWellknownServiceType(tInter, tImpl);

                        // Registers the pair with a SingleCall lifetime, passing an empty string
                        // and false as the remaining arguments.
                        regMethod.Invoke(
                            registry,
                            new object[] { ServiceLifetime.SingleCall, "", false }
                        );
                    }
                    catch (Exception ex)
                    {
                        // Any failure on one entry, such as a missing attribute, is logged, and
                        // the loop moves on to the next entry.
                        Logger.LogInfo("Server CoreRemoting", ex.ToString());
                    }
                }
            }

            // The hooks are attached before Start, so the very first call already goes through
            // them.
            server.BeforeCall += Server_BeforeCall;
            server.AfterCall += Server_AfterCall;
            server.Start();

            Logger.LogInfo("Server CoreRemoting", config.Channel.ToString());
        }

        private static void Server_BeforeCall(object? sender, ServerRpcContext context)
        {
            var pcName = CallContext.GetData("PCNAME") as string;
            // The as string casts leave a value null when the client did not send that key.
            var pcIp   = CallContext.GetData("PCIP")   as string;

            // Copies the caller's details into ClientCallContext, where service code can read them
            // during the call.
            ClientCallContext.Set(new ClientCallInfo { Ip = pcIp, PcName = pcName });
        }

        private static void Server_AfterCall(object? sender, ServerRpcContext e)
        {
            // Cleared after each call, so one caller's details are not left in place for the next.
            ClientCallContext.Clear();
        }

        private static IServerChannel GetServerChannel(string protocol)
        {
            // Any unknown protocol string falls back to WebSocket, and this side has no Win7 Fleck
            // variant.
            switch (protocol)
            {
                case "1": return new WebsocketServerChannel();
                case "2": return new TcpServerChannel();
                case "3": return new FleckServerChannel();
                default:  return new WebsocketServerChannel();
            }
        }

        private static void Server_Error(object? sender, Exception e)
        {
        }
    }
}

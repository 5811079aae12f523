using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENMETIX.Milestone.ManagementPlugin.Properties;
using RENMETIX.RestAPI.Interfaces;
using RENMETIX.RestAPI.Nodes;

namespace RENMETIX.Milestone.ManagementPlugin.Services
{
    /// <summary>
    /// Extension methods for the C3ProxyMilestone
    /// </summary>
    public static class C3ProxyMilestoneExtensions
    {
        /// <summary>
        /// Sets a node online which may have been set apart (in auto node scenario)
        /// </summary>
        public static async Task<Node> DefaultNodeSetup(this INodeAPI nodeAPI)
        {

            // The port falls back to 44445 when the setting is empty or not a valid integer.
            var node = new Node
            {
                Hostname = Settings.AutoNodeDefaultHost,
                Port = int.TryParse(Settings.AutoNodeDefaultPort, out var port) ? port : 44445,
                Name = Settings.AutoNodeDefaultName
            };

            // The node is always created anew; no check is made for an existing node with the same
            // host.
            return await nodeAPI.CreateAsync(node);

        }

        /// <summary>
        /// Returns those detected nodes as a flattened collection,
        /// instead of KnownNodes, NewNodes, OtherNodes
        /// </summary>
        public static async Task<List<NodeDetection>> DetectNodesFlattened(this INodeAPI nodeAPI)
        {
            var nodes = await nodeAPI.DetectNodes();
            // The result lists known nodes first, then new ones, then others; a node listed in
            // more than one group appears more than once.
            return nodes.KnownNodes.Concat(nodes.NewNodes).Concat(nodes.OtherNodes).ToList();
        }

        /// <summary>
        /// Creates Milestone interface.
        /// </summary>
        /// <param name="serverConfig">Server configuration containing all server-related data.</param>
        public static async Task<RENMETIX.RestAPI.Interfaces.Interface> CreateMilestoneInterface(
            this RENMETIX.RestAPI.Interfaces.IInterfaceAPI interfaceAPI, Common.Models.C3ServerConfiguration serverConfig)
        {
            // The name adds the server name in parentheses, so interfaces for different servers
            // have different names.
            var @interface = new RENMETIX.RestAPI.Interfaces.Interface
            {
                Name = Settings.InterfaceDefaultName + " (" + serverConfig.Name + ")",
                Hostname = serverConfig.MilestoneHost,
                Port = int.Parse(serverConfig.MilestonePort),
                Username = serverConfig.MilestoneUsername,
                Password = serverConfig.MilestonePassword,
                Authentication = serverConfig.AuthenticationKind,
                InterfaceType = RestAPI.Interfaces.InterfaceKind.Milestone,
                EventPort = int.Parse(serverConfig.AnalyticsEventPort)
            };

            return await interfaceAPI.CreateAsync(@interface);
        }
    }
}

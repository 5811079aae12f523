/*
 * Looks up IPv4 addresses through DNS and returns them as strings. Each method returns null when
 * Windows reports no network available or when the host has no IPv4 address.
 */
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace RENMETIX.Milestone.ManagementPlugin.Utils
{
    public static class NetworkUtils
    {
        public static string ResolveHost(string host)
        {
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                // Only the first IPv4 entry is returned, and IPv6 entries are skipped.
                // Dns.GetHostEntry throws a SocketException when the name cannot be resolved.
                return Dns.GetHostEntry(host)
                    .AddressList
                    .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork)?
                    .ToString();
            }

            return null;
        }

        public static string LocalIPAddress()
        {
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                return null;
            }

            // Resolves this machine's own host name, so a machine with several adapters yields
            // whichever IPv4 address DNS lists first.
            return Dns.GetHostEntry(Dns.GetHostName())
                .AddressList
                .FirstOrDefault(ip => ip.AddressFamily == AddressFamily.InterNetwork)?
                .ToString();
        }
    }
}

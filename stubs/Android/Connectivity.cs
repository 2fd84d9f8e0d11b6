// Small working replacement for Plugin.Connectivity (not served here): the connection state comes
// from the machine's network interfaces, and reachability is a real TCP connection to the
// loopback address in place of the named host, so no traffic leaves the machine.
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static Connectivity Current { get; } = new Connectivity();
    }

    public class Connectivity
    {
        bool? connected;

        /// <summary>True when a network interface other than loopback is up; a test may set it.</summary>
        public bool IsConnected
        {
            get => connected ?? NetworkInterface.GetAllNetworkInterfaces().Any(n =>
                n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            set => connected = value;
        }

        internal void Restore() => connected = null;

        public async Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000)
        {
            using (var client = new TcpClient())
            {
                var connect = client.ConnectAsync(IPAddress.Loopback, port);
                return await Task.WhenAny(connect, Task.Delay(msTimeout)) == connect && client.Connected;
            }
        }
    }
}

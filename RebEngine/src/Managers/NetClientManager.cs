using System.Net.Sockets;

namespace RebEngine.Managers
{
    /// <summary>
    /// The player's side: the connection to the host; Tick is raised each game update while
    /// connected.
    /// </summary>
    public static class NetClientManager
    {
        public delegate void TheTicker();
        public static event TheTicker Tick;

        static TcpClient tClient;

        /// <summary>
        /// Connects to the server at that address; a failed connection throws.
        /// </summary>
        public static void Init(string address)
        {
            tClient = new TcpClient();
            tClient.Connect(address, NetServerManager.iPort);
        }

        public static void Update()
        {
            if (tClient != null && tClient.Connected && Tick != null)
            {
                Tick();
            }
        }
    }
}

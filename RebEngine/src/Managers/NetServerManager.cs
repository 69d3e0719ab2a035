using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace RebEngine.Managers
{
    /// <summary>
    /// The host's side: listens for players on the game's port on every interface.
    /// </summary>
    public static class NetServerManager
    {
        /// <summary>
        /// The game's TCP port.
        /// </summary>
        public const int iPort = 47610;

        static TcpListener tListener;
        static List<TcpClient> lPlayers = new List<TcpClient>();

        public static void Init()
        {
            tListener = new TcpListener(IPAddress.Any, iPort);
            tListener.Start();
            tListener.BeginAcceptTcpClient(new AsyncCallback(AcceptPlayer), null);
        }

        /// <summary>
        /// Keeps each player that connects and waits for the next, off the game's thread.
        /// </summary>
        static void AcceptPlayer(IAsyncResult result)
        {
            lock (lPlayers)
            {
                lPlayers.Add(tListener.EndAcceptTcpClient(result));
            }
            tListener.BeginAcceptTcpClient(new AsyncCallback(AcceptPlayer), null);
        }
    }
}

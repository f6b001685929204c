// Stands in for the EyeTribe Server, the Eye Tribe tracker's device software.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace EyeTribeServer
{
    /// <summary>
    /// Never reads or answers requests, unlike the real server.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 6555);
            listener.Start();
            Console.WriteLine("EyeTribe Server stand-in listening on 127.0.0.1:6555");

            //keep every connection open until its client closes it
            List<TcpClient> clients = new List<TcpClient>();
            while (true)
                clients.Add(listener.AcceptTcpClient());
        }
    }
}

// Stands in for the Eye Tribe C# client library (TETCSharpClient).
using System.Net.Sockets;

namespace TETCSharpClient
{
    public class GazeManager
    {
        public enum ApiVersion { VERSION_1_0 }

        public enum ClientMode { Push }

        private static readonly GazeManager instance = new GazeManager();

        private TcpClient client;

        public static GazeManager Instance
        {
            get { return instance; }
        }

        //open while the server has not closed the connection
        public bool IsConnected
        {
            get { return client != null && !(client.Client.Poll(0, SelectMode.SelectRead) && client.Available == 0); }
        }

        /// <summary>
        /// Ignores version and mode, unlike the real client, which sends them.
        /// </summary>
        public void Activate(ApiVersion version, ClientMode mode)
        {
            //connect to the EyeTribe Server on its own port
            try
            {
                client = new TcpClient("localhost", 6555);
            }
            catch (SocketException)
            {
            }
        }

        public void Deactivate()
        {
            if (client != null)
                client.Close();
            client = null;
        }
    }
}

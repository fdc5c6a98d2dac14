/*
 * Keeps one TCP connection to the event server. Init stores the host, port and application, and
 * must be called before Connect. Connect opens the socket, sends a handshake line and starts a
 * background thread that raises OnEvent for each line it reads. SendMessage writes lines on the
 * same stream and returns false while no connection is up.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using RaldaNo;

namespace TWS_Event
{
    /// <summary>
    ///     Client TCP du serveur d'événements.
    /// </summary>
    public class CEventController : IEventController
    {
        #region Champs

        private string _servernameOrIp;
        private int _port;
        private EApplication _application;
        private TcpClient _client;
        private StreamWriter _writer;

        #endregion


        #region Methodes

        public event Action<string> OnEvent;

        public bool TcpIsConnected => _client != null && _client.Connected;

        public void Init(string servernameOrIp, int port = 9000, EApplication application = EApplication.TWS_CALLER)
        {
            _servernameOrIp = servernameOrIp;
            _port = port;
            _application = application;
        }

        public void Connect(string tokenGuid)
        {
            var client = new TcpClient(_servernameOrIp, _port);
            var reader = new StreamReader(client.GetStream());
            _writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
            _client = client;
            // The handshake is the application name and the token joined by ';', for example
            // TWS_CALLER;6f1c with the default application.
            _writer.WriteLine(_application + ";" + tokenGuid);
            new Thread(() =>
            {
                // The reading thread owns the client and disposes it when the stream ends
                // (ReadLine gives null) or an IOException stops the read.
                using (client)
                {
                    try
                    {
                        while (reader.ReadLine() is string ligne)
                        {
                            // Handlers run on this reading thread, not on the thread that called
                            // Connect.
                            OnEvent?.Invoke(ligne);
                        }
                    }
                    catch (IOException)
                    {
                    }
                }
            }) { IsBackground = true }.Start();
        }

        public bool SendMessage(string message)
        {
            if (!TcpIsConnected)
            {
                return false;
            }
            try
            {
                _writer.WriteLine(message);
                return true;
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                return false;
            }
        }

        #endregion
    }
}

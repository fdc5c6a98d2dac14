/*
 * Declares a contract for event messaging: set a server, connect with a token, send string
 * messages and raise received events as strings.
 */
using System;
using RaldaNo;

namespace TWS_Event
{
    public interface IEventController
    {
       event Action<string> OnEvent;

        /// <summary>
        /// Port defaults to 9000 and application to TWS_CALLER when omitted.
        /// </summary>
        void Init(string servernameOrIp, int port = 9000, EApplication application = EApplication.TWS_CALLER);
        bool TcpIsConnected { get; }
        void Connect(string tokenGuid);
        bool SendMessage(string message);
    }
}

/*
 * Wraps a client socket so it can be passed as event data, sends bytes over it and reports the
 * remote IP address.
 */
using System;

using System.Net;
using System.Net.Sockets;

namespace ServerCommonLibrary
{
    public class SocketConnection : EventArgs
    {
        Socket socket;
        public Socket Socket
        {
            get { return socket; }
            set { socket = value; }
        }
        
        public SocketConnection(Socket sock)
        {
            Socket = sock;
        }

        public void SendData(Byte[] data)
        {
            // If the socket is null or not connected, the send is silently skipped and nothing is
            // raised.
            if (Socket != null && Socket.Connected) 
                Socket.Send(data);
        }

        public IPAddress IP
        {
            get
            {
                // If there is no socket, the address is null.
                if (Socket != null)
                    return (Socket.RemoteEndPoint as IPEndPoint).Address;
                else
                    return null;
            }
        }                    
    }
}

/*
 * Holds an incoming request: the client connection it came on and its raw bytes.
 */
namespace ServerCommonLibrary
{
    public class RawRequest
    { 
        SocketConnection clientSocket;
        public SocketConnection Connection
        {
            get { return clientSocket; }
            set { clientSocket = value; }
        }
        
        byte[] data;
        public byte[] RawData
        {
            get { return data; }
            set { data = value; }
        }
    }
}

// The library's example: serves the files named on the command line, one client each, over loopback.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using ServerCommonLibrary;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Port 0 lets the system choose a free port, and the port actually bound is read back
            // from LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;

            // Each argument gets its own client connection, and it is handled to the end before
            // the next one starts.
            foreach (string name in args)
            {
                using (TcpClient client = new TcpClient())
                {
                    // The listener queues the finished connection, so the later AcceptSocket call
                    // still finds it and the bytes written here.
                    client.Connect(IPAddress.Loopback, port);
                    client.GetStream().Write(Encoding.UTF8.GetBytes(name));

                    // Server side: wrap the connection and the bytes received in a request.
                    SocketConnection connection = new SocketConnection(listener.AcceptSocket());
                    byte[] buffer = new byte[1024];
                    // One Receive call of up to 1024 bytes is taken as the whole file name.
                    int received = connection.Socket.Receive(buffer);
                    RawRequest request = new RawRequest();
                    request.Connection = connection;
                    // This trims the buffer to what arrived, so "a.txt" gives 5 bytes.
                    request.RawData = buffer.SubArray(0, received);

                    string file = Encoding.UTF8.GetString(request.RawData);
                    // GetFile gives null for a missing file, and that null selects the "not found"
                    // reply.
                    byte[] content = Helper.GetFile(file);
                    RawResponse response = new RawResponse(request);
                    if (content == null)
                        response.ResponseData = Encoding.UTF8.GetBytes(file + ": not found\n");
                    else
                        response.ResponseData = Encoding.UTF8.GetBytes(file + ": " + content.Length + " bytes\n").Concat(content);
                    response.Action = ResponseAction.Disconnect;

                    request.Connection.SendData(response.ElaborateData());
                    Console.WriteLine("client address: " + request.Connection.IP);
                    // Closing the server socket is what ends ReadToEnd on the client side. Without
                    // the close, the client read below would wait.
                    if (response.Action == ResponseAction.Disconnect)
                        request.Connection.Socket.Close();

                    // Client side: read until the server closes.
                    Console.Write(new StreamReader(client.GetStream()).ReadToEnd());
                }
            }
            listener.Stop();
        }
    }
}

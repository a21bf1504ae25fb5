/*
 * Checks SocketConnection over a real loopback link. The first test gives a response to the
 * connection of its request; the bytes must reach the TCP client unchanged and the connection must
 * report a loopback address. The second test sends on a closed socket and on a null socket, and it
 * passes if neither call throws. A null socket must also report a null IP.
 */
using System.Net;
using System.Net.Sockets;
using ServerCommonLibrary;
using Xunit;

namespace ServerCommonLibrary.Tests
{
    public class SocketConnectionTests
    {
        [Fact]
        public void ResponseDataReachesTheClientOfTheRequestsConnection()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    // With a five-second timeout, a read that gets no data fails rather than
                    // hanging the test.
                    client.ReceiveTimeout = 5000;
                    client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                    using (Socket accepted = listener.AcceptSocket())
                    {
                        RawRequest request = new RawRequest();
                        request.Connection = new SocketConnection(accepted);
                        RawResponse response = new RawResponse(request);
                        response.ResponseData = new byte[] { 10, 20, 30 };

                        request.Connection.SendData(response.ElaborateData());

                        byte[] received = new byte[3];
                        // ReadExactly keeps reading until all 3 bytes arrive, since a single read
                        // may return fewer.
                        client.GetStream().ReadExactly(received, 0, 3);
                        Assert.Equal(new byte[] { 10, 20, 30 }, received);
                        // Both ends are on loopback, so the address is 127.0.0.1.
                        Assert.Equal(IPAddress.Loopback, request.Connection.IP);
                    }
                }
            }
            finally
            {
                // The listener is stopped even when an assertion fails.
                listener.Stop();
            }
        }

        [Fact]
        public void AClosedOrMissingSocketSendsNothingAndAMissingOneHasNoAddress()
        {
            Socket closed = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            closed.Close();
            SocketConnection missing = new SocketConnection(null);

            // There is no assertion for these calls, so reaching the next line means neither of
            // them threw.
            new SocketConnection(closed).SendData(new byte[] { 1 });
            missing.SendData(new byte[] { 1 });

            Assert.Null(missing.IP);
        }
    }
}

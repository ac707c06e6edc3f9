/*
 * Sends a byte array as one UDP datagram to a given address and port through one UdpClient held by
 * the instance, without waiting for a reply.
 */
using System.Net;
using System.Net.Sockets;

namespace zentedor.myclass
{
    /// <summary>
    /// UDP发送：把序列化的消息（ClassMsg）发给消息服务器，不等回应
    /// </summary>
    public class UDPSocket
    {
        private UdpClient udpclient = new UdpClient();

        public void Send(IPAddress ip, int port, byte[] data)
        {
            udpclient.Send(data, data.Length, new IPEndPoint(ip, port));
        }
    }
}

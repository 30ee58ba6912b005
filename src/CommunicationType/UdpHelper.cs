/*
 * Sends one UDP frame and returns the first datagram that comes back within a one-second timeout.
 * SendBroadcast sends to the configured broadcast endpoint and, when the reply is long enough,
 * stores the sender's endpoint under the MAC text in bytes 4 to 15. Send(byte[]) then looks up
 * DeviceMac in that map, so a broadcast must have recorded that MAC first.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Torvanix.App.CommunicationType
{
    /// <summary>
    /// WIFI 设备的 UDP 通信：广播地址和端口来自 App.config 的 appSettings
    /// </summary>
    public class UdpHelper
    {
        public static UdpHelper Instance { get; } = new UdpHelper();

        /// <summary>
        /// 等待应答的毫秒数
        /// </summary>
        private const int Timeout = 1000;

        /// <summary>
        /// 选中设备的 MAC
        /// </summary>
        public string DeviceMac;

        /// <summary>
        /// 每个设备 MAC 应答时所用的地址
        /// </summary>
        private readonly Dictionary<string, IPEndPoint> Devices = new Dictionary<string, IPEndPoint>();

        /// <summary>
        /// Built with Instance; a missing or malformed appSetting makes the parse throw.
        /// </summary>
        private readonly IPEndPoint BroadcastPoint = new IPEndPoint(IPAddress.Parse(ConfigurationManager.AppSettings["BroadcastAddress"]), int.Parse(ConfigurationManager.AppSettings["DevicePort"]));

        /// <summary>
        /// 广播一帧，返回第一个应答，超时无应答返回 null；应答第 4 到 15 字节为设备 MAC
        /// </summary>
        public byte[] SendBroadcast(byte[] data)
        {
            IPEndPoint from;
            byte[] reply = Send(data, BroadcastPoint, out from);
            // A null or shorter reply records nothing; 16 bytes are needed to reach byte 15.
            if (reply?.Length >= 16)
            {
                // A repeated MAC overwrites its earlier endpoint.
                Devices[Encoding.Default.GetString(reply, 4, 12)] = from;
            }
            return reply;
        }

        /// <summary>
        /// 向选中的设备（DeviceMac）发送一帧，返回它的应答，超时无应答返回 null
        /// </summary>
        public byte[] Send(byte[] data)
        {
            IPEndPoint from;
            // Throws KeyNotFoundException if DeviceMac was never recorded by SendBroadcast.
            return Send(data, Devices[DeviceMac], out from);
        }

        private byte[] Send(byte[] data, IPEndPoint to, out IPEndPoint from)
        {
            from = null;
            using (UdpClient client = new UdpClient())
            {
                client.EnableBroadcast = true;
                // When no datagram arrives in time, Receive throws SocketException, which becomes
                // null below.
                client.Client.ReceiveTimeout = Timeout;
                client.Send(data, data.Length, to);
                try
                {
                    return client.Receive(ref from);
                }
                catch (SocketException)
                {
                    return null;
                }
            }
        }
    }
}

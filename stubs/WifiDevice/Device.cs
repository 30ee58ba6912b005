// Stand-in for the Time Controller device on Wi-Fi: not the device, but a small program on this
// machine that answers the client's UDP frames as the device would and prints what it keeps.
// Start it with its MAC (12 characters): mono WifiDevice.exe 0011AABBCCDD
// It listens on the UDP port that App.config's DevicePort names.
//
// A frame it takes is 64 bytes: 0x55 0xAA, the frame type in byte 2, and in byte 63 the low byte of
// the sum of bytes 0 to 62 (Protocol_Usb, Protocol_Wifi).
// Mode names are read in code page 936, as Protocol_Usb writes them.
// Its reply is 64 bytes:
//   to a search (type 0x00): byte 0 0x88, byte 2 0x17, bytes 4 to 15 the MAC as 12 characters;
//   to any other frame: byte 0 the reply code (DeviceRetureStaus), the success code of that frame's
//   type, or its fail code when the header or the checksum is wrong. A wrong search or end-of-
//   transmission frame, which have no fail code, and an unknown type get no reply.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Torvanix.App;

namespace Torvanix.WifiDevice
{
    public class Device
    {
        private readonly string Mac;
        private readonly UdpClient Socket;

        public Device(string mac, int port)
        {
            Mac = mac;
            Socket = new UdpClient(new IPEndPoint(IPAddress.Any, port));
        }

        /// <summary>The mode last downloaded: its name, its index and its periods' values.</summary>
        public string ModelName { get; private set; }
        public int ModelIndex { get; private set; }
        public List<byte[]> Periods { get; } = new List<byte[]>();
        /// <summary>What the device did last: the time it was set to, a clear or a play.</summary>
        public string LastAction { get; private set; }

        /// <summary>Answers frames until Stop.</summary>
        public void Run()
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] frame;
                try
                {
                    frame = Socket.Receive(ref from);
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
                {
                    return;
                }
                byte[] reply = Answer(frame);
                if (reply != null)
                {
                    Socket.Send(reply, reply.Length, from);
                }
            }
        }

        public void Stop()
        {
            Socket.Close();
        }

        private byte[] Answer(byte[] frame)
        {
            Console.WriteLine("<- " + BitConverter.ToString(frame));
            if (frame.Length != 64)
            {
                return null;
            }
            bool valid = frame[0] == 0x55 && frame[1] == 0xAA && (byte)frame.Take(63).Sum(b => b) == frame[63];
            byte[] reply = new byte[64];
            switch (frame[2])
            {
                case 0x00:
                    if (!valid) return null;
                    reply[0] = 0x88;
                    reply[2] = 0x17;
                    Encoding.Default.GetBytes(Mac).CopyTo(reply, 4);
                    return reply;
                case 0x01 when frame[3] == 0x01:
                    if (valid)
                    {
                        ModelName = Encoding.GetEncoding(936).GetString(frame, 7, frame[5]);
                        ModelIndex = frame[6];
                        Periods.Clear();
                        Print($"mode {ModelName}, index {ModelIndex}");
                    }
                    return Code(reply, valid, DeviceRetureStaus.LOAD_MODEL_NAME_SUCCESS, DeviceRetureStaus.LOAD_MODEL_NAME_FAIL);
                case 0x01:
                    if (valid)
                    {
                        Periods.Add(frame.Skip(6).Take(8).ToArray());
                        Print($"period {Periods.Count}: {string.Join(" ", Periods.Last())}");
                    }
                    return Code(reply, valid, DeviceRetureStaus.LOAD_MODEL_VALUE_SUCCESS, DeviceRetureStaus.LOAD_MODEL_VALUE_FAIL);
                case 0x02:
                    if (valid)
                    {
                        Print($"time set to {(frame[6] << 8) | frame[7]:D4}-{frame[8]:D2}-{frame[9]:D2} {frame[10]:D2}:{frame[11]:D2}:{frame[12]:D2}");
                    }
                    return Code(reply, valid, DeviceRetureStaus.SYNCHRONIZATION_TIME_SUCCESS, DeviceRetureStaus.SYNCHRONIZATION_TIME_FAIL);
                case 0x03:
                    if (!valid) return null;
                    Print($"end of transmission, {Periods.Count} periods kept");
                    return Code(reply, true, DeviceRetureStaus.END_TRANSMISSION_SUCCESS, 0);
                case 0x05:
                    if (valid)
                    {
                        Print("all modes cleared");
                    }
                    return Code(reply, valid, DeviceRetureStaus.CLEAR_DEVICE_MODEL_SUCCESS, DeviceRetureStaus.CLEAR_DEVICE_MODEL_FAIL);
                case 0x06 when frame[3] == 0x01:
                    if (valid)
                    {
                        Print($"play mode {Encoding.GetEncoding(936).GetString(frame, 7, frame[5])}");
                    }
                    return Code(reply, valid, DeviceRetureStaus.PLAY_MODEL_NAME_SUCCESS, DeviceRetureStaus.PLAY_MODEL_NAME_FAIL);
                case 0x06:
                    if (valid)
                    {
                        Print($"play values: {string.Join(" ", frame.Skip(6).Take(frame[5]))}");
                    }
                    return Code(reply, valid, DeviceRetureStaus.PLAY_MODEL_VALUE_SUCCESS, DeviceRetureStaus.PLAY_MODEL_VALUE_FAIL);
                default:
                    return null;
            }
        }

        private void Print(string text)
        {
            LastAction = text;
            Console.WriteLine("   " + text);
        }

        private static byte[] Code(byte[] reply, bool valid, DeviceRetureStaus success, DeviceRetureStaus fail)
        {
            reply[0] = (byte)(valid ? success : fail);
            return reply;
        }
    }
}

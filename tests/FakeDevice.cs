/*
 * Stands in for the device on loopback during tests: the constructor starts a background thread
 * that receives each UDP frame, records it in Frames and sends back whatever the answer function
 * returns. Reply builds a typical answer, and Dispose closes the socket, which ends that thread.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Torvanix.App.Tests
{
    /// <summary>
    /// A device on loopback for the rules' tests: keeps every frame it takes and answers it with
    /// what answer returns (nothing for null).
    /// </summary>
    public sealed class FakeDevice : IDisposable
    {
        public const string Mac = "0011AABBCCDD";
        public static readonly int Port = int.Parse(ConfigurationManager.AppSettings["DevicePort"]);
        /// <summary>
        /// The socket binds here, before the thread starts, so frames sent right after construction
        /// wait in the socket's buffer.
        /// </summary>
        private readonly UdpClient socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, Port));
        public readonly List<byte[]> Frames = new List<byte[]>();

        public FakeDevice(Func<byte[], byte[]> answer)
        {
            new Thread(() =>
            {
                // The loop ends only when receiving, answering or sending throws, as happens once
                // Dispose closes the socket.
                try
                {
                    while (true)
                    {
                        IPEndPoint from = null;
                        byte[] frame = socket.Receive(ref from);
                        // Tests read Frames from another thread, so they should lock on it too.
                        lock (Frames) Frames.Add(frame);
                        byte[] reply = answer(frame);
                        if (reply != null) socket.Send(reply, reply.Length, from);
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        /// <summary>A search reply, else a frame whose byte 0 is the code.</summary>
        public static byte[] Reply(byte[] frame, DeviceRetureStaus code)
        {
            // Bytes left unset stay zero, so a non-search reply carries only its code in byte 0.
            byte[] reply = new byte[64];
            if (frame[2] == (byte)Ins.SEARCH_DEVICE)
            {
                reply[0] = 0x88;
                reply[2] = 0x17;
                Encoding.Default.GetBytes(Mac).CopyTo(reply, 4);
            }
            else
            {
                reply[0] = (byte)code;
            }
            return reply;
        }

        public void Dispose()
        {
            socket.Close();
        }
    }
}

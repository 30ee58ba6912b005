/*
 * Wraps one HID device, found by its path, through HidSharp. The constructor opens a stream and
 * watches plug changes, and Write sends frames behind a report number. Instance starts a
 * background reader that raises OnDeviceReceived on that reader thread. Unplugging closes the
 * stream; plugging back in reopens it and restarts the reader if reading was on. Connect and
 * disconnect events go to the one window set through RegisterHandle, which every instance shares.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using HidSharp;

namespace Torvanix.HidLibrary
{
    /// <summary>
    /// 枚举到的 HID 设备
    /// </summary>
    public class InterfaceDetails
    {
        public string Product { get; set; }

        public string DevicePath { get; set; }
    }

    /// <summary>
    /// HID 设备：打开、写入 64 字节帧、读取设备发来的帧、插拔通知。HID 的实际读写由 HidSharp 完成。
    /// </summary>
    public class HIDDevice
    {
        public delegate void DeleReceivedEvent(byte[] data);

        public event EventHandler OnConnection;

        public event EventHandler OnDisconnect;

        public event DeleReceivedEvent OnDeviceReceived;

        /// <summary>
        /// 接收插拔通知的窗口，事件在它的线程上引发；注册一次对所有设备有效
        /// </summary>
        private static Control NotifyWindow;

        private readonly string DevicePath;

        private readonly bool UseAsyncReads;

        private HidStream Stream;

        private bool Reading;

        public HIDDevice(string devicePath, bool useAsyncReads)
        {
            DevicePath = devicePath;
            UseAsyncReads = useAsyncReads;
            // Open runs before the handler is attached, so a path with no matching device throws
            // from First and leaves no handler behind.
            Stream = Open();
            DeviceList.Local.Changed += DeviceList_Changed;
        }

        /// <summary>
        /// 列出所有 HID 设备的产品名和路径
        /// </summary>
        public static List<InterfaceDetails> EnumerateDevices()
        {
            return DeviceList.Local.GetHidDevices().Select(m => new InterfaceDetails { Product = m.GetProductName(), DevicePath = m.DevicePath }).ToList();
        }

        private HidStream Open()
        {
            HidStream stream = DeviceList.Local.GetHidDevices().First(m => m.DevicePath == DevicePath).Open();
            stream.ReadTimeout = Timeout.Infinite;
            return stream;
        }

        /// <summary>
        /// 写入一帧，前面加报告号 0
        /// </summary>
        public void Write(byte[] frame)
        {
            // A 64-byte frame becomes a 65-byte report whose first byte stays 0. While the device
            // is unplugged Stream is null, so Write needs a connected device.
            byte[] report = new byte[frame.Length + 1];
            frame.CopyTo(report, 1);
            Stream.Write(report);
        }

        public void RegisterHandle(IntPtr handle)
        {
            // Control.FromHandle gives null for a handle that no Windows Forms control owns, and
            // then no plug events are raised.
            NotifyWindow = Control.FromHandle(handle);
        }

        /// <summary>
        /// 开始读取设备，每收到一帧（去掉报告号）引发 OnDeviceReceived
        /// </summary>
        public void Instance(HIDDevice device)
        {
            device.Reading = device.UseAsyncReads;
            if (device.Reading)
            {
                new Thread(device.ReadFrames) { IsBackground = true }.Start(device.Stream);
            }
        }

        private void ReadFrames(object stream)
        {
            HidStream hid = (HidStream)stream;
            byte[] report = new byte[hid.Device.GetMaxInputReportLength()];
            try
            {
                while (true)
                {
                    int count = hid.Read(report, 0, report.Length);
                    // The count includes the report number, so a 65-byte read yields 64 data
                    // bytes. ToArray copies them because the next read reuses the buffer.
                    OnDeviceReceived?.Invoke(report.Skip(1).Take(count - 1).ToArray());
                }
            }
            catch (Exception)
            {
                // 设备已关闭或已拔出
            }
        }

        private void DeviceList_Changed(object sender, DeviceListChangedEventArgs e)
        {
            bool present = DeviceList.Local.GetHidDevices().Any(m => m.DevicePath == DevicePath);
            // Returns when this device's presence already matches the stream, as when some other
            // device was plugged in or removed.
            if (present == (Stream != null))
            {
                return;
            }
            if (present)
            {
                Stream = Open();
                if (Reading)
                {
                    Instance(this);
                }
            }
            else
            {
                Stream.Close();
                Stream = null;
            }
            NotifyWindow?.BeginInvoke(new Action(() => (present ? OnConnection : OnDisconnect)?.Invoke(this, EventArgs.Empty)));
        }

        public void Close()
        {
            DeviceList.Local.Changed -= DeviceList_Changed;
            Stream?.Close();
            Stream = null;
        }
    }
}

/*
 * Keeps one shared instance, created on first access, that holds a list of HID interface details,
 * the chosen interface, and a HID device built lazily from that interface's device path.
 */
using System.Collections.Generic;
using Torvanix.HidLibrary;

namespace Torvanix.App.CommunicationType
{
    public class UsbHidDevice
    {
        private List<InterfaceDetails> _ListHidDevice;

        private InterfaceDetails _SelectHidDevice;

        private HIDDevice _HIDDevice;

        private static UsbHidDevice _UsbHidDevice;

        private UsbHidDevice()
        {

        }

        public static UsbHidDevice GetUsbHidDevice => _UsbHidDevice ?? (_UsbHidDevice = new UsbHidDevice());

        public InterfaceDetails SelectHidDevice { get => _SelectHidDevice; set => _SelectHidDevice = value; }
        public List<InterfaceDetails> ListHidDevice { get => _ListHidDevice; set => _ListHidDevice = value; }
        /// <summary>
        /// The device is built on first read from whatever SelectHidDevice holds then, or with a
        /// null path if nothing is selected. Changing the selection later keeps the cached device
        /// until this property is set again, for example to null.
        /// </summary>
        public HIDDevice GetHIDDevice { get => _HIDDevice ?? (_HIDDevice = new HIDDevice(_SelectHidDevice?.DevicePath, true)); set => _HIDDevice = value; }
    }
}

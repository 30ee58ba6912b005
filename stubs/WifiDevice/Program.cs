// Starts the Wi-Fi device stand-in (see Device.cs): mono WifiDevice.exe <MAC of 12 characters>
using System;
using System.Configuration;

namespace Torvanix.WifiDevice
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = int.Parse(ConfigurationManager.AppSettings["DevicePort"]);
            Console.WriteLine($"Wi-Fi device stand-in {args[0]} on UDP port {port}");
            new Device(args[0], port).Run();
        }
    }
}

namespace Torvanix.App
{
    /// <summary>
    /// WIFI 帧，格式同 Protocol_Usb：0x55 0xAA、帧类型，第 63 字节为校验和
    /// </summary>
    public static class Protocol_Wifi
    {
        /// <summary>
        /// 搜索设备帧
        /// </summary>
        public static byte[] SearchDevice()
        {
            byte[] bytes = new byte[64];
            bytes[0] = 0x55;
            bytes[1] = 0xAA;
            bytes[2] = (byte)Ins.SEARCH_DEVICE; //帧类型
            bytes[63] = (byte)(bytes[0] + bytes[1] + bytes[2]);
            return bytes;
        }
    }
}

/*
 * Builds the fixed 64-byte frames sent to the controller over USB: time sync, clear-all, end of
 * transmission, and name and value frames for play and load modes. Each frame starts with 0x55
 * 0xAA and a frame-type byte, leaves unused bytes zero, and ends with a checksum byte, the low 8
 * bits of the sum of the filled bytes. Play frames use type 0x06 and load frames type 0x01, with
 * byte 3 set to 1 in name frames and 2 in value frames.
 */
using System;
using System.Text;

namespace Torvanix.App
{
    public static class Protocol_Usb
    {
        private static byte Header_One = 0x55;
        private static byte Header_Two = 0xAA;

        /// <summary>
        /// The checksum always sits at index MaxBuff - 1.
        /// </summary>
        private static int MaxBuff = 64;

        /// <summary>
        ///  时间同步帧标题
        /// </summary>
        public static byte[] TimeSynchronization()
        {
            // One reading of the clock, so all the fields come from the same instant.
            DateTime now = DateTime.Now;
            int year = now.Year;
            int index = 0;

            byte[] bytes = new byte[MaxBuff];
            byte checkSum = 0;
            bytes[index++] = Header_One;
            bytes[index++] = Header_Two;
            bytes[index++] = 0x02; //帧类型
            index++; //帧头 起始序号
            index++; //帧头 结束序号
            // Count of the time bytes that follow: year high, year low, month, day, hour, minute,
            // second.
            bytes[index++] = 0x07;
            bytes[index++] = (byte)((year >> 8) & 0xFF);
            bytes[index++] = (byte)(year & 0xFF);
            bytes[index++] = (byte)(now.Month & 0xFF);
            bytes[index++] = (byte)(now.Day & 0xFF);
            bytes[index++] = (byte)(now.Hour & 0xFF);
            bytes[index++] = (byte)(now.Minute & 0xFF);
            bytes[index++] = (byte)(now.Second & 0xFF);
            // Sums bytes 0 to 12; byte addition wraps, e.g. 0x55 + 0xAA + 0x02 gives 0x01.
            for (int i = 0; i < 13; i++)
            {
                checkSum += bytes[i];
            }
            checkSum = (byte)(checkSum & 0xFF);
            bytes[MaxBuff - 1] = checkSum;
            return bytes;
        }

        /// <summary>
        ///  清空时间模式帧标题
        /// </summary>
        public static byte[] ClearAllModel()
        {
            byte[] bytes = new byte[MaxBuff];
            int index = 0;

            bytes[index++] = Header_One;
            bytes[index++] = Header_Two;
            bytes[index++] = 5;
            //【55】【AA】【05】【FE】【02】
            bytes[index++] = 0xFE;  //清空所有模式

            // Fixed checksum: 0x55 + 0xAA + 0x05 + 0xFE is 0x202, whose low byte is 2.
            bytes[MaxBuff - 1] = 2;
            return bytes;
        }
        //模式1
        public static byte[] ReadyPlayModel(string ModelName)
        {
            byte[] SendName = Encoding.GetEncoding(936).GetBytes(ModelName);

            // A name over 8 bytes is cut to its first 4 characters. A code page 936 character
            // takes at most 2 bytes, so more than 8 bytes means at least 5 characters, and 4
            // characters always fit in 8 bytes. For example, "ABCDEFGHIJ" (10 bytes) becomes
            // "ABCD".
            if (SendName.Length > 8)
            {
                SendName = Encoding.GetEncoding(936).GetBytes(ModelName.Substring(0, 4));
            }
            else
            {
                SendName = Encoding.GetEncoding(936).GetBytes(ModelName);
            }

            byte[] bytes = new byte[MaxBuff];//模式序号为0
            int index = 0;

            bytes[index++] = Header_One;
            bytes[index++] = Header_Two;
            bytes[index++] = 0x06; //帧类型发送预约模式
            bytes[index++] = 0x01; //开始位置
            bytes[index++] = 0x00; //结束位置
            // Byte count of the name, not its character count; the name itself starts at byte 7.
            bytes[index++] = (byte)SendName.Length;
            bytes[index++] = 0x00; //序号
            SendName.CopyTo(bytes, index);

            byte checkSum = 0;
            for (int i = 0; i < (index + SendName.Length); i++)
            {
                checkSum += bytes[i];
            }

            bytes[bytes.Length - 1] = (byte)(checkSum & 0xFF);

            return bytes;
        }
        /// <summary>
        /// Values start at byte 6 after a 6-byte header ending in their count; null input yields
        /// null instead of a frame.
        /// </summary>
        public static byte[] PlayModelValues(byte[] value)
        {
            if (value == null)
            {
                return null;
            }

            byte[] bytes = new byte[MaxBuff];
            //55 AA06020008
            byte[] Header = new byte[] { Header_One, Header_Two, 0x06, 0x02, 0x00, (byte)(value.Length) };
            Header.CopyTo(bytes, 0);
            // With 58 values the last one lands on index 63 and is overwritten by the checksum;
            // with more than 58, CopyTo throws.
            value.CopyTo(bytes, 6);

            byte checkSum = 0;
            for (int i = 0; i < (Header.Length + value.Length); i++)
            {
                checkSum += bytes[i];
            }

            bytes[bytes.Length - 1] = (byte)(checkSum & 0xFF);
            return bytes;
        }
        /// <summary>
        /// 协议传输结束
        /// </summary>
        public static byte[] EndTransmission()
        {
            byte[] bytes = new byte[MaxBuff];
            bytes[0] = Header_One;
            bytes[1] = Header_Two;
            bytes[2] = 0x03; //帧类型
            bytes[3] = 0x08; //帧头
            // Fixed checksum: 0x55 + 0xAA + 0x03 + 0x08 is 0x10A, whose low byte is 10.
            bytes[MaxBuff - 1] = 10;
            return bytes;
        }

        /// <summary>
        /// Same layout as ReadyPlayModel but type 0x01, and byte 6 carries ModelIndex cut to its
        /// low 8 bits, e.g. 300 becomes 44.
        /// </summary>
        public static byte[] ReadyLoadModel(string ModelName, int ModelIndex)
        {
            byte[] SendName = Encoding.GetEncoding(936).GetBytes(ModelName);

            if (SendName.Length > 8)
            {
                SendName = Encoding.GetEncoding(936).GetBytes(ModelName.Substring(0, 4));
            }
            else
            {
                SendName = Encoding.GetEncoding(936).GetBytes(ModelName);
            }

            byte[] bytes = new byte[MaxBuff];//模式序号为0
            int index = 0;

            bytes[index++] = Header_One;
            bytes[index++] = Header_Two;
            bytes[index++] = 0x01; //帧类型发送预约模式
            bytes[index++] = 0x01; //开始位置
            bytes[index++] = 0x00; //结束位置
            bytes[index++] = (byte)SendName.Length;
            bytes[index++] = (byte)ModelIndex; //序号
            SendName.CopyTo(bytes, index);

            // An int sum masked afterwards gives the same low byte as the wrapping byte sums.
            int checkSum = 0;
            for (int i = 0; i < (index + SendName.Length); i++)
            {
                checkSum += bytes[i];
            }

            bytes[MaxBuff - 1] = (byte)(checkSum & 0xFF);

            return bytes;
        }

        /// <summary>
        /// Byte 5 is always 8, while the values copied from byte 6 and the checksum follow
        /// value.Length.
        /// </summary>
        public static byte[] LoadModelValue(byte[] value)
        {
            byte[] bytes = new byte[MaxBuff];
            int index = 0;

            bytes[index++] = Header_One;
            bytes[index++] = Header_Two;
            bytes[index++] = 0x01; //帧类型发送预约模式
            bytes[index++] = 0x02; //开始位置
            bytes[index++] = 0x00; //结束位置
            bytes[index++] = 0x08; //长度
            value.CopyTo(bytes, index);

            int checkSum = 0;
            for (int i = 0; i < (index + value.Length); i++)
            {
                checkSum += bytes[i];
            }
            bytes[MaxBuff - 1] = (byte)(checkSum & 0xFF);
            return bytes;
        }


    }
}

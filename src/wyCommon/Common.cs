/*
 * Helpers for a Modbus RTU link: the frame CRC, joining received bytes into ushort and float
 * values, and hex text for displaying frames.
 */
using System;
using System.Text;

namespace wyCommon
{
    /// <summary>
    /// 通用数据转换与 Modbus 校验。
    /// </summary>
    public class Common
    {
        /// <summary>
        /// Modbus RTU CRC16，计算 data[start, end)。返回值高字节为 CRC 低字节，
        /// 调用者先写高字节，即按 Modbus 低字节在前的顺序发送。
        /// </summary>
        public ushort COM_ModbusRtuCRC(byte[] data, int start, int end)
        {
            ushort crc = 0xFFFF;
            // The loop uses the reflected polynomial 0xA001 with initial value 0xFFFF, over start
            // inclusive to end exclusive. For the ASCII bytes "123456789" the register ends at
            // 0x4B37.
            for (int i = start; i < end; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x0001) != 0)
                    {
                        crc = (ushort)((crc >> 1) ^ 0xA001);
                    }
                    else
                    {
                        crc = (ushort)(crc >> 1);
                    }
                }
            }
            // Swaps the two bytes, so 0x4B37 is returned as 0x374B. Writing the high byte first
            // then sends 0x37, 0x4B.
            return (ushort)((crc << 8) | (crc >> 8));
        }

        public ushort COM_Byte2Ushort(byte hi, byte lo)
        {
            // For hi 0x12 and lo 0x34 this gives 0x1234.
            return (ushort)((hi << 8) | lo);
        }

        //IEEE-754 单精度，b0 为最高字节
        public float COM_Byte2Float(byte b0, byte b1, byte b2, byte b3)
        {
            // BitConverter expects the least significant byte first on little-endian machines, so
            // the order is reversed here. For example, 0x3F,0x80,0x00,0x00 gives 1.0f.
            byte[] bytes = new byte[] { b3, b2, b1, b0 };
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            return BitConverter.ToSingle(bytes, 0);
        }

        //字节转为以空格分隔的十六进制文本
        public string COM_Bytes2String(byte[] data, int start, int length)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = start; i < start + length; i++)
            {
                sb.Append(data[i].ToString("X2"));
                sb.Append(' ');
            }
            // For {0x01,0xAB} this gives "01 AB"; TrimEnd drops the trailing space. A length of 0
            // gives an empty string.
            return sb.ToString().TrimEnd();
        }
    }
}

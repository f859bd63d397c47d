using System;
using System.Text;

namespace HKNetCore
{
    /// <summary>
    /// 当前返回消息: HKNetManager sets the reply being handled, then the handler's parseData reads
    /// its fields in order, all big-endian.
    /// </summary>
    public class HKNetWorkMessageBack
    {
        public static int code;
        private static byte[] data = new byte[0];
        private static int pos;

        /// <summary>Makes body (the fields after the code) the current reply.</summary>
        public static void SetCurrent(int msgCode, byte[] body)
        {
            code = msgCode;
            data = body;
            pos = 0;
        }

        public static byte ReadByte()
        {
            return data[pos++];
        }

        public static bool ReadBool()
        {
            return ReadByte() != 0;
        }

        public static short ReadShort()
        {
            return (short)ReadBig(2);
        }

        public static int ReadInt()
        {
            return (int)ReadBig(4);
        }

        public static long ReadLong()
        {
            return ReadBig(8);
        }

        public static float ReadFloat()
        {
            return BitConverter.Int32BitsToSingle(ReadInt());
        }

        /// <summary>int16 byte count then UTF-8.</summary>
        public static string ReadString()
        {
            int len = (ushort)ReadShort();
            string s = Encoding.UTF8.GetString(data, pos, len);
            pos += len;
            return s;
        }

        private static long ReadBig(int n)
        {
            if (pos + n > data.Length)
            {
                throw new IndexOutOfRangeException("reply " + code + " has no more fields");
            }
            long v = 0;
            for (int i = 0; i < n; i++)
            {
                v = (v << 8) | data[pos++];
            }
            return v;
        }
    }
}

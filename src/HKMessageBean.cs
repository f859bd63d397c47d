/*
 * Builds outgoing network frames. Fields are appended to a memory stream in call order, as
 * big-endian numbers or length-prefixed UTF-8 strings, and ToBytes puts the length and message
 * code in front of them.
 */
using System;
using System.IO;
using System.Text;

namespace HKNetCore
{
    /// <summary>
    /// 请求消息: Instance(code) then add(...) each field in order; ToBytes gives the frame
    /// (int32 length of what follows, int32 code, the fields), all big-endian.
    /// </summary>
    public class HKMessageBean
    {
        public int code;
        private readonly MemoryStream body = new MemoryStream();

        public static HKMessageBean Instance(int code)
        {
            HKMessageBean bean = new HKMessageBean();
            bean.code = code;
            return bean;
        }

        public HKMessageBean add(byte v) { body.WriteByte(v); return this; }
        public HKMessageBean add(bool v) { body.WriteByte((byte)(v ? 1 : 0)); return this; }
        /// <summary>
        /// put turns these into big-endian bytes.
        /// </summary>
        public HKMessageBean add(short v) { return put(BitConverter.GetBytes(v)); }
        public HKMessageBean add(int v) { return put(BitConverter.GetBytes(v)); }
        public HKMessageBean add(long v) { return put(BitConverter.GetBytes(v)); }
        public HKMessageBean add(float v) { return put(BitConverter.GetBytes(v)); }

        /// <summary>字符串: int16 byte count then UTF-8 (null is sent empty).</summary>
        public HKMessageBean add(string v)
        {
            // The int16 prefix counts UTF-8 bytes, not characters.
            byte[] s = Encoding.UTF8.GetBytes(v ?? string.Empty);
            add((short)s.Length);
            body.Write(s, 0, s.Length);
            return this;
        }

        /// <summary>A value whose type is known only at run time; enums go as int.</summary>
        public HKMessageBean add(object v)
        {
            switch (v)
            {
                // Each case calls the typed overload. int is not listed, so it reaches the default
                // case, as enums do.
                case byte b: return add(b);
                case bool z: return add(z);
                case short s: return add(s);
                case long l: return add(l);
                case float f: return add(f);
                // A double is narrowed to float and goes out as 4 bytes.
                case double d: return add((float)d);
                case string t: return add(t);
                // A Vector3 becomes three floats: x, then y, then z.
                case UnityEngine.Vector3 p: return add(p.x).add(p.y).add(p.z);
                default: return add(Convert.ToInt32(v));
            }
        }

        private HKMessageBean put(byte[] littleEndian)
        {
            // BitConverter uses the host's byte order, so the bytes are reversed only on
            // little-endian hosts. On a big-endian host they are already big-endian.
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(littleEndian);
            }
            body.Write(littleEndian, 0, littleEndian.Length);
            return this;
        }

        public byte[] ToBytes()
        {
            byte[] frame = new byte[8 + body.Length];
            // The length counts the code plus the body. Example: a single int field gives a 4-byte
            // body, a length of 8 and a 12-byte frame.
            WriteInt(frame, 0, 4 + (int)body.Length);
            WriteInt(frame, 4, code);
            body.ToArray().CopyTo(frame, 8);
            return frame;
        }

        private static void WriteInt(byte[] b, int at, int v)
        {
            // The shifts write the most significant byte first, matching the body's order.
            b[at] = (byte)(v >> 24);
            b[at + 1] = (byte)(v >> 16);
            b[at + 2] = (byte)(v >> 8);
            b[at + 3] = (byte)v;
        }
    }
}

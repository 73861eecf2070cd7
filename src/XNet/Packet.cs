using System;
using System.IO;
using System.Net;

namespace XNet
{
    /// <summary>
    /// One packet on the wire: a 4-byte big-endian length of what follows, the 4-byte big-endian
    /// command, then the body.
    /// </summary>
    public class Packet
    {
        public int cmd;
        public byte[] body;

        public Packet(int cmd, byte[] body)
        {
            this.cmd = cmd;
            this.body = body;
        }

        public byte[] ToBytes()
        {
            byte[] bytes = new byte[8 + body.Length];
            BitConverter.GetBytes(IPAddress.HostToNetworkOrder(4 + body.Length)).CopyTo(bytes, 0);
            BitConverter.GetBytes(IPAddress.HostToNetworkOrder(cmd)).CopyTo(bytes, 4);
            body.CopyTo(bytes, 8);
            return bytes;
        }

        /// <summary>
        /// The next packet of the stream, or null when the stream ends.
        /// </summary>
        public static Packet Read(Stream stream)
        {
            byte[] head = ReadBytes(stream, 8);
            if (head == null)
                return null;
            int length = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(head, 0));
            byte[] body = ReadBytes(stream, length - 4);
            if (body == null)
                return null;
            return new Packet(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(head, 4)), body);
        }

        static byte[] ReadBytes(Stream stream, int count)
        {
            byte[] bytes = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(bytes, read, count - read);
                if (n == 0)
                    return null;
                read += n;
            }
            return bytes;
        }
    }
}

// STAND-IN helper of the tile server stand-in (see TileServer.cs): writes a plain-colour PNG
// image (8-bit RGB, no interlace) without any imaging library.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Stubs.TileServer
{
    internal static class Png
    {
        private static readonly uint[] s_crcTable = createCrcTable();

        public static byte[] Create(int width, int height, byte red, byte green, byte blue)
        {
            // Each row: filter type 0, then RGB triples.
            byte[] raw = new byte[height * (1 + width * 3)];
            for (int row = 0; row < height; row++)
            {
                int offset = row * (1 + width * 3);
                for (int column = 0; column < width; column++)
                {
                    raw[offset + 1 + column * 3] = red;
                    raw[offset + 2 + column * 3] = green;
                    raw[offset + 3 + column * 3] = blue;
                }
            }

            using (MemoryStream png = new MemoryStream())
            {
                png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);

                byte[] header = new byte[13];
                writeBigEndian(header, 0, (uint)width);
                writeBigEndian(header, 4, (uint)height);
                header[8] = 8;  // bit depth
                header[9] = 2;  // colour type RGB
                writeChunk(png, "IHDR", header);
                writeChunk(png, "IDAT", zlib(raw));
                writeChunk(png, "IEND", new byte[0]);
                return png.ToArray();
            }
        }

        private static byte[] zlib(byte[] data)
        {
            using (MemoryStream output = new MemoryStream())
            {
                output.WriteByte(0x78);
                output.WriteByte(0x01);
                using (DeflateStream deflate = new DeflateStream(output, CompressionMode.Compress, true))
                {
                    deflate.Write(data, 0, data.Length);
                }
                uint a = 1, b = 0;
                foreach (byte value in data)
                {
                    a = (a + value) % 65521;
                    b = (b + a) % 65521;
                }
                byte[] adler = new byte[4];
                writeBigEndian(adler, 0, (b << 16) | a);
                output.Write(adler, 0, 4);
                return output.ToArray();
            }
        }

        private static void writeChunk(Stream stream, string type, byte[] data)
        {
            byte[] length = new byte[4];
            writeBigEndian(length, 0, (uint)data.Length);
            stream.Write(length, 0, 4);

            byte[] typeAndData = new byte[4 + data.Length];
            Encoding.ASCII.GetBytes(type, 0, 4, typeAndData, 0);
            Buffer.BlockCopy(data, 0, typeAndData, 4, data.Length);
            stream.Write(typeAndData, 0, typeAndData.Length);

            uint crc = 0xFFFFFFFF;
            foreach (byte value in typeAndData)
            {
                crc = s_crcTable[(crc ^ value) & 0xFF] ^ (crc >> 8);
            }
            byte[] crcBytes = new byte[4];
            writeBigEndian(crcBytes, 0, crc ^ 0xFFFFFFFF);
            stream.Write(crcBytes, 0, 4);
        }

        private static void writeBigEndian(byte[] buffer, int offset, uint value)
        {
            buffer[offset] = (byte)(value >> 24);
            buffer[offset + 1] = (byte)(value >> 16);
            buffer[offset + 2] = (byte)(value >> 8);
            buffer[offset + 3] = (byte)value;
        }

        private static uint[] createCrcTable()
        {
            uint[] table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                }
                table[n] = c;
            }
            return table;
        }
    }
}

// Stand-in for the lzip (LZMA) decompression plug-in: hands the work on to SharpCompress's LZMA decoder. Data is in the
// "lzma alone" format: 5 property bytes, the unpacked size (8 bytes, little-endian; all ones when unknown, the stream then
// ends with an end marker), then the stream. Returns 1 on success as the plug-in does, -1 otherwise.
#pragma warning disable CS8981 // the plug-in's class name is lower case
using System;
using System.IO;
using SharpCompress.Compressors.LZMA;

public static class lzip
{
    public static int decompress(byte[] inBuffer, uint inSize, out byte[] outBuffer, out int outSize)
    {
        outBuffer = null;
        outSize = 0;
        if (inBuffer == null || inSize < 13 || inSize > inBuffer.Length) return -1;
        try
        {
            byte[] props = inBuffer[..5];
            long size = BitConverter.ToInt64(inBuffer, 5);
            using var src = new LzmaStream(props, new MemoryStream(inBuffer, 13, (int)inSize - 13), inSize - 13, size);
            using var dst = new MemoryStream();
            src.CopyTo(dst);
            if (size >= 0 && dst.Length != size) return -1;
            outBuffer = dst.ToArray();
            outSize = outBuffer.Length;
            return 1;
        }
        catch (Exception) { return -1; }   // not LZMA, or cut short
    }

    // Unpacks inFile into the folder outPath, as a file named like inFile without its last extension.
    public static int decompress_File(string inFile, string outPath, ref int outSize)
    {
        if (!File.Exists(inFile)) return -1;
        byte[] data = File.ReadAllBytes(inFile);
        if (decompress(data, (uint)data.Length, out byte[] output, out outSize) != 1) return -1;
        Directory.CreateDirectory(outPath);
        File.WriteAllBytes(Path.Combine(outPath, Path.GetFileNameWithoutExtension(inFile)), output);
        return 1;
    }
}

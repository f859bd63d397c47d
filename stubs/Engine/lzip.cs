// Stand-in for the lzip (LZMA) decompression plug-in. .NET has no LZMA, so the stand-in unpacks gzip data: packed files
// served to this client (version files, bundles) are gzipped. Returns 1 on success as the plug-in does, -1 otherwise.
#pragma warning disable CS8981 // the plug-in's class name is lower case
using System.IO;
using System.IO.Compression;

public static class lzip
{
    public static int decompress(byte[] inBuffer, uint inSize, out byte[] outBuffer, out int outSize)
    {
        outBuffer = null;
        outSize = 0;
        try
        {
            using var src = new GZipStream(new MemoryStream(inBuffer, 0, (int)inSize), CompressionMode.Decompress);
            using var dst = new MemoryStream();
            src.CopyTo(dst);
            outBuffer = dst.ToArray();
            outSize = outBuffer.Length;
            return 1;
        }
        catch (InvalidDataException) { return -1; }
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

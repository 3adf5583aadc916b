/*
 * Wraps the LZMA encoder and decoder to compress single files and to pack many files into one
 * compressed archive. Compress and CompressDir write the same header: the coder property bytes,
 * then an eight-byte little-endian uncompressed length, then the LZMA stream. Decompress reads
 * that header back through GetLzmaProperties. CompressDir builds an uncompressed .pak beside the
 * destination and compresses it, and DecompressDir restores it as temp.pak before splitting it
 * into files. Every public method logs exceptions to Unity and returns false.
 */
using System;
using System.Collections.Generic;
using System.IO;

using SevenZip.Sdk.Compression.Lzma; //7z

public class SevenFile
{
    public SevenFile()
    {
    }

    public static bool Compress(string srcFile, string dstFile)
    {
        try
        {
            // An existing destination is deleted first; OpenOrCreate alone would leave stale
            // trailing bytes if the new output were shorter.
            if (File.Exists(dstFile))
                File.Delete(dstFile);
            using (FileStream input = new FileStream(srcFile, FileMode.Open))
            using (FileStream output = new FileStream(dstFile, FileMode.OpenOrCreate))
            {
                SevenZip.Sdk.Compression.Lzma.Encoder encoder = new SevenZip.Sdk.Compression.Lzma.Encoder();

                WriteLzmaProperties(encoder);

                encoder.WriteCoderProperties(output);
                long fileSize = input.Length;
                // The length is written low byte first, so a 300-byte input gives 2C 01 followed
                // by six zero bytes.
                for (int i = 0; i < 8; i++)
                    output.WriteByte((Byte)(fileSize >> (8 * i)));

                encoder.Code(input, output, input.Length, -1, null);
                output.Flush();
                output.Close();
                input.Close();
            }
            return true;
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError(e);
            return false;
        }
    }

    public static bool Decompress(string srcFile, string dstFile)
    {
        try
        {
            if (File.Exists(dstFile))
                File.Delete(dstFile);
            using (FileStream input = new FileStream(srcFile, FileMode.Open))
            using (FileStream output = new FileStream(dstFile, FileMode.OpenOrCreate))
            {
                SevenZip.Sdk.Compression.Lzma.Decoder decoder = new SevenZip.Sdk.Compression.Lzma.Decoder();

                long outSize;
                long inSize = input.Length - input.Position;

                // Reading the header leaves the input positioned at the LZMA stream and yields the
                // original length, which the decoder uses as its output size.
                decoder.SetDecoderProperties(GetLzmaProperties(input, out outSize));

                decoder.Code(input, output, inSize, outSize, null);
                output.Flush();
                output.Close();
                input.Close(); 
            }
            return true;
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError(e);
            return false;
        }
    }

    public static bool CompressDir(string dstFile, List<string> dirs = null, List<string> files = null)
    {
        try
        {
            if (File.Exists(dstFile))
                File.Delete(dstFile);

            // Only the top level of each listed directory is collected, followed by the explicit
            // files in order, and duplicates are kept.
            List<string> ls = new List<string>();

            if (dirs != null)
            {
                foreach (string dir in dirs)
                {
                    string[] dirFiles = System.IO.Directory.GetFiles(dir);
                    foreach (string name in dirFiles)
                    {
                        ls.Add(name);
                    }
                }
            }

            if (files != null)
            {
                foreach (string file in files)
                {
                    ls.Add(file);
                }
            }

            using (FileStream fs = new FileStream(dstFile, FileMode.OpenOrCreate))
            {
                SevenZip.Sdk.Compression.Lzma.Encoder encoder = new SevenZip.Sdk.Compression.Lzma.Encoder();

                // The coder properties are written to the archive before the .pak is built, so
                // they precede the length and the stream written later.
                WriteLzmaProperties(encoder);
                encoder.WriteCoderProperties(fs);

                using BinaryWriter packFile = new BinaryWriter(File.OpenWrite(dstFile+".pak"));
                // The .pak starts with the entry count as an int. Each entry then holds the
                // length-prefixed file name, the fixed int 5, the length-prefixed source path, the
                // size as int, and the raw bytes.
                packFile.Write(ls.Count);

                int BUFFER_SIZE = 4096;
                byte[] buffer = new byte[BUFFER_SIZE];
                int readCount;
                for (int s = 0; s < ls.Count; s++)
                {
                    UnityEngine.Debug.LogError("fileName: " + ls[s]);

                    System.IO.FileInfo f = new System.IO.FileInfo(ls[s]);
                    packFile.Write(f.Name);
                    packFile.Write(5);
                    packFile.Write(ls[s]);
                    packFile.Write((int)f.Length);
                    using (Stream inBuffer = File.OpenRead(ls[s]))
                    {
                        while ((readCount = inBuffer.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            packFile.Write(buffer, 0, readCount);
                        }
                    }
                }
                // Closing the writer flushes the .pak to disk before it is reopened for reading
                // below.
                packFile.Close();

                using (FileStream input = new FileStream(dstFile + ".pak", FileMode.OpenOrCreate))
                {
                    // The header length is that of the .pak, not of the sources, so decompressing
                    // the archive yields the .pak itself.
                    long outSize = input.Length;
                    for (int i = 0; i < 8; i++)
                        fs.WriteByte((Byte)(outSize >> (8 * i)));

                    encoder.Code(input, fs, input.Length, -1, null);

                    input.Close();

                    fs.Flush();
                    fs.Close();
                }
            }

            File.Delete(dstFile+".pak");

            return true;
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError(e.ToString());
            return false;
        }
    }

    public static bool DecompressDir(string zipFile, string dstPath)
    {
        try
        {
            string temppak = dstPath + "/temp.pak";
            // Decompress rebuilds the .pak as temp.pak inside dstPath, so dstPath must already
            // exist.
            Decompress(zipFile, temppak);
            using BinaryReader packFile = new BinaryReader(File.OpenRead(temppak));
            int FileCount = packFile.ReadInt32();

            int BUFFER_SIZE = 4096;
            byte[] buffer = new byte[BUFFER_SIZE];
            int readCount;

            // The counter is used only to repeat the body FileCount times, so entries are read in
            // stored order.
            for (int s = FileCount - 1; s >= 0; s--)
            {
                // Each stored name is validated against dstPath before any of its bytes are
                // written.
                string name = GetEntryPath(dstPath, packFile.ReadString());
                // The fixed int that follows each name is read and discarded.
                packFile.ReadInt32();
                string dirName = dstPath + packFile.ReadString().Replace("..", string.Empty);
                int fileSize = packFile.ReadInt32();

                // Output goes to dstPath/<stored name>, and FileMode.Create truncates, so entries
                // sharing a name overwrite each other and the later one wins.
                using (FileStream outhandle = new FileStream(name, FileMode.Create))
                {
                    // Exactly fileSize bytes are copied in chunks of at most 4096, so a 5000-byte
                    // entry takes 4096 then 904. A read returning nothing earlier means a
                    // truncated pack and throws.
                    while (fileSize > 0)
                    {
                        if ((readCount = packFile.Read(buffer, 0, Math.Min(fileSize, buffer.Length))) <= 0)
                        {
                            throw new Exception();
                        }
                        fileSize -= readCount;
                        outhandle.Write(buffer, 0, readCount);
                    }
                }

            }
            packFile.Close();

            File.Delete(temppak);

            return true;
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError(e.ToString());
            return false;
        }
    }

    /// <summary>
    /// Rejects entry names whose full path falls outside dstPath or equals it. With dstPath /d, the
    /// name ../x resolves to /x and throws. The name sub/f passes and comes back unnormalized as
    /// /d/sub/f.
    /// </summary>
    private static string GetEntryPath(string dstPath, string entryName)
    {
        string name = dstPath + "/" + entryName;
        string root = Path.GetFullPath(dstPath + "/");
        string full = Path.GetFullPath(name);
        // The length test also rejects an empty name, which resolves to dstPath itself.
        if (full.Length <= root.Length || !full.StartsWith(root, StringComparison.Ordinal))
            throw new Exception("Invalid entry name: " + entryName);
        return name;
    }

    /// <summary>
    /// Both compress paths share these encoder settings, paired with the ids by position: a
    /// 262144-byte dictionary, the bt4 match finder and no end marker. Without an end marker the
    /// stream has no terminator, so the header's eight-byte length is what tells the decoder where
    /// to stop.
    /// </summary>
    private static void WriteLzmaProperties(SevenZip.Sdk.Compression.Lzma.Encoder encoder)
    {
        SevenZip.Sdk.CoderPropId[] propIDs = {
                           SevenZip.Sdk.CoderPropId.DictionarySize,
                           SevenZip.Sdk.CoderPropId.PosStateBits,
                           SevenZip.Sdk.CoderPropId.LitContextBits,
                           SevenZip.Sdk.CoderPropId.LitPosBits,
                           SevenZip.Sdk.CoderPropId.Algorithm,
                           SevenZip.Sdk.CoderPropId.NumFastBytes,
                           SevenZip.Sdk.CoderPropId.MatchFinder,
                           SevenZip.Sdk.CoderPropId.EndMarker
        };

        Object[] properties = {
                            262144,
                            2,
                            3,
                            0,
                            2,
                            256,
                            "bt4",
                            false
        };
        encoder.SetCoderProperties(propIDs, properties);
    }

    /// <summary>
    /// Any short read throws. For example, the length bytes 2C 01 00 00 00 00 00 00 give an outSize
    /// of 300.
    /// </summary>
    private static byte[] GetLzmaProperties(Stream inStream, out long outSize)
    {
        byte[] properties = new byte[5];
        if (inStream.Read(properties, 0, 5) != 5)
            throw (new Exception());
        outSize = 0;
        for (int i = 0; i < 8; i++)
        {
            int v = inStream.ReadByte();
            if (v < 0)
                throw (new Exception());
            outSize |= ((long)(byte)v) << (8 * i);
        }
        return properties;
    }
}

/*
 * Round-trip tests for two archive helpers: SevenFile, which writes one LZMA stream per file and
 * also packs directories, and ZipDir, which packs directories and loose files into a zip. Each
 * test instance works in its own temporary directory, which the constructor creates and Dispose
 * deletes recursively, so files never carry over between tests. Write creates any missing parent
 * folders before writing, which lets tests name nested paths. The failure cases check that a
 * missing archive yields false, and that an entry resolving outside the output folder makes
 * extraction fail with nothing written above it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using Xunit;

public class PackingTests : IDisposable
{
    /// <summary>
    /// A fresh GUID keeps leftover or parallel runs from sharing a folder; the "N" format gives 32
    /// hex digits with no hyphens.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "packing-" + Guid.NewGuid().ToString("N"));

    public PackingTests()
    {
        Directory.CreateDirectory(dir);
    }

    public void Dispose()
    {
        // The delete must be recursive because tests leave nested folders such as pack/sub and out
        // behind.
        Directory.Delete(dir, true);
    }

    string Write(string name, string text)
    {
        string path = Path.Combine(dir, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
        return path;
    }

    [Fact]
    public void SevenFileCompressesAFileAsLzma()
    {
        // Three hundred repeated characters compress well, so the packed file is expected to be
        // shorter than the 304-byte input even with its 13-byte header.
        string text = new string('a', 300) + "tail";
        string src = Write("in.txt", text);
        Assert.True(SevenFile.Compress(src, dir + "/in.7z"));

        byte[] packed = File.ReadAllBytes(dir + "/in.7z");
        // 5 property bytes (lc 3, lp 0, pb 2; 256 KiB dictionary), then the length 304 little-endian.
        Assert.Equal(new byte[] { 0x5D, 0, 0, 4, 0, 0x30, 1, 0, 0, 0, 0, 0, 0 }, packed[..13]);
        Assert.True(packed.Length < text.Length);

        Assert.True(SevenFile.Decompress(dir + "/in.7z", dir + "/out.txt"));
        Assert.Equal(text, File.ReadAllText(dir + "/out.txt"));
        // An empty source must still compress, and it must decompress back to an empty file.
        Assert.True(SevenFile.Compress(Write("empty.txt", ""), dir + "/empty.7z"));
        Assert.True(SevenFile.Decompress(dir + "/empty.7z", dir + "/empty.out"));
        Assert.Equal("", File.ReadAllText(dir + "/empty.out"));
        // A missing archive is reported as false rather than thrown.
        Assert.False(SevenFile.Decompress(dir + "/missing.7z", dir + "/out2.txt"));
    }

    [Fact]
    public void SevenFileDirectoryRoundTrip()
    {
        Write("pack/a.txt", "first");
        // Only top-level files of a listed directory are packed, so this nested file must not
        // appear; the count of 2 below checks that.
        Write("pack/sub/skipped.txt", "not top level");
        string extra = Write("b.bin", "second");
        Assert.True(SevenFile.CompressDir(dir + "/all.7z", new List<string> { dir + "/pack" }, new List<string> { extra }));
        // CompressDir is expected to remove its intermediate .pak file once compressing is done.
        Assert.False(File.Exists(dir + "/all.7z.pak"));

        Directory.CreateDirectory(dir + "/out");
        Assert.True(SevenFile.DecompressDir(dir + "/all.7z", dir + "/out"));
        Assert.Equal("first", File.ReadAllText(dir + "/out/a.txt"));
        Assert.Equal("second", File.ReadAllText(dir + "/out/b.bin"));
        Assert.Equal(2, Directory.GetFiles(dir + "/out").Length);
    }

    [Fact]
    public void SevenFileRefusesAnEntryOutsideTheTarget()
    {
        // A hand-written pak whose entry name begins with ../, so extracting it would leave the
        // out folder.
        using (BinaryWriter pak = new BinaryWriter(File.Create(dir + "/evil.pak")))
        {
            pak.Write(1);
            pak.Write("../escaped.txt");
            pak.Write(5);
            pak.Write("/escaped.txt");
            pak.Write(2);
            pak.Write(new byte[] { 1, 2 });
        }
        // Compress treats the pak as any other file, which gives DecompressDir an LZMA stream it
        // will read.
        Assert.True(SevenFile.Compress(dir + "/evil.pak", dir + "/evil.7z"));
        Directory.CreateDirectory(dir + "/out");

        Assert.False(SevenFile.DecompressDir(dir + "/evil.7z", dir + "/out"));
        Assert.False(File.Exists(dir + "/escaped.txt"));
    }

    [Fact]
    public void ZipDirRoundTrip()
    {
        Write("docs/readme.txt", "zip me");
        // A non-ASCII file name checks that entry names survive the zip round-trip; the search
        // below spans subfolders because the test does not fix where loose files land.
        string file = Write("名字.txt", "utf8 name");
        Assert.True(ZipDir.Compress(dir + "/all.zip", new List<string> { dir + "/docs" }, new List<string> { file }));

        Assert.True(ZipDir.Decompress(dir + "/all.zip", dir + "/out"));
        Assert.Equal("zip me", File.ReadAllText(dir + "/out/readme.txt"));
        Assert.Single(Directory.GetFiles(dir + "/out", "名字.txt", SearchOption.AllDirectories));
        Assert.False(ZipDir.Decompress(dir + "/missing.zip", dir + "/out"));
    }

    [Fact]
    public void ZipDirRefusesAnEntryOutsideTheTarget()
    {
        using (ZipArchive zip = ZipFile.Open(dir + "/evil.zip", ZipArchiveMode.Create))
        {
            // A harmless empty entry comes first, so the assertion on fine.txt shows that the
            // whole archive is refused, not only the bad entry.
            zip.CreateEntry("fine.txt");
            using (StreamWriter w = new StreamWriter(zip.CreateEntry("../escaped.txt").Open(), Encoding.UTF8))
                w.Write("x");
        }

        Assert.False(ZipDir.Decompress(dir + "/evil.zip", dir + "/out"));
        Assert.False(File.Exists(dir + "/escaped.txt"));
        Assert.False(File.Exists(dir + "/out/fine.txt"));
    }
}

/*
 * Creates and extracts zip archives through DotNetZip with UTF-8 entry names. Compress adds whole
 * directories and loose files at best compression into a newly created archive. Decompress checks
 * every entry's resolved path against the target directory and only then extracts all entries,
 * silently overwriting existing files. Both log any exception to Unity and return false.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using Ionic.Zip;
using Ionic.Zlib;

public class ZipDir
{
    public ZipDir()
    {
    }

    public static bool Compress(string dstPath, List<string> dirs = null, List<string> files = null)
    {
        try
        {
            if (File.Exists(dstPath))
                File.Delete(dstPath);
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(Encoding.UTF8))
            {
                zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
                if (dirs != null)
                {
                    foreach (string dir in dirs)
                    {
                        zip.AddDirectory(dir);
                    }
                }
                if (files != null)
                {
                    zip.AddFiles(files);
                }
                zip.Save(dstPath);
            }
            return true;
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
            return false;
        }
    }

    public static bool Decompress(string zipFile, string dstPath)
    {
        try
        {
            var options = new ReadOptions()
            {
                Encoding = Encoding.UTF8,
            };
            using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(zipFile, options))
            {
                // dstPath is normalized and given a trailing separator, so a sibling directory
                // such as /out2 cannot pass a StartsWith check against /out.
                string root = Path.GetFullPath(Path.Combine(dstPath, "."));
                if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    root += Path.DirectorySeparatorChar;
                // All entries are checked before ExtractAll runs, so a single entry resolving
                // outside root aborts the extraction before any file is written.
                foreach (ZipEntry entry in zip)
                {
                    string full = Path.GetFullPath(Path.Combine(root, entry.FileName));
                    if (!full.StartsWith(root, StringComparison.Ordinal))
                        throw new Exception("Invalid entry name: " + entry.FileName);
                }
                zip.ExtractAll(dstPath, ExtractExistingFileAction.OverwriteSilently);
            }
            return true;
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
            return false;
        }
    }
}

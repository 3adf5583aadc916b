/*
 * Tests for fetching 7z packs of asset bundles from a stub HTTP server and unpacking them into a
 * persistent folder. One static server per process serves a temp web root: the start files copied
 * from tests/web, plus the packs MakePack writes. Each test runs StartClient to act out a fresh
 * client start, calls ZipBundleCtr.DownLoad for a step, and runs frames until the status is back
 * to 未下载 or an error shows. Results are read from ZipBundleCtr's static fields and from files in
 * the persistent folder, which stays the same across the starts inside one test.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

public class ZipBundleTests
{
    // One server stand-in for the run, serving the start's files and the packs the test makes.
    static readonly string temp = Path.Combine(Path.GetTempPath(), "packs-" + Guid.NewGuid().ToString("N"));
    static StubServer.GameServers server;
    readonly string packs = Path.Combine(temp, "web/packs");
    readonly string persistent = Path.Combine(temp, Guid.NewGuid().ToString("N"));

    public ZipBundleTests()
    {
        string root = TestEngine.Root;
        foreach (string file in new[] { "serverlist.ini", "ipmap.txt", "autoupdate/web/game_start.php" })
        {
            // Makes subfolders such as autoupdate/web before copying. The copy overwrites, so
            // running the constructor again for the next test works.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(temp, "web", file)));
            File.Copy(Path.Combine(root, "tests/web", file), Path.Combine(temp, "web", file), true);
        }
        // Emptied so that each test sees only the packs it makes itself.
        if (Directory.Exists(packs))
            Directory.Delete(packs, true);
        Directory.CreateDirectory(packs);
        if (server == null)
            server = StubServer.GameServers.Start(new[] { "--http", "0", "--root", Path.Combine(temp, "web") });
        // Host points at this test's persistent folder and at the shared server's HTTP port.
        Host.Setup(Path.Combine(root, "Assets"), persistent, "http://127.0.0.1:" + server.HttpPort);
        // The pack folder is taken once per process, as on a device.
        typeof(ZipBundleCtr).GetField("_root", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        // The status and the alert are static, so they are reset for each test.
        ZipBundleCtr.status = ZipBundleCtr.STATUS.未下载;
        App.alart.text = null;
    }

    /// <summary>
    /// Writes a pack of the server as the packer does: each bundle compressed, then all of them
    /// in one file; returns its size.
    /// </summary>
    long MakePack(string pack, params string[] bundles)
    {
        List<string> files = new List<string>();
        foreach (string bundle in bundles)
        {
            // Each bundle starts with "bundle " and its name, so a test can tell which one was
            // unpacked. Each is compressed on its own, then all go into packs/<pack>.7z.
            File.WriteAllText(Path.Combine(temp, bundle), "bundle " + bundle + new string('x', 3000));
            SevenFile.Compress(Path.Combine(temp, bundle), Path.Combine(temp, bundle + ".7z"));
            files.Add(Path.Combine(temp, bundle + ".7z"));
        }
        SevenFile.CompressDir(Path.Combine(packs, pack + ".7z"), null, files);
        return new FileInfo(Path.Combine(packs, pack + ".7z")).Length;
    }

    /// <summary>
    /// A start of the client up to GameInitCtr.init, the frame the background downloads begin.
    /// </summary>
    static void StartClient()
    {
        TestEngine.Reset();
        GameInitCtr.init = false;
        // A device starts once a process: the tasks of the start before are dropped.
        ((IList)typeof(ZipBundleCtr).GetField("backgroundTasks", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        Host.CreateStartObjects();
        // Runs frames until init is set, for at most 300.
        TestEngine.RunUntil(() => GameInitCtr.init, 300);
    }


    string Persistent(string file)
    {
        return Path.Combine(persistent, file);
    }

    [Fact]
    public void DownloadsAndUnpacksThePacksThenSkipsThemOnTheNextStart()
    {
        // The byte count expected later is the sum of the two pack files.
        long size = MakePack("city_base", "ui_main", "ui_city") + MakePack("all_extra", "monster_1");
        StartClient();
        ZipBundleCtr.DownLoad(ZipBundleCtr.STEP.试炼塔);
        TestEngine.RunUntil(() => ZipBundleCtr.status == ZipBundleCtr.STATUS.未下载, 300);

        Assert.Equal(string.Empty, ZipBundleCtr.error);
        Assert.Equal(100, ZipBundleCtr.unpackProgress);
        Assert.Equal(size, ZipBundleCtr.downloadedBytes);
        Assert.StartsWith("bundle ui_city", File.ReadAllText(Persistent("ui_city.assetbundle")));
        Assert.StartsWith("bundle monster_1", File.ReadAllText(Persistent("monster_1.assetbundle")));
        Assert.True(File.Exists(Persistent("ui_main.assetbundle")));
        Assert.Empty(Directory.GetFiles(persistent, "*.7z"));
        string[] local = File.ReadAllLines(Persistent("local_pack_info.txt"));
        Array.Sort(local);
        // Sorted because the file's order is not checked. Pack city_base is listed as
        // "city,base,1".
        Assert.Equal(new[] { "all,extra,1", "city,base,1" }, local);

        // The packs' versions are the local ones now: nothing is fetched, though the server has none.
        Directory.Delete(packs, true);
        StartClient();
        ZipBundleCtr.DownLoad(ZipBundleCtr.STEP.试炼塔);
        // Right after DownLoad, nothing is left to fetch and the unpack is already at 100.
        Assert.Equal(0, ZipBundleCtr.totalBytes);
        Assert.Equal(100, ZipBundleCtr.unpackProgress);
        TestEngine.RunUntil(() => ZipBundleCtr.status == ZipBundleCtr.STATUS.未下载, 300);
        Assert.Equal(string.Empty, ZipBundleCtr.error);
    }

    [Fact]
    public void APackMissingOnTheServerFailsTheDownloadWithItsError()
    {
        StartClient();
        // No pack is made, so the server has nothing for this step.
        ZipBundleCtr.DownLoad(ZipBundleCtr.STEP.主城);
        TestEngine.RunUntil(() => ZipBundleCtr.error != string.Empty, 300);

        Assert.Equal(L.FullLoadingUI_2, ZipBundleCtr.error);
        Assert.Equal(ZipBundleCtr.STATUS.未下载, ZipBundleCtr.status);
        Assert.Equal(0, ZipBundleCtr.downloadedBytes);
        Assert.False(File.Exists(Persistent("local_pack_info.txt")));
        Assert.Null(App.alart.text);
    }

    [Fact]
    public void ACorruptPackFailsToUnpackAndIsFetchedAgainOnTheNextStart()
    {
        MakePack("city_base", "ui_main");
        byte[] good = File.ReadAllBytes(Path.Combine(packs, "city_base.7z"));
        // Cuts the pack to half its length with a range slice.
        File.WriteAllBytes(Path.Combine(packs, "city_base.7z"), good[..(good.Length / 2)]);
        StartClient();
        ZipBundleCtr.DownLoad(ZipBundleCtr.STEP.主城);
        // Reads 50 right after DownLoad, before any frame runs.
        Assert.Equal(50, ZipBundleCtr.unpackProgress);
        TestEngine.RunUntil(() => ZipBundleCtr.error != string.Empty, 300);

        Assert.Equal(L.FullLoadingUI_2, ZipBundleCtr.error);
        Assert.Equal(ZipBundleCtr.STATUS.未下载, ZipBundleCtr.status);
        // The half pack was fetched in full but did not unpack. city is dropped from to_zip.txt
        // and ui_main is not written.
        Assert.Equal(good.Length / 2, ZipBundleCtr.downloadedBytes);
        Assert.DoesNotContain("city", File.ReadAllText(Persistent("to_zip.txt")));
        Assert.False(File.Exists(Persistent("ui_main.assetbundle")));

        // Fetched again on the next start; an unpack that cannot write the pack list fails, and
        // the next start unpacks it again.
        File.WriteAllBytes(Path.Combine(packs, "city_base.7z"), good);
        // A folder at the pack list's path keeps the unpack from writing the list, so that start
        // fails.
        Directory.CreateDirectory(Persistent("local_pack_info.txt"));
        StartClient();
        ZipBundleCtr.DownLoad(ZipBundleCtr.STEP.主城);
        TestEngine.RunUntil(() => ZipBundleCtr.error != string.Empty, 300);
        Assert.Equal(L.FullLoadingUI_2, ZipBundleCtr.error);

        // With the folder gone, the next start unpacks the fetched pack again and writes the list
        // with its one line.
        Directory.Delete(Persistent("local_pack_info.txt"));
        StartClient();
        ZipBundleCtr.DownLoad(ZipBundleCtr.STEP.主城);
        TestEngine.RunUntil(() => ZipBundleCtr.status == ZipBundleCtr.STATUS.未下载, 300);
        Assert.Equal(string.Empty, ZipBundleCtr.error);
        Assert.True(File.Exists(Persistent("ui_main.assetbundle")));
        Assert.Equal(new[] { "city,base,1" }, File.ReadAllLines(Persistent("local_pack_info.txt")));
    }
}

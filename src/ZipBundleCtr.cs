/*
 * Downloads and unpacks the asset-bundle packs listed in a shipped table into the persistent data
 * folder. Awake loads the server table, the local version table and the packs that are downloaded
 * but not yet unpacked. Start fetches outdated packs in the background one at a time, and
 * DownLoad(step) moves a step's packs into a foreground queue that _DownLoad finishes, reporting
 * through status, downloadedBytes and unpackProgress. Each finished download is recorded in
 * to_zip.txt, then unpacked on a worker thread, which writes the pack's version to
 * local_pack_info.txt. Table and file updates lock on localPackInfo.
 */
using System;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using Logic;
using UnityEngine;
using BestHTTP;
using Ionic.Zip;

public class ZipBundleCtr : MonoBehaviour {
	private static ZIP_INFO currNode;

	public enum STEP { 主城, 试炼塔 }
	public enum STATUS { 未下载, 下载中, 下载完成, 下载失败, 解压中, 解压失败, 解压成功, }
	public static ZipBundleCtr instance;

	void Awake() {
		instance = this;
		GetPackInfo();
		GetLocalPackInfo();
		// Must run after the two table loads, because it compares each pending entry with both the
		// local and the server version.
		GetUnzipFiles();
	}
	
	IEnumerator Start() {
		while (!GameInitCtr.init) yield return null;

		// The 试炼塔 step gathers both the city and all groups, so the background list covers every
		// pack that either step could ask for at this moment.
		var items = CollectFiles(STEP.试炼塔);
		foreach (var item in items) {
			var task = new DOWNLOAD_TASK();
			task.file = item;
			// A pack already listed in to_zip.txt finished downloading in an earlier run, so it is
			// marked done and only waits to be unpacked.
			if (toZipFiles.ContainsKey(item.flag) && toZipFiles[item.flag].ContainsKey(item.classify)) task.downloadOk = true;
			backgroundTasks.Add(task);
		}
		
		var serverInfo = Logic.GameSetting.RecommendServer;
		bool canDownLoad = false;
		ResourceM.ResetBundlePath();
		if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork
			|| (serverInfo != null && serverInfo.ContainsKey("3g") && serverInfo["3g"] == "1")) {
		}
		canDownLoad = true;

		/* 下载后台的包内容 */
		if (canDownLoad) {
			foreach (var task in backgroundTasks) {
				while (status != ZipBundleCtr.STATUS.未下载) yield return null;
				if (!task.Download()) {
					App.alart.Show(L.FullLoadingUI_6); // 建议检查网络连接或稍后再次尝试进入游戏
					GameInitCtr.AutoQuit(5000f);
					yield break;
				}
				while (!task.downloadOk && task.downloadedBytes != -1) yield return null;
				if (!task.downloadOk) continue;
				Debug.Log("后台资源" + task.fileName + "下载完毕");

				// Background unpacking starts only when memSize is above 700 and there is more
				// than one processor. Otherwise the pack stays downloaded until a foreground run
				// unzips it.
				if (PhoneCache.memSize > 700 && PhoneCache.processorCount > 1) task.Unzip(true);
			}
			Debug.Log("后台资源全部下载完毕了");
		}

		var ws = "";
		// Waits for every background task to report ok, whether it was unpacked here or by
		// _DownLoad, before the timing summary is built.
		foreach (var task in backgroundTasks) while (task.unpackOk != "ok") yield return null;
		foreach (var task in backgroundTasks) {
			ws += string.Format("{0}({1},{2},{3}", task.fileName, task.downloadedBytes, task.downTime, task.unpackTime);
			Debug.Log(string.Format("{0}(size:{1}, 下载:{2}, 解压:{3}", task.fileName, task.downloadedBytes, task.downTime, task.unpackTime));
		}
		if (!string.IsNullOrEmpty(ws)) {
			// The summary is sent as a URL-escaped query parameter, and the response is not
			// inspected.
			var w = new WWW("http://res.imd.wellevel.com/stat.php?c=" + WWW.EscapeURL(ws));
			yield return w;
		}
	}

	/* 收集要处理的文件 */
	private static List<ZIP_INFO> CollectFiles(STEP step)
	{
		// Skips packs whose local version already equals the listed version. GetLocalVer returns
		// -2 when no local record exists, so such packs count as outdated.
		var ret = new List<ZIP_INFO>();
		
		// 公共的地方
		if (ZipBundleCtr.packInfo.ContainsKey("city")) {
			foreach (var item in ZipBundleCtr.packInfo["city"]) {
				if (GetLocalVer(item.flag, item.classify) == item.ver) {
					Debug.Log(string.Format("忽略文件：{0}_{1}", item.flag, item.classify));
					continue;
				}
				ret.Add(item);
			}
		}
		
		// 一次性下载更多
		if (step == STEP.试炼塔 && ZipBundleCtr.packInfo.ContainsKey("all")) {
			// Only the 試煉塔 step adds the all group on top of city.
			foreach (var item in ZipBundleCtr.packInfo["all"]) {
				if (GetLocalVer(item.flag, item.classify) == item.ver) {
					Debug.Log(string.Format("忽略文件：{0}_{1}", item.flag, item.classify));
					continue;
				}
				ret.Add(item);
			}
		}
		return ret;
	}
	
	public static STEP step = STEP.主城;
	/// <summary>
	/// Only 未下載, 下載中 and 解壓中 are assigned in this code, all by _DownLoad, which resets to 未下載 when
	/// it finishes or fails.
	/// </summary>
	public static STATUS status = STATUS.未下载;
	public static string error = string.Empty;
	public static string clue = string.Empty;
	/// <summary>
	/// Filled by _DownLoad from the table sizes of the foreground tasks.
	/// </summary>
	public static int totalBytes = 0;
	/// <summary>
	/// Sums foreground tasks only, leaving out -1 (not started or failed).
	/// </summary>
	public static long downloadedBytes {
		get {
			var ret = 0L;
			foreach (var item in ZipBundleCtr.tasks) if (item.downloadedBytes > 0) ret += item.downloadedBytes;
			return ret;
		}
	}
	/// <summary>
	/// Percentage of foreground tasks unpacked. For example, 3 of 4 ok gives 75. A single
	/// unfinished task reports 50 instead of 0, and an empty queue reports 100.
	/// </summary>
	public static int unpackProgress {
		get {
			if (ZipBundleCtr.tasks.Count == 0) return 100;
			var ret = 0;
			foreach (var item in ZipBundleCtr.tasks) if (item.unpackOk == "ok") ret ++;
			return (ret == 0 && ZipBundleCtr.tasks.Count == 1) ? 50 : (ret * 100 / ZipBundleCtr.tasks.Count);
		}
	}
 
	/// <summary>
	/// flag to packs from the shipped table, with server version and size.
	/// </summary>
	private static Dictionary<string, List<ZIP_INFO>> packInfo = new Dictionary<string, List<ZIP_INFO>>();
	/// <summary>
	/// flag to the versions last unpacked on this device, stored in local_pack_info.txt. This
	/// instance is also the lock object for every table and file update.
	/// </summary>
	private static Dictionary<string, List<ZIP_INFO>> localPackInfo = new Dictionary<string, List<ZIP_INFO>>();
	/// <summary>
	/// flag, then classify, to packs that are downloaded but not unpacked, stored in to_zip.txt.
	/// </summary>
	private static Dictionary<string, Dictionary<string, ZIP_INFO>> toZipFiles = new Dictionary<string, Dictionary<string, ZIP_INFO>>();

	private class ZIP_INFO {
		public string flag;
		public string classify;
		public int ver;
		public int size;
	}

	/// <summary>
	/// One pack's state. downloadedBytes is -1 before starting and after a failure, and otherwise
	/// counts bytes written. unpackOk goes from empty to doing, then to ok or fail.
	/// </summary>
	private class DOWNLOAD_TASK {
		public ZIP_INFO file;
		public bool downloadOk;
		public long downloadedBytes = -1;
		public int downTime;
		public int unpackTime;
		public string unpackOk = string.Empty;
		public bool background = true;
		private int start;
		/// <summary>
		/// Slashes in classify are flattened. For example, flag a with classify b/c gives a_b_c and
		/// the archive a_b_c.7z.
		/// </summary>
		public string fileName { get { return string.Format("{0}_{1}", file.flag, file.classify.Replace("/", "_")); }}
		public string zipFile { get { return fileName + ".7z"; }}

		/// <summary>
		/// Fragments are appended to the archive, so leftover data from an earlier attempt has to
		/// be deleted first.
		/// </summary>
		private void AssureFile()
        {
			// 删除可能存在的文件
			if (File.Exists(ZipBundleCtr.root + "/" + zipFile)) File.Delete(ZipBundleCtr.root + "/" + zipFile);
			Debug.Log("下载路径：" + ZipBundleCtr.root + "/" + zipFile);
		}

		/// <summary>
		/// Returns true without restarting when the pack is done or already streaming. Returns
		/// false only when the old archive cannot be removed.
		/// </summary>
		public bool Download() {
			if (downloadOk) {
				Debug.LogWarning("文件已经下载完毕了，不要重复下载：" + fileName);
				return true;
			}
			if (downloadedBytes != -1) {
				Debug.LogWarning("文件已经开始下载了，不要重复下载：" + fileName);
				return true;
			}
			try {
				AssureFile();
			}
			catch  (Exception ex) {
				Debug.LogWarning(ex.ToString());
				return false;
			}

			start = Logic.GameUtil.Tick;
			downloadedBytes = 0;
			downloadOk = false;
			unpackOk = string.Empty;
			var filePath = ResourceM.AssetbundleBaseURL + zipFile;
            // Streams in 10 KB fragments with caching off. OnfragmentDownloaded receives each
            // batch and the final result.
            HTTPManager.SendRequest(new HTTPRequest(new Uri(filePath), OnfragmentDownloaded) { DisableCache = true, UseStreaming = true, StreamFragmentSize = 1024 * 10 });
			return true;
		}

		/// <summary>
		/// Starts nothing while unpacking is doing or ok, but may run again after fail. Work runs
		/// on a new thread, at lowest priority as a background thread when asked, and any exception
		/// sets fail.
		/// </summary>
		public bool Unzip(bool isBackground = false) {
			if (unpackOk == "doing" || unpackOk == "ok") {
				Debug.Log("已经在解压中或者已经解压完毕了，不要重复解压");
				return true;
			}
			start = Logic.GameUtil.Tick;
			unpackOk = "doing";
			var thread = new Thread(() => {
				try {
					_Unzip();
				}
				catch (Exception ex) {
					Debug.LogError(ex.ToString());
					unpackOk = "fail";
				}
			});
			if (isBackground) {
				thread.IsBackground = true;
				thread.Priority = ThreadPriority.Lowest;
			}
			thread.Start();
			return true;
		}
		private void _Unzip(){
			// The tick suffix gives each attempt its own temporary folder.
			var tmpPath = string.Format("{0}/{1}{2}", ZipBundleCtr.root, fileName, Logic.GameUtil.Tick);
			if (Directory.Exists(tmpPath)) Directory.Delete(tmpPath, true);
			Directory.CreateDirectory(tmpPath);
			// The download is a .7z that holds further .7z files. The outer archive is unpacked
			// into the temporary folder first.
			if (!SevenFile.DecompressDir(string.Format("{0}/{1}", ZipBundleCtr.root, zipFile), tmpPath)) {
				unpackOk = "fail";
				lock (ZipBundleCtr.localPackInfo) {
					// On failure the pack is dropped from the pending list and the file is
					// rewritten, so a later launch downloads it again instead of only unpacking
					// it.
					if (ZipBundleCtr.toZipFiles.ContainsKey(file.flag)) ZipBundleCtr.toZipFiles[file.flag].Remove(file.classify);
					if (ZipBundleCtr.toZipFiles.ContainsKey(file.flag) && ZipBundleCtr.toZipFiles[file.flag].Count == 0) ZipBundleCtr.toZipFiles.Remove(file.flag);
					ZipBundleCtr.UpdateUnzipFiles();
				}
				return;
			}

			foreach (var filePath in Directory.GetFiles(tmpPath, "*.7z", SearchOption.AllDirectories)) {
				// Each inner archive becomes root/<name>.assetbundle.
				if (!SevenFile.Decompress(filePath, string.Format("{0}/{1}.assetbundle", ZipBundleCtr.root, Path.GetFileNameWithoutExtension(filePath)))) {
					unpackOk = "fail";
					lock (ZipBundleCtr.localPackInfo) {
						if (ZipBundleCtr.toZipFiles.ContainsKey(file.flag)) ZipBundleCtr.toZipFiles[file.flag].Remove(file.classify);
						if (ZipBundleCtr.toZipFiles.ContainsKey(file.flag) && ZipBundleCtr.toZipFiles[file.flag].Count == 0) ZipBundleCtr.toZipFiles.Remove(file.flag);
						ZipBundleCtr.UpdateUnzipFiles();
					}
					return;
				}
			}

			lock (ZipBundleCtr.localPackInfo) {
				// Records the version, which rewrites local_pack_info.txt, and clears the pending
				// entry. It then deletes the archive and temporary folder, and only then sets ok,
				// so anything waiting sees ok after the files are in place.
				ZipBundleCtr.UpdateLocalVer(file.flag, file.classify, file.ver);

				if (ZipBundleCtr.toZipFiles.ContainsKey(file.flag)) ZipBundleCtr.toZipFiles[file.flag].Remove(file.classify);
				if (ZipBundleCtr.toZipFiles.ContainsKey(file.flag) && ZipBundleCtr.toZipFiles[file.flag].Count == 0) ZipBundleCtr.toZipFiles.Remove(file.flag);
				ZipBundleCtr.UpdateUnzipFiles();

				File.Delete(string.Format("{0}/{1}", ZipBundleCtr.root, zipFile));
				Directory.Delete(tmpPath, true);
				unpackOk = "ok";
				unpackTime = Logic.GameUtil.Tick - start;
			}
		}

		private void OnfragmentDownloaded(HTTPRequest req, HTTPResponse resp)
        {
			// A failed response sets -1, which both waiting loops treat as failure.
			if (resp == null || !resp.IsSuccess)
            {
                downloadedBytes = -1;
				Debug.LogError("下载文件" + fileName + "失败");
                return;
			}

			List<byte[]> fragments = resp.GetStreamedFragments();
           
			// Write out the downloaded data to a file. This only partial file!
			if (fragments != null)
				using (FileStream fs = new FileStream(ZipBundleCtr.root + "/" + zipFile, FileMode.Append)) {
					for (int i = 0; i < fragments.Count; ++i) {
						var data = fragments[i];
						try{
							fs.Write(data, 0, data.Length);
							downloadedBytes += data.Length;
						}
						catch (Exception ex) {
                            downloadedBytes = -1;
							Debug.LogError(ex.ToString());
                            return;
						}
					}
					fs.Flush();
					fs.Close();
				}

			// If we are finished downloading, we record the file to be unpacked.
			if (resp.IsStreamingFinished)
            {
				// The pack is recorded in to_zip.txt before downloadOk is set, so a restart after
				// this point skips the download and only unpacks.
				try {
					lock (ZipBundleCtr.localPackInfo) {
						if (!ZipBundleCtr.toZipFiles.ContainsKey(file.flag)) ZipBundleCtr.toZipFiles[file.flag] = new Dictionary<string, ZIP_INFO>();
						ZipBundleCtr.toZipFiles[file.flag][file.classify] = file;
						ZipBundleCtr.UpdateUnzipFiles();
					}
					downloadOk = true;
					downTime = Logic.GameUtil.Tick - start;
				}
				catch (Exception ex) {
					Debug.LogError(ex.ToString());
					downloadedBytes = -1;
				}
            }
        }
	}


	#region 下载解压资源
	private static List<DOWNLOAD_TASK> tasks = new List<DOWNLOAD_TASK>();
	private static List<DOWNLOAD_TASK> backgroundTasks = new List<DOWNLOAD_TASK>();
	/// <summary>
	/// Returns false without an instance, and true if a run is already active. Otherwise it fills
	/// tasks with the background tasks that match this step's packs and marks them foreground. A
	/// pack missing from backgroundTasks is not queued.
	/// </summary>
	public static bool DownLoad(STEP step) {
        Debug.Log("**** 下载阶段资源包：" + step);
		if (instance == null) return false;
		if (status != ZipBundleCtr.STATUS.未下载) return true;
		tasks.Clear();

		/* 分析出需要下载的资源 */
		var willTaksFiles = CollectFiles(step);

		/* 从已经下载的任务中找到需要执行的任务 */
		foreach (var file in willTaksFiles) {
			foreach (var task in backgroundTasks) {
				if (task.file.classify == file.classify && task.file.flag == file.flag) {
					tasks.Add(task);
					task.background = false;
					break;
				}
			}
		}
		error = string.Empty;
		ZipBundleCtr.step = step;
		// StartCoroutine runs _DownLoad up to its first yield before returning, so the result
		// reflects the status set by that first step.
		instance.StartCoroutine(instance._DownLoad());
		return status == ZipBundleCtr.STATUS.下载中 || status == ZipBundleCtr.STATUS.解压中;
	}

    /*退出登录*/
    private void Logout()
    {
        ReconnectCtr.normalDisconnect = true;
        if (Sdk3rd.instance != null && SdkBase.is3rd)
        {
            Sdk3rd.instance.Logout();
        }
        Logic.Operation.CmdLogout.Go();   
    }

	/* 清理缓存 */
	public static void ClearCache() {
		// Only the file is removed. localPackInfo in memory keeps its versions until
		// GetLocalPackInfo runs again.
		if (File.Exists(ZipBundleCtr.root + "/local_pack_info.txt")) File.Delete(ZipBundleCtr.root + "/local_pack_info.txt");
	}

	private void ErrorClue(){
		// Uses the free-space message when FreeDist is above 0 and below 285, and the generic text
		// otherwise.
		if (PhoneTool.FreeDist < 285 && PhoneTool.FreeDist > 0) error = string.Format(L.FullLoadingUI_5, PhoneTool.FreeDist);
		else error = L.FullLoadingUI_2;
	}

	/*下载任务计划表*/
	private IEnumerator _DownLoad() {
		totalBytes = 0;
        // For example, sizes 300 and 500 give 800.
        foreach (var task in tasks) totalBytes += task.file.size;
        foreach (var task in tasks)
        {
            // Skips finished packs. A pack still streaming in the background is just awaited,
            // because Download returns true without restarting it.
            if (task.downloadOk) continue;
            ZipBundleCtr.status = ZipBundleCtr.STATUS.下载中;
            if (!task.Download())
            {
                App.alart.Show(L.FullLoadingUI_6); // 建议检查网络连接或稍后再次尝试进入游戏
                GameInitCtr.AutoQuit(5000f);
                yield break;
            }

            while (!task.downloadOk)
            {
                if (task.downloadedBytes == -1)
                {
                    ErrorClue();
                    // Resetting to 未下載 allows DownLoad to be called again and lets Start's
                    // background loop continue.
                    ZipBundleCtr.status = ZipBundleCtr.STATUS.未下载;
                    yield break;
                }
                yield return null;
            }   

        }
    
		Debug.Log("资源下载完毕，开始解压");
        ZipBundleCtr.status = ZipBundleCtr.STATUS.解压中;

		// Waits 1 s, then starts each unzip on its own thread 0.1 s apart.
		yield return new WaitForSeconds(1);
		foreach (var task in tasks) {
			if (!task.downloadOk || task.unpackOk == "ok") continue;
			task.Unzip();
			yield return new WaitForSeconds(0.1f);
		}
       

        foreach (var task in tasks) {
			if (!task.downloadOk || task.unpackOk == "ok") continue;
			yield return null;
			while (task.unpackOk != "ok") {
				// Any fail ends the run with the error text set.
				if (task.unpackOk == "fail") {
					ErrorClue();
					ZipBundleCtr.status = ZipBundleCtr.STATUS.未下载;
                    yield break;
				}
				yield return null;
			}
			Debug.Log(string.Format("{0}解压完毕", task.fileName));
		}
        
        // Marks the run finished and releases the background loop.
        ZipBundleCtr.status = ZipBundleCtr.STATUS.未下载;
    }
    #endregion

    #region 包管理器
    public static string root
    {
        get
        {
            // Awake's GetLocalPackInfo fills this cache on the main thread before any unzip thread
            // reads root.
            if (_root != null) return _root;
            return _root = Application.persistentDataPath;
        }
    }

	public static string assetbundlePath {
		get {
			return string.Format("file://{0}/", Application.persistentDataPath);
		}
	}
    private static string _root = null;
	private static void GetPackInfo() {
		packInfo.Clear();
		// Each line is flag,classify,version,size. A version of -1 takes ResourceM.ver.
		foreach (var l in FileUtil2.ReadResourceLines("etc/game/pack_bundle_info")) {
			var ss = Logic.GameUtil.Explode(l, ",");
			if (!packInfo.ContainsKey(ss[0])) packInfo[ss[0]] = new List<ZIP_INFO>();
			var item = new ZIP_INFO();
			item.flag = ss[0];
			item.classify = ss[1];
			item.ver = System.Convert.ToInt32(ss[2]);
			if (item.ver == -1) item.ver = ResourceM.ver;
			item.size = System.Convert.ToInt32(ss[3]);
			packInfo[ss[0]].Add(item);
		}
	}

	private static void GetUnzipFiles() {
		toZipFiles.Clear();
		if (!File.Exists(ZipBundleCtr.root + "/to_zip.txt")) {
			return;
		}
		// Each line is flag,classify,version. Entries already installed at that version, or no
		// longer matching the server version, are dropped.
		foreach (var l in File.ReadAllLines(ZipBundleCtr.root + "/to_zip.txt")) {
			var ss = Logic.GameUtil.Explode(l, ",");
			var flag = ss[0];
			var classify = ss[1];
			var ver = System.Convert.ToInt32(ss[2]);

			var fileName = string.Format("{0}_{1}", flag, classify.Replace("/", "_"));
			if (GetLocalVer(fileName) == ver) continue;
			if (GetServerVer(fileName) != ver) continue;//更新了列表
			if (!toZipFiles.ContainsKey(flag)) toZipFiles[flag] = new Dictionary<string, ZIP_INFO>();
			var item = new ZIP_INFO();
			item.classify = classify;
			item.ver = ver;
			item.size = 0;
			toZipFiles[flag][classify] = item;
		}
	}

	/// <summary>
	/// Rewrites to_zip.txt in full. Every caller here holds the localPackInfo lock.
	/// </summary>
	private static void UpdateUnzipFiles() {
		var content = string.Empty;
		foreach (var flag in toZipFiles.Keys)
			foreach (var classify in toZipFiles[flag].Keys)
				content += string.Format("{0},{1},{2}\n", flag, classify, toZipFiles[flag][classify].ver);
		File.WriteAllText(ZipBundleCtr.root + "/to_zip.txt", content);
	}

	private static void GetLocalPackInfo() {
		localPackInfo.Clear();
		if (!File.Exists(ZipBundleCtr.root + "/local_pack_info.txt")) return;
		foreach (var l in File.ReadAllLines(ZipBundleCtr.root + "/local_pack_info.txt")) {
			var ss = Logic.GameUtil.Explode(l, ",");
			if (!localPackInfo.ContainsKey(ss[0])) localPackInfo[ss[0]] = new List<ZIP_INFO>();
			var item = new ZIP_INFO();
			item.flag = ss[0];
			item.classify = ss[1];
			item.ver = System.Convert.ToInt32(ss[2]);
			localPackInfo[ss[0]].Add(item);
		}
	}

	/// <summary>
	/// Rewrites the whole file as flag,classify,version lines, taking flag from the dictionary key.
	/// </summary>
	private static void UpdateLocalPackInfo() {
		var content = string.Empty;
		foreach (var s in localPackInfo.Keys) {
			foreach (var item in localPackInfo[s]) content += string.Format("{0},{1},{2}\n", s, item.classify, item.ver);
		}
		File.WriteAllText(ZipBundleCtr.root + "/local_pack_info.txt", content);
	}

	private static int GetLocalVer(string s, string classify) {
		if (!localPackInfo.ContainsKey(s)) return -2;
		foreach (var item in localPackInfo[s]) if (item.classify.Equals(classify)) return item.ver;
		return -2;
	}

	/// <summary>
	/// Updates or adds the record, then saves the whole table.
	/// </summary>
	private static void UpdateLocalVer(string s, string classify, int ver) {
		if (!localPackInfo.ContainsKey(s)) localPackInfo[s] = new List<ZIP_INFO>();
		ZIP_INFO item = null;
		foreach (var i in localPackInfo[s]) {
			if (i.classify.Equals(classify)) {
				item = i;
				break;
			}
		}
		if (item == null) {
			item = new ZIP_INFO();
			item.classify = classify;
			item.ver = ver;
			localPackInfo[s].Add(item);
		}
		else {
			item.ver = ver;
		}
		UpdateLocalPackInfo();
	}

	/// <summary>
	/// Matches by flattened file name across every flag. Returns -99 when no pack matches, the same
	/// as the local lookup below.
	/// </summary>
	private static int GetServerVer(string fileName) {
		foreach (var flag in packInfo.Keys) {
			foreach (var item in packInfo[flag]) {
				if (fileName == string.Format("{0}_{1}", flag, item.classify.Replace("/", "_"))) {
					return item.ver;
				}
			}
		}
		return -99;
	}

	private static int GetLocalVer(string fileName) {
		foreach (var flag in localPackInfo.Keys) {
			foreach (var item in localPackInfo[flag]) {
				if (fileName == string.Format("{0}_{1}", flag, item.classify.Replace("/", "_"))) {
					return item.ver;
				}
			}
		}
		return -99;
	}
    #endregion
}

/*
 * Abstract base for a third-party login SDK component; each subclass names its platform through
 * Platform(). Login asks the Android activity to log in, and the platform reports back through
 * OnLoginResult with uid, token and nick. Connect runs _Connect, which waits for a token, sends
 * the account to the login server and keeps the button grayed while connected. Per-platform
 * settings come from config3rd.ini in streaming assets, parsed once into a static table keyed by
 * section name; config returns null for a platform without a section.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.Operation;
using Logic.LPC;

public abstract class SdkBase:MonoBehaviour
{
    public abstract string Platform();
	[System.NonSerialized]
	public string token = String.Empty;
    [System.NonSerialized]
    public string userId = String.Empty;
    [System.NonSerialized]
    public string account = String.Empty;
    [System.NonSerialized]
    public string password = String.Empty;
    public Dictionary<string, string> loginInfos = new Dictionary<string, string>();

    /// <summary>
    /// Starts as true, so the SDK counts as initialised before OnInitResult is ever called.
    /// </summary>
    bool _bInit = true;
	public virtual bool bInit {
		get { return _bInit; }
		set { _bInit = value; }
	}
	
	public virtual void Init() {
        try
        {
            // TalkingData starts only when the platform section has both td_key and td_channel;
            // any exception here is swallowed.
            if (config != null && config.ContainsKey("td_key") && config.ContainsKey("td_channel"))
            {
                TalkingDataGA.OnStart(config["td_key"], config["td_channel"]);
            }
        }
        catch { }		
	}
	
	public virtual bool IsLogin() {
		if(!bInit) return false;
        return !String.IsNullOrEmpty(token);
	}
	
	/// <summary>
	/// Clears the previous identity first, so IsLogin stays false until OnLoginResult supplies a
	/// new token.
	/// </summary>
	public virtual void Login() {
        if (!bInit)
        {
            return ;
        }
        token = string.Empty;
        userId = string.Empty;
        account = string.Empty;
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
        jo.Call("login");
	}
	
	public virtual void Relogin() {
        if (!bInit)
        {
            return;
        }
        token = string.Empty;
        userId = string.Empty;
        account = string.Empty;
	}
	
	public virtual void Logout() {
	}
	
	/// <summary>
	/// Allows a charge only while in game; amount is not checked.
	/// </summary>
	public virtual bool Charge(int amount) {
        if (!ME.isInGame) return false;
		return true;
    }
	
	public virtual void EnterPlatform() {
	}
	
	public virtual bool HasUserCenter() {
		return false;
	}

    protected virtual LPCValue GetExtra()
    {
        return Operation.PackArgs("client", Login3rdUI.Platform, "token", token, "3rdplatform", Platform());
    }

    public virtual string GetSendAccount()
    {
        return userId;
    }

	public virtual void Connect(GameObject button, bool relogin = false) {
		Coroutine.DispatchService(_Connect(button, relogin), button);
	}
	
	IEnumerator _Connect(GameObject button, bool relogin) {
        Sdk3rd.RecordLoginPlatform(string.Empty);
		if(!relogin) Login();
        else Relogin();
		
		int startTick = GameUtil.Tick;
        // Polls each frame until IsLogin turns true or 120000 ticks have passed. During the first
        // 5000 ticks StopGray is called on every pass.
        while (GameUtil.Tick - startTick < 120000)
        {
            if (GameUtil.Tick - startTick < 5000) {
				GrayCtr.StopGray(button);
			}
		
			if(!IsLogin()) yield return null;
			else break; 
		}
	
		GrayCtr.StopGray(button);
		
		if(!IsLogin()) {
			PhoneTool.OnLogin(string.Format("登录{0}帐号失败", Platform()));
			yield break;
		}
		
		PhoneTool.OnLogin(string.Format("登录到游戏服务器({0})", Platform()));
		string ip = GameSetting.GetAAAIp();
		int port = GameSetting.GetAAAPort();
		// Debug builds send an empty version string instead of App.ver.
		CmdLoginAAA.Go(GetSendAccount(), password, ip, port, App.debug ? string.Empty : App.ver, GetExtra());
		
		GrayCtr.StartGray(button);
		// After the send, the button stays gray for 3000 and then for as long as the connection is
		// up, and is released once it drops.
		yield return new WaitForMSeconds(3000);
		while (Communicate.IsConnected()) {
			yield return null;
		}
	
		GrayCtr.StopGray(button);
	}

    public virtual void OnInitResult(string r) {
		bInit = true;
	}

    /// <summary>
    /// Splits r on &amp; into key=value pairs, with the value being everything after the first =.
    /// For example, uid=42&amp;token=a=b gives userId 42 and token a=b. Every pair is also stored
    /// in loginInfos, and a repeated key keeps its last value.
    /// </summary>
    public virtual void OnLoginResult(string r) {
        Debug.LogWarning("登录完成，返回结果：" + r);
		string[] ss = GameUtil.Explode(r, "&");
		foreach(var s in ss) {
			var p = s.IndexOf("=");
			var k = s.Substring(0, p);
			var v = s.Substring(p + 1);
            if (k == "uid") userId = v;
			if(k=="token") token = v;
            if (k == "nick") account = v;
            loginInfos[k] = v;
		}
	}
	
	/// <summary>
	/// In game, outside the Login scene and not loading, it logs out through CmdLogout with
	/// normalDisconnect set. Otherwise it only disconnects once loading ends. The token is cleared
	/// in both cases.
	/// </summary>
	public virtual void OnLogout(string r) {
        if(ME.isInGame && SceneM.currScene!="Login" && !SceneM.IsLoading) {
			Debug.Log("帐号注销了，退回到登录页面");
			ReconnectCtr.normalDisconnect=true;
			CmdLogout.Go();
		}
		else {
			Coroutine.DispatchService(DelayLogout());
		}
		token = string.Empty;
	}
	
	IEnumerator DelayLogout() {
		while(SceneM.IsLoading)
			yield return null;
		yield return new WaitForMSeconds(100);
		Communicate.Disconnect();
	}
	
	public bool HasForum() {
		if(config==null)
			return false;
		if(config.ContainsKey("forum") && !string.IsNullOrEmpty(config["forum"])) {
			return true;
		}
		return false;
	}
	
	public void OpenForum() {
		if(!HasForum())
			return;
		Application.OpenURL(config["forum"]);
	}

	public Dictionary<string, string> config {
		get { return GetConfig(Platform()); }
	}

    /// <summary>
    /// Builds an id from a new GUID without dashes, prefixed by the config detail key. A value of 0
    /// gives the GUID alone, 1 gives serverID_GUID, and any other value gives serverID_user_GUID,
    /// where user falls back to the stored account name when userId is empty.
    /// </summary>
    public virtual string detailId {
        get {
            var s = Guid.NewGuid().ToString();
            s = s.Replace("-", string.Empty);
            if (config["detail"] == "0") return s;
            if (config["detail"] == "1") return string.Format("{0}_{1}", ME.serverID, s);
            return string.Format("{0}_{1}_{2}", ME.serverID, string.IsNullOrEmpty(userId) ? Communicate.AccountInfo.Query<string>("account", string.Empty) : userId, s);
        }
    }

    public static bool is3rd { get { return true; } }

    static Dictionary<string, Dictionary<string, string>> _config = null;
    public static void InitConfig() {
        _config = IniFile.ReadWholeIni(FileUtil2.ReadFile(Application.streamingAssetsPath + "/config3rd.ini"));
    }

    /// <summary>
    /// Loads the ini on first use and returns a new list of its section names, so callers can
    /// change the list without touching the table.
    /// </summary>
    public static List<string> AllConfigKey {
        get {
            if (_config == null) InitConfig();
            return new List<string>(_config.Keys);
        }
    }

    public static Dictionary<string, string> GetConfig(string platform) {
        if (_config == null) InitConfig();
        if (!_config.ContainsKey(platform)) return null;
        return _config[platform];
    }

    public virtual void OnEvent(string type, string value)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
        jo.Call("OnEvent", type, value);
        
    }

    public virtual void OnPurchase(string name, string price, string currencyType, int num)
    {
        
    }
}

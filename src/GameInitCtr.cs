/*
 * Drives game startup. Awake checks whether the dynamic font really renders glyphs, then starts
 * three downloads in parallel: the server list, the domain-to-IP list and the creation-limit
 * value. Start runs Init, which waits for the common SDK, loads fonts, instantiates the GameConfig
 * prefab, and initialises built-in resources and App. It then waits for App, Pool.instance and the
 * server list before setting the static init flag. Progress lines go to Scheduler's log and client
 * log points 101 to 105. A failed server-list or IP-list download shows an alert and calls
 * AutoQuit(5000), which needs the instance stored in Awake.
 */
using UnityEngine;
using System;
using System.Collections;
using Logic.Operation;

/// <summary>
/// 游戏启动初始化
/// </summary>
public class GameInitCtr : MonoBehaviour {
    private static GameInitCtr instance;
    public static bool init;
    public static string IpMapDomain = string.Empty; //域名对应的ip list
    public bool serverlistGot;
    /// <summary>
    /// Holds a bit mask whose default of 63 has the low six bits set; it is overwritten only by the
    /// ret field of the start-up request.
    /// </summary>
    public static int iCanCreateMummy = 63; //能创建几个绯妖(1表示能创建、3表示只能创两个、7代表只能创建三个、以此类推                                                               

    void Awake() {
        Scheduler.Add("游戏初始化开始");
        instance = this;
        CheckFont();
        StartCoroutine(LoadServerList());
        StartCoroutine(LoadIpMapDomainList());
        StartCoroutine(CheckCanCreateMummy());
    }

    void Start() {
        StartCoroutine(Init());
    }

    /// <summary>
    /// Requests a sample string's glyphs into the dynamic font texture, then scans that texture's
    /// pixels. Any pixel with non-zero alpha proves glyphs were rasterised, so dynamic fonts are
    /// enabled and the fonts are switched; an all-transparent texture leaves dynamicFont false.
    /// </summary>
    void CheckFont() {
        Scheduler.Add("开始确认本机使用的字体");
        App.dynamicFont = false;
        UIFont dynamicUIFont = (Resources.Load("font/font_dynamic") as GameObject).GetComponent<UIFont>();
        dynamicUIFont.dynamicFont.RequestCharactersInTexture(L.ACTIVITYUI_MENU_1);
        Texture2D casheTexture = (Texture2D)dynamicUIFont.dynamicFont.material.mainTexture;
        Color tmpColor;
        Color[] pixels = casheTexture.GetPixels();
        UnityEngine.Debug.Log("length = " + pixels.Length);
        for (var i = 0; i < pixels.Length; i++) {
            tmpColor = pixels[i];
            if (tmpColor.a != 0) {
                App.dynamicFont = true;
                break;
            }
        }
        UnityEngine.Debug.Log("是否可以使用动态字体 ： " + App.dynamicFont);
        if (App.dynamicFont) {
            FontSwitchCtr.SwitchFont();
        }
        Scheduler.Add("字体确认完毕");
    }

/// <summary>
/// Each wait polls once per frame, so later steps can rely on the SDK being ready and on App and
/// Pool being initialised before init becomes true.
/// </summary>
IEnumerator Init() {
        QCCommonSDK.CheckSupport();
        yield return null;
	    while (!QCCommonSDK.IsInitFinished())
        {
		    yield return null;
	    }
	    yield return new WaitForSeconds(0.5f);
        ClientLogUtil.Log(101);

        Scheduler.Add("开始加载字体");
        App.artFont = (Resources.Load("font/artfont") as GameObject).GetComponent<UIFont>();
        FontSwitchCtr.SwitchFont();
        yield return null;
        yield return null;
        Scheduler.Add("字体加载结束");
        ClientLogUtil.Log(102);

        Scheduler.Add("开始加载配置");
        GameObject prefab = ResourceLoader<GameObject, DefaultParser>.RawObject(@"etc/GameConfig");
        Instantiate(prefab);
        Scheduler.Add("加载配置完成");
        ClientLogUtil.Log(103);

        Scheduler.Add("内置资源初始化开始");
        BuiltinResourceM.Init();
        ClientLogUtil.Log(104);

        Scheduler.Add("App初始化开始");
        App.Init();
        Scheduler.Add("App初始化完成");
        StartCoroutine(LoadSDK());

        while (!App.IsInit) yield return null;
        // Pool.Init is called only after Pool.instance has been assigned, and the loop checks
        // again every frame until it is.
        while (Pool.instance == null) {
            yield return null;
        }
        Pool.Init();

        while (!serverlistGot) yield return null;
        Scheduler.Add("服务器列表获取完毕");
        ClientLogUtil.Log(105);

        init = true;
        Scheduler.Add("游戏初始化全部完成");
        ADSupport.ActivateAD("init", string.Empty, string.Empty, string.Empty);
    }

    /// <summary>
    /// Appends App.ver as the ver query parameter. On success the body goes to ServerListM.Set, and
    /// serverlistGot releases the wait in Init.
    /// </summary>
    IEnumerator LoadServerList() {
        Scheduler.Add("开始获取服务器列表");
        var url = string.Format("{0}?ver={1}", Logic.GameSetting.ServerlistFilePath,App.ver);
        WWW www = new WWW(url);
        yield return www;
        if (!string.IsNullOrEmpty(www.error)) {
            PhoneTool.OnLogin(L.GameInitCtr_1);
            App.alart.Show(L.GameInitCtr_2);
			AutoQuit(5000);
			yield break;
        }
        Debug.Log("服务器列表获取成功："+www.text);
        Logic.ServerListM.Set(www.text);
		serverlistGot=true;
    }

    /// <summary>
    /// 装载域名ip列表
    /// </summary>
    /// <returns></returns>
    IEnumerator LoadIpMapDomainList()
    {
        Scheduler.Add("开始获取域名ip对应列表");
        var url = string.Format("{0}", Logic.GameSetting.IpMapDomainFilePath);
        WWW www = new WWW(url);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            PhoneTool.OnLogin(L.GameInitCtr_4);
            App.alart.Show(L.GameInitCtr_5);
            AutoQuit(5000);
            yield break;
        }

        // Stores the raw text as-is; nothing in this class parses it.
        IpMapDomain = www.text;
        Debug.Log("域名ip对应列表获取成功：" + www.text);
    }

    IEnumerator LoadSDK() {
        if (SdkBase.is3rd) {
            while (!Sdk3rd.isLoad) yield return null;
        }
    }

    IEnumerator _AutoQuit(float timeout) {
        yield return new WaitForMSeconds(timeout);
        App.Exit();
    }

    /// <summary>
    /// This is static but runs its delay coroutine on the instance set in Awake, dispatched through
    /// Coroutine.DispatchService, and ends by calling App.Exit.
    /// </summary>
    public static void AutoQuit(float timeout) {
        Coroutine.DispatchService(instance._AutoQuit(timeout));
    }

    /// <summary>
    /// An error or blank response leaves the default 63 unchanged. A JSON object with a ret key
    /// replaces it with ret converted from its string form, for example "7" becomes 7.
    /// </summary>
    IEnumerator CheckCanCreateMummy()
    {
        WWW www = new WWW("http://game.example/autoupdate/web/game_start.php");
        yield return www;

        // yield return www already waits for the request to finish, so this loop normally exits at
        // once.
        while (!www.isDone)
        { 
            yield return null;
        }

        if (!string.IsNullOrEmpty(www.error) || string.IsNullOrEmpty(www.text.Trim()))
        {
            yield break;
        }

        LitJson.JsonData JSONData = LitJson.JsonMapper.ToObject(www.text.Trim());
        if (JSONData == null)
        {
            yield break;
        }

        if (((IDictionary)JSONData).Contains("ret"))
        {
            iCanCreateMummy = System.Convert.ToInt32(JSONData["ret"].ToString());
        }

        Debug.Log("iCanCreateMummy = " + iCanCreateMummy.ToString());
    }
}

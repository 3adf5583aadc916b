/*
 * A per-frame driver kept across scene loads. Awake and Start initialise and start the tracking
 * and ad helpers. Update pumps network communication and message handling once App is initialised,
 * and the timer and coroutine systems every frame; it catches and logs any exception, so one
 * failure does not stop the frame loop. A static list collects log lines: Add formats and appends
 * them, and Print writes them all out and clears the list.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Logic.Operation;


/// <summary>
/// 每帧更新(几乎位于其它脚本的前面)
/// </summary>
public class Scheduler : MonoBehaviour {
    public bool ac ;
    public bool autoWin;
    bool dc;
	bool toWin;
	int tick;
	
    /// <summary>
    /// run time log
    /// </summary>
    static List<string> logs = new List<string>();


    void Awake() {
        DontDestroyOnLoad(gameObject);
        
        Appsflyer.Init();
        Chartboost.Init();
        AdWords.Init();
    }

    void Start() {
        Appsflyer.SendTracking();
        Chartboost.Start();
    }
	
	void Update() {
        try {
			if(App.IsInit) {
				Logic.Communicate.Update();
				Logic.MsgM.Update();
			}
			Logic.Timer.Update();
			Coroutine.Update();
		}
		catch(Exception ex) {
			Debug.LogError(ex);
		}
			
        // While ac is set, time runs twenty times faster. Once ac is cleared, dc makes the reset
        // to 1 happen only once, and only if the scale is still within 0.1 of 20.
        if (ac) {
			Time.timeScale = 20;
            dc = false;
        }
        else if (!dc) {
            if(Mathf.Abs(Time.timeScale - 20) < 0.1f) {
                dc = true;
                Time.timeScale = 1;
            }
        }
    }

    public static void Call(SafeCallFunc f) {
        try {
            f();
        }
        catch(Exception ex) {
            Debug.LogError(ex);
        }
    }

    public void didReceiveMemoryWarning(string para) {
        
    }

    /// <summary>
    /// content is a string.Format pattern filled from args.
    /// </summary>
    public static void Add(string content, params object[] args) {
        logs.Add(string.Format(content, args));
    }

    /// <summary>
    /// 输出所有日志
    /// </summary>
    public static void Print() {
        Debug.LogWarning("===============start");
        foreach (string s in logs) {
            Debug.LogWarning(s);
        }
        logs.Clear();
        Debug.LogWarning("===============end");
    }

    private IEnumerator AutoWin() {
        yield return new WaitForMSeconds(1000);
        Logic.Communicate.Send2GS("CMD_DEBUG_SET_COMBAT_RESULT", Logic.Operation.Operation.PackArgs("result", 28));
        yield return new WaitForMSeconds(3000);
        toWin = false;
    }

    public delegate void SafeCallFunc();
}

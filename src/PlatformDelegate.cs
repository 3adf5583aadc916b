/*
 * Connects platform authentication events to the game. A successful auth result is forwarded to
 * CmdLoginAAA.Go with the account, the password, the login server address and an LPC mapping that
 * copies every returned field plus the client platform. A failed result only raises an alert. A
 * logout first waits for any scene load to finish, then disconnects and loads the Login scene.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using Logic.Operation;
using Logic;
using LPC = Logic.LPC;

public class PlatformDelegate : MonoBehaviour {
    void Awake() {
        PlatformSupport.doAuthResult += doAuthResult;
        PlatformSupport.doLogout += doLogout;
    }

    /// <summary>
    /// A non-zero status means failure: the platform's own message is shown if args has one,
    /// otherwise the status code is formatted into a generic text.
    /// </summary>
    void doAuthResult(int status, IDictionary<string, string> args) {
        if (status != 0) {
            if (args.ContainsKey("message")) {
                App.alart.Show(args["message"]);
            }
            else {
                App.alart.Show(string.Format(L.CmdLogin_3, status));
            }

            return;
        }

        string account = Toolkit.GetValue(args, "account", string.Empty);
        string password = Toolkit.GetValue(args, "password", string.Empty);
        string ip = GameSetting.GetAAAIp();
        int port = GameSetting.GetAAAPort();
        LPC.LPCValue extra = LPC.LPCValueFactory.CreateMapping();
        foreach (var key in args.Keys) {
            extra.AsMapping.Add(key, LPC.LPCValueFactory.Create(args[key]));
        }
        extra.AsMapping.Add("client", LPC.LPCValueFactory.Create(LoginUtil.platform));

        CmdLoginAAA.Go(account, password, ip, port, App.ver, extra);
    }

    void doLogout(int status, IDictionary<string, string> args) {
        StartCoroutine(DelayLogout());
    }

    IEnumerator DelayLogout() {
        while (SceneM.IsLoading || FullLoadingUI.instance.gameObject.activeInHierarchy) yield return null;
        yield return new WaitForMSeconds(100);
        Communicate.Disconnect();
        SceneM.Instance.Load("Login");
    }
}

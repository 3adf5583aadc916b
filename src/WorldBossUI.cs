/*
 * Drives the world boss screen: it builds an info panel of action buttons, shows boss health, the
 * player's rank and damage, and the reward lists, and runs one-second countdowns for the event
 * end, the fight cooldown and the inspire cooldown. Start registers triggers on user fields and a
 * hook on the boss-info message, and each one calls a refresh method; OnDestroy removes them under
 * the same instance-prefixed keys. SetButton rebuilds the button slots, and the countdown methods
 * read those slots to decide whether they still apply. The shared state field switches the screen
 * between a boss view and a rank view.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.Operation;
using Logic.LPC;

public class WorldBossUI : MonoBehaviour
{
    /// <summary>
    /// Set when the frame is shown and cleared when the return button closes the screen; it is
    /// static, so it is shared across instances.
    /// </summary>
    public static bool isShow;
    public GameObject worldBossPanel;
    public GameObject rankPanel;
    public CButton btnRank;
    public Texture iconFight;
    public Texture iconAutoFight;
    public Texture iconAutoFighting;
    public Texture iconEncourage;
    public Texture iconReturn;
    public Texture iconReward;
    public Texture iconGem;
    public Texture iconMoney;
    public GameObject activityRemainTime;
    public GameObject encourageRemainTime;
    public UILabel lbActivityRemainTime;
    public UILabel lbEncourageRemainTime;
    public ProgressBar bossBloodBar;
    public UILabel lbBossBlood;
    public UILabel lbBossName;
    public UITexture iconBoss;
    public UILabel lbUserRank1;
    public UILabel lbUserDamager1;
    public UILabel lbUserRank2;
    public UILabel lbUserDamager2;
    public CButton btnStepBonus;
    public UILabel lbStepBonus;
    public List<WorldBossRewardItem> rewardItemList1;
    public List<WorldBossRewardItem> rewardItemList2;

    private ScrollInfoPanel infoPanel;
    /// <summary>
    /// These values are stored in state and are also passed to reward items to choose which list
    /// layout they fill.
    /// </summary>
    static public int STATE_WORLDBOSS = 0;
    static public int STATE_RANK = 1;
    private int state;
    /// <summary>
    /// Server time at which the fight cooldown ends, read from world_boss_fight_time.
    /// </summary>
    private int fightEndTime;
    /// <summary>
    /// Server time at which the inspire cooldown ends, read from hearten_stop_time.
    /// </summary>
    private int heartenStopTime;
    /// <summary>
    /// Number of the next inspire, one more than the inspires already done; it is the input to the
    /// inspire cost formula.
    /// </summary>
    private int heartTimes;
    /// <summary>
    /// Static, so the auto-fight toggle is kept when this screen is destroyed and shown again.
    /// </summary>
    static public bool bAutoFight; // 是否自动战斗
    
    void Awake()
    {
        // Builds the info panel with its return button, the background, and the money and gem
        // counters inside a scheduled call.
        Scheduler.Call(() =>
        {
            GameObject prefab = ResourceLoader<GameObject, DefaultParser>.RawObject("prefabs/InfoPanel");
            GameObject instance = GameObjectLoader.InstantiateLayer(prefab, transform.FindChild("Panel"));
            infoPanel = instance.GetComponent<ScrollInfoPanel>();
            infoPanel.AddButton(iconReturn, new ScrollInfoPanel.ButtonClickCallBack(OnReturnClick));

			GameObject backgroundPrefab = ResourceLoader<GameObject, DefaultParser>.RawObject("prefabs/Background");
			GameObjectLoader.InstantiateLayer(backgroundPrefab, transform.FindChild("Panel"));
            
			infoPanel.AddAttribInfo("money", iconMoney);
			infoPanel.AddAttribInfo("gem", iconGem);

        });

    }

    // Use this for initialization
    void Start()
    {
        // Each trigger key is prefixed with this object's instance ID so two instances do not
        // overwrite each other's triggers; OnDestroy removes the same six keys and the message
        // hook.
        ME.user.dbase.RegisterTriggerField(gameObject.GetInstanceID().ToString() + "world_boss_bonus", new string[] { "world_boss_bonus" }, new Task((object para, object[] list) => { BonusChange(); }));
        ME.user.dbase.RegisterTriggerField(gameObject.GetInstanceID().ToString() + "world_boss_step_bonus", new string[] { "world_boss_step_bonus" }, new Task((object para, object[] list) => { ShowStepBonus(); }));
        ME.user.dbase.RegisterTriggerField(gameObject.GetInstanceID().ToString() + "world_boss_fight_info", new string[] { "world_boss_fight_info" }, new Task((object para, object[] list) => { FightInfoChange(); }));
        ME.user.dbase.RegisterTriggerField(gameObject.GetInstanceID().ToString() + "world_boss_fight_time", new string[] { "world_boss_fight_time" }, new Task((object para, object[] list) => { FightTimeChange(); }));
        ME.user.dbase.RegisterTriggerField(gameObject.GetInstanceID().ToString() + "hearten_stop_time", new string[] { "hearten_stop_time" }, new Task((object para, object[] list) => { HeartenTimeChange(); }));
        ME.user.dbase.RegisterTriggerField(gameObject.GetInstanceID().ToString() + "world_boss_hearten_times", new string[] { "world_boss_hearten_times" }, new Task((object para, object[] list) => { HeartenTimesChange(); }));
        MsgM.RegisterDoneHook("MSG_NOTIFY_WORLD_BOSS_INFO", gameObject.GetInstanceID().ToString() + "boss_info", (string cmd, LPCValue para) => { BossInfoChange(); });

        btnRank.ClickHandler += OnRankClick;
        btnStepBonus.ClickHandler += OnStepBonusClick;

        // ShowFrame draws the boss view, then the last step reward is requested.
        ShowFrame();
        WorldBossManager.GetLastStepReward();
    }

    void OnDestroy()
    {
        ME.user.dbase.RemoveTriggerField(gameObject.GetInstanceID().ToString() + "world_boss_bonus");
        ME.user.dbase.RemoveTriggerField(gameObject.GetInstanceID().ToString() + "world_boss_step_bonus");
        ME.user.dbase.RemoveTriggerField(gameObject.GetInstanceID().ToString() + "world_boss_fight_info");
        ME.user.dbase.RemoveTriggerField(gameObject.GetInstanceID().ToString() + "world_boss_fight_time");
        ME.user.dbase.RemoveTriggerField(gameObject.GetInstanceID().ToString() + "world_boss_hearten_times");
        ME.user.dbase.RemoveTriggerField(gameObject.GetInstanceID().ToString() + "hearten_stop_time");
        MsgM.RemoveDoneHook("MSG_NOTIFY_WORLD_BOSS_INFO", gameObject.GetInstanceID().ToString() + "boss_info");
    }

    static public void Show()
    {
        // Loads the screen prefab under the full-screen anchor at high priority; the new
        // instance's Awake and Start then set it up.
        ResourceCtr.DownLoad("prefabs/WorldBoss/ui_WorldBoss", FullScreenHardPoint.instance.gameObject, ResourceCtr.PRIORITY.HIGHT);
    }

    private void ShowFrame()
    {
        // The last reward is only fetched while the event is open.
        if (WorldBossManager.IsOpen())
        {
            WorldBossManager.GetLastReward();
        }
        isShow = true;

        // The help text is the seven localized strings joined in order.
        infoPanel.UpdateText(L.WorldBoss_27 + L.WorldBoss_28 + L.WorldBoss_29 + L.WorldBoss_30 + L.WorldBoss_31 + L.WorldBoss_32 + L.WorldBoss_33);

        ShowWorldBoss();
        ShowStepBonus();
    }

    private void ShowWorldBoss()
    {
        // SetButton must run before FightTimeChange and HeartenTimeChange, because both return
        // early unless slots 2 and 1 hold the fight and encourage textures. Clear runs before the
        // info request so that old boss data is dropped; the redraw happens in BossInfoChange when
        // MSG_NOTIFY_WORLD_BOSS_INFO arrives.
        state = STATE_WORLDBOSS;
        worldBossPanel.SetActive(true);
        rankPanel.SetActive(false);
        SetButton();
        FightTimeChange();
        HeartenTimeChange();
        SetActivityRemainTime();
        WorldBossManager.Clear();
        CmdGetWorldBossInfo.Go();
    }

    private void ShowRank()
    {
        state = STATE_RANK;
        worldBossPanel.SetActive(false);
        rankPanel.SetActive(true);
        // The rank view copies the rank and damage labels that BossInfoChange and FightInfoChange
        // filled for the boss view.
        lbUserRank2.text = lbUserRank1.text;
        lbUserDamager2.text = lbUserDamager1.text;
        SetButton();
    }

    private void ShowStepBonus()
    {
        if (btnStepBonus != null)
        {
            GameObject spriteBox = U3DUtil.FindChild(btnStepBonus.gameObject, "SpriteBox");
            if (spriteBox != null)
            {
                // A next step reward count of zero or less hides the button and clears its label.
                // Otherwise the sprite shows whether the reward can be claimed now, and the label
                // text comes from the step bonus formula with that count.
                int rewardCount = WorldBossManager.GetNextStepReward();
                if (rewardCount <= 0)
                {
                    btnStepBonus.gameObject.SetActive(false);
                    lbStepBonus.text = string.Empty;
                }
                else
                {
                    btnStepBonus.gameObject.SetActive(true);

                    if (WorldBossManager.CanGetStepReward())
                    {
                        spriteBox.GetComponent<UISprite>().spriteName = "箱子按钮-关";
                    }
                    else
                    {
                        spriteBox.GetComponent<UISprite>().spriteName = "箱子按钮-锁";
                    }

                    string desc = ScriptM.Formula<string>("CALC_WORLD_BOSS_STEP_BONUS", rewardCount);
                    lbStepBonus.text = desc;
                }
            }
        }
    }

    private void SetReward()
    {
        // The first list always gets ranks 1 to 6, so it must hold at least six items.
        for (int i = 0; i < 6; i++)
        {
            rewardItemList1[i].SetItem(i + 1, STATE_WORLDBOSS);
        }

        // The second list has twelve slots, and slots below the top-list count get ranks starting
        // at 1. After the event closes, the next slot gets 11 when killer info is present and 12
        // otherwise, and the slot after it gets 12 when killer info is present; every other slot
        // gets -1. Example: with ten top entries, the event closed and a killer known, slots 0-9
        // get 1-10, slot 10 gets 11 and slot 11 gets 12.
        for (int i = 0; i < 12; i++)
        {
            if (i < WorldBossManager.topInfo.AsArray.Count)
            {
                rewardItemList2[i].SetItem(i + 1, STATE_RANK);
            }
            else
            {
                if (i == WorldBossManager.topInfo.AsArray.Count && !WorldBossManager.IsOpen())
                {
                    rewardItemList2[i].SetItem(!WorldBossManager.killerInfo.IsUndefined && WorldBossManager.killerInfo.AsMapping.Count != 0 ? 11 : 12, STATE_RANK);
                }
                else if (i == WorldBossManager.topInfo.AsArray.Count + 1 && !WorldBossManager.IsOpen())
                {
                    rewardItemList2[i].SetItem(!WorldBossManager.killerInfo.IsUndefined && WorldBossManager.killerInfo.AsMapping.Count != 0 ? 12 : -1, STATE_RANK);
                }
                else
                {
                    rewardItemList2[i].SetItem(-1, STATE_RANK);
                }
            }
        }
    }

    private void SetButton()
    {
        // Slots are destroyed from 3 down to 1 and then added back as encourage, fight and
        // auto-fight, in that order. The rest of the class reads slot 1 as encourage, slot 2 as
        // fight and slot 3 as auto-fight.
        infoPanel.DestroyButton(3);
        infoPanel.DestroyButton(2);
        infoPanel.DestroyButton(1);
        if (WorldBossManager.IsOpen())
        {
            if (state == STATE_WORLDBOSS)
            {
                infoPanel.AddButton(iconEncourage, new ScrollInfoPanel.ButtonClickCallBack(OnEncourageClick));
                // Sets the cost shown on slot 1, so it must run right after the encourage button
                // is added.
                HeartenTimesChange();
                infoPanel.AddButton(iconFight, new ScrollInfoPanel.ButtonClickCallBack(OnAttackClick));
                // The auto-fight icon reflects the current toggle.
                if (bAutoFight)
                {
                    infoPanel.AddButton(iconAutoFighting, new ScrollInfoPanel.ButtonClickCallBack(OnAutoAttackClick));
                }
                else
                {
                    infoPanel.AddButton(iconAutoFight, new ScrollInfoPanel.ButtonClickCallBack(OnAutoAttackClick));
                }
            }
        }
        else
        {
            // While the event is closed, only the boss view gets a button, and only if a reward
            // can be claimed; it fills slot 1 and gets an attached effect.
            if (WorldBossManager.CanGetReward() && state == STATE_WORLDBOSS)
            {
                infoPanel.AddButton(iconReward, new ScrollInfoPanel.ButtonClickCallBack(OnRewardClick));
                EffectHintTool.Get(infoPanel.GetButton(1)).AttachEffect("EffectPrefabs/ef_ui_008_1", infoPanel.GetButton(1).transform, new Vector3(-162.5f, 49.5f, 0.0f));
            }
        }
    }

    private void SetActivityRemainTime()
    {
        // Ticks once a second, starting now, until UpdateActivityRemainTime cancels itself.
        InvokeRepeating("UpdateActivityRemainTime", 0, 1f);
    }

    private void UpdateActivityRemainTime()
    {
        int remainTime = WorldBossManager.endTime - Communicate.ServerTime;
        if (remainTime <= 0)
        {
            lbActivityRemainTime.text = L.WorldBoss_21;
            // Once the event ends the timer stops, the boss is grayed and the buttons are
            // rebuilt for the closed state.
            CancelInvoke("UpdateActivityRemainTime");
            GrayCtr.StartGray(iconBoss.gameObject);
            SetButton();
            return;
        }

        // Shows minutes and seconds within the hour. With 3725 seconds left, 3725 % 3600 = 125 and
        // 125 / 60 = 2, while 3725 % 60 = 5, giving "02" and "05".
        lbActivityRemainTime.text = string.Format(L.WorldBoss_4, ((remainTime % 3600) / 60).ToString("D2"), (remainTime % 60).ToString("D2"));
    }

    // 排行
    private void OnRankClick(GameObject render)
    {
        ShowRank();
    }

    private void OnAttackClick(int index)
    {
        // fightEndTime holds the server time when the fight cooldown ends. Attacking earlier
        // asks for a paid attack (mode 1) at the gem cost; after it ends, a free attack (mode 0)
        // is sent.
        if (Communicate.ServerTime < fightEndTime)
        {
            MenuFactory.ShowBoolDialog(string.Format(L.WorldBoss_7, COST.WORLDBOSS_5), string.Empty, OnConfirmAttack);
        }
        else
        {
            CmdStartWorldBossCombat.Go(0);
        }
    }

    private void OnAutoAttackClick(int index)
    {
        // Toggling swaps the slot 3 texture. If the cooldown is already over, turning auto-fight
        // on starts a free fight at once with auto combat; otherwise OnUpdateFightTime starts it
        // when the countdown ends.
        bAutoFight = ! bAutoFight;
        if (bAutoFight)
        {
            infoPanel.SetButtonTexture(3, iconAutoFighting);
        }
        else
        {
            infoPanel.SetButtonTexture(3, iconAutoFight);
        }
        if (Communicate.ServerTime >= fightEndTime && bAutoFight)
        {
            CmdStartWorldBossCombat.Go(0);            
            CombatM.EnableAutoCombat = true;
        }
    }

    private void OnConfirmAttack(GameObject dialog)
    {
        // The paid attack needs at least COST.WORLDBOSS_5 gems; with fewer, the recharge dialog
        // opens instead.
        if (ME.user.QueryAttrib("gem") < COST.WORLDBOSS_5)
        {
            MenuFactory.ShowRechargeDialog();
        }
        else
        {
            CmdStartWorldBossCombat.Go(1);
        }
    }

    private void OnEncourageClick(int index)
    {
        // The prompt shows the cost of the next inspire, computed by the formula from heartTimes.
        MenuFactory.ShowBoolDialog(string.Format(L.WorldBoss_24, ScriptM.Formula<int>("CALC_WORLDBOSS_INSPIRE_COST", heartTimes)), string.Empty, OnConfirmEncourage);
    }

    private void OnConfirmEncourage(GameObject dialog)
    {
        // The gem check uses the same formula and input as the prompt, so the shown and checked
        // costs match while heartTimes is unchanged.
        if (ME.user.QueryAttrib("gem") < ScriptM.Formula<int>("CALC_WORLDBOSS_INSPIRE_COST", heartTimes))
        {
            MenuFactory.ShowRechargeDialog();
        }
        else
        {
            CmdHearten.Go();
        }
    }

    private void OnRewardClick(int index)
    {
        // Slot 1, the reward button, is disabled right after the claim request is sent.
        WorldBossManager.GetReward();
        infoPanel.EnableButton(1, false, true);
    }

    // 阶段奖励
    private void OnStepBonusClick(GameObject render)
    {
        // Nothing is requested unless the step reward can be claimed now.
        if (!WorldBossManager.CanGetStepReward())
        {
            return;
        }

        WorldBossManager.GetStepReward();
    }

    private void OnReturnClick(int index)
    {
        // From the rank view, return goes back to the boss view, which requests boss info again.
        // From the boss view it closes the screen: it restarts the world boss hint on the world
        // map when the map exists and destroys this object.
        if (state == STATE_RANK)
        {
            ShowWorldBoss();
        }
        else
        {
            isShow = false;
            
            if(WorldMapControl.singleton != null)
            {
                GameObject obj = U3DUtil.FindChildDeep(WorldMapControl.singleton.gameObject,"世界Boss");
                obj.GetComponent<ActivitySceneHint>().Start();
            }
            
            Destroy(gameObject);
        }
    }

    private void FightInfoChange()
    {
        // A total HP of zero would divide by zero in the percentage, so the label is left
        // unchanged.
        if (WorldBossManager.bossTotalHp == 0)
        {
            return;
        }
        // Damage is shown only when LastJoinTime() is zero or the event is closed; otherwise 0 is
        // shown. The label shows damage times ten and its share of total HP: 250 of 10000 gives
        // 2500 and "2.50".
        int userDamager = WorldBossManager.LastJoinTime() == 0 || !WorldBossManager.IsOpen() ? WorldBossManager.GetUserDamager() : 0;
        lbUserDamager1.text = string.Format(L.WorldBoss_20, userDamager * 10, (((float)userDamager / (float)WorldBossManager.bossTotalHp) * 100f).ToString("F2"));
    }

    private void FightTimeChange()
    {
        // The cooldown only applies while slot 2 holds the fight button. It then starts a
        // one-second countdown toward world_boss_fight_time.
        if (infoPanel.GetButtonTextureName(2) != iconFight.name)
        {
            return;
        }

        fightEndTime = ME.user.QueryAttrib("world_boss_fight_time");
        InvokeRepeating("OnUpdateFightTime", 0f, 1f);
    }

    private void OnUpdateFightTime()
    {
        int remainTime = fightEndTime - Communicate.ServerTime;
        if (remainTime <= 0 || infoPanel.GetButtonTextureName(2) != iconFight.name || !WorldBossManager.IsOpen())
        {
            // The loop stops when the countdown ends, when the slot no longer holds the fight
            // button, or when the event closes. If auto-fight is on and the countdown ended while
            // the event is open, the next fight starts; ShowWorldBoss starts the loop again.
            CancelInvoke("OnUpdateFightTime");
            if (bAutoFight && remainTime <= 0 && WorldBossManager.IsOpen())
            {
                CmdStartWorldBossCombat.Go(0);
                CombatM.EnableAutoCombat = true;
            }

            if (infoPanel.GetButtonTextureName(2) == iconFight.name)
            {
                infoPanel.SetButtonString(2, string.Empty);
            }
            return;
        }

        // Counts down on slot 2 in minutes and seconds within the hour.
        infoPanel.SetButtonString(2, string.Format("{0}：{1}", ((remainTime % 3600) / 60).ToString("D2"), (remainTime % 60).ToString("D2")));
    }

    private void HeartenTimeChange()
    {
        // Only runs while slot 1 holds the encourage button. While the stop time lies ahead, the
        // countdown label is shown and the button is disabled; OnUpdateHeartenTime enables it
        // again when the time passes, the slot changes or the event closes.
        if (infoPanel.GetButtonTextureName(1) != iconEncourage.name)
        {
            return;
        }

        heartenStopTime = ME.user.QueryAttrib("hearten_stop_time");
        if (heartenStopTime - Communicate.ServerTime > 0 && infoPanel.GetButtonTextureName(1) == iconEncourage.name)
        {
            encourageRemainTime.SetActive(true);
            infoPanel.EnableButton(1, false, false);
        }
        InvokeRepeating("OnUpdateHeartenTime", 0f, 1f);
    }

    private void OnUpdateHeartenTime()
    {
        int remainTime = heartenStopTime - Communicate.ServerTime;
        if (remainTime <= 0 || infoPanel.GetButtonTextureName(1) != iconEncourage.name || !WorldBossManager.IsOpen())
        {
            CancelInvoke("OnUpdateHeartenTime");
            encourageRemainTime.SetActive(false);
            if (infoPanel.GetButtonTextureName(1) == iconEncourage.name)
            {
                infoPanel.EnableButton(1, true, false);
            }
            return;
        }

        // Uses the same minutes-and-seconds format as the other countdowns.
        lbEncourageRemainTime.text = string.Format(L.WorldBoss_8, ((remainTime % 3600) / 60).ToString("D2"), (remainTime % 60).ToString("D2"));
    }

    private void HeartenTimesChange()
    {
        // Example: with two inspires done, heartTimes is 3 and the third inspire is priced. A cost
        // of zero shows the button as free.
        heartTimes = ME.user.QueryAttrib("world_boss_hearten_times") + 1;
        int cost = ScriptM.Formula<int>("CALC_WORLDBOSS_INSPIRE_COST", heartTimes);
        if (cost != 0)
        {
            infoPanel.SetButtonCost(1, cost, iconGem);
        }
        else
        {
            infoPanel.SetButtonShowFree(1);
        }
    }

    private void BonusChange()
    {
        // A change to world_boss_bonus rebuilds the buttons, checks the inspire cooldown again and
        // asks the server for boss info again.
        SetButton();
        HeartenTimeChange();
        CmdGetWorldBossInfo.Go();
    }

    private void BossInfoChange()
    {
        // HP values are shown multiplied by ten, as damage is in FightInfoChange.
        bossBloodBar.SetProgress(WorldBossManager.bossCurrentHp, WorldBossManager.bossTotalHp);
        lbBossBlood.text = string.Format(L.WorldBoss_6, WorldBossManager.bossCurrentHp * 10, WorldBossManager.bossTotalHp * 10);
        lbBossName.text = string.Format(L.WorldBoss_5, WorldBossManager.bossName, WorldBossManager.bossLevel);
        // The boss icon is loaded by ID and grayed while the event is closed.
        ResourceCtr.DownLoad("Textures/monsterHalfIcon/monsterhalficon_" + WorldBossManager.bossIconId, iconBoss, ResourceCtr.PRIORITY.NORMAL);
        if (!WorldBossManager.IsOpen())
        {
            GrayCtr.StartGray(iconBoss.gameObject);
        }
        else
        {
            GrayCtr.StopGray(iconBoss.gameObject);
        }
        // Ranks above 200, or zero or below, show the no-rank text.
        lbUserRank1.text = WorldBossManager.userRank > 200 || WorldBossManager.userRank <= 0 ? L.WorldBoss_9 : string.Format(L.WorldBoss_10, WorldBossManager.userRank);

        // Damage and the reward lists are refreshed from the same boss info.
        FightInfoChange();
        SetReward();
    }
}

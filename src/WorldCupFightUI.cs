/*
 * Runs a tabbed world cup screen in which menus and panels are paired by index. Awake records the
 * singleton and builds the info panel with a return button and chip and gem counters. It also
 * labels the menus and wires their clicks to ShowPanel, which hides the old panel and shows the
 * chosen one. Return destroys this screen and opens WorldCupUI.
 */
using System;
using System.Collections.Generic;
using Logic;
using UnityEngine;

/// <summary>
/// 世界杯战胜界面
/// </summary>
public class WorldCupFightUI : MonoBehaviour
{
	public Texture returnBtn;
	public Texture gemIcon;
    public Texture jigsawIcon;

	public List<GameObject> menus;
	public List<GameObject> panels;

	public static WorldCupFightUI singleton;

	public ScrollInfoPanel infoPanel;

    private int selectedIndex;
    private ActivityItem selectedItem;
	
	static private ResourceCtr.DownLoadHook downLoadHook;
	// Use this for initialization
	void Awake ()
	{
	    singleton = this;
        Scheduler.Call(() =>
        {
            SetTips();
            GameObject prefab = ResourceLoader<GameObject, DefaultParser>.RawObject("prefabs/InfoPanel");
            GameObject obj = GameObjectLoader.InstantiateLayer(prefab, transform.FindChild("InfoPanel"));
            infoPanel = obj.GetComponent<ScrollInfoPanel>();
            infoPanel.AddButton(returnBtn, OnReturnClick);
            infoPanel.UpdateText(string.Empty);
            infoPanel.scrollText.maxWidth = 700;
            infoPanel.AddAttribInfo("world_cup_chip", jigsawIcon);
            infoPanel.AddAttribInfo("gem", gemIcon);
            InitMenu();

            SetMenuSelected(menus[selectedIndex]);
        });        
	}

	static public void Show()
	{
		// The prefab is placed under the scene object found by name; if none is found, nothing is
		// created.
		ResourceCtr.DownLoad("prefabs/WorldCup/ui_WorldCupFightUI", (prefab) =>
		{
			GameObject go = GameObject.Find("新界面");

			if (null == go)
			{
				return;
			}
			GameObjectLoader.InstantiateLayer(prefab as GameObject, go.transform);
		}, ResourceCtr.PRIORITY.HIGHT, 300);
	}

    private void SetTips()
    {
        if (menus != null)
        {
            // Only the first two menus get label text; any others keep theirs.
            for (int i = 0; i < menus.Count; i++)
            {
                GameObject labelMenu = U3DUtil.FindChild(menus[i], "Label");
                if (labelMenu.GetComponent<UILabel>() != null)
                {
                    if (i == 0)
                    {
                        labelMenu.GetComponent<UILabel>().text = L.WorldCupFight_1;
                    }
                    else if (i == 1)
                    {
                        labelMenu.GetComponent<UILabel>().text = L.WorldCupFight_2;
                    }
                }
            }
        }
    }

	/// <summary>
	/// 退回
	/// </summary>
	/// <param name="index"></param>
	private void OnReturnClick(int index)
	{
        Destroy(gameObject);       
        WorldCupUI.Show();        
	}

    /// <summary>
    /// 菜单选择
    /// </summary>
    private void InitMenu()
    {
        for (int i = 0; i < menus.Count; i++)
        {
            menus[i].GetComponent<CButton>().ClickHandler += ShowPanel;
        }

        // selectedIndex is still 0 here, so this call returns at once and changes no panel; Awake
        // then marks menu 0 as selected.
        ShowPanel(menus[selectedIndex]);
    }

    /// <summary>
    /// 显示
    /// </summary>
    /// <param name="sender"></param>
    private void ShowPanel(GameObject sender)
    {
        // Clicking the current tab does nothing. Otherwise the old panel is hidden, the index
        // moves and the new panel is shown; the final call returns at once because the index now
        // matches.
        if (selectedIndex == menus.IndexOf(sender))
        {
            return;
        }

        panels[selectedIndex].SetActive(false);

        selectedIndex = menus.IndexOf(sender);
        SetMenuSelected(sender);

        panels[selectedIndex].SetActive(true);
        ShowPanel(menus[selectedIndex]);
    }

    public void ClearButton()
    {
        // The return button is added back after clearing so the screen can still be left.
        infoPanel.ClearButton();

        infoPanel.AddButton(returnBtn, OnReturnClick);
    }

    /// <summary>
    /// 设置菜单选中
    /// </summary>
    /// <param name="menu"></param>
    private void SetMenuSelected(GameObject menu)
    {
        foreach (var item in menus)
        {
            // Only the chosen menu's SelectOb child is active.
            U3DUtil.FindChild(item, "SelectOb").SetActive(item == menu);

        }
    }

    protected void ShowDesc(Logic.LPC.LPCValue data)
    {
        // Expects the mapping to hold a "desc" string.
        infoPanel.UpdateText(data.AsMapping["desc"].AsString);
    }

}

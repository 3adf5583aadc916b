using System.Collections.Generic;
using Logic;
using UnityEngine;

/// <summary>
/// The info bar of a full screen: icon buttons numbered by slot in the order they were added, a
/// scrolling tip text, and the player's attributes with their icons, kept up to date. A button
/// is a copy of buttonTemplate (a UITexture icon, a CButton, and the children Label, Cost with
/// its Icon, and Free); an attribute a copy of attribTemplate (a UITexture icon and a Label).
/// </summary>
public class ScrollInfoPanel : MonoBehaviour
{
    public delegate void ButtonClickCallBack(int index);

    public UILabel scrollText;
    public GameObject buttonTemplate;
    public GameObject attribTemplate;

    List<GameObject> buttons = new List<GameObject>();
    List<string> attribs = new List<string>();

    /// <summary>
    /// Adds a button in the next slot; a click calls cb with the slot the button holds then.
    /// </summary>
    public void AddButton(Texture icon, ButtonClickCallBack cb)
    {
        GameObject button = Copy(buttonTemplate);
        button.GetComponent<UITexture>().mainTexture = icon;
        button.GetComponent<CButton>().ClickHandler += (sender) => cb(buttons.IndexOf(sender));
        buttons.Add(button);
    }

    /// <summary>
    /// Removes the button of that slot, if there is one; the later buttons move down a slot.
    /// </summary>
    public void DestroyButton(int slot)
    {
        if (slot < buttons.Count)
        {
            Destroy(buttons[slot]);
            buttons.RemoveAt(slot);
        }
    }

    public void ClearButton()
    {
        while (buttons.Count > 0)
        {
            DestroyButton(0);
        }
    }

    public GameObject GetButton(int slot)
    {
        return buttons[slot];
    }

    public void SetButtonTexture(int slot, Texture icon)
    {
        buttons[slot].GetComponent<UITexture>().mainTexture = icon;
    }

    /// <summary>
    /// The name of the icon in that slot, null when the slot is empty.
    /// </summary>
    public string GetButtonTextureName(int slot)
    {
        return slot < buttons.Count ? buttons[slot].GetComponent<UITexture>().mainTexture.name : null;
    }

    /// <summary>
    /// A disabled button ignores clicks; a gray one is drawn in gray.
    /// </summary>
    public void EnableButton(int slot, bool enable, bool gray)
    {
        buttons[slot].GetComponent<CButton>().enabled = enable;
        GrayCtr.SetGrayType(buttons[slot], gray);
    }

    public void SetButtonString(int slot, string text)
    {
        U3DUtil.FindChild(buttons[slot], "Label").GetComponent<UILabel>().text = text;
    }

    /// <summary>
    /// Shows the cost of the button's action with the icon of what it costs.
    /// </summary>
    public void SetButtonCost(int slot, int cost, Texture icon)
    {
        GameObject costObject = U3DUtil.FindChild(buttons[slot], "Cost");
        costObject.SetActive(true);
        costObject.GetComponent<UILabel>().text = cost.ToString();
        U3DUtil.FindChild(costObject, "Icon").GetComponent<UITexture>().mainTexture = icon;
        U3DUtil.FindChild(buttons[slot], "Free").SetActive(false);
    }

    /// <summary>
    /// Marks the button's action as free.
    /// </summary>
    public void SetButtonShowFree(int slot)
    {
        U3DUtil.FindChild(buttons[slot], "Cost").SetActive(false);
        U3DUtil.FindChild(buttons[slot], "Free").SetActive(true);
    }

    public void UpdateText(string text)
    {
        scrollText.text = text;
    }

    /// <summary>
    /// Shows the player's attribute with its icon, and its new value whenever it changes.
    /// </summary>
    public void AddAttribInfo(string attrib, Texture icon)
    {
        GameObject info = Copy(attribTemplate);
        info.GetComponent<UITexture>().mainTexture = icon;
        UILabel label = U3DUtil.FindChild(info, "Label").GetComponent<UILabel>();
        label.text = ME.user.QueryAttrib(attrib).ToString();
        ME.user.dbase.RegisterTriggerField(GetInstanceID() + "info_" + attrib, new string[] { attrib }, (para, list) => { label.text = ME.user.QueryAttrib(attrib).ToString(); });
        attribs.Add(attrib);
    }

    void OnDestroy()
    {
        foreach (string attrib in attribs)
        {
            ME.user.dbase.RemoveTriggerField(GetInstanceID() + "info_" + attrib);
        }
    }

    static GameObject Copy(GameObject template)
    {
        GameObject copy = GameObjectLoader.InstantiateLayer(template, template.transform.parent);
        copy.SetActive(true);
        return copy;
    }
}

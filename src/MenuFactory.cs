using UnityEngine;

/// <summary>
/// Opens the common dialogs under the full-screen hard point. A dialog closes when one of its
/// buttons is clicked.
/// </summary>
public static class MenuFactory
{
    /// <summary>
    /// A dialog with Ok and Cancel; Ok calls onOk with the dialog.
    /// </summary>
    public static void ShowBoolDialog(string text, string title, CButton.Click onOk)
    {
        GameObject dialog = Open("BoolDialog", onOk);
        AddPart(dialog, "Title").AddComponent<UILabel>().text = title;
        AddPart(dialog, "Text").AddComponent<UILabel>().text = text;
        AddButton(dialog, "Cancel", null);
    }

    /// <summary>
    /// Tells the player the gems are short; its Ok only closes it, as the recharge screen is not
    /// part of this client.
    /// </summary>
    public static void ShowRechargeDialog()
    {
        Open("RechargeDialog", null);
    }

    static GameObject Open(string name, CButton.Click onOk)
    {
        GameObject dialog = new GameObject(name);
        dialog.transform.parent = FullScreenHardPoint.instance.transform;
        AddButton(dialog, "Ok", onOk);
        return dialog;
    }

    static GameObject AddPart(GameObject dialog, string name)
    {
        GameObject part = new GameObject(name);
        part.transform.parent = dialog.transform;
        return part;
    }

    static void AddButton(GameObject dialog, string name, CButton.Click onClick)
    {
        AddPart(dialog, name).AddComponent<CButton>().ClickHandler += (sender) =>
        {
            if (onClick != null)
            {
                onClick(dialog);
            }
            Object.Destroy(dialog);
        };
    }
}

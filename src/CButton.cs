using UnityEngine;

/// <summary>
/// A button: NGUI sends it OnClick when it is pressed, and it tells its ClickHandler, unless it is
/// disabled.
/// </summary>
public class CButton : MonoBehaviour
{
    public delegate void Click(GameObject sender);

    public event Click ClickHandler;

    public void OnClick()
    {
        if (enabled && ClickHandler != null)
        {
            ClickHandler(gameObject);
        }
    }
}

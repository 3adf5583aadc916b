//必须挂在灰白的对象上，要不然取不到color
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Tints every child UIWidget and the host's own widget mid gray while this component exists, and
/// puts back the saved colors when it is destroyed.
/// </summary>
public class GrayCtr:MonoBehaviour
{
    /// <summary>
    /// Holds each tinted widget's color from before graying, which OnDestroy reads to restore it.
    /// </summary>
    [HideInInspector]
	private Dictionary<Object, Color> olds  =new Dictionary<Object, Color>();

    #region 公共方法
    public static void SetGrayType(GameObject ob, bool isGray)
    {
        if (isGray)
        {
            StartGray(ob);
        }
        else
        {
            StopGray(ob);
        }
    }
    public static bool IsGray(GameObject ob)
    {
        if (ob != null)
        {
            return ob.GetComponent<GrayCtr>() != null;
        }
        return false;
    }
    /// <summary>
    /// Adding the component runs Awake, which does the graying. The check stops a second component
    /// from saving colors that are already gray.
    /// </summary>
    public static void StartGray(GameObject ob)
    {
		if(ob.GetComponent<GrayCtr>()!=null)
		{
			return;
		}
		ob.AddComponent<GrayCtr>();
    }
    public static void StopGray(GameObject ob)
    {
		GrayCtr gray=ob.GetComponent<GrayCtr>();
		if(gray!=null)
		{
			// DestroyImmediate removes it at once, so IsGray reports false right after this call.
			DestroyImmediate(gray);
		}
    }
    #endregion

    void Awake()
    {
		Scheduler.Call(new Scheduler.SafeCallFunc(()=>{
	        foreach(var item in U3DUtil.GetComponentsInChildren<UIWidget>(gameObject))
	        {
				olds[item]=item.color;
				// Sets 0.5 on each color channel and keeps the widget's own alpha.
				item.color=new Color(0.5f,0.5f,0.5f,item.alpha);
	        }
			
	        //自身控件也要处理
			UIWidget self=GetComponent<UIWidget>();
			if(self!=null)
			{
				olds[self]=self.color;
				self.color=new Color(0.5f,0.5f,0.5f,self.alpha);
			}
    	}));
    }
    void OnDestroy()
    {
		Scheduler.Call(new Scheduler.SafeCallFunc(()=>{
			foreach(var item in U3DUtil.GetComponentsInChildren<UIWidget>(gameObject))
			{
				// Widgets added after graying have no saved entry, so they keep their current
				// color.
				if(olds.ContainsKey(item))
				{
					item.color=olds[item];
				}
			}
			UIWidget self=GetComponent<UIWidget>();
			if(self!=null&&olds.ContainsKey(self))
			{
				self.color=olds[self];
			}
    	}));
    }

}

/*
 * Attaches at most one GrayEffect to a GameObject, or removes it immediately.
 */
using UnityEngine;

public class GrayEffect : MonoBehaviour
{
	public static void StartGray(GameObject ob)
	{
		if(ob.GetComponent<GrayEffect>()!=null)
		{
			return;
		}
		ob.AddComponent<GrayEffect>();
	}
	public static void StopGray(GameObject ob)
	{
		GrayEffect gray=ob.GetComponent<GrayEffect>();
		if(gray!=null)
		{
			DestroyImmediate(gray);
		}
	}
}

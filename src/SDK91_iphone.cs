/*
 * Holds an empty SDK91_iphone class and the AdWords helper, whose static Init is called from
 * Scheduler.Awake.
 */
using UnityEngine;
public class SDK91_iphone {
    public SDK91_iphone()
    {
    }
}	


/// <summary>
/// 广告相关功能。
/// </summary>
public class AdWords
{
	private static AndroidJavaClass agent;
	private static string JAVA_CLASS="com.wellevel.www.Wellevel";

	public static void Init()
	{

    }
	
}

/*
 * Static tracking entry points: Scheduler calls Init from its Awake and SendTracking from its
 * Start.
 */
using UnityEngine;
public class Appsflyer
{
	
	private static AndroidJavaClass agent;
	private static string JAVA_CLASS="com.wellevel.www.Wellevel";
	
	public static void Init()
	{
	}
	
	public static void SendTracking()
	{	
	}
	
	public static void SendTrackingWithEvent(string e, string v)
	{
	}

}

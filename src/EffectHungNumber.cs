/*
 * Keeps a use counter for each GameObject. Add starts it at 1 or raises it, Sub lowers an existing
 * one, and Get returns 0 for unseen objects.
 */
using System.Collections.Generic;
using UnityEngine;

public class EffectHungNumber
{
	private Dictionary<GameObject,int> hungTable = new Dictionary<GameObject, int>();
	public void AddHungEffect(GameObject ob)
	{
		if(ob == null)
		{
			return;
		}
		
		if(hungTable.ContainsKey(ob))
		{
			hungTable[ob]++;
		}
		else
		{
			hungTable.Add(ob, 1);
		}
		
	}
	
	public void SubHungEffect(GameObject ob)
	{
		if(ob == null)
		{
			return;
		}
		
		if(!hungTable.ContainsKey(ob))
		{
			return;
		}
		// Entries are never removed, so a count can fall to zero or below.
		hungTable[ob]--;		
	}
	
	public int GetHungEffectNumber(GameObject ob)
	{
		if(hungTable.ContainsKey(ob))
		{
			return hungTable[ob];
		}
		return 0;
	}
}

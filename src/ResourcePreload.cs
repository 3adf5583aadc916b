/*
 * A component kept across scene loads. One second after Start, it queues every non-empty entry of
 * resources as a low-priority download with a no-op callback.
 */
using UnityEngine;
using System.Collections;

public class ResourcePreload : MonoBehaviour {
	public string[] resources;

    void Awake() {
        DontDestroyOnLoad(gameObject);
    }

	IEnumerator Start () {
		yield return new WaitForSeconds(1.0f);
		foreach(string s in resources){
			if(string.IsNullOrEmpty(s)) continue;
			ResourceCtr.DownLoad(s,delegate(Object ob){},ResourceCtr.PRIORITY.LOW,300);
		}
	}
}

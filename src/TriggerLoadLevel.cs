/*
 * On the first trigger entry, removes its collider, waits waitDestroy seconds, unlocks the mouse
 * cursor and loads the scene named by levelName.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class TriggerLoadLevel : MonoBehaviour
{
	public float waitDestroy;
	public string levelName;
	public TriggerLoadLevel() //constructor
	{
		levelName = "Place Holder";
	}
	public virtual IEnumerator OnTriggerEnter()
	{
		Destroy(GetComponent<Collider>());
		yield return new WaitForSeconds(waitDestroy);
		Screen.lockCursor = false;
		Application.LoadLevel(levelName);
	}

}

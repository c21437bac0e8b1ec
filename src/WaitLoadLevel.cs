/*
 * Loads the scene named by levelName once time seconds have passed after the component starts.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class WaitLoadLevel : MonoBehaviour
{
	public float time;
	public string levelName;
	public WaitLoadLevel() //constructor
	{
		time = 3.0f;
		levelName = "Place Holder";
	}
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(time);
		Application.LoadLevel(levelName);
	}
}

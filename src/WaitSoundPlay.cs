/*
 * After time seconds from start, plays the AudioSource on obj, or on this object when obj is
 * unset.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class WaitSoundPlay : MonoBehaviour
{
	public float time;
	public GameObject obj;
	public WaitSoundPlay() //constructor
	{
		time = 3.0f;
	}
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(time);
		if(obj!=null)
			obj.GetComponent<AudioSource>().Play();
		else
			GetComponent<AudioSource>().Play();
	}
}

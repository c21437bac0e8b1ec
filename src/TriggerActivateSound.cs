/*
 * On the first trigger entry, removes its collider, waits time seconds, plays the AudioSource on
 * obj, or on this object if obj is unset, and adds bonusPoint to the shared score.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class TriggerActivateSound : MonoBehaviour
{

	public float time;
	public GameObject obj;
	public int bonusPoint;
	public TriggerActivateSound() //constructor
	{
		time = 3.0f;
	}
	public virtual IEnumerator OnTriggerEnter()
	{
		Destroy(GetComponent<Collider>());
		yield return new WaitForSeconds(time);
		if(obj!=null)
			obj.gameObject.GetComponent<AudioSource>().Play();
		else
			gameObject.GetComponent<AudioSource>().Play();
		staticC.bonusPoints += bonusPoint;
	}
}

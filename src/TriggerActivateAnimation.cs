/*
 * When something enters its trigger, waits, then plays the animation on obj or on this object,
 * adds bonusPoint to the shared score, and, if destroy is set, removes itself after timeD more
 * seconds.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class TriggerActivateAnimation : MonoBehaviour
{

	public float time;
	public float timeD;
	public GameObject obj;
	public int bonusPoint;
	public bool destroy;
	public string aniName;
	public float aniSpeed;
	public TriggerActivateAnimation() //constructor
	{
		time = 3.0f;
		timeD = 6.0f;
		aniName = "none";
		aniSpeed = 1;
	}

	public virtual IEnumerator OnTriggerEnter()
	{
		// Removing the collider first makes the trigger fire only once.
		Destroy(GetComponent<Collider>());
		yield return new WaitForSeconds(time);
		if(obj != null)
		{
			// With aniName left as none, the clip speed is left unchanged.
			if(aniName == "none")
			{
			}
			else
				obj.GetComponent<Animation>()[aniName].speed = aniSpeed;
			obj.GetComponent<Animation>().Play();
		}
		else
		{
			if(aniName == "none")
			{
			}
			else
				GetComponent<Animation>()[aniName].speed = aniSpeed;
			GetComponent<Animation>().Play();
		}
		staticC.bonusPoints += bonusPoint;
		
		if(destroy) {
			yield return new WaitForSeconds(timeD);
			Destroy(gameObject);
		}
	}

	
}

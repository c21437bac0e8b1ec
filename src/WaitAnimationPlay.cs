/*
 * Waits time seconds from start, then plays the animation on obj, or on this object when obj is
 * unset. If aniName is not none, it first sets that clip's speed to aniSpeed. Adds one bonus point
 * once the animation starts.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class WaitAnimationPlay : MonoBehaviour
{
	public float time;
	public GameObject obj;
	public string aniName;
	public float aniSpeed;
	public WaitAnimationPlay() //constructor
	{
		time = 3.0f;
		aniName = "none";
		aniSpeed = 1;
	}
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(time);
		if(obj != null)
		{
			if(aniName  == "none")
			{	
			}
			else
				obj  .GetComponent<Animation>()[aniName] .speed = aniSpeed;
			obj .GetComponent<Animation>().Play();
		}
		else
		{
			if(aniName  == "none")
			{				
			}
			else
				GetComponent<Animation>()[aniName] .speed = aniSpeed;
			GetComponent<Animation>().Play();
		}
		staticC.bonusPoints ++;
	}
}

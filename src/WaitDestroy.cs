/*
 * Destroys obj after time seconds from start, or destroys this object itself when obj is unset.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class WaitDestroy : MonoBehaviour
{

	public float time;
	public GameObject obj;
	public WaitDestroy() //constructor
	{
		time = 3.0f;
	}
	
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(time);
		if(obj!=null)
			Destroy(obj .gameObject );
		else
			Destroy(gameObject);
	}
}

/*
 * When an object tagged Player enters, removes its collider so it fires once, waits time seconds,
 * wakes obj1's rigidbody, plays its audio and adds one bonus point; other colliders leave the
 * trigger in place.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class TriggerActivateRigid : MonoBehaviour
{
	public GameObject obj1;
	public float time;
	public TriggerActivateRigid() //constructor
	{
		time = 1.0f;
	}
	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if(other . gameObject.tag ==  "Player")
		{	
			Destroy(GetComponent<Collider>());
			yield return new WaitForSeconds(time);
			obj1 .gameObject .GetComponent<Rigidbody>().WakeUp();
			obj1 .gameObject.GetComponent<AudioSource>().Play();
			staticC.bonusPoints += 1;
		}
	}

}

/*
 * On the first trigger entry, removes its collider so it fires once, waits waitDestroy seconds,
 * then deactivates the @event object.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class TriggerDeActivateObject : MonoBehaviour
{
	
	public float waitDestroy;
	public GameObject @event;
	
	public virtual IEnumerator OnTriggerEnter()
	{
		Destroy(GetComponent<Collider>());
		yield return new WaitForSeconds(waitDestroy);
		@event.gameObject.SetActive (false);
	}
}

/*
 * On the first trigger entry, removes its own collider so it fires once, waits wait seconds, then
 * activates the @event object.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class TriggerActivateObject : MonoBehaviour
{
	
	public float wait;
	public GameObject @event;
	
	
	public virtual IEnumerator OnTriggerEnter()
	{
		Destroy(GetComponent<Collider>());
		yield return new WaitForSeconds(wait);
		@event.gameObject.SetActive(true);
		
	}
}

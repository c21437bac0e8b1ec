/*
 * Adds one to the shared staticC.eventCounter each time something enters the trigger.
 */
using UnityEngine;
using System;

[System.Serializable]
public class TriggerEventCounter : MonoBehaviour
{
	
	public virtual void OnTriggerEnter()
	{
		staticC.eventCounter += 1;
	}
}

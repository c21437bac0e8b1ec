using UnityEngine;
using System;

[System.Serializable]
public class TriggerEventCounter : MonoBehaviour
{
	
	public TriggerEventCounter() //constructor
	{
	}
	public virtual void OnTriggerEnter()
	{
		staticC.eventCounter += 1;
	}
	public virtual void Main()
	{
	}
}

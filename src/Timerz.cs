/*
 * Resets the shared score counters when the scene starts, then every three seconds copies the
 * whole seconds since the scene loaded into staticC.timer.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Timerz : MonoBehaviour
{
	
	public virtual void Start()
	{
		staticC.bonusPoints = 0;
		staticC.timer = 0;
		staticC.eventCounter = 0;
		InvokeRepeating("timez", 3f, 3f);
	}
	
	public virtual void timez()
	{
		staticC.timer = (int)Time.timeSinceLevelLoad;
	}
}

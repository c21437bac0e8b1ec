/*
 * Once a second, after a one-second delay, turns this object's light on only while the player is
 * within Distance.
 */
using UnityEngine;
using System;

[Serializable]
public class DistanceChecker : MonoBehaviour
{
	public Transform player;

	public float Distance = 15f;

	public virtual void Start()
	{
		InvokeRepeating("distance", 1f, 1f);
	}

	public virtual void distance()
	{
		// Strict less-than, so at exactly Distance units the light is switched off.
		if (Vector3.Distance(transform.position, player.position) < Distance)
		{
			light.enabled = true;
		}
		else
		{
			light.enabled = false;
		}
	}
}

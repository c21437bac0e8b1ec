/*
 * One-shot trigger. On first contact it removes its own collider, waits waitTime seconds, then
 * plays its audio and four animations and adds 2 bonus points. It plays four sounds 0.5 s apart
 * and destroys itself 10 s later.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class soundTriggerBarrels : MonoBehaviour {
	//waiting before the sounds and animations play
	public int waitTime;
	public GameObject sound1;
	public GameObject sound2;
	public GameObject sound3;
	public GameObject sound4;
	public GameObject ani1;
	public GameObject ani2;
	public GameObject ani3;
	public GameObject ani4;
	IEnumerator OnTriggerEnter(Collider otherObject)
	{
		// The collider is removed before waiting so later entries cannot start this coroutine
		// again.
		Destroy (gameObject.collider);
		yield return new WaitForSeconds(waitTime);
		audio.Play ();
		ani1.animation.Play();
		ani2.animation.Play();
		ani3.animation.Play();
		ani4.animation.Play();
		staticC.bonusPoints += 2;
		sound1.audio.Play();
		// The four sounds are staggered by 0.5 s each, so the last starts 1.5 s after the first.
		yield return new WaitForSeconds(0.5f);
		sound2.audio.Play();
		yield return new WaitForSeconds(0.5f);
		sound3.audio.Play();
		yield return new WaitForSeconds(0.5f);
		sound4.audio.Play();
		yield return new WaitForSeconds(10);
		Destroy(gameObject);
	}
}

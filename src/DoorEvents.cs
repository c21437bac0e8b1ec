/*
 * Decides what happens when the player enters a door trigger, either rattling the door or swinging
 * it open and shut, and adds one to the chapter 4 score. OnTriggerEnter turns off both colliders
 * and starts one of two coroutines. Each coroutine moves obj[2], plays the sound on obj[1] or
 * obj[0], and turns both colliders back on about ten seconds later, so the door cannot fire again
 * until then.
 */
using System;
using UnityEngine;
[Serializable]
public class DoorEvents : MonoBehaviour
{
    /// <summary>
    /// Index 0 holds the shut sound, index 1 the rattle sound and index 2 the door that moves, so
    /// the array needs at least three entries.
    /// </summary>
    public GameObject[] obj;
    public Collider collider2;
    /// <summary>
    /// Counts rattle cycles. It is reset only at the end of rattle, so it reads zero each time
    /// rattle starts.
    /// </summary>
    int rattleCount;
    void OnTriggerEnter(Collider other)
    {
	// Only an object with this exact name sets the door off. Turning off both colliders stops a
	// second entry from starting another coroutine while one runs.
	if (other.gameObject.name == "Player(Clone)Mine")
	{
	    collider.enabled = false;
	    collider2.enabled = false;
	    // Random.Range with int bounds leaves out the upper bound, so randNum is 0 or 1 and each
	    // branch has an even chance.
	    int randNum = UnityEngine.Random.Range(0, 2);
	    if (randNum == 1)
		StartCoroutine(rattle());
	    else
	    {
		// Flings the door open by 222 degrees at once, and shut then rotates it back round.
		Vector3 angles = obj[2].transform.eulerAngles;
		angles.y += 222;
		obj[2].transform.eulerAngles = angles;
		StartCoroutine(shut());
	    }
	    // The score goes up once per triggered entry, whichever branch runs.
	    staticC.totalScoreChapter4 += 1;
	}
    }
    System.Collections.IEnumerator rattle()
    {
	yield return new WaitForSeconds(0.5f);
	obj[1].audio.Play();
	// Twenty cycles of 0.05 s out at z 0.04 and 0.15 s back at z 0 shake the door for about 4
	// seconds.
	while (rattleCount < 20)
	{
	    rattleCount += 1;
	    Vector3 pos = obj[2].transform.localPosition;
	    pos.z = 0.04f;
	    obj[2].transform.localPosition = pos;
	    yield return new WaitForSeconds(0.05f);
	    pos = obj[2].transform.localPosition;
	    pos.z = 0;
	    obj[2].transform.localPosition = pos;
	    yield return new WaitForSeconds(0.15f);
	}
	yield return new WaitForSeconds(10);
	rattleCount = 0;
	collider.enabled = true;
	collider2.enabled = true;
    }
    System.Collections.IEnumerator shut()
    {
	yield return new WaitForSeconds(0.5f);
	obj[0].audio.Play();
	// eulerAngles.y stays within 0 to 360. Starting from 0, the door is at 222 and turns 10
	// degrees each frame through 232 and on to 352, then 362 wraps to 2, which ends the loop after
	// 14 frames.
	while (obj[2].transform.eulerAngles.y > 221)
	{
	    obj[2].transform.Rotate(0, 10, 0);
	    yield return null;
	}
	// Snaps the overshoot, 2 degrees in that example, back to exactly 0.
	if (!(obj[2].transform.eulerAngles.y <= 0))
	{
	    Vector3 angles = obj[2].transform.eulerAngles;
	    angles.y = 0;
	    obj[2].transform.eulerAngles = angles;
	}
	yield return new WaitForSeconds(10);
	collider.enabled = true;
	collider2.enabled = true;
    }
}

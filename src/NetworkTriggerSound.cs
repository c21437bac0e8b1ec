/*
 * When the local player enters, plays obj's sound and adds one to the chapter-4 score. The
 * collider is then disabled for `time` seconds so the trigger cannot fire again in that period.
 */
using UnityEngine;
using System.Collections;

public class NetworkTriggerSound : MonoBehaviour
{
    public float time = 10;
    public GameObject obj;

    public IEnumerator OnTriggerEnter(Collider other)
    {
        // Only the locally owned player carries this exact name, which NetworkPlayers.Awake sets.
        if (other.gameObject.name == "Player(Clone)Mine")
        {
            collider.enabled = false;
            obj.audio.Play();
            staticC.totalScoreChapter4++;
            yield return new WaitForSeconds(time);
            collider.enabled = true;
        }
    }

}

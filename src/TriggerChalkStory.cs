/*
 * Advances a looping chalkboard story each time an object named exactly "Player(Clone)Mine" enters
 * this trigger. On entry it hides the question and every story object, moves the shared
 * staticC.chalkStory index forward, shows the matching object, updates the chapter 4 score and
 * event counter, saves both to PlayerPrefs and starts that step's sound sequence. Leaving the
 * trigger disables the collider for 15 seconds, then brings it and the question back, so one pass
 * through the trigger yields one story step.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TriggerChalkStory : MonoBehaviour
{
    public float time;

    /// <summary>
    /// Story objects indexed by staticC.chalkStory; after each entry only one is active, and index
    /// 0 is never switched on here because the wrap goes back to 1.
    /// </summary>
    public GameObject[] obj;

    public GameObject question;

    /// <summary>
    /// Each entry needs an AudioSource; step 11 reaches index 29, so at least 30 entries are
    /// needed.
    /// </summary>
    public GameObject[] sounds;

    public TriggerChalkStory()
    {
        time = 10f;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Player(Clone)Mine")
        {
            question.SetActive(false);
            // Hides every story object so that only the newly selected one is left active.
            foreach (GameObject storyObject in obj)
            {
                storyObject.SetActive(false);
            }
            staticC.chalkStory++;
            // Wraps past the last index back to 1, not 0: with 12 objects, step 11 becomes 12 and
            // is reset to 1.
            if (staticC.chalkStory >= obj.Length) staticC.chalkStory = 1;
            obj[staticC.chalkStory].SetActive(true);
            // While the counter is below 11, it takes the story index and the step is worth 15
            // points. From 11 on, each step earns 2. For example, reaching step 11 sets the
            // counter to 11, so the next pass adds only 2.
            if (staticC.eventCounterChapter4 < 11)
            {
                staticC.eventCounterChapter4 = staticC.chalkStory;
                staticC.totalScoreChapter4 += 15;
            }
            else staticC.totalScoreChapter4 += 2;
            // The coroutine plays its first clip at once and keeps running after save returns.
            StartCoroutine(soundEvents());
            save();
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        // Only exit starts the cooldown, so standing inside the trigger does not re-arm it.
        if (other.gameObject.name == "Player(Clone)Mine") StartCoroutine(wait());
    }

    public virtual IEnumerator wait()
    {
        // With the collider off, no new OnTriggerEnter can fire during the 15 second cooldown.
        this.collider.enabled = false;
        yield return new WaitForSeconds(15f);
        this.collider.enabled = true;
        question.SetActive(true);
    }

    public virtual void save()
    {
        // Clamps the score to at most 9999 before it is persisted.
        if (staticC.totalScoreChapter4 > 9999) staticC.totalScoreChapter4 = 9999;
        PlayerPrefs.SetInt("TOTALCHAPTER4", staticC.totalScoreChapter4);
        PlayerPrefs.SetInt("EVENTSCHAPTER4", staticC.eventCounterChapter4);
    }

    public virtual IEnumerator soundEvents()
    {
        // The branch is picked once, from chalkStory as it is when the coroutine starts; a value
        // of 0 or above 11 plays nothing.
        if (staticC.chalkStory == 1)
        {
            sounds[1].audio.Play();
            yield return new WaitForSeconds(2f);
            sounds[0].audio.Play();
        }
        else if (staticC.chalkStory == 2)
        {
            sounds[1].audio.Play();
            yield return new WaitForSeconds(2f);
            sounds[2].audio.Play();
        }
        else if (staticC.chalkStory == 3)
        {
            sounds[3].audio.Play();
        }
        else if (staticC.chalkStory == 4)
        {
            sounds[4].audio.Play();
        }
        else if (staticC.chalkStory == 5)
        {
            sounds[5].audio.Play();
        }
        else if (staticC.chalkStory == 6)
        {
            // Alternates clips 6 and 7 with shrinking gaps of 3, 2, 1, 0.6, 0.4 and 0.3 seconds.
            sounds[6].audio.Play();
            yield return new WaitForSeconds(3f);
            sounds[7].audio.Play();
            yield return new WaitForSeconds(2f);
            sounds[6].audio.Play();
            yield return new WaitForSeconds(1f);
            sounds[7].audio.Play();
            yield return new WaitForSeconds(0.6f);
            sounds[6].audio.Play();
            yield return new WaitForSeconds(0.4f);
            sounds[7].audio.Play();
            yield return new WaitForSeconds(0.3f);
            sounds[6].audio.Play();
        }
        else if (staticC.chalkStory == 7)
        {
            sounds[9].audio.Play();
            yield return new WaitForSeconds(2f);
            sounds[8].audio.Play();
        }
        else if (staticC.chalkStory == 8)
        {
            sounds[10].audio.Play();
            yield return new WaitForSeconds(4.5f);
            sounds[11].audio.Play();
            yield return new WaitForSeconds(1f);
            sounds[12].audio.Play();
        }
        else if (staticC.chalkStory == 9)
        {
            sounds[13].audio.Play();
            yield return new WaitForSeconds(8.5f);
            sounds[14].audio.Play();
        }
        else if (staticC.chalkStory == 10)
        {
            // Steps through clips 15 to 24 with gaps shrinking from 2 to 1 second, stopping clips
            // 20 and 21 before their successors start; clip 25 follows 9 seconds later.
            sounds[15].audio.Play();
            yield return new WaitForSeconds(2f);
            sounds[16].audio.Play();
            yield return new WaitForSeconds(1.7f);
            sounds[17].audio.Play();
            yield return new WaitForSeconds(1.6f);
            sounds[18].audio.Play();
            yield return new WaitForSeconds(1.5f);
            sounds[19].audio.Play();
            yield return new WaitForSeconds(1.4f);
            sounds[20].audio.Play();
            yield return new WaitForSeconds(1.3f);
            sounds[20].audio.Stop();
            sounds[21].audio.Play();
            yield return new WaitForSeconds(1.2f);
            sounds[21].audio.Stop();
            sounds[22].audio.Play();
            yield return new WaitForSeconds(1.1f);
            sounds[23].audio.Play();
            yield return new WaitForSeconds(1f);
            sounds[24].audio.Play();
            yield return new WaitForSeconds(9f);
            sounds[25].audio.Play();
        }
        else if (staticC.chalkStory == 11)
        {
            // Starts clips 26 to 29 half a second apart, replays 29 after 4 seconds, and stops all
            // four 8 seconds later.
            sounds[26].audio.Play();
            yield return new WaitForSeconds(0.5f);
            sounds[27].audio.Play();
            yield return new WaitForSeconds(0.5f);
            sounds[28].audio.Play();
            yield return new WaitForSeconds(0.5f);
            sounds[29].audio.Play();
            yield return new WaitForSeconds(4f);
            sounds[29].audio.Play();
            yield return new WaitForSeconds(8f);
            sounds[26].audio.Stop();
            sounds[27].audio.Stop();
            sounds[28].audio.Stop();
            sounds[29].audio.Stop();
        }
    }
}

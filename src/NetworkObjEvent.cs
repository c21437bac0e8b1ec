/*
 * Runs a scare event whose behaviour depends on the GameObject's name. A "Trigger" object lights
 * its materials, plays its sound and an optional animation, awards points, then darkens and
 * removes its parent. A "Zone" object fades target's alpha and removes its parent. Objects in
 * disableThese are linked: triggering one marks the others actived and disables their colliders,
 * and a Zone fades its linked zones with it. With doTimer set, an untouched object fades by itself
 * after 30 seconds, and objects with any other name do nothing.
 */
using System.Collections;

using UnityEngine;

[System.Serializable]
public class NetworkObjEvent : MonoBehaviour
{
    public GameObject[] materials;
    public GameObject target;
    public GameObject sound;
    public GameObject parent;
    private bool actived;
    public float waitfade;
    public GameObject animations;
    public GameObject[] disableThese;
    /// <summary>
    /// Scratch reference, reused for each linked object's component while looping over
    /// disableThese.
    /// </summary>
    public NetworkObjEvent noe;

    public bool doTimer;

    public virtual IEnumerator Start()
    {
        if (doTimer)
        {
            // The timeout acts only if nothing has set actived, either here or through a linked
            // object.
            yield return new WaitForSeconds(30);

            if (!actived)
            {
                if (gameObject.name == "Trigger")
                {
                    collider.enabled = false;

                    // Linked objects are handled only when the array holds two or more entries;
                    // with one entry this loop is skipped.
                    if (disableThese.Length > 1)
                    {
                        for (int i = 0; i < disableThese.Length; i++)
                        {
                            disableThese[i].collider.enabled = false;
                        }
                    }

                    StartCoroutine(fade());
                }
                else if (gameObject.name == "Zone")
                {
                    if (disableThese.Length > 1)
                    {
                        for (int i = 0; i < disableThese.Length; i++)
                        {
                            noe = (NetworkObjEvent)disableThese[i].GetComponent(typeof(NetworkObjEvent));

                            StartCoroutine(noe.fadeZone());
                        }
                    }

                    StartCoroutine(fadeZone());
                }
            }
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (gameObject.name == "Trigger")
        {
            if (other.gameObject.name == "Player(Clone)")
            {
                // Only the spawned player object scores, adding 2, but any collider still sets off
                // the event.
                staticC.totalScoreChapter4 += 2;
            }

            if (animations)
            {
                animations.animation.Play();
            }

            brighten();

            sound.audio.Play();

            actived = true;
            collider.enabled = false;

            if (disableThese.Length > 1)
            {
                for (int i = 0; i < disableThese.Length; i++)
                {
                    disableThese[i].collider.enabled = false;

                    noe = (NetworkObjEvent)disableThese[i].GetComponent(typeof(NetworkObjEvent));
                    // Marking linked objects actived keeps their own 30-second timers from fading
                    // them a second time.
                    noe.actived = true;
                }
            }

            // A positive waitfade delays the darkening by that many seconds, on top of the 3
            // seconds that fade already waits.
            if (waitfade > 0)
            {
                StartCoroutine(waitFade(waitfade));
            }
            else
            {
                StartCoroutine(fade());
            }
        }
        else if (gameObject.name == "Zone")
        {
            if (disableThese.Length > 1)
            {
                for (int i = 0; i < disableThese.Length; i++)
                {
                    noe = (NetworkObjEvent)disableThese[i].GetComponent(typeof(NetworkObjEvent));

                    StartCoroutine(noe.fadeZone());
                }
            }

            StartCoroutine(fadeZone());
        }
    }

    public virtual IEnumerator waitFade(float time)
    {
        yield return new WaitForSeconds(time);

        StartCoroutine(fade());
    }

    public virtual void brighten()
    {
        // Color is a value type, so each channel is changed on a copy and written back. Material 0
        // becomes white, 1 becomes (0.7, 0.4, 0.4) and 2 becomes (0.6, 0.3, 0.3) when they exist.
        Color color = materials[0].renderer.material.color;
        color.r = 1;
        materials[0].renderer.material.color = color;

        color = materials[0].renderer.material.color;
        color.g = 1;
        materials[0].renderer.material.color = color;

        color = materials[0].renderer.material.color;
        color.b = 1;
        materials[0].renderer.material.color = color;

        if (materials.Length > 1)
        {
            color = materials[1].renderer.material.color;
            color.r = 0.7f;
            materials[1].renderer.material.color = color;

            color = materials[1].renderer.material.color;
            color.g = 0.4f;
            materials[1].renderer.material.color = color;

            color = materials[1].renderer.material.color;
            color.b = 0.4f;
            materials[1].renderer.material.color = color;
        }

        if (materials.Length > 2)
        {
            color = materials[2].renderer.material.color;
            color.r = 0.6f;
            materials[2].renderer.material.color = color;

            color = materials[2].renderer.material.color;
            color.g = 0.3f;
            materials[2].renderer.material.color = color;

            color = materials[2].renderer.material.color;
            color.b = 0.3f;
            materials[2].renderer.material.color = color;
        }
    }

    public virtual IEnumerator fadeZone()
    {
        // Setting actived and disabling the collider first keeps the zone from being set off again
        // while it fades.
        actived = true;
        collider.enabled = false;

        // Alpha drops 0.04 every 0.15 seconds, so from full opacity it takes about 25 steps,
        // nearly 4 seconds, before the parent is destroyed.
        while (target.renderer.material.color.a >= 0.01f)
        {
            Color color = target.renderer.material.color;
            color.a = target.renderer.material.color.a - 0.04F;
            target.renderer.material.color = color;

            yield return new WaitForSeconds(0.15f);
        }

        Destroy(parent.gameObject);
    }

    public virtual IEnumerator fade()
    {
        yield return new WaitForSeconds(3);

        // Only the first material's red channel ends the loop. From 1.0 at 0.03 per 0.15-second
        // step this takes about 34 steps, roughly 5 seconds, while green and blue fall twice as
        // fast.
        while (materials[0].renderer.material.color.r >= 0.01f)
        {
            foreach (GameObject materialObject in materials)
            {
                Color color = materialObject.renderer.material.color;
                color.r = materialObject.renderer.material.color.r - 0.03F;
                materialObject.renderer.material.color = color;

                color = materialObject.renderer.material.color;
                color.g = materialObject.renderer.material.color.g - 0.06F;
                materialObject.renderer.material.color = color;

                color = materialObject.renderer.material.color;
                color.b = materialObject.renderer.material.color.b - 0.06F;
                materialObject.renderer.material.color = color;
            }
            yield return new WaitForSeconds(0.15f);
        }

        Destroy(parent.gameObject);
    }
}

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
    public NetworkObjEvent noe;

    public bool doTimer;

    public virtual IEnumerator Start()
    {
        if (doTimer)
        {
            yield return new WaitForSeconds(30);

            if (!actived)
            {
                if (gameObject.name == "Trigger")
                {
                    collider.enabled = false;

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
                    noe.actived = true;
                }
            }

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
        float val1, val3;
        Color val2, val4;

        Color val = materials[0].renderer.material.color;
        val.r = val1 = 1;
        materials[0].renderer.material.color = val2 = val;

        val1 = 1;
        val2 = materials[0].renderer.material.color;
        val2.g = val3 = val1;
        materials[0].renderer.material.color = val4 = val2;

        val1 = 1;
        val2 = materials[0].renderer.material.color;
        val2.b = val3 = val1;
        materials[0].renderer.material.color = val4 = val2;

        if (materials.Length > 1)
        {
            val1 = 0.7f;
            val2 = materials[1].renderer.material.color;
            val2.r = val3 = val1;
            materials[1].renderer.material.color = val4 = val2;

            val1 = 0.4f;
            val2 = materials[1].renderer.material.color;
            val2.g = val3 = val1;
            materials[1].renderer.material.color = val4 = val2;

            val1 = 0.4f;
            val2 = materials[1].renderer.material.color;
            val2.b = val3 = val1;
            materials[1].renderer.material.color = val4 = val2;
        }

        if (materials.Length > 2)
        {
            val1 = 0.6f;
            val2 = materials[2].renderer.material.color;
            val2.r = val3 = val1;
            materials[2].renderer.material.color = val4 = val2;

            val1 = 0.3f;
            val2 = materials[2].renderer.material.color;
            val2.g = val3 = val1;
            materials[2].renderer.material.color = val4 = val2;

            val1 = 0.3f;
            val2 = materials[2].renderer.material.color;
            val2.b = val3 = val1;
            materials[2].renderer.material.color = val4 = val2;
        }
    }

    public virtual IEnumerator fadeZone()
    {
        actived = true;
        collider.enabled = false;

        while (target.renderer.material.color.a >= 0.01f)
        {
            float val1;
            Color val2;

            Color val = target.renderer.material.color;
            val.a = val1 = target.renderer.material.color.a - 0.04F;
            target.renderer.material.color = val2 = val;

            yield return new WaitForSeconds(0.15f);
        }

        Object.Destroy(parent.gameObject);
    }

    public virtual IEnumerator fade()
    {
        yield return new WaitForSeconds(3);

        while (materials[0].renderer.material.color.r >= 0.01f)
        {
            int i = 0;
            int valarray = materials.Length;
            while (i < valarray)
            {
                float val1, val3;
                Color val2, val4;

                Color val = materials[i].renderer.material.color;
                val.r = val1 = materials[i].renderer.material.color.r - 0.03F;
                materials[i].renderer.material.color = val2 = val;

                val1 = materials[i].renderer.material.color.g - 0.06F;
                val2 = materials[i].renderer.material.color;
                val2.g = val3 = val1;
                materials[i].renderer.material.color = val4 = val2;

                val1 = materials[i].renderer.material.color.b - 0.06F;
                val2 = materials[i].renderer.material.color;
                val2.b = val3 = val1;
                materials[i].renderer.material.color = val4 = val2;

                i++;
            }
            yield return new WaitForSeconds(0.15f);
        }

        Object.Destroy(parent.gameObject);
    }

    public virtual void Main()
    {
    }
}

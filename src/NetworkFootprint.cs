/*
 * Fades a footprint: after two seconds obj's alpha drops 0.01 every 0.2 seconds, about 18 seconds
 * from full opacity, and then this object is destroyed.
 */
using System.Collections;

using UnityEngine;

[System.Serializable]
public class NetworkFootprint : MonoBehaviour
{
    public GameObject obj;

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(2);

        while (obj.renderer.material.color.a >= 0.1f)
        {
            Color color = obj.renderer.material.color;
            color.a = obj.renderer.material.color.a - 0.01F;
            obj.renderer.material.color = color;

            yield return new WaitForSeconds(0.2f);
        }

        Destroy(gameObject);
    }
}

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
            Color val2;
            float val1;

            Color val = obj.renderer.material.color;
            val.a = val1 = obj.renderer.material.color.a - 0.01F;
            obj.renderer.material.color = val2 = val;

            yield return new WaitForSeconds(0.2f);
        }

        Object.Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}

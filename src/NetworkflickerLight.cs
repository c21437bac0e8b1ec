/*
 * Makes this object's light flicker every 0.1 s starting 2 s after Start, when enabled. Each tick
 * has a 95% chance of the maximum intensity and otherwise uses the minimum.
 */
using UnityEngine;

public class NetworkflickerLight : MonoBehaviour
{
    public float FluorescentFlickerMin = 0.4f;
    public float FluorescentFlickerMax = 0.5f;
    public float FluorescentFlicerPercent = 0.95f;
    public bool flickerLight = true;
    public bool changeAmbientLight;


    public void Start()
    {
        if (flickerLight) InvokeRepeating("flickflick", 2, 0.1f);
    }

    public void flickflick()
    {
        if (Random.Range(0, 1.0f) <= FluorescentFlicerPercent) light.intensity = FluorescentFlickerMax;
        else light.intensity = FluorescentFlickerMin;
    }
}

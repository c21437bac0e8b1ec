/*
 * After a 2-second delay, sets the attached light to a high or low intensity every 0.1 seconds,
 * chosen by a random draw.
 */
using UnityEngine;

[System.Serializable]
public class flickerLight : MonoBehaviour
{
	public float FluorescentFlickerMin;
	public float FluorescentFlickerMax;
	public float FluorescentFlicerPercent;
	public bool ww;
	public bool changeAmbientLight;
	public flickerLight ()
	{
		this.FluorescentFlickerMin = 0.4f;
		this.FluorescentFlickerMax = 0.5f;
		this.FluorescentFlicerPercent = 0.95f;
		this.ww = true;
	}

	public virtual void Start ()
	{
		// ww is read only here, so changing it after Start neither starts nor stops the flicker.
		if (ww) {
			InvokeRepeating("flickflick",2f,0.1f);
		}
	}

	public virtual void flickflick ()
	{
		// With the default 0.95, about 95 of every 100 ticks pick the maximum and the rest drop to
		// the minimum.
		if (Random.Range(0f,1f) <= FluorescentFlicerPercent) {
			light.intensity = FluorescentFlickerMax;
		} else {
			light.intensity = FluorescentFlickerMin;
		}
	}


}

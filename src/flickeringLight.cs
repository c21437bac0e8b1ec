using UnityEngine;

[RequireComponent (typeof (Light))]
public class flickeringLight : MonoBehaviour {
	
	public float FluorescentFlickerMin = 0.4f;
	public float FluorescentFlickerMax = 0.5f;
	public float FluorescentFlicerPercent = 0.95f;
	
	// Use this for initialization
	void Start () {
		// syntax is InvokeRepeating("name of method", how long before it runs/starts for first time, time between methods)
		InvokeRepeating("flickflick", 2, .1f);
	
	}
	
	void flickflick () {
		if (Random.Range (0f, 1f) > FluorescentFlicerPercent) {
				light.intensity = FluorescentFlickerMin;
		} else {
				light.intensity = FluorescentFlickerMax;
		}
	}
}

/*
 * Shows the average frame rate, scaled by timeScale, in the attached GUIText and refreshes it
 * every updateInterval seconds. The component turns itself off when no GUIText is present.
 */
using UnityEngine;

[System.Serializable]
public class framesPerSecond : MonoBehaviour {
	public float updateInterval = 0.5f;
	
	private float accum  = 0;
	private int frames = 0;
	private float timeleft;
	
	// Use this for initialization
	void Start() 
	{
		if( !guiText )
		{
			print ( "FramesPerSecond needs a GUIText component!" );
			enabled = false;
			return;
		}
		timeleft = updateInterval;
	}
	
	// Update is called once per frame
	void Update() {
		timeleft -= Time.deltaTime;
		// At timeScale 1 with 0.02 s frames, each frame adds 50; after 0.5 s that is 25 frames and
		// 1250, shown as 50.00.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		
		if( timeleft <= 0.0f )
		{
			GetComponent<GUIText>().text = ""+(accum/frames).ToString("f2");
			timeleft = updateInterval;
			accum = 0;
			frames = 0;
		}
	}
}

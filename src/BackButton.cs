/*
 * Draws a scaled back or continue button with Unity's immediate-mode GUI and, when it or a mapped
 * key is pressed, plays a sound and loads another scene. Start sets scale factors from a 480x320
 * reference layout and turns the GUI on after two seconds. OnGUI then picks one of three layouts
 * from flip and the shared staticC state. Every press path calls doMe, then starts wait to block
 * further presses for one second, then loads the scene.
 */
using UnityEngine;
using System.Collections;
using System;


[Serializable]
public class BackButton : MonoBehaviour
{
	
	public GUISkin customSkin;
	private float widthScale;
	private float heightScale;
	
	public float widthPos;
	public float heightPos;
	public bool flip;
	private bool showGUI;
	public string levelName;
	public GameObject buttonSound;
	private Vector2 pivotPoint;
	private bool hasWaited;
	public Options options;
	public GameObject cb;
	
	/// <summary>
	/// Defaults that inspector values replace; hasWaited starts true so the first press is
	/// accepted.
	/// </summary>
	public BackButton() //constructor
	{
		levelName =  "Menu";
		hasWaited =  true;
	}
	
	public virtual IEnumerator wait()
	{
		hasWaited =  false;
		yield return new WaitForSeconds(1);
		hasWaited =  true;

	}
	
	//Use this for initialization
	public virtual IEnumerator Start()
	{
		// The scale factors map the 480x320 layout to the screen: on 960x640 both are 2, so a
		// widthPos of 100 draws at x 200.
		widthScale =  Screen.width /480.0f;
		heightScale =  Screen.height /320.0f;
		pivotPoint =  new Vector2(45*widthScale, 25*heightScale);
		PlayerPrefs.Save();
		// Until this wait ends, OnGUI draws nothing and handles only Escape.
		yield return new WaitForSeconds(2);
		showGUI =  true;
	}
	
	public virtual void OnGUI()
	{
		if(Input .GetKeyDown(KeyCode .Escape ))
			Application.Quit();
		
		if(showGUI) {
			GUI.skin =  customSkin;
			if(flip)
			{
				if(options!=null)
				{
					// With an options object, the Q or joystick key only goes back while
					// options.currentPage is empty, but the drawn button works on any page.
					if (options.currentPage == string.Empty) if (Input.GetKeyDown(KeyCode .JoystickButton1) || Input.GetKeyDown(KeyCode .Q )) if (hasWaited)
					{
						doMe();
						
						StartCoroutine(wait());
						Application.LoadLevel(levelName);
						
					}
					if (GUI.Button(new Rect(widthPos*widthScale, heightPos*heightScale, 90*heightScale, 50*heightScale),string.Empty,"arrowL") && hasWaited) //btn base
					{
						doMe();
						
						StartCoroutine(wait());
						Application.LoadLevel(levelName);
					}
					
				}
				else {
					if(GUI.Button (new Rect(widthPos*widthScale, heightPos*heightScale, 90*heightScale, 50*heightScale),string.Empty,"arrowL") || Input . GetKeyDown ( KeyCode.JoystickButton1) || Input.GetKeyDown(KeyCode .Q )) //btn base
					{
						
						if(hasWaited)
						{
							doMe();
							
							StartCoroutine(wait());
							Application.LoadLevel(levelName);
						}
					}
				}
			}
			else if(!staticC.fullVersion  && Application.loadedLevelName == "Preview") 
			{
				if(GUI.Button(new Rect(widthPos*widthScale, heightPos*heightScale, 90*heightScale, 50*heightScale),string.Empty) || Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyDown(KeyCode.E)) //btn fullvers
				{
					
					if(hasWaited)
					{
						doMe();
						
						StartCoroutine(wait());
						Application.LoadLevel("Preview");
					}
				}
			}
			else
			{
				if(GUI.Button(new Rect(widthPos*widthScale, heightPos*heightScale, 90*heightScale, 50*heightScale),string.Empty) || Input.GetKeyDown(KeyCode .JoystickButton0) || Input.GetKeyDown(KeyCode.E)) //btn chapterselect
				{
					
					if(hasWaited)
					{
						doMe();
						
						StartCoroutine(wait());
						Application.LoadLevel(levelName);
					}
				}
			}
		}
	}
	
	public virtual void doMe()
	{

		Instantiate(buttonSound);
		if(cb!=null && !staticC.fullVersion)
		{
			// Range with int bounds excludes the maximum, so cv is 0, 1 or 2 and showInt goes to
			// cb on one press in three; DontRequireReceiver avoids an error if nothing handles it.
			int cv =  UnityEngine.Random.Range(0, 3);
			if(cv==1)
				cb.SendMessage("showInt", SendMessageOptions .DontRequireReceiver );
		}
	}
	
}

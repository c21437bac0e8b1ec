/*
 * Draws one text label in the language set in the shared staticC.language, positioned and sized
 * from a 480x320 reference layout. Start scales the skin's label font to the screen width once.
 * OnGUI then picks the matching string from five per-language fields.
 */
using UnityEngine;
using System;

[System.Serializable]
public class LabelScaleText : MonoBehaviour
{

	public GUISkin customSkin;
	private float widthScale;
	private float heightScale;
	public float widthPos;
	public float heightPos;
	public float widthSize;
	public float heightSize;
	public float fontSize;
	public string stringTextuk;
	public string stringTextjp;
	public string stringTextgr;
	public string stringTextfr;
	public string stringTextit;
	/// <summary>
	/// Every language string starts as the same placeholder until it is set in the inspector.
	/// </summary>
	public LabelScaleText() //constructor
	{
		widthPos = 100;
		heightPos =  100;
		widthSize = 200;
		heightSize = 100;
		fontSize = 32;
		stringTextuk =  "Place Holder Text";
		stringTextjp =  "Place Holder Text";
		stringTextgr =  "Place Holder Text";
		stringTextfr =  "Place Holder Text";
		stringTextit =  "Place Holder Text";
	}
	public virtual void Start()
	{
		widthScale = Screen.width /480.0f;
		heightScale = Screen.height /320.0f;
		// This changes the label style of the referenced skin itself, so anything else drawn with
		// that skin gets the new size too; at 960 pixels wide, a fontSize of 32 becomes 64.
		customSkin .label .fontSize =  (int)(fontSize *widthScale);
	}
	public virtual void OnGUI()
	{
		GUI.skin = customSkin;
		// Each language code is checked separately; if staticC.language matches none of the five
		// codes, nothing is drawn.
		if(staticC.language == "uk")
		GUI.Label (new Rect (widthPos*widthScale, heightPos*heightScale, widthSize*widthScale, heightSize*heightScale), stringTextuk);
		if(staticC.language == "jp")
		GUI.Label (new Rect (widthPos*widthScale, heightPos*heightScale, widthSize*widthScale, heightSize*heightScale), stringTextjp);
		if(staticC.language == "gr")
		GUI.Label (new Rect (widthPos*widthScale, heightPos*heightScale, widthSize*widthScale, heightSize*heightScale), stringTextgr);
		if(staticC.language == "fr")
		GUI.Label (new Rect (widthPos*widthScale, heightPos*heightScale, widthSize*widthScale, heightSize*heightScale), stringTextfr);
		if(staticC.language == "it")
		GUI.Label (new Rect (widthPos*widthScale, heightPos*heightScale, widthSize*widthScale, heightSize*heightScale), stringTextit);
	}
}

/*
 * On Awake, a language of "jp" runs skinFontJP, and every other language value falls back to
 * skinFontUK.
 */
using UnityEngine;

public class setFont : MonoBehaviour {
	public GUISkin[] skinArray; //for guiText elements
	public Font jpFont;
	public Font ukFont;
	
	//if there are more languages, add new skinFont...() function
	
	public virtual void Awake() 
	{
		if(staticC.language=="jp")
			skinFontJP();
		else
			skinFontUK();
	}
	
	public virtual void skinFontJP() {
		foreach(GUISkin skin in skinArray)
			skin.font = jpFont;
	}
	
	public virtual void skinFontUK() {
		foreach(GUISkin skin in skinArray)
			skin.font = ukFont;
	}
}

/*
 * Resizes a GUITexture's pixel inset, or a GUIText's font size, once on Awake so that a layout
 * made for a 480 by 320 screen fits the device's resolution. The justHeight value picks which
 * fields scale and by which axis ratio. Mode 9 instead fades the texture once chapter 3 has any
 * score.
 */
using UnityEngine;

public class guiTextureFontFix : MonoBehaviour {
	private float widthScale;
	private float heightScale;
	public int justHeight; //in case you don't want to change width, only height
	
	/// <summary>
	/// Sets widthScale and heightScale, ratios against the 480x320 reference: a 960x640 screen
	/// gives 2 for both, and a 1136x640 screen gives a width ratio of about 2.37 and a height ratio of 2.
	/// </summary>
	public virtual void Awake() 
	{
		widthScale = Screen.width/480f;
		heightScale = Screen.height/320f;
		// Rect is a struct, so each mode edits this copy and then assigns it back. A justHeight
		// value outside 0 to 9 leaves the element unchanged.
		Rect inset = guiTexture.pixelInset;
		if(justHeight==1)
		{
			inset.width = inset.width * heightScale;
			inset.height = inset.height * heightScale;
			guiTexture.pixelInset = inset;
		}
		else if(justHeight==0)
		{
			inset.width = inset.width * widthScale;
			inset.height = inset.height * heightScale;
			guiTexture.pixelInset = inset;
		}
		else if(justHeight==2)
		{
			guiText.fontSize = (int)(guiText.fontSize * heightScale);
		}
		else if(justHeight==3)
		{
			inset.x = inset.x * heightScale;
			inset.y = inset.y * heightScale;
			guiTexture.pixelInset = inset;
		}
		else if(justHeight==4)
		{
			inset.x = inset.x * widthScale;
			inset.y = inset.y * widthScale;
			guiTexture.pixelInset = inset;
		}
		else if(justHeight==5)
		{
			inset.x = inset.x * widthScale;
			inset.y = inset.y * heightScale;
			guiTexture.pixelInset = inset;
		}
		else if(justHeight==6)
		{
			inset.width = inset.width * widthScale;
			inset.height = inset.height * widthScale;
			guiTexture.pixelInset = inset;
		}
		else if(justHeight==7)
		{
			// Anchors the texture to the right edge: an inset 100 wide on a 640-high screen (scale
			// 2) gets x = Screen.width - 170, then a width of 200.
			inset.x = Screen.width -(inset.width-15)*heightScale;
			inset.width = inset.width * heightScale;
			inset.height = inset.height * heightScale;
			guiTexture.pixelInset = inset;
		}
		else if(justHeight==8)
		{
			inset.x = inset.x * widthScale;
			// Anchors the texture to the bottom edge, with a 10-unit margin that scales with the
			// height ratio.
			inset.y = Screen.height - (inset.height + 10) *heightScale;
			inset.width = inset.width * heightScale;
			inset.height = inset.height * heightScale;
			guiTexture.pixelInset = inset;
		}
		else if(justHeight==9 && staticC.totalScoreChapter3>=1)
		{
			Color color = guiTexture.color;
			color.a = 0.1f; //so level select textures are faded after completion
			guiTexture.color = color;
		}
	}
}

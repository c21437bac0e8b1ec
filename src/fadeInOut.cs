/*
 * Over fadeSpeed seconds from start, moves the GUITexture's alpha between 0 and 0.5. It rises from
 * 0 when fadeOut is false. It falls to 0 when fadeOut is true, and the texture's object is then
 * deactivated.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class fadeInOut : MonoBehaviour
{
	
	/// <summary>
	/// fadeSpeed is the fade's length in seconds, not a rate: with 2, the fade-in alpha at 1 second
	/// is 0.25.
	/// </summary>
	public float fadeSpeed;
	public GUITexture myGui;
	private float t;
	public bool fadeOut;
	public fadeInOut() //constructor
	{
		fadeSpeed = 1;
		fadeOut = true;
	}
	public virtual IEnumerator Start()
	{
		if (fadeOut == false)
		{
			t = 0;
			
			while (t < fadeSpeed) 
			{
				Color tempColor = myGui.color;
				tempColor.a = Mathf.Lerp(0, 0.5f, t / fadeSpeed);
				myGui.color = tempColor;
				yield return null;
				
				t += Time.deltaTime;
			}
		}
		
		else 
		{
			t = 0;
			
			while (t < fadeSpeed) 
			{
				Color tempColor = myGui.color;
				tempColor.a = Mathf.Lerp(0.5f, 0, t / fadeSpeed);
				myGui.color = tempColor;
				yield return null;
				
				t += Time.deltaTime;
			}
			
			myGui.gameObject.SetActive(false);
		}
	}//End of IEnumerator
}

/*
 * Shows the children of this object one at a time, switching every 1.5 seconds and raising the
 * audio pitch and volume at each step. When the index reaches the child count, it plays the button
 * sound and loads ChapterSelection. OnGUI draws a fixed label over the cycle.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class PreviewCycle : MonoBehaviour
{


	/// <summary>
	/// Starts at -1 so the first step of cycle activates child 0.
	/// </summary>
	private int selectedHead = -1;
	public GameObject buttonSound;
	public GUISkin customSkin;
	private float widthScale;
	private float heightScale;

	public virtual void Start() //virtual allows methods to be overriden
	{
		widthScale = Screen.width / 480.0f;
		heightScale = Screen.height / 320.0f;
		customSkin .label .fontSize = (int)(15 * heightScale);

		StartCoroutine("cycle");
	}

	public virtual IEnumerator cycle()
	{
		yield return new WaitForSeconds(1.5f) ;
		audio.pitch += 0.12f;
		audio.volume += 0.1f;
		selectedHead ++;

		if(selectedHead == transform .childCount){
			Instantiate(buttonSound);
			Application.LoadLevel("ChapterSelection");
		}
		
		SelectHead(selectedHead);
		StartCoroutine("cycle");
	}

	public virtual void OnGUI()
	{
		GUI.skin = customSkin;

		GUI.Label( new Rect (120*widthScale, 210*heightScale, 240*widthScale, 60*heightScale),"Continue the story\nin the full version!");
	}
	
	public virtual void SelectHead(int index)
	{
		for (int i = 0; i < transform.childCount; i++)
		{
			if(i == index)
				transform.GetChild(i).gameObject.SetActive(true);
			else
				transform.GetChild(i).gameObject.SetActive(false);
		}
	}

}

/*
 * Draws a label centered above the top of the collider in screen space through immediate-mode GUI,
 * fading it with camera distance and hiding it beyond hideDistance or outside maxViewAngle; an
 * empty text shows the object name.
 */
using UnityEngine;

[RequireComponent (typeof(Collider))]
public class Label : MonoBehaviour {
	
	public GUISkin customSkin;
	public Camera guiCamera;
	public string labelText = "";
	public string styleName = "Box";
	public float fadeDistance = 30.0f;
	public float hideDistance = 35.0f;
	public float maxViewAngle = 90;
	
	void Reset () {
		if (guiCamera == null) {
			guiCamera = Camera.main;
			//Get Main Camera FOV
			maxViewAngle = guiCamera.fieldOfView/2;
		}
	}
	
	public void SetLabel (string label) {
		labelText = label;
	}
	
	void OnGUI () {
		useGUILayout = false;
		
		if( Event.current.type != EventType.Repaint ) { return; }
		
		Vector3 labelPos = collider.bounds.center + Vector3.up * collider.bounds.size.y * 0.5f;
		float distance = (labelPos - guiCamera.transform.position).magnitude;
		
		if( distance > hideDistance || Vector3.Angle( guiCamera.transform.forward, labelPos - guiCamera.transform.position ) > maxViewAngle ) { return; }
	
		//Fade in/out
		if( distance > fadeDistance ) {
			// With fade 30 and hide 35, a label 32.5 units away gets alpha 1 - 2.5/5 = 0.5.
			GUI.color = new Color (1.0f, 1.0f, 1.0f, 1.0f-(distance-fadeDistance)/(hideDistance-fadeDistance));
		}
		
		Vector2 screenPos = guiCamera.WorldToScreenPoint(labelPos);
		// Screen y counts up from the bottom but GUI y counts down from the top, so y is flipped.
		screenPos = new Vector2 (screenPos.x, Screen.height - screenPos.y);
		GUI.skin = customSkin;
		string finalString = string.IsNullOrEmpty(labelText)? gameObject.name : labelText;
		Vector2 size = GUI.skin.GetStyle(styleName).CalcSize(new GUIContent(finalString));
		Rect labelRect = new Rect(screenPos.x - (size.x * 0.5f) ,screenPos.y - size.y,size.x,size.y);
		GUI.skin.GetStyle(styleName).Draw(labelRect, finalString, false, false, false, false);
	}
}

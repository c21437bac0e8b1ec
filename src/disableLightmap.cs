/*
 * Sets the renderer's lightmap index to 255 once, when the object starts.
 */
using UnityEngine;

public class disableLightmap : MonoBehaviour {
	
	void Start () {
		renderer.lightmapIndex = 255;
	}
}

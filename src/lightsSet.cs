/*
 * At scene start, finds every object tagged Light. It sets each one's shadows to hard when
 * staticC.shadows is Yes, or to none when it is No. Any other value leaves shadows as they are.
 */
using UnityEngine;
using System;

[System.Serializable]
public class lightsSet : MonoBehaviour
{
	private GameObject[] lightArray;

	public virtual void Start()
	{
		Debug.Log("Searching for Lights");
		lightArray = GameObject.FindGameObjectsWithTag("Light");
		if(lightArray.Length <= 0 || lightArray == null)
			Debug.Log("No lights found");
		else
		{
			foreach (GameObject lightObject in lightArray)
			{
				Debug.Log("Adjusting light shadows");
				if(staticC.shadows == "Yes")
					lightObject.GetComponent<Light>().shadows = LightShadows.Hard ;
				if(staticC.shadows == "No")
					lightObject.GetComponent<Light>().shadows = LightShadows.None ;
			}
		}
	}
}

using UnityEngine;
using System;

[System.Serializable]
public class lightsSet : MonoBehaviour
{
	private GameObject[] lightArray;

	public lightsSet() //constructor
	{
	}
	
	public virtual void Start()
	{
		Debug.Log("Searching for Lights");
		lightArray = GameObject.FindGameObjectsWithTag("Light");
		if(lightArray.Length <= 0 || lightArray == null)
			Debug.Log("No lights found");
		else
		{
			int i = 0;
			GameObject[] temp = lightArray;
			for (int count = temp.Length; i < count; i++)
			{
				Debug.Log("Adjusting light shadows");
				if(staticC.shadows == "Yes")
					temp
						[i] 
						.GetComponent<Light>().shadows = LightShadows.Hard ;
				if(staticC.shadows == "No")
					temp
						[i] 
						.GetComponent<Light>().shadows = LightShadows.None ;
			}
		}
	}
	
	public virtual void Main()
	{
	}
		
}

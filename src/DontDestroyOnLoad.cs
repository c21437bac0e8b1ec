/*
 * Keeps the object this component is on alive across scene loads by marking it in Awake.
 */
using UnityEngine;
using System;

[System.Serializable]
public class DontDestroyOnLoad : MonoBehaviour
{

	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad (gameObject) ;
	}
}

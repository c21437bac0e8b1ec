using UnityEngine;
using System;

[System.Serializable]
public class DontDestroyOnLoad : MonoBehaviour
{

	public DontDestroyOnLoad() //constructor
	{
	}
	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad (gameObject) ;
	}
	public virtual void Main()
	{
	}
}

/*
 * Raises the material's _SliceAmount on this object in 0.25 s ticks until the value reaches 1,
 * which drives a dissolve.
 */
using UnityEngine;
public class SilentHillDisolve : MonoBehaviour 
{	
	public float SliceTime ;
	Transform ItemToSlice ;
 
	float Variable ;
	bool HasSliced ;
	
	public virtual void Start()
	{
		ItemToSlice  = transform;
		// By using InvokeRepeating, we remove the need for a slow Update function, and a if-statement!
		// Updates every .25 second for low FPS.
		InvokeRepeating("Updates",0.25f,0.25f);
	}
 
	// A much simpler Update function!
 
	public virtual void Updates() 
	{
		if (Variable >= 1f)
		HasSliced = true ;
 
		if (HasSliced == false)
		{
		// Each tick adds SliceTime/2 times one frame's smoothed delta, not the 0.25 s tick length.
		// The check runs before the add, so the last value sent can exceed 1.
		Variable += SliceTime/2 * Time.smoothDeltaTime;
 
		ItemToSlice.renderer.material.SetFloat("_SliceAmount",Variable);
		}
 
	}
}

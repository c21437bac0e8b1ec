/*
 * Each physics step, turns rotateObj to face the player's camera and shows it only while the
 * camera is closer than Distance. The camera transform is taken from nop.networkP once that
 * exists, and until then nothing else happens.
 */
using System;
using UnityEngine;
[Serializable]
public class FaceDistanceVRCamera : MonoBehaviour
{
    public Transform cameraOBJ;
    public Transform rotateObj;
    public float Distance = 15f;
    public NetworkOptionsPause nop;
    void FixedUpdate()
    {
	if (cameraOBJ == null)
	{
	    if (nop.networkP)
		cameraOBJ = nop.networkP.cameraObj.gameObject.transform;
	}
	else
	{
	    rotateObj.transform.LookAt(cameraOBJ);
	    // Compared in world units. At the default of 15, a camera 14.9 units away shows the object
	    // and one 15 units away hides it.
	    if (Vector3.Distance(rotateObj.transform.position, cameraOBJ.position) < Distance)
		rotateObj.gameObject.SetActive(true);
	    else
		rotateObj.gameObject.SetActive(false);
	}
    }
}

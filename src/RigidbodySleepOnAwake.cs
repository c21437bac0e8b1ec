/*
 * Puts the attached rigidbody to sleep as soon as the component awakes.
 */
using UnityEngine;

[RequireComponent (typeof(Rigidbody))]
public class RigidbodySleepOnAwake : MonoBehaviour {
	public void Awake() {
		rigidbody.Sleep();
	}
}

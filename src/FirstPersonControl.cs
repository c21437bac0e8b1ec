/*
 * Moves a CharacterController each frame from keyboard axes and a touch pad, then turns the body
 * and the camera pivot from a second pad or, if there is none, from the accelerometer. A double
 * tap, Q or joystick button 2 starts the breathe coroutine, which raises the speed fields for 1.25
 * s and plays the dash sound. staticC supplies the pause-speed scaling and the invert settings.
 */
using UnityEngine;
using System.Collections;

//lets you control camera, and optionally a character, using a gyroscope and mobile touch controls

//make sure the character has a character controller, and presumably a character mesh
[RequireComponent(typeof(CharacterController))]
[System.Serializable]
public class FirstPersonControl : MonoBehaviour {
	public Joystick moveTouchPad;
	public Joystick rotateTouchPad;
	public Transform cameraPivot; //Camera's parent transform
	private float forwardSpeed = 2;
	private float backwardSpeed = 2;
	private float sidestepSpeed = 2;
	/// <summary>
	/// Computed again in Start, after staticC.pauseSpeed is set back to 1, so a level loaded while
	/// paused still turns. Later pause-speed changes do not alter turning speed.
	/// </summary>
	private Vector2 rotationSpeed = new Vector2(65*staticC.pauseSpeed, 40 * staticC.pauseSpeed);
	
	//define the values of a potentially tilted landscape/portrait orientation
	public float tiltPositiveYAxis = 0.6f;
	public float tiltNegativeYAxis = 0.4f;
	/// <summary>
	/// Tilt readings between the two Y-axis values give no pitch, and side tilt below
	/// tiltXAxisMinimum gives no yaw.
	/// </summary>
	public float tiltXAxisMinimum = 0.1f;

	private Transform thisTransform;
	private CharacterController character;
	private bool canJump = true;
	public GameObject dash;
	
	private bool wasLocked;
	
	public virtual void Start() {
		staticC.pauseSpeed = 1f;
		rotationSpeed = new Vector2(65*staticC.pauseSpeed, 40 * staticC.pauseSpeed);
		staticC.canLock = true;
		thisTransform = (Transform)GetComponent(typeof(Transform));
		character = (CharacterController)GetComponent(typeof(CharacterController));
	}
	
 	/// <summary>
 	/// Only rotateTouchPad is optional, so only it is null-checked. Disabling the component stops
 	/// Update.
 	/// </summary>
 	public virtual void OnEndGame() {		
		moveTouchPad.Disable();
		if(rotateTouchPad)
			rotateTouchPad.Disable();
		enabled = false;
	}
	
	private Vector3 moveDirection = Vector3.zero;
	public virtual void Update() {
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		// Keyboard movement gets its own Move call, separate from the touch-pad move below, so the
		// two inputs add up.
		moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
		moveDirection = transform.TransformDirection(moveDirection);
   		moveDirection *= forwardSpeed*staticC.pauseSpeed;
		controller.Move(moveDirection * Time.deltaTime);
		
		//Move direction to world axis:
		Vector3 moveTo = thisTransform.TransformDirection( new Vector3(moveTouchPad.position.x, 0, moveTouchPad.position.y) );	//Slower than rotateTo but more correct in what it does
		moveTo.y = 0;
		moveTo.Normalize();
		
		//Position weight:
		var moveToWeight = new Vector2(Mathf.Abs(moveTouchPad.position.x), Mathf.Abs(moveTouchPad.position.y));
		
		// Only the dominant pad axis sets the speed: a position of (0.3, 0.8) gives forwardSpeed 2
		// × 0.8 = 1.6 units per second along the normalized direction.
		if(moveToWeight.y > moveToWeight.x) {
			if(moveTouchPad.position.y > 0)
				moveTo *= forwardSpeed*staticC.pauseSpeed * moveToWeight.y;
			else
				moveTo *= backwardSpeed*staticC.pauseSpeed * moveToWeight.y;
		}
		else
			moveTo *= sidestepSpeed*staticC.pauseSpeed * moveToWeight.x;

		//Handle dash
		bool dasher = false;
		
		Joystick touchControl = null;
		
		if(rotateTouchPad)
			touchControl = rotateTouchPad;
		else
			touchControl = moveTouchPad;
		
		// A second dash needs the finger lifted from the chosen pad first, so one held double tap
		// cannot trigger repeats.
		if(!touchControl.IsFingerDown())
			canJump = true;
		
		if(canJump)
			if(touchControl.tapCount >= 2 || Input.GetKeyDown(KeyCode.Q) || Input.GetKeyDown(KeyCode.JoystickButton2)) {
				dasher = true;
				canJump = false;
			}
		
		if (dasher){
			StartCoroutine(breathe());
		}		
		
		//Default gravity
		moveTo += Physics.gravity;
		
		// Gravity is added after the speed scaling, so pauseSpeed does not affect it.
		moveTo *= Time.deltaTime;
		
		//Fly
		character.Move(moveTo);
			
		//Look
		Vector2 lookDir = Vector2.zero;
		if(rotateTouchPad)
			lookDir = rotateTouchPad.position;
		else {
			Vector3 gyroTilt = Input.acceleration;
			
			float absoluteY = Mathf.Abs(gyroTilt.x);
			
			// Pitch changes only when both z and x are negative. With the defaults, an |x| of 0.8
			// gives (0.8-0.6)/0.4 = 0.5, an |x| of 0.2 gives -0.5, and anything from 0.4 to 0.6
			// gives 0.
			if(!(gyroTilt.z >= 0 || gyroTilt.x >= 0)) {
				//look up (player looks down)
				if(absoluteY >= tiltPositiveYAxis)
					lookDir.y = (absoluteY - tiltPositiveYAxis) / (1 - tiltPositiveYAxis);
	 			else if (absoluteY <= tiltNegativeYAxis)
			//look down (player looks up)
					lookDir.y = -(tiltNegativeYAxis - absoluteY) / tiltNegativeYAxis;
	 		}
	 												//calculate ratio of where it is between our  min and max values - y then needs to be between -1 and 1:
	 		if(Mathf.Abs(gyroTilt.y) >= tiltXAxisMinimum)
	 			lookDir.x = -(gyroTilt.y - tiltXAxisMinimum) / (1 - tiltXAxisMinimum);
		}

		//Multiply direction vector with rotation values:
		lookDir.x = lookDir.x * rotationSpeed.x;
		lookDir.y = lookDir.y * rotationSpeed.y;
		
		// Scaling by frame time makes rotationSpeed act as degrees per second at full deflection.
		lookDir *= Time.deltaTime;
		
		if(staticC.invertx=="Yes")
			thisTransform.Rotate(0, -lookDir.x, 0, Space.World);
		else
			thisTransform.Rotate(0, lookDir.x, 0, Space.World);
		
		if(staticC.inverty=="Yes")
			cameraPivot.Rotate(lookDir.y, 0, 0);
		else
			cameraPivot.Rotate(-lookDir.y, 0, 0);
	}
	
	private bool canBreathe = true;
	
	public virtual IEnumerator breathe() {
		//play dash sound
		if(canBreathe){
			// canBreathe blocks overlapping dashes. The speeds revert after 1.25 s and another
			// dash is allowed 0.75 s later, so a dash can start at most every 2 s.
			backwardSpeed = 3;
			sidestepSpeed = 3;
			forwardSpeed = 4;
			canBreathe = false;
			dash.audio.Play();
			yield return new WaitForSeconds(1.25f);
			backwardSpeed = 2;
			sidestepSpeed = 2;
			forwardSpeed = 2;
			yield return new WaitForSeconds(0.75f);
			canBreathe = true;
		}
	}
}

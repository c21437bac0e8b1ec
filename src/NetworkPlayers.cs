/*
 * Moves and controls the player object owned by this peer. Awake turns on the camera, the look
 * scripts, the touch pads and the repeating flicker and timer calls only on the owner, and
 * disables the component on every other copy. While staticC.pauseSpeed is 1, Update turns key and
 * touch input into movement, turning, dashing, zoom and timed deployments. Dashes and deployments
 * reach other peers through RPCs that play a sound or spawn an object by index. Trigger contacts
 * set tempObject and open a one-second window in which Update turns the player toward that object.
 */
using UnityEngine;
using System.Collections;

public class NetworkPlayers : MonoBehaviour
{
    public Joystick moveTouchPad;
    public Joystick rotateTouchPad;
    public Transform cameraPivot;

    float forwardSpeed = 2;
    float backwardSpeed = 2;
    float sidestepSpeed = 2;
    /// <summary>
    /// Computed again in Start, after pauseSpeed is set back to 1, so a level loaded while paused
    /// still turns.
    /// </summary>
    Vector2 rotationSpeed = new Vector2(65 * staticC.pauseSpeed, 40 * staticC.pauseSpeed);

    private Transform thisTransform;
    private CharacterController character;
    private bool canJump = true;
    private bool jump;
    public GameObject cameraObj;
    public GameObject dash;

    private bool zoomedIn = false;

    public bool IsMine = false;

    public MouseLook mouseLook;
    public MouseLook mouseLook2;
    public RotationConstraint rotationConstraint;

    float FluorescentFlickerMin = 0.6f;
    float FluorescentFlickerMax = 1.3f;
    float FluorescentFlicerPercent = 0.85f;
    public GameObject torch;
    private bool wasLocked;
    private Vector3 moveDirection = Vector3.zero;
    private Vector3 startingPos;
    public GameObject[] fp;
    public GameObject[] dashes;
    private int fpStatus;
    private int RL = 1;
    private Vector3 horizontalVelocity;
    private Vector3 fpSpawnPos;
    private int characterNo;
    private float fpTime = 0.6f;
    public GameObject[] mans;
    public GameObject[] zones;
    private Vector3 playerDirection;
    public NetworkObjEvent networkObjEvent;
    public GameObject tempObject;
    private bool lookEvent;
    private int looks;
    private Quaternion targetRotation;
    public int selectedEvent = 1;
    /// <summary>
    /// Cooldowns in seconds, one for each event and indexed by selectedEvent. deploy sets an entry
    /// to 20, oneSecond counts it down, and Update lets an event deploy again once its entry is no
    /// longer above 0.
    /// </summary>
    public float[] timers;
    private bool viewStory;
    private bool canZoom = true;
    private bool canTouchJump = true;
    private bool canGravity;

    public void Awake()
    {
        if (networkView.isMine)
        {
            IsMine = true;

            // The owned instance gets a name ending in "Mine". NetworkTriggerSound reacts only to
            // the exact name "Player(Clone)Mine", so this renaming is what lets those triggers
            // respond to the local player.
            if (name == "Player") name = "Player(Clone)";
            name += "Mine";
            rotationConstraint.enabled = true;
            mouseLook.enabled = true;
            mouseLook2.enabled = true;
            cameraObj.SetActive(true);
            // Update teleports the player back to this position after a fall below the level's
            // height limit.
            startingPos = transform.position;
            characterNo = staticC.character;
            moveTouchPad = ( GameObject.Find("LeftTouchPad").GetComponent(typeof(Joystick)) as Joystick );
            rotateTouchPad = ( GameObject.Find("RightTouchPad").GetComponent(typeof(Joystick)) as Joystick );
            // The torch flickers every 0.1 s starting after 2 s, and the cooldowns tick once a
            // second starting after 1 s. Both run only on the owner.
            InvokeRepeating("flickflick", 2, 0.1f);
            InvokeRepeating("oneSecond", 1, 1);
            canGravity = true;
        }
        else
        {
            IsMine = false;
            // Turning the component off stops Update on copies owned by other peers.
            enabled = false;
        }
    }

    public void Start()
    {
        // Cache component lookup at startup instead of doing this every frame
        
        staticC.pauseSpeed = 1;
        rotationSpeed = new Vector2(65 * staticC.pauseSpeed, 40 * staticC.pauseSpeed);
        staticC.canLock = true;
        // Update relies on these cached references. Start always runs before the first Update.
        thisTransform = ( GetComponent(typeof(Transform)) as Transform );
        character = ( GetComponent(typeof(CharacterController)) as CharacterController );
    }

    public void oneSecond()
    {
        // A timer is reduced by 1 only while it is at least 0.1, so 20 reaches 0 after 20 calls
        // and then stays there.
        for (int i = 0, len = timers.Length; i < len; i++)
        {
            if (timers[i] >= 0.1f) timers[i] = timers[i] - 1;
        }

        // Keeps the chapter-4 score at no more than four digits, the same limit PlayerSetup.save
        // applies.
        if(staticC.totalScoreChapter4 >= 10000) staticC.totalScoreChapter4 = 9999;

    }

    public void flickflick()
    {
        // In a story zone the light switches between 0.65 and 0.75. Outside it, each tick has an
        // 85% chance of 1.3 and otherwise 0.6. While paused, the light stays at 0.4.
        if (viewStory)
        {
            if (Random.Range(0, 1.0f) <= FluorescentFlicerPercent) torch.light.intensity = 0.65f;
            else torch.light.intensity = 0.75f;
        }
        else
        {
            if (staticC.pauseSpeed == 1)
            {
                if (Random.Range(0, 1.0f) <= FluorescentFlicerPercent) torch.light.intensity = FluorescentFlickerMax;
                else torch.light.intensity = FluorescentFlickerMin;
            }
            else
            {
                torch.light.intensity = 0.4f;
            }
        }
    }

    /// <summary>
    /// Each trigger starts its own copy of this coroutine. If two triggers are entered close
    /// together, lookEvent stays on until one second after the last entry.
    /// </summary>
    public IEnumerator looking()
    {
        looks++;
        lookEvent = true;
        yield return new WaitForSeconds(1);
        if (--looks == 0) lookEvent = false;
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Trigger")
        {
            tempObject = other.gameObject;
            // Update reads networkObjEvent for its parent's position. Only "Trigger" objects set
            // it; story triggers leave the previous value in place.
            networkObjEvent = ( tempObject.GetComponent(typeof(NetworkObjEvent)) as NetworkObjEvent );
            StartCoroutine(looking());
        }
        else if (other.gameObject.name == "TriggerStory")
        {
            viewStory = true;
            tempObject = other.gameObject;
            StartCoroutine(looking());
        }
    }
    /// <summary>
    /// Only leaving a story trigger clears state here. The look window for "Trigger" objects ends
    /// on its own.
    /// </summary>
    public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "TriggerStory")
        {
            viewStory = false;
        }
    }

    public void Update()
    {
        if (staticC.pauseSpeed == 1)
        {
            // Keyboard or gamepad axes move the player at forwardSpeed in every direction.
            // Example: Vertical = 1 with speed 2 gives 2 units/s forward. Touch movement is
            // applied separately below, so both inputs can add together in one frame.
            moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= forwardSpeed * staticC.pauseSpeed;
            character.Move(moveDirection * Time.deltaTime);

                Vector2 absoluteAngle = Vector2.zero;

                // Rotate-pad offsets are scaled per axis and by frame time. Example: x = 0.5 at 65
                // gives 32.5 °/s. The body yaws around world up, while the pitch is applied to
                // cameraPivot. Inversion happens only when the setting is the exact string "Yes".
                if (rotateTouchPad) absoluteAngle = rotateTouchPad.position;
                absoluteAngle.x = absoluteAngle.x * rotationSpeed.x;
                absoluteAngle.y = absoluteAngle.y * rotationSpeed.y;

                absoluteAngle *= Time.deltaTime;

                if (staticC.invertx == "Yes")
                    thisTransform.Rotate(0, -absoluteAngle.x, 0, Space.World);
                else
                    thisTransform.Rotate(0, absoluteAngle.x, 0, Space.World);
                if (staticC.inverty == "Yes")
                    cameraPivot.Rotate(absoluteAngle.y, 0, 0);
                else
                    cameraPivot.Rotate(-absoluteAngle.y, 0, 0);

                // The move-pad direction is flattened and normalised, then scaled by the larger
                // axis only. Example: position (0.3, -0.8) makes y dominant and negative, giving
                // backwardSpeed 2 × 0.8 = 1.6 units/s. A centred pad normalises to zero, so it
                // produces no motion.
                Vector3 directionVector = thisTransform.TransformDirection(new Vector3(moveTouchPad.position.x, 0, moveTouchPad.position.y));
                directionVector.y = 0;
                directionVector.Normalize();
                Vector2 TouchpadPosition = new Vector2(Mathf.Abs(moveTouchPad.position.x), Mathf.Abs(moveTouchPad.position.y));
                if (TouchpadPosition.y > TouchpadPosition.x)
                {
                    // Forward / Backwards
                    if (moveTouchPad.position.y > 0)
                        directionVector *= ((forwardSpeed * staticC.pauseSpeed) * TouchpadPosition.y);
                    else
                        directionVector *= ((backwardSpeed * staticC.pauseSpeed) * TouchpadPosition.y);
                }
                else
                    directionVector *= ((sidestepSpeed * staticC.pauseSpeed) * TouchpadPosition.x);

            // A new touch dash is allowed only after the finger lifts from the rotate pad, so
            // holding a double tap does not dash again.
            if(!rotateTouchPad.IsFingerDown())canTouchJump = true;
            if (Input.GetKeyDown(KeyCode.G))
            {
                // G and H turn the player by 15° per press.
                 Vector3 eulerAngles = transform.eulerAngles;
                  eulerAngles.y -= 15;
                      transform.eulerAngles = eulerAngles;
            }
             else
            {
                    if (Input.GetKeyDown(KeyCode.H))
                    {
                        Vector3 eulerAngles = transform.eulerAngles;
                        eulerAngles.y += 15;
                        transform.eulerAngles = eulerAngles;
                    }
             }

            if (canJump)
            {
                   // Because && binds tighter than ||, Q and joystick button 2 dash whatever
                   // canTouchJump holds. A touch dash needs a double tap and canTouchJump. Other
                   // peers play the dash sound for characterNo, while breathe applies the speed
                   // boost only here.
                   if ((rotateTouchPad != null) && (rotateTouchPad.tapCount >= 2) && canTouchJump || Input.GetKeyDown(KeyCode.Q)
                    || Input.GetKeyDown(KeyCode.JoystickButton2))
                   {
                       networkView.RPC("event", RPCMode.Others, characterNo);
                       canJump = false;
                       canTouchJump = false;
                       StartCoroutine(breathe());
                   }
            }
            if(canZoom)
            if (Input.GetKeyDown(KeyCode.Z) || Input.GetKeyDown(KeyCode.JoystickButton3))
            {
                // zoomWait blocks zoom input for 0.1 s after each toggle. The field of view
                // switches between 60 and 40.
                StartCoroutine(zoomWait());
                if (zoomedIn == true)
                {
                    cameraObj.camera.fieldOfView = 60;
                    zoomedIn = false;
                }
                else if (zoomedIn == false)
                {
                    cameraObj.camera.fieldOfView = 40;
                    zoomedIn = true;
                }
            }
            if (!(timers[selectedEvent] > 0))
            if (Input.GetKeyDown(KeyCode.X) || Input.GetKeyDown(KeyCode.JoystickButton0))
            {
                deploy();
            }
            // Gravity is added before the frame-time scaling, so it acts as a constant downward
            // speed rather than building up as acceleration.
            if (canGravity == true) directionVector += Physics.gravity;
            directionVector *= Time.deltaTime;
            character.Move(directionVector);

        }

        // This block sits outside the pause check, so the turn toward a trigger continues while
        // paused.
        if (lookEvent && tempObject)
        {
            if(viewStory)
            targetRotation = Quaternion.LookRotation(tempObject.transform.position - transform.position, Vector3.up);
            else if (networkObjEvent)
            targetRotation = Quaternion.LookRotation(networkObjEvent.parent.transform.position - transform.position, Vector3.up);
            // Zeroing x and z leaves only the turn about the vertical axis, so the player does not
            // tilt toward targets above or below.
            targetRotation.x = 0;
            targetRotation.z = 0;
            // A blend factor of deltaTime × 15 covers about a quarter of the remaining angle per
            // frame at 60 fps.
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 15);
        }

        // Each level has its own fall limit (-1.5 in Chapter 4, -1.7 in Chapter 3, -4.5
        // elsewhere). Going below it returns the player to the position saved in Awake.
        if (Application.loadedLevelName == "Chapter 4")
        {
            if (transform.position.y < -1.5f) transform.position = startingPos;
        }
        else if (Application.loadedLevelName == "Chapter 3")
        {
            if (transform.position.y < -1.7f) transform.position = startingPos;
        }
        else
        {
            if (transform.position.y < -4.5f) transform.position = startingPos;
        }
    }
    /// <summary>
    /// Starts the 20 s cooldown and spawns 1.2 units ahead and 1.21 below the player. The zones
    /// prefab is created only here, while the mans prefab is created both locally, by the direct
    /// call, and on other peers through the RPC.
    /// </summary>
    public void deploy()
    {
        timers[selectedEvent] = 20;
        dashes[0].audio.Play();
        playerDirection = transform.forward * 1.2f;
        fpSpawnPos = transform.position + playerDirection;
        fpSpawnPos.y = fpSpawnPos.y - 1.21f;
        Instantiate(zones[selectedEvent], fpSpawnPos, transform.rotation);
        rpcMans(selectedEvent, fpSpawnPos, transform.rotation);
        networkView.RPC("rpcMans", RPCMode.Others, selectedEvent, fpSpawnPos, transform.rotation);
    }

    public IEnumerator zoomWait()
    {
        canZoom = false;
        yield return new WaitForSeconds(0.1f);
        canZoom = true;
    }

    [RPC]
    public void rpcMans( int mansstatus, Vector3 pos, Quaternion rot)
    {
        // Indexes that come from the network are bounds-checked before they are used.
        if (mans == null || mansstatus < 0 || mansstatus >= mans.Length) return;
        Instantiate(mans[mansstatus], pos, rot);
    }
    [RPC]
    public void rpcFP(int fpstatus)
    {
        // Spawns the chosen prefab 1.01 units below the player, facing the same way.
        if (fp == null || fpstatus < 0 || fpstatus >= fp.Length) return;
        fpSpawnPos = transform.position;
        fpSpawnPos.y = fpSpawnPos.y - 1.01f;
        Instantiate(fp[fpstatus], fpSpawnPos, transform.rotation);
    }
    /// <summary>
    /// fpTime is shortened to 0.3 s during a dash by breathe.
    /// </summary>
    public IEnumerator fpWait()
    {
        yield return new WaitForSeconds(fpTime);
        fpStatus = 0;
    }

   /// <summary>
   /// The @ prefix allows the C# keyword as a method name, which matches the "event" string used in
   /// the RPC call. state carries the sender's characterNo, so every peer plays that character's
   /// dash sound.
   /// </summary>
   [RPC]
   public void @event( int state)
   {
           if (dashes == null || state < 0 || state >= dashes.Length) return;
           dashes[state].audio.Play();
   }

    /// <summary>
    /// Dash: speeds go up to 4 forward and 3 backward/sideways for 1.5 s, then back to 2. canJump
    /// returns 0.5 s later, so a dash cycle lasts 2 s.
    /// </summary>
    public IEnumerator breathe()
    {
        backwardSpeed = 3;
        sidestepSpeed = 3;
        forwardSpeed = 4;
        fpTime = 0.3f;
        dashes[characterNo].audio.Play();
        yield return new WaitForSeconds(1.5f);
        backwardSpeed = 2;
        sidestepSpeed = 2;
        forwardSpeed = 2;
        fpTime = 0.6f;
        yield return new WaitForSeconds(0.5f);
        canJump = true;
    }
}

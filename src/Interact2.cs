/*
 * Runs the scripted walk-through for the player object, driven by trigger colliders it enters.
 * Name-matched triggers only turn the view toward a fixed world point. Tag-matched triggers fill
 * chatText with a localized line, set staticC.pauseSpeed to 0, often play a clip and start a timed
 * coroutine that switches which face object is active. Most of those coroutines end in chatEnded,
 * which sets showNext so OnGUI shows a continue button; pressing it sets pauseSpeed back to 1. The
 * note trigger instead walks the flags showNext1, showNext2 and showNext3 in turn: letter, second
 * line, then finale, which swaps the house objects and loads the next level while HB's audio pitch
 * climbs.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Interact2 : MonoBehaviour
{
    /// <summary>
    /// Start scales this skin's label font from the screen height, and OnGUI assigns the skin on
    /// every call, so all text boxes and buttons here draw with it.
    /// </summary>
    public GUISkin customSkin;
    /// <summary>
    /// The seven dis* objects are mutually exclusive face states. hide deactivates every one of
    /// them, and each speech sequence then activates exactly one per step, so a step always shows a
    /// single face.
    /// </summary>
    public GameObject disCon;
    public GameObject disShok;
    public GameObject disSpeech;
    public GameObject disSpeechClosed;
    public GameObject disNue;
    public GameObject disSick;
    public GameObject disPick;
    /// <summary>
    /// Clips played one-shot on this object's AudioSource. Several are shared between triggers:
    /// blockedS plays for doorslocked, locker and bed, and trashS plays for binbags and bombtable.
    /// </summary>
    public AudioClip vigilS;
    public AudioClip nameS;
    public AudioClip ghostS;
    public AudioClip nobodyS;
    public AudioClip somethingS;
    public AudioClip trashS;
    public AudioClip blockedS;
    public AudioClip noteS;
    /// <summary>
    /// One letter object per language code. Only the showNext1 button turns one on, chosen by
    /// staticC.language, and the showNext2 button turns all five off again.
    /// </summary>
    public GameObject letterUK;
    public GameObject letterJP;
    public GameObject letterGR;
    public GameObject letterFR;
    public GameObject letterIT;
    /// <summary>
    /// These scene objects are touched only in finale. There houseHorror and mannequins are
    /// switched on, and house and house2 are switched off.
    /// </summary>
    public GameObject house;
    public GameObject house2;
    public GameObject houseHorror;
    public GameObject mannequins;
    /// <summary>
    /// Only the AudioSources of these two objects are used. HB's volume and pitch are stepped
    /// through the note chain, and MV's source is started once in finale.
    /// </summary>
    public GameObject MV;
    public GameObject HB;
    /// <summary>
    /// Holds the line the text box shows. Each tag trigger overwrites it with one of the localized
    /// fields, and the showNext2 button sets it to suinote2z.
    /// </summary>
    public string chatText = "dummy text";
    /// <summary>
    /// GUI layout is authored for a 480 by 320 screen and scaled from there. At 1920 by 1080,
    /// widthScale is 4 and heightScale is 3.375. Most widths and heights below use heightScale, so
    /// the box keeps its proportions on wider screens.
    /// </summary>
    float widthScale { get { return Screen.width / 480f; } }
    float heightScale { get { return Screen.height / 320f; } }
    /// <summary>
    /// Gates drawing the text box and the showNext, showNext1 and showNext3 buttons. The tag
    /// triggers set it, and the continue buttons clear it.
    /// </summary>
    bool showGUI;
    /// <summary>
    /// Each flag means a different continue button is live. showNext is the ordinary close, set by
    /// chatEnded. showNext1 opens the letter, showNext2 closes the letter, and showNext3 starts
    /// finale.
    /// </summary>
    bool showNext;
    bool showNext1;
    bool showNext2;
    bool showNext3;
    /// <summary>
    /// Localized lines start empty and are filled by selectLanguage on each trigger entry. If
    /// staticC.language matches none of its five codes, they keep their previous values, which is
    /// empty on first use.
    /// </summary>
    string hallwayz = string.Empty;
    string doorslockedz = string.Empty;
    string lockerz = string.Empty;
    string lockeropenz = string.Empty;
    string sofaz = string.Empty;
    string bookroomz = string.Empty;
    string tablelightsz = string.Empty;
    string candlemanz = string.Empty;
    string appleboxz = string.Empty;
    string boxesz = string.Empty;
    string bedz = string.Empty;
    string binbagsz = string.Empty;
    string internetz = string.Empty;
    string bombtablez = string.Empty;
    string suinotez = string.Empty;
    string suinote2z = string.Empty;
    /// <summary>
    /// Prefab instantiated by doMe on every button press, giving each press its own new copy.
    /// </summary>
    public GameObject buttonSound;
    Transform lookOBJ;
    /// <summary>
    /// Keeps the lookAt loop running. lookWait clears it after 0.5 seconds, which ends that turn.
    /// </summary>
    bool lookAtBool;
    /// <summary>
    /// Used as a world position to face, not as Euler angles: lookAt subtracts the player position
    /// from it to get the view direction.
    /// </summary>
    Vector3 targetRotation;
    /// <summary>
    /// Turns the player toward targetRotation over about half a second. Each frame slerps a
    /// fraction Time.deltaTime * 8 of the way, so at 60 fps each step covers about 13% of the
    /// remaining angle. Starting lookWait first guarantees the loop ends.
    /// </summary>
    public virtual IEnumerator lookAt()
    {
        lookAtBool = true;
        StartCoroutine(lookWait());
        while (lookAtBool)
        {
            // LookRotation gives the orientation whose forward axis points from the player to the
            // target point, measured in world space.
            Quaternion newRotation = Quaternion.LookRotation(targetRotation - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, newRotation, Time.deltaTime * 8);
            yield return null;
        }
    }
    /// <summary>
    /// Ends the turn started by lookAt after 0.5 seconds, then writes zero into the x and z
    /// components of the rotation quaternion. Each write happens only when that component is not
    /// already zero.
    /// </summary>
    public virtual IEnumerator lookWait()
    {
        yield return new WaitForSeconds(0.5f);
        lookAtBool = false;
        if (transform.rotation.x != 0)
        {
            Quaternion rotationX = transform.rotation;
            rotationX.x = 0;
            transform.rotation = rotationX;
        }
        if (transform.rotation.z != 0)
        {
            Quaternion rotationZ = transform.rotation;
            rotationZ.z = 0;
            transform.rotation = rotationZ;
        }
    }


    /// <summary>
    /// Runs as a coroutine so the bookroom branch can wait before showing its line. The branches
    /// are an else-if chain: the name checks are tested before any tag check, so a trigger whose
    /// name matches never reaches the tag branches.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(Collider otherObject)
    {
        // Refreshing the strings on every entry means a change to staticC.language takes effect at
        // the next trigger.
        selectLanguage();
        if (otherObject.gameObject.name == "SoundTrigger")
        {
            // Name-matched triggers only set a point to face and start the turn. They are not
            // destroyed, so entering the same trigger again repeats the turn.
            targetRotation = new Vector3(-75f, -2.15f, 3f);
            StartCoroutine(lookAt());
        }
        else if (otherObject.gameObject.name == "SoundAnimationTrigger door 1")
        {
            targetRotation = new Vector3(-85.5f, -2.15f, 4f);
            StartCoroutine(lookAt());
        }
        else if (otherObject.gameObject.name == "AnimationTriggerbookroom")
        {
            targetRotation = new Vector3(-84f, -2.15f, 7f);
            StartCoroutine(lookAt());
        }
        else if (otherObject.gameObject.name == "SoundTriggerCurtainLockerMan")
        {
            targetRotation = new Vector3(-79f, -2.15f, 5f);
            StartCoroutine(lookAt());
        }
        else if (otherObject.gameObject.name == "AnimationTriggercandle")
        {
            targetRotation = new Vector3(-80f, -2.15f, 14f);
            StartCoroutine(lookAt());
        }
        else if (otherObject.gameObject.name == "AnimationTriggermicro")
        {
            targetRotation = new Vector3(-73f, -2.15f, 12.5f);
            StartCoroutine(lookAt());
        }
        else if (otherObject.gameObject.name == "AnimationTrigger DoorBed")
        {
            targetRotation = new Vector3(-84f, -2.15f, 8.5f);
            StartCoroutine(lookAt());
        }
        else if (otherObject.gameObject.name == "SoundTriggerbedroom")
        {
            targetRotation = new Vector3(-84f, -2.15f, 8.5f);
            StartCoroutine(lookAt());
        }
        else if (otherObject.gameObject.name == "AnimationTrigger DoorInternet")
        {
            targetRotation = new Vector3(-85f, -2.15f, 12f);
            StartCoroutine(lookAt());
        }
        else if (otherObject.gameObject.tag == "hallway")
        {
            // Shared pattern for tag triggers: clear showNext so no continue button shows during
            // the animation, set pauseSpeed to 0, set the line, show the box, and start a sequence
            // that later calls chatEnded.
            showNext = false;
            staticC.pauseSpeed = 0;
            chatText = hallwayz;
            showGUI = true;
            StartCoroutine(speechTalkConfused());
            // Played one-shot so it does not cut off other clips already playing on the same
            // AudioSource.
            audio.PlayOneShot(vigilS);
            // Destroying the trigger makes each message fire only once per level.
            Destroy(otherObject.gameObject);
        }
        else if (otherObject.gameObject.tag == "doorslocked")
        {
            showNext = false;
            staticC.pauseSpeed = 0;
            chatText = doorslockedz;
            showGUI = true;
            StartCoroutine(speechTalkSickened());
            audio.PlayOneShot(blockedS);
            Destroy(otherObject.gameObject);
        }
        else if (otherObject.gameObject.tag == "locker")
        {
            // Unlike the name-only triggers, the locker turns the view and also opens a message;
            // lockeropen uses the same point.
            targetRotation = new Vector3(-80f, -2.15f, 0f);
            StartCoroutine(lookAt());
            showNext = false;
            staticC.pauseSpeed = 0;
            chatText = lockerz;
            showGUI = true;
            StartCoroutine(speechTalkSickened());
            audio.PlayOneShot(blockedS);
            Destroy(otherObject.gameObject);
        }
        else if (otherObject.gameObject.tag == "lockeropen")
        {
            targetRotation = new Vector3(-80f, -2.15f, 0f);
            StartCoroutine(lookAt());
            audio.PlayOneShot(somethingS);
            showNext = false;
            staticC.pauseSpeed = 0;
            chatText = lockeropenz;
            showGUI = true;
            StartCoroutine(speechPickShocked());
            Destroy(otherObject.gameObject);
        }
        else if (otherObject.gameObject.tag == "sofa")
        {
            showNext = false;
            staticC.pauseSpeed = 0;
            chatText = sofaz;
            showGUI = true;
            StartCoroutine(speechPick());
            Destroy(otherObject.gameObject);
        }
        else if (otherObject.gameObject.tag == "bookroom")
        {
            // The collider is switched off before the one-second wait so the trigger cannot fire
            // again during the wait. The object is destroyed only after the message starts.
            otherObject.gameObject.collider.enabled = false;
            yield return new WaitForSeconds(1.0f);
            showNext = false;
            staticC.pauseSpeed = 0;
            chatText = bookroomz;
            showGUI = true;
            StartCoroutine(speechWaitShocked());
            Destroy(otherObject.gameObject);
        }
        else if (otherObject.gameObject.tag == "tablelights")
        {
            targetRotation = new Vector3(-77.5f, -2.15f, 12.5f);
            StartCoroutine(lookAt());
            showNext = false;
            staticC.pauseSpeed = 0;
            chatText = tablelightsz;
            showGUI = true;
            StartCoroutine(speechTalkConfused());
            audio.PlayOneShot(nobodyS);
            Destroy(otherObject.gameObject);
        }
        else if (otherObject.gameObject.tag == "candleman")
        {
            showNext = false;
            staticC.pauseSpeed = 0;
            chatText = candlemanz;
            showGUI = true;
            // candleman and binbags use the plain speech sequence, which ends on the neutral face
            // rather than a reaction face.
            StartCoroutine(speech());
            audio.PlayOneShot(ghostS);
            Destroy(otherObject.gameObject);
        }
        else if (otherObject.gameObject.tag == "applebox")
        {
            targetRotation = new Vector3(-75f, -2.15f, 7.5f);
            StartCoroutine(lookAt());
            showNext = false;
            staticC.pauseSpeed = 0;
            chatText = appleboxz;
            showGUI = true;
            StartCoroutine(speechPickConfused());
            Destroy(otherObject.gameObject);
        }
        else if (otherObject.gameObject.tag == "boxes")
        {
            showNext = false;
            staticC.pauseSpeed = 0;
            chatText = boxesz;
            showGUI = true;
            StartCoroutine(speechPick());
            Destroy(otherObject.gameObject);
        }
        else if (otherObject.gameObject.tag == "bed")
        {
            showNext = false;
            staticC.pauseSpeed = 0;
            chatText = bedz;
            showGUI = true;
            StartCoroutine(speechTalkConfused());
            audio.PlayOneShot(blockedS);
            Destroy(otherObject.gameObject);
        }
        else if (otherObject.gameObject.tag == "binbags")
        {
            showNext = false;
            staticC.pauseSpeed = 0;
            chatText = binbagsz;
            showGUI = true;
            StartCoroutine(speech());
            audio.PlayOneShot(trashS);
            Destroy(otherObject.gameObject);
        }
        else if (otherObject.gameObject.tag == "internet")
        {
            showNext = false;
            staticC.pauseSpeed = 0;
            chatText = internetz;
            showGUI = true;
            StartCoroutine(speechPick());
            Destroy(otherObject.gameObject);
        }
        else if (otherObject.gameObject.tag == "bombtable")
        {
            showNext = false;
            staticC.pauseSpeed = 0;
            chatText = bombtablez;
            showGUI = true;
            audio.PlayOneShot(trashS);
            // This sequence ends with its own turn toward another point before the continue button
            // appears.
            StartCoroutine(speechTalkShocked2());
            Destroy(otherObject.gameObject);
        }
        else if (otherObject.gameObject.tag == "suinote")
        {
            // The note trigger starts HB's audio at half volume and half pitch. The chain after
            // the note raises it in steps, through 0.6, 0.7, 0.8 and 0.9, up to 2 in finale.
            HB.audio.volume = 0.5f;
            HB.audio.pitch = 0.5f;
            HB.audio.Play();
            showNext = false;
            staticC.pauseSpeed = 0;
            chatText = suinotez;
            showGUI = true;
            // speechPickNote does not call chatEnded. It sets showNext1 instead, so the ordinary
            // close button never appears for the note.
            StartCoroutine(speechPickNote());
            Destroy(otherObject.gameObject);
        }
    }
    /// <summary>
    /// Alternates the neutral, speaking and closed-mouth faces twice, 2.0 seconds in total, and
    /// ends on neutral. hide runs before each activation so only one face is visible at a time.
    /// </summary>
    public virtual IEnumerator speech()
    {
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        hide();
        disSpeech.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disSpeechClosed.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        hide();
        disSpeech.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disSpeechClosed.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disNue.gameObject.SetActive(true);
        chatEnded();
    }
    /// <summary>
    /// Same two speaking cycles as speech, followed by a brief disPick step, then the disSick face.
    /// That adds 0.3 seconds, for 2.3 seconds before the button appears.
    /// </summary>
    public virtual IEnumerator speechTalkSickened()
    {
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        hide();
        disSpeech.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disSpeechClosed.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        hide();
        disSpeech.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disSpeechClosed.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disPick.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        hide();
        disSick.gameObject.SetActive(true);
        chatEnded();
    }
    /// <summary>
    /// Same timing as speechTalkSickened (2.3 seconds) but ends on disShok.
    /// </summary>
    public virtual IEnumerator speechTalkShocked()
    {
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        hide();
        disSpeech.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disSpeechClosed.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        hide();
        disSpeech.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disSpeechClosed.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disPick.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        hide();
        disShok.gameObject.SetActive(true);
        chatEnded();
    }
    /// <summary>
    /// Holds the disNue and disPick steps longer (0.5 seconds each) and then shows disShok for 2.5
    /// seconds. That makes 5.5 seconds before the view turns and the continue button appears.
    /// </summary>
    public virtual IEnumerator speechTalkShocked2()
    {
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        hide();
        disSpeech.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disSpeechClosed.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        hide();
        disSpeech.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disSpeechClosed.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        hide();
        disPick.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        hide();
        disShok.gameObject.SetActive(true);
        // The turn starts just before chatEnded, so it runs while the continue button is already
        // available.
        yield return new WaitForSeconds(2.5f);
        targetRotation = new Vector3(-82f, -2.15f, 3.5f);
        StartCoroutine(lookAt());
        chatEnded();
    }
    /// <summary>
    /// Same 2.3-second shape as speechTalkSickened but ends on disCon.
    /// </summary>
    public virtual IEnumerator speechTalkConfused()
    {
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        hide();
        disSpeech.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disSpeechClosed.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        hide();
        disSpeech.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disSpeechClosed.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disPick.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        hide();
        disCon.gameObject.SetActive(true);
        chatEnded();
    }
    /// <summary>
    /// Starts with hide because, unlike the talk sequences, it does not begin by activating disNue
    /// over whatever is shown. It plays somethingS on the first speaking frame and runs 2.2 seconds
    /// in total.
    /// </summary>
    public virtual IEnumerator speechPick()
    {
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disPick.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        audio.PlayOneShot(somethingS);
        disSpeech.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disSpeechClosed.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disSpeech.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disSpeechClosed.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disNue.gameObject.SetActive(true);
        chatEnded();
    }
    /// <summary>
    /// Same 2.2-second opening as speechPick, without its sound. It then adds a ghostS sting and a
    /// disPick step and ends on disShok after 2.5 seconds.
    /// </summary>
    public virtual IEnumerator speechPickShocked()
    {
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disPick.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disSpeech.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disSpeechClosed.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disSpeech.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disSpeechClosed.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        // The sound starts before the face switches, so the sting lands just ahead of the disPick
        // and disShok frames.
        audio.PlayOneShot(ghostS);
        hide();
        disPick.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        hide();
        disShok.gameObject.SetActive(true);
        chatEnded();
    }
    /// <summary>
    /// Like speechPickShocked but plays somethingS on the first speaking frame instead of a late
    /// sting, and ends on disCon.
    /// </summary>
    public virtual IEnumerator speechPickConfused()
    {
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disPick.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disSpeech.gameObject.SetActive(true);
        audio.PlayOneShot(somethingS);
        yield return new WaitForSeconds(0.2f);
        hide();
        disSpeechClosed.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disSpeech.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disSpeechClosed.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disPick.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        hide();
        disCon.gameObject.SetActive(true);
        chatEnded();
    }
    /// <summary>
    /// Opens with the reaction instead of the talk: a 0.3-second blank, then pick and shock faces
    /// with ghostS, then two speaking cycles, ending on disShok after 4.0 seconds. The caller has
    /// already waited 1 second, so the button shows about 5 seconds after entry.
    /// </summary>
    public virtual IEnumerator speechWaitShocked()
    {
        // Nothing is active for the first 0.3 seconds, because hide runs before any face is
        // switched on.
        hide();
        yield return new WaitForSeconds(0.3f);
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disPick.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        hide();
        disShok.gameObject.SetActive(true);
        audio.PlayOneShot(ghostS);
        yield return new WaitForSeconds(0.9f);
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        hide();
        disSpeech.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disSpeechClosed.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        hide();
        disSpeech.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disSpeechClosed.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disPick.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disShok.gameObject.SetActive(true);
        chatEnded();
    }
    /// <summary>
    /// Same face timing as speechPick but plays noteS. It finishes by raising HB to 0.6 volume and
    /// pitch and arming the letter button (showNext1) instead of calling chatEnded.
    /// </summary>
    public virtual IEnumerator speechPickNote()
    {
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disPick.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        audio.PlayOneShot(noteS);
        disSpeech.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disSpeechClosed.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disSpeech.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disSpeechClosed.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disNue.gameObject.SetActive(true);
        HB.audio.volume = 0.6f;
        HB.audio.pitch = 0.6f;
        showNext1 = true;
    }
    /// <summary>
    /// Plays after the letter is closed, showing suinote2z. Over 4.5 seconds it raises HB's volume
    /// to 1 and steps its pitch from 1.0 through 1.1, 1.2 and 1.3 to 1.5, then arms the finale
    /// button.
    /// </summary>
    public virtual IEnumerator speechWaitTalkConfusedShocked()
    {
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disPick.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        // Both volume and pitch are set to full here, the last volume change in the chain. Later
        // steps change only the pitch.
        HB.audio.volume = 1f;
        HB.audio.pitch = 1f;
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disSpeech.gameObject.SetActive(true);
        audio.PlayOneShot(nobodyS);
        yield return new WaitForSeconds(0.2f);
        hide();
        disSpeechClosed.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        HB.audio.pitch = 1.1f;
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        hide();
        disSpeech.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disSpeechClosed.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        HB.audio.pitch = 1.2f;
        hide();
        disNue.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        HB.audio.pitch = 1.3f;
        hide();
        disPick.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        hide();
        disCon.gameObject.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        HB.audio.pitch = 1.5f;
        // Setting showNext3 lets OnGUI draw a button whose press starts finale instead of just
        // closing the box.
        showNext3 = true;
    }
    /// <summary>
    /// Called as the final step of most speech sequences, so the continue button appears only after
    /// the face animation has finished.
    /// </summary>
    public virtual void chatEnded()
    {
        showNext = true;
    }
    /// <summary>
    /// Deactivates all seven face objects. Callers must activate the next face after calling it, or
    /// no face is visible.
    /// </summary>
    public virtual void hide()
    {
        disNue.gameObject.SetActive(false);
        disSpeech.gameObject.SetActive(false);
        disSpeechClosed.gameObject.SetActive(false);
        disSick.gameObject.SetActive(false);
        disPick.gameObject.SetActive(false);
        disShok.gameObject.SetActive(false);
        disCon.gameObject.SetActive(false);
    }
    /// <summary>
    /// The font size is computed once here, so a later change of resolution does not resize the
    /// text. At a height of 1080 the size is (int)(10 * 3.375), which is 33.
    /// </summary>
    public virtual void Start()
    {
        customSkin.label.fontSize = (int)(10 * heightScale);
    }
    /// <summary>
    /// Sets all sixteen line fields for one of five language codes; the five branches assign the
    /// same fields. suinote2z is read only by the showNext2 button.
    /// </summary>
    public virtual void selectLanguage()
    {
        if (staticC.language == "uk")
        {
            hallwayz = "VIGIL? VIGIIIILLL!!!! He better not be playing a prank on me, he is known for them afterall.. i should find him before he finds me!";
            doorslockedz = "The doors are locked. i should find a way to open them, if i need to that is. i know this place is empty, but it's still not my house...";
            lockerz = "A locker? A souvenir from the murderers school perhaps.. Anyway lets check inside... Locked... Darn! And there i was expecting to find a key..";
            lockeropenz = "AHH a key!!! lets hope it opens a door somewhere.. wait, hold on... how did the locker open.. is there someone in here with me!?...";
            sofaz = "Ooh a sofa, i wonder if vigil has sat here.. when i find him we can have a quick rest before we leave, as this is not my house i do not want to be here much longer";
            bookroomz = "Ahh!!! what was that?!";
            tablelightsz = "Hmm, why so many lights? It almost seems that the person who lived here is scared of the darkness, or what could be lurking in the shadows...";
            candlemanz = "It is that creepy mannequin that i saw from the garden. I am sure i saw it move through the window.. but... Must just have been the candle light, yeh let's go with that...";
            appleboxz = "Dirty stinky water but with fresh apples in it? Has someone recently put them here? Could it be vigil? Oh and i see a key, now to just slowly put my hand in there...";
            boxesz = "Hmm just lint, cobwebs and empty wrappers in these boxes, nothing of use... a noise behind me?";
            bedz = "I see a door.. wait, is that matress.. covered in blood? I should avoid touching it.. for obvious reasons";
            binbagsz = "It may just be my eyes... but that trash bag... looks... human shaped!";
            internetz = "Computer, printer, empty cups.. seems like someone enjoyed their internet, the smashed screen suggests they had a lot of anger. Oh, a key. Lets hope vigil's hiding in that last room";
            bombtablez = "What is all this equipment on the table? is that... is that to make a bomb? Hopefully this murderer guy has been locked up somewhere secure... a noise behind me!?";
            suinotez = "A burning note.. maybe it's from Vigil";
            suinote2z = "Wait, did i write this letter? Is this... is this...     my      house....";
        }
        else if (staticC.language == "jp")
        {
            hallwayz = "VIGIL？VIGIIIILLL！！悪ふざけなんかしない方が良いのに、やっぱり彼だってそれを分かっているんだよ…あいつが僕を見つけるより先に彼を見つけるべきだ！";
            doorslockedz = "ドアはロックされてる。もし必要なら開く方法を探さなきゃいけない。ここが無人だってのは分かってるけど、自分の家じゃないからな…";
            lockerz = "ロッカー？殺人犯が学校から持ち帰ったお土産だったりして…とにかく中を調べよう…閉まってるか…ちぇっ！鍵を見つけられるって期待してたのに…";
            lockeropenz = "あぁ鍵だ！！これで何処かのドアを開けられる…待て、待てよ…どうやってロッカーが開いたんだ…自分と一緒に誰かがここに居た…！？";
            sofaz = "おおソファだ。もしかしたらVigilもここに座ったのかも…彼を見つけたら立ち去る前に休憩出来るね、自分の家でもないし長居したいとは思わないけど";
            bookroomz = "うわっ！！なんだ！？";
            tablelightsz = "うーん、何故こんなにも大量のライトが？ここで暮らしていた誰かさんは暗闇を恐れていたのか、影に潜んでいるのが怖かったのか…";
            candlemanz = "庭から見えた不気味なマネキンはこれだ。窓越しに動いていたのも確かなんだ…でも…いやロウソクの明かりだったんだ、ああ違いないそれでいこう…";
            appleboxz = "臭くて汚い水なのに新鮮なりんごが入ってる？誰かが最近入れたのかな？もしかしてVigil？おっ、鍵があるな、あそこにゆっくり手を入れてっと…";
            boxesz = "うーん糸くずか、クモの巣に空っぽの包装、役に立ちそうな物は何もない…あれ後ろで物音がしてる？";
            bedz = "ドアが見える…待て、このマットレス…血まみれ？僕はこれに触れることを避けなきゃ…理由は明らかだ";
            binbagsz = "きっと目は確かだけれど…このゴミ袋…まるで…人間の形をしている！";
            internetz = "パソコンにプリンターと空のカップ…誰かさんが自分なりのインターネットを楽しんだように見える。壊れたモニターは、大いに怒りを抱えてたことを意味しているようだね。おっと鍵だ。最後の部屋でVigilが隠れてるんだと期待しよう";
            bombtablez = "机の上にあるこの器具はなんだ？これって…これって爆弾を作ってる？きっとこの殺人犯は何処か安全な場所で保管しようと…後ろで物音！？";
            suinotez = "焼けてるノート…多分Vigilからだ";
            suinote2z = "ちょっと待って、僕がこの手紙を書いたの？これって…これ…ここ…僕の…家……";
        }
        else if (staticC.language == "gr")
        {
            hallwayz = "'VIGIL? VIGIIIILLL!!!!' Er spielt mit besser keinen Streich, obwohl er dafür ja bekannt ist... Ich sollte ihn finden, bevor er mich findet!";
            doorslockedz = "Die Türen sind verschlossen. Ich sollte einen Weg finden sie zu öffnen, obwohl ich es lieber vermeiden würde. Ich weiß das dieser Ort leer ist, aber es ist immer noch nicht mein Haus ...";
            lockerz = "Ein Schließfach? Vieleicht ist es ja ein Souvenir von der Schule des Mörders? Auf jeden Fall sollte ich mal hinein schauen. Verdammt, es ist verschlossen! Ich habe doch wohl nicht wirklich erwartet das es so einfach wäre, oder?";
            lockeropenz = "Ah ein Schlüssel! Hoffentlich öffnet er irgendwo eine Tür... Moment, wie ist das Schließfach den aufgegangen? Ist hier noch jemand mit mir?!";
            sofaz = "Oh ein Sofa. Ich frage ich mich ob Vigil hier gesessen hat. Wenn ich ihn finde können wir uns kurz hinsetzen bevor wir gehen, und ich möchte hier nich länger als notwendig bleiben da dies nicht mein Haus ist.";
            bookroomz = "Ahh!!! Was war das?!";
            tablelightsz = "Hm, was ist mit den vielen Lichtern? Es scheint ja fast so als ob die Person die hier gelebt hat Angst vor der Dunkelheit hatte, oder vor dem was in den Schatten lauert ...";
            candlemanz = "Es ist das, gruselige Schaufensterpuppe, die ich aus dem Garten gesehen. Ich bin sicher, ich sah sie durch das Fenster zu bewegen .. aber ... Muss nur waren das Kerzenlicht, yeh lassen Sie uns mit, dass zu gehen ...";
            appleboxz = "Das Wasser stinkt und ist schmutzig, aber dennoch sind da frische Äpfel drin? Hat sie da jemand etwa vor kurzem hineingelegt? Könnte es vielleicht Vigil gewesen sein? Oh, ich kann einen Schlüssel sehen. Ich werde da mahl langsam meine hand reinstecken..";
            boxesz = "Hmm nur Fussel, Spinnweben und leere Verpackungen in diesen boxen. Da ist nichts nützliches drin...was war das Geräusch hinter mir?";
            bedz = "Ich kann eine Tür sehen. Moment  mahl, ist diese Matratze etwa... voller Blut? Ich sollte es vermeiden sie zu berühren... aus offensichtlichen Gründen";
            binbagsz = "Vieleicht täuschen mich nur meine Augen... aber, der Müllsack ... er scheint ... eine menschliche  form zu haben!";
            internetz = "Computer, Drucker, leere Becher... Es scheint als würde da jemand sein Internet genossen zu haben. Der zerschlagene Bildschirm weist darauf hin, das die Person eine Menge Wut hatte. Oh, ein Schlüssel. Ich hoffe Vigil versteckt sich in dem letzten Raum.";
            bombtablez = "Was soll dass den mit all dem Zeug auf dem Tisch? Ist dass... ist dass etwa zum Bomben bauen? Hoffentlich ist dieser Mörder typ irgendwo sicher hinter Gittern. Was war das? Hinter mir war ein Geräusch!";
            suinotez = "Eine brennender Brief.. vielleicht ist er von Vigil?";
            suinote2z = "Moment, hab ich denn diesen Brief geschreiben? Ist das ...ist das ... mein Haus .…?";
        }
        else if (staticC.language == "fr")
        {
            hallwayz = "Vigil? Vigil !!!! Il vaut mieux ne pas jouer une blague sur moi, il est connu pour eux après tout .. je devrais le trouver avant qu'il me trouve!";
            doorslockedz = "Les portes sont verrouillées. je dois trouver un moyen de les ouvrir, si j'ai besoin de ce qui est. Je sais que cet endroit est vide, mais c'est quand même pas ma maison ...";
            lockerz = "Un casier? Un souvenir de l'école des assassins peut-être .. Quoi qu'il en soit permet de vérifier l'intérieur ... fermé ... Zut! Et là je m'attendais à trouver une clé ..";
            lockeropenz = "AHH une clé !!! Espérons qu'il ouvre une porte quelque part .. attendez, attendez ... comment le casier ouvert .. est-ce que quelqu'un ici avec moi? ...";
            sofaz = "Ooh un canapé, je me demande si Vigil a siégé ici .. quand je le trouver, nous pouvons avoir un repos rapide avant de nous quitter, car ce n'est pas ma maison je ne veux pas être ici beaucoup plus longtemps";
            bookroomz = "Ahh !!! Ca c'était quoi ?!";
            tablelightsz = "Hmm, pourquoi tant de lumières? Il semble presque que la personne qui a vécu ici a peur de l'obscurité, ou ce qui pourrait être tapi dans l'ombre ...";
            candlemanz = "C'est ce mannequin effrayant que j'ai vu depuis le jardin. Je suis sûr que je l'ai vu passer par la fenêtre .. mais ... Faut juste avoir été la lumière de bougie, yeh allons-y avec ça ...";
            appleboxz = "Eau puante sale mais avec des pommes fraîches en elle? A quelqu'un les a récemment mis ici? Pourrait-il être Vigil? Oh, et je vois une clé, maintenant à mettre tout doucement ma main là-dedans ...";
            boxesz = "Hmm seulement peluches, des toiles d'araignée et les emballages vides dans ces cases, rien d'utilisation ... un bruit derrière moi??";
            bedz = "Je vois une porte .. attendez, c'est que le matelas couvert de sang ..? Je dois éviter de le toucher .. pour des raisons évidentes";
            binbagsz = "Il n'est peut-être mes yeux ... mais que sac poubelle ... regarde ... forme humaine!";
            internetz = "Ordinateur, une imprimante, des tasses vides .. semble que quelqu'un a apprécié leur Internet, l'écran cassé suggère qu'ils avaient beaucoup de colère. Oh, une clé. Permet de se cache l'espoir Vigil dans cette dernière salle";
            bombtablez = "Qu'est-ce que tout ce matériel sur la table? c'est que ... c'est que pour faire une bombe? Espérons que cet assassin gars a été enfermé en lieu sûr ... un bruit derrière moi !?";
            suinotez = "Une note de combustion .. c'est peut-être de Vigil";
            suinote2z = "Attendez, ai-je écrit cette lettre? Est-ce ... est-ce ... ma maison ....";
        }
        else if (staticC.language == "it")
        {
            hallwayz = "Vigil? Vigil !!!! Lui meglio non essere a giocare uno scherzo su di me, lui è conosciuto per loro dopotutto .. dovrei trovare lui prima che lui mi trova!";
            doorslockedz = "Le porte sono chiuse. devo trovare un modo per aprirli, se ho bisogno di questo è. so che questo posto è vuoto, ma non è ancora la mia casa ...";
            lockerz = "Un armadio? Un ricordo dalla scuola assassini forse .. Comunque lascia controllare dentro ... Bloccato ... Darn! E non mi aspettavo di trovare una chiave ..";
            lockeropenz = "AHH una chiave !!! Speriamo si apre una porta da qualche parte .. aspettare, aspetta ... come ha fatto l'armadio aperto .. c'è qualcuno qui con me!? ...";
            sofaz = "Ooh un divano, mi chiedo se Vigil si è seduto qui .. quando ho trovare lui possiamo avere un riposino prima di lasciare, in quanto questa non è casa mia io non voglio essere qui molto più a lungo";
            bookroomz = "Ahh !!! che cos 'era questo ?!";
            tablelightsz = "Hmm, perché così tante luci? Sembra quasi che la persona che ha vissuto qui ha paura del buio, o quello che potrebbe essere in agguato nell'ombra ...";
            candlemanz = "E 'quella manichino inquietante che ho visto dal giardino. Sono sicuro che ho visto muoversi attraverso la finestra .. ma ... Deve solo essere stata la luce della candela, yeh andiamo con quella ...";
            appleboxz = "Acqua puzzolente sporca ma con mele fresche in esso? Qualcuno ha di recente metterli qui? Potrebbe essere Vigil? Oh, e vedo una chiave, ora di mettere solo lentamente la mia mano in là ...";
            boxesz = "Hmm solo Lint, ragnatele e involucri vuoti in queste caselle, niente di utilizzo ... un rumore dietro di me?";
            bedz = "Vedo una porta .. aspetta, è che .. materasso coperto di sangue? Devo evitare di toccarlo .. per ovvi motivi";
            binbagsz = "Essa può essere solo i miei occhi ... ma che sacchetto della spazzatura ... guarda ... a forma umana!";
            internetz = "Computer, stampante, tazze vuote .. sembra che qualcuno goduto la loro connessione internet, lo schermo fracassato suggerisce avevano un sacco di rabbia. Oh, una chiave. Consente di nascondere la speranza di Vigil in quell'ultima stanza";
            bombtablez = "Che cosa è tutto questo apparecchio sul tavolo? è che ... è che per fare una bomba? Speriamo che questo ragazzo assassino è stato bloccato da qualche parte sicuro ... un rumore dietro di me !?";
            suinotez = "Una nota di masterizzazione .. forse è da Vigil";
            suinote2z = "Aspetta, ho scritto questa lettera? E 'questo ... è questo ... la mia casa ....";
        }
    }
    /// <summary>
    /// Draws the text box and whichever continue button is armed. Each button also fires on E or
    /// joystick button 0, so the keyboard and controller paths share one handler with the mouse.
    /// The showNext2 button sits outside the showGUI check because the box is hidden while the
    /// letter is shown.
    /// </summary>
    public virtual void OnGUI()
    {
        GUI.skin = customSkin;
        if (showGUI)
        {
            // The box starts 1 width unit from the left and is 290 height units wide. At 960 by
            // 640 that is x 2, y 260, 580 by 260 pixels.
            GUI.Box(new Rect(1 * widthScale, 130 * heightScale, 290 * heightScale, 130 * heightScale), string.Empty);
            // The label is 228 height units wide so its text stays clear of the button drawn at
            // 234 height units inside the box.
            GUI.Label(new Rect(5 * widthScale, 162 * heightScale, 228 * heightScale, 95 * heightScale), chatText);
            // The button's x is the box's left edge plus 234 height units, and its width is 55. It
            // ends at 289, inside the box's 290-unit width on any aspect ratio.
            if (showNext)
                if (GUI.Button(new Rect(1 * widthScale + 234 * heightScale, 192 * heightScale, 55 * heightScale, 35 * heightScale), string.Empty) || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.JoystickButton0))
                {
                    // Clearing showNext first keeps the key press from firing this branch again on
                    // the next OnGUI pass.
                    showNext = false;
                    doMe();
                    showGUI = false;
                    hide();
                    // Restores the pauseSpeed that the triggers set to 0. This branch also locks
                    // the cursor and sets staticC.canLock.
                    staticC.pauseSpeed = 1;
                    Screen.lockCursor = true;
                    staticC.canLock = true;
                }
            // Finale button: closes the box like the ordinary button, restores pauseSpeed and
            // canLock, and starts finale, which loads the next level after about 21 seconds.
            if (showNext3)
                if (GUI.Button(new Rect(1 * widthScale + 234 * heightScale, 192 * heightScale, 55 * heightScale, 35 * heightScale), string.Empty) || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.JoystickButton0))
                {
                    showNext3 = false;
                    doMe();
                    showGUI = false;
                    hide();
                    staticC.pauseSpeed = 1;
                    staticC.canLock = true;
                    StartCoroutine(finale());
                }
            // Letter button: hides the box, turns on the letter for the current language and
            // starts waitButt. waitButt arms the letter-close button only after a six-second
            // delay.
            if (showNext1)
                if (GUI.Button(new Rect(1 * widthScale + 234 * heightScale, 192 * heightScale, 55 * heightScale, 35 * heightScale), string.Empty) || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.JoystickButton0))
                {
                    showNext = false;
                    doMe();
                    showGUI = false;
                    hide();
                    // Raises HB to 0.75 volume and 0.7 pitch while the letter is being read.
                    HB.audio.volume = 0.75f;
                    HB.audio.pitch = 0.7f;
                    // If staticC.language matches none of the five codes, no letter is shown, but
                    // waitButt still starts.
                    if (staticC.language == "uk") letterUK.gameObject.SetActive(true);
                    if (staticC.language == "jp") letterJP.gameObject.SetActive(true);
                    if (staticC.language == "gr") letterGR.gameObject.SetActive(true);
                    if (staticC.language == "fr") letterFR.gameObject.SetActive(true);
                    if (staticC.language == "it") letterIT.gameObject.SetActive(true);
                    StartCoroutine(waitButt());
                }
        }
        // Letter-close button, drawn at 305 width units and 100 height units on the screen itself
        // rather than inside the box. It hides every letter and clears all three of showNext,
        // showNext1 and showNext2.
        if (showNext2)
            if (GUI.Button(new Rect(305 * widthScale, 100 * heightScale, 75 * heightScale, 45 * heightScale), string.Empty) || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.JoystickButton0))
            {
                HB.audio.volume = 1f;
                HB.audio.pitch = 0.9f;
                letterUK.gameObject.SetActive(false);
                letterJP.gameObject.SetActive(false);
                letterGR.gameObject.SetActive(false);
                letterFR.gameObject.SetActive(false);
                letterIT.gameObject.SetActive(false);
                // showNext1 is cleared here, not when the letter opened. The showNext1 branch is
                // drawn only while showGUI is true, so it stayed idle while the letter was shown.
                showNext2 = false;
                showNext1 = false;
                showNext = false;
                doMe();
                // The second note line reuses the same box. The sequence started below arms
                // showNext3, so the next press goes to finale.
                chatText = suinote2z;
                showGUI = true;
                StartCoroutine(speechWaitTalkConfusedShocked());
            }
    }
    /// <summary>
    /// Plays nobodyS, waits 4 seconds, plays vigilS, then waits 2 more. Only after these 6 seconds
    /// does it arm the letter-close button and raise HB to 0.9 volume and 0.8 pitch.
    /// </summary>
    public virtual IEnumerator waitButt()
    {
        audio.PlayOneShot(nobodyS);
        yield return new WaitForSeconds(4);
        audio.PlayOneShot(vigilS);
        yield return new WaitForSeconds(2);
        showNext2 = true;
        HB.audio.volume = 0.9f;
        HB.audio.pitch = 0.8f;
    }
    /// <summary>
    /// Spawns a new copy of buttonSound on each button press; every continue and letter button
    /// calls it.
    /// </summary>
    public virtual void doMe()
    {
        Instantiate(buttonSound);
    }
    /// <summary>
    /// Steps HB's pitch from 1.6 to 2.0 in 0.2-second steps. About 1.2 seconds after the press it
    /// swaps the house objects, plays MV's audio and increments staticC.eventCounter, then loads
    /// the next level 20 seconds later.
    /// </summary>
    public virtual IEnumerator finale()
    {
        yield return new WaitForSeconds(0.2f);
        HB.audio.pitch = 1.6f;
        yield return new WaitForSeconds(0.2f);
        HB.audio.pitch = 1.7f;
        yield return new WaitForSeconds(0.2f);
        HB.audio.pitch = 1.8f;
        yield return new WaitForSeconds(0.2f);
        HB.audio.pitch = 1.9f;
        yield return new WaitForSeconds(0.2f);
        HB.audio.pitch = 2f;
        yield return new WaitForSeconds(0.2f);
        // houseHorror is switched on before house and house2 are switched off, all within the same
        // frame.
        houseHorror.gameObject.SetActive(true);
        house.gameObject.SetActive(false);
        house2.gameObject.SetActive(false);
        MV.audio.Play();
        mannequins.gameObject.SetActive(true);
        staticC.eventCounter++;
        yield return new WaitForSeconds(20);
        // Loads the level by its scene name, so a scene called Chapter2Finish must be in the
        // build's scene list.
        Application.LoadLevel("Chapter2Finish");
    }
}

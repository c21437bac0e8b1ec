/*
 * Runs one chapter's trigger-based storytelling from the object it is attached to. OnTriggerEnter
 * matches the entered collider by name or tag, turns the view toward a fixed point through lookAt
 * and lookWait, copies one localized line into chatText and starts a portrait coroutine. Each
 * portrait coroutine shows one portrait at a time by calling hide or hideDis before turning the
 * next one on, then raises a showNext flag. OnGUI draws the text box and, once a flag is up, a
 * Next button that either closes the line or moves the confrontation to its next step.
 * selectLanguage fills the string fields from staticC.language and must run before any line is
 * copied. Entering the water cube widens the field of view on every waterDeath tick until it
 * reaches 150, then adds this attempt's score to the saved total and reloads the chapter.
 */
using System;
using System.Collections;
using UnityEngine;
/// <summary>
/// Holds the inspector references for both speakers' portraits, the sounds and the scene props. It
/// also holds the chain of showNext flags that the coroutines raise and the OnGUI handlers consume.
/// The portraits are separate objects switched with SetActive, so each set's hide method must run
/// before another portrait of that set is turned on, or two would show at once.
/// </summary>
[Serializable]
public class Interact3 : MonoBehaviour
{
	/// <summary>
	/// customSkin styles the right-hand box drawn while showGUI is set, and customSkinDis styles
	/// the left-hand box drawn while showGUI2 is set. Start scales the label font size of both.
	/// </summary>
	public GUISkin customSkin;
	public GUISkin customSkinDis;
	/// <summary>
	/// Portrait objects for the right-hand speaker. hide turns all of them off, and the speech
	/// coroutines activate them one at a time so that the sequence plays as animation frames.
	/// </summary>
	public GameObject suiLeer;
	public GameObject suiBlink;
	public GameObject suiChanging;
	public GameObject suiNervous;
	public GameObject suiEvil;
	public GameObject suiNue;
	public GameObject suiTalk;
	public GameObject suiThink;
	/// <summary>
	/// Portrait objects for the left-hand speaker, cleared by hideDis. disAudio and disAudio2 are
	/// not portraits; they hold the audio sources that speechDis and speechDis2 play.
	/// </summary>
	public GameObject disCon;
	public GameObject disShok;
	public GameObject disSpeech;
	public GameObject disSpeechClosed;
	public GameObject disNue;
	public GameObject disSick;
	public GameObject disPick;
	public GameObject disAudio;
	public GameObject disAudio2;
	/// <summary>
	/// Audio sources played only by speechEvil, in the order 4, 3, 2, 1. Counted from the start of
	/// that coroutine they play at 1.5 s, 4 s, 6 s and 8 s.
	/// </summary>
	public GameObject soundEvil1;
	public GameObject soundEvil2;
	public GameObject soundEvil3;
	public GameObject soundEvil4;
	/// <summary>
	/// Clips played through this object's own audio source with PlayOneShot, so they can overlap.
	/// For example, the plank branch plays ghostS, and suiS follows 2.3 s later while ghostS may
	/// still be sounding.
	/// </summary>
	public AudioClip vigilS;
	public AudioClip nameS;
	public AudioClip ghostS;
	public AudioClip nobodyS;
	public AudioClip somethingS;
	public AudioClip trashS;
	public AudioClip blockedS;
	public AudioClip noteS;
	public AudioClip suiS;
	public AudioClip damnS;
	public AudioClip screamS;
	/// <summary>
	/// waterDeath widens the field of view of camOBJ's camera. speechShockDis starts the
	/// mannequin's animation, and speechEvil resumes it after it has been frozen.
	/// </summary>
	public GameObject camOBJ;
	public GameObject mannequin;
	public GameObject sound;
	/// <summary>
	/// speechEvil switches lightw off and lightr on in the same step. It then switches books1,
	/// books5 and books3 on, in that order and 2 s apart.
	/// </summary>
	public GameObject lightw;
	public GameObject lightr;
	public GameObject books1;
	public GameObject books5;
	public GameObject books3;
	/// <summary>
	/// Text shown in whichever box is open. Every assignment in this class copies one of the
	/// localized fields below, either in a trigger branch or in an OnGUI button handler.
	/// </summary>
	public string chatText = "dummy text";

	/// <summary>
	/// Scale factors against a 480 by 320 reference screen. They are recomputed from the screen
	/// size on every use. Example: on 960 by 640 both are 2, so a 290-unit box becomes 580
	/// pixels wide. Most sizes in OnGUI multiply by heightScale even when they are horizontal, so
	/// on a wider screen the boxes keep their shape and do not stretch.
	/// </summary>
	private float widthScale { get { return Screen.width / 480f; } }

	private float heightScale { get { return Screen.height / 320f; } }

	/// <summary>
	/// showGUI draws the right-hand box and showGUI2 draws the left-hand one. OnGUI checks them
	/// independently, and the button handlers that open one box clear the other.
	/// </summary>
	private bool showGUI;

	/// <summary>
	/// Each showNext flag enables one Next button and selects what pressing it does. showNext
	/// closes a single line, while showNext2 to showNext6 step through the confrontation in that
	/// order. The coroutines raise these flags only after their last frame, so the button never
	/// appears while a portrait is still animating.
	/// </summary>
	private bool showNext;

	private bool showGUI2;

	private bool showNext2;

	private bool showNext3;

	private bool showNext4;

	private bool showNext5;

	private bool showNext6;

	/// <summary>
	/// Localized lines, one per trigger tag or confrontation step. They stay empty until
	/// selectLanguage runs, and an unrecognized staticC.language leaves them empty, so the box
	/// would open with no text.
	/// </summary>
	private string bridgez = string.Empty;

	private string bikez = string.Empty;

	private string boatsz = string.Empty;

	private string alleywayz = string.Empty;

	private string woodendoorz = string.Empty;

	private string generatorz = string.Empty;

	private string watersplashz = string.Empty;

	private string woodlockedz = string.Empty;

	private string carwaterz = string.Empty;

	private string signpostz = string.Empty;

	private string plankz = string.Empty;

	private string cafez = string.Empty;

	private string planebridgez = string.Empty;

	private string boatmovez = string.Empty;

	private string behindboatsz = string.Empty;

	private string lockerz = string.Empty;

	private string schoolz = string.Empty;

	private string boardz = string.Empty;

	private string cornerz = string.Empty;

	private string whotherez = string.Empty;

	private string disz = string.Empty;

	private string thatkidz = string.Empty;

	private string diswhatz = string.Empty;

	private string itwasmez = string.Empty;

	public GameObject buttonSound;

	private int viewNo = 60;

	/// <summary>
	/// Score of the current attempt only. waterDeath computes it and adds it to
	/// staticC.overallScore just before the chapter reloads.
	/// </summary>
	private float totalScoreTemp;

	private Transform lookOBJ;

	/// <summary>
	/// Shared between lookAt and lookWait: lookAt loops while this is true, and lookWait clears it
	/// after 0.5 s. Because there is only one flag, a second turn started while another is running
	/// can be ended early by the earlier lookWait.
	/// </summary>
	private bool lookAtBool;

	/// <summary>
	/// Holds a world position, not an angle. lookAt turns this object to face that point from
	/// wherever this object currently is.
	/// </summary>
	private Vector3 targetRotation;

	/// <summary>
	/// Turns this object toward targetRotation for about half a second. Each frame, Slerp closes
	/// Time.deltaTime * 8 of the remaining angle, which is about 13% per frame at 60 frames per
	/// second. After the roughly 30 frames before lookWait clears the flag, about 1.4% of the turn
	/// is left. lookWait must be started before the loop, because it is the only thing that ever
	/// ends the loop.
	/// </summary>
	public virtual IEnumerator lookAt()
	{
		this.lookAtBool = true;
		StartCoroutine(this.lookWait());
		while (this.lookAtBool)
		{
			// Recomputed every frame from the current position, so the turn keeps tracking the
			// point even if this object moves during it.
			Quaternion newRotation = Quaternion.LookRotation(this.targetRotation - this.transform.position);
			this.transform.rotation = Quaternion.Slerp(this.transform.rotation, newRotation, Time.deltaTime * 8f);
			yield return null;
		}
	}

	/// <summary>
	/// Ends the turn after 0.5 s by clearing the shared flag, which lets lookAt's loop exit on its
	/// next frame. It then zeroes the x and z components of the rotation quaternion, leaving a
	/// rotation about the vertical axis only. Aiming at a point above or below eye level tilts the
	/// view, and this step removes that tilt. For example, after facing a target 1.5 units higher,
	/// only the sideways turn remains.
	/// </summary>
	public virtual IEnumerator lookWait()
	{
		yield return new WaitForSeconds(0.5f);
		this.lookAtBool = false;
		// Each component is checked separately, so the transform is written only when there is
		// tilt on that axis.
		if (this.transform.rotation.x != 0)
		{
			Quaternion rotation = this.transform.rotation;
			rotation.x = 0;
			this.transform.rotation = rotation;
		}
		if (this.transform.rotation.z != 0)
		{
			Quaternion rotation = this.transform.rotation;
			rotation.z = 0;
			this.transform.rotation = rotation;
		}
	}

	/// <summary>
	/// Written as a coroutine, which Unity allows for OnTriggerEnter, so that branches can wait
	/// before showing text. Name checks come first and only turn the view. Tag checks open a line:
	/// they set pauseSpeed to 0, copy the line into chatText, open the right-hand box and start a
	/// portrait coroutine whose end raises a Next flag. The trigger object is then destroyed, so
	/// each line plays once.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider otherObject)
	{
		// Refreshes the localized fields so that the line copied below uses the current
		// staticC.language, even if it changed after Start.
		this.selectLanguage();
		// The name-based branches never open a box and never destroy the trigger, so they turn the
		// view again on every entry.
		if (otherObject.gameObject.name == "AlleyBin")
		{
			yield return new WaitForSeconds(0.1f);
			this.targetRotation = new Vector3(55.5f, 0, 25f);
			StartCoroutine(this.lookAt());
		}
		else if (otherObject.gameObject.name == "cafeDart")
		{
			this.targetRotation = new Vector3(26f, 0, 31f);
			StartCoroutine(this.lookAt());
		}
		else if (otherObject.gameObject.name == "WaveTriggerSBridge")
		{
			this.targetRotation = new Vector3(8f, 2, 79f);
			StartCoroutine(this.lookAt());
		}
		else if (otherObject.gameObject.name == "LockerTrigger1")
		{
			// The delays in these branches hold the turn back until the player has moved further
			// into the spot. Each Vector3 is a fixed world point to face.
			yield return new WaitForSeconds(0.7f);
			this.targetRotation = new Vector3(68f, 1.5f, 47f);
			StartCoroutine(this.lookAt());
		}
		else if (otherObject.gameObject.name == "PianoTriggerS")
		{
			yield return new WaitForSeconds(0.5f);
			this.targetRotation = new Vector3(58f, 1.5f, 38f);
			StartCoroutine(this.lookAt());
		}
		else if (otherObject.gameObject.name == "ChairFall")
		{
			yield return new WaitForSeconds(0.4f);
			this.targetRotation = new Vector3(62f, 1.5f, 38f);
			StartCoroutine(this.lookAt());
		}
		else if (otherObject.gameObject.name == "books4")
		{
			yield return new WaitForSeconds(0.4f);
			this.targetRotation = new Vector3(65f, 1.5f, 30f);
			StartCoroutine(this.lookAt());
		}
		else if (otherObject.gameObject.tag == "bridge")
		{
			// The only tag branch that plays no clip itself; speechSuiSomething plays suiS at 1.0
			// s and somethingS at 2.2 s instead. The text appears at once, and Next appears after
			// 4.15 s.
			this.showNext = false;
			staticC.pauseSpeed = 0;
			this.chatText = this.bridgez;
			this.showGUI = true;
			StartCoroutine(this.speechSuiSomething());
			Destroy(otherObject.gameObject);
		}
		else if (otherObject.gameObject.tag == "bike")
		{
			// speech() shows eleven frames totalling 3.45 s before it raises showNext, so the Next
			// button appears 3.45 s after entering.
			this.showNext = false;
			staticC.pauseSpeed = 0;
			this.chatText = this.bikez;
			this.showGUI = true;
			StartCoroutine(this.speech());
			this.audio.PlayOneShot(this.nobodyS);
			Destroy(otherObject.gameObject);
		}
		else if (otherObject.gameObject.tag == "boats")
		{
			// The collider is switched off before the wait because the trigger object is only
			// destroyed after the wait; without this, re-entering during the wait would run the
			// branch again. The text appears at 1.5 s. Next appears at 1.5 + 3.6 = 5.1 s, because
			// speechShock takes 3.6 s.
			otherObject.gameObject.collider.enabled = false;
			this.showNext = false;
			staticC.pauseSpeed = 0;
			this.chatText = this.boatsz;
			yield return new WaitForSeconds(1.5f);
			this.showGUI = true;
			StartCoroutine(this.speechShock());
			this.audio.PlayOneShot(this.ghostS);
			Destroy(otherObject.gameObject);
		}
		else if (otherObject.gameObject.tag == "alleyway")
		{
			// Same pattern as the bike branch, with a different line and clip: immediate text, and
			// Next after 3.45 s.
			this.showNext = false;
			staticC.pauseSpeed = 0;
			this.chatText = this.alleywayz;
			this.showGUI = true;
			StartCoroutine(this.speech());
			this.audio.PlayOneShot(this.trashS);
			Destroy(otherObject.gameObject);
		}
		else if (otherObject.gameObject.tag == "woodendoor")
		{
			this.showNext = false;
			staticC.pauseSpeed = 0;
			this.chatText = this.woodendoorz;
			this.showGUI = true;
			StartCoroutine(this.speech());
			this.audio.PlayOneShot(this.blockedS);
			Destroy(otherObject.gameObject);
		}
		else if (otherObject.gameObject.tag == "generator")
		{
			// Text after 1 s, and Next 3.6 s later, at 4.6 s after entering.
			otherObject.gameObject.collider.enabled = false;
			this.showNext = false;
			staticC.pauseSpeed = 0;
			this.chatText = this.generatorz;
			yield return new WaitForSeconds(1f);
			this.showGUI = true;
			StartCoroutine(this.speechShock());
			this.audio.PlayOneShot(this.damnS);
			Destroy(otherObject.gameObject);
		}
		else if (otherObject.gameObject.tag == "watersplash")
		{
			// speechShockShock takes 4.3 s and ends on the nervous portrait rather than the
			// neutral one. Next therefore appears 5.8 s after entering.
			otherObject.gameObject.collider.enabled = false;
			this.showNext = false;
			staticC.pauseSpeed = 0;
			this.chatText = this.watersplashz;
			yield return new WaitForSeconds(1.5f);
			this.showGUI = true;
			StartCoroutine(this.speechShockShock());
			this.audio.PlayOneShot(this.damnS);
			Destroy(otherObject.gameObject);
		}
		else if (otherObject.gameObject.tag == "woodlocked")
		{
			this.showNext = false;
			staticC.pauseSpeed = 0;
			this.chatText = this.woodlockedz;
			this.showGUI = true;
			StartCoroutine(this.speech());
			this.audio.PlayOneShot(this.blockedS);
			Destroy(otherObject.gameObject);
		}
		else if (otherObject.gameObject.tag == "carwater")
		{
			// The turn starts at once and takes about 0.5 s, so it finishes before the box appears
			// at 1.5 s.
			otherObject.gameObject.collider.enabled = false;
			this.targetRotation = new Vector3(48f, -1f, -7f);
			StartCoroutine(this.lookAt());
			this.showNext = false;
			staticC.pauseSpeed = 0;
			this.chatText = this.carwaterz;
			yield return new WaitForSeconds(1.5f);
			this.showGUI = true;
			StartCoroutine(this.speechShock());
			this.audio.PlayOneShot(this.ghostS);
			Destroy(otherObject.gameObject);
		}
		else if (otherObject.gameObject.tag == "signpost")
		{
			this.showNext = false;
			staticC.pauseSpeed = 0;
			this.chatText = this.signpostz;
			this.showGUI = true;
			StartCoroutine(this.speech());
			this.audio.PlayOneShot(this.somethingS);
			Destroy(otherObject.gameObject);
		}
		else if (otherObject.gameObject.tag == "plank")
		{
			// The text appears after 3 s. speechSui runs alongside speechShock, so suiS plays 2.3
			// s into the animation, 5.3 s after entering, on top of ghostS.
			otherObject.gameObject.collider.enabled = false;
			this.showNext = false;
			staticC.pauseSpeed = 0;
			this.chatText = this.plankz;
			yield return new WaitForSeconds(3f);
			this.showGUI = true;
			StartCoroutine(this.speechShock());
			this.audio.PlayOneShot(this.ghostS);
			StartCoroutine(this.speechSui());
			Destroy(otherObject.gameObject);
		}
		else if (otherObject.gameObject.tag == "cafe")
		{
			// The turn, the box and the leer portrait all start at once, and the talking animation
			// follows after 0.5 s. speechLeerTalk raises showNext after 4.25 s, which is 4.75 s
			// after entering.
			this.targetRotation = new Vector3(20.5f, 0, 22.5f);
			StartCoroutine(this.lookAt());
			otherObject.gameObject.collider.enabled = false;
			this.showNext = false;
			staticC.pauseSpeed = 0;
			this.chatText = this.cafez;
			this.showGUI = true;
			this.suiLeer.gameObject.SetActive(true);
			yield return new WaitForSeconds(0.5f);
			StartCoroutine(this.speechLeerTalk());
			this.audio.PlayOneShot(this.nobodyS);
			Destroy(otherObject.gameObject);
		}
		else if (otherObject.gameObject.tag == "planebridge")
		{
			// Same as the cafe branch without the turn: Next appears 4.75 s after entering.
			otherObject.gameObject.collider.enabled = false;
			this.showNext = false;
			staticC.pauseSpeed = 0;
			this.chatText = this.planebridgez;
			this.showGUI = true;
			this.suiLeer.gameObject.SetActive(true);
			yield return new WaitForSeconds(0.5f);
			StartCoroutine(this.speechLeerTalk());
			this.audio.PlayOneShot(this.somethingS);
			Destroy(otherObject.gameObject);
		}
		else if (otherObject.gameObject.tag == "boatmove")
		{
			// Text after 3 s, and Next 3.6 s later, at 6.6 s after entering.
			otherObject.gameObject.collider.enabled = false;
			this.showNext = false;
			staticC.pauseSpeed = 0;
			this.chatText = this.boatmovez;
			yield return new WaitForSeconds(3f);
			this.showGUI = true;
			StartCoroutine(this.speechShock());
			this.audio.PlayOneShot(this.somethingS);
			Destroy(otherObject.gameObject);
		}
		else if (otherObject.gameObject.tag == "behindboats")
		{
			otherObject.gameObject.collider.enabled = false;
			this.showNext = false;
			staticC.pauseSpeed = 0;
			this.chatText = this.behindboatsz;
			yield return new WaitForSeconds(3f);
			this.showGUI = true;
			StartCoroutine(this.speechShock());
			this.audio.PlayOneShot(this.blockedS);
			Destroy(otherObject.gameObject);
		}
		else if (otherObject.gameObject.tag == "lockerschool")
		{
			this.showNext = false;
			staticC.pauseSpeed = 0;
			this.chatText = this.lockerz;
			this.showGUI = true;
			StartCoroutine(this.speech());
			this.audio.PlayOneShot(this.somethingS);
			Destroy(otherObject.gameObject);
		}
		else if (otherObject.gameObject.tag == "school")
		{
			// Text after 1 s, and Next at 4.6 s after entering.
			otherObject.gameObject.collider.enabled = false;
			this.showNext = false;
			staticC.pauseSpeed = 0;
			this.chatText = this.schoolz;
			yield return new WaitForSeconds(1f);
			this.showGUI = true;
			StartCoroutine(this.speechShock());
			this.audio.PlayOneShot(this.somethingS);
			Destroy(otherObject.gameObject);
		}
		else if (otherObject.gameObject.tag == "teacherboard")
		{
			// suiS plays as the box opens and noteS plays 1.5 s later, when speechLeerTalkLeer
			// starts. Next appears 3.85 s after that, at 5.35 s after entering.
			otherObject.gameObject.collider.enabled = false;
			this.showNext = false;
			staticC.pauseSpeed = 0;
			this.chatText = this.boardz;
			this.showGUI = true;
			this.audio.PlayOneShot(this.suiS);
			this.suiLeer.gameObject.SetActive(true);
			yield return new WaitForSeconds(1.5f);
			StartCoroutine(this.speechLeerTalkLeer());
			this.audio.PlayOneShot(this.noteS);
			Destroy(otherObject.gameObject);
		}
		else if (otherObject.gameObject.tag == "corner")
		{
			// No delay, so the collider is left alone. speechLeerTalkLeer raises showNext after
			// 3.85 s.
			this.showNext = false;
			staticC.pauseSpeed = 0;
			this.chatText = this.cornerz;
			this.showGUI = true;
			this.suiLeer.gameObject.SetActive(true);
			StartCoroutine(this.speechLeerTalkLeer());
			this.audio.PlayOneShot(this.somethingS);
			Destroy(otherObject.gameObject);
		}
		else if (otherObject.gameObject.tag == "schooldis")
		{
			// Starts the confrontation. speechShockDis raises showNext2 instead of showNext, so
			// the Next press here opens the second speaker's box instead of closing the dialogue.
			// pauseSpeed stays at 0 through the following steps until the showNext5 handler sets
			// it back to 1.
			this.showNext = false;
			staticC.pauseSpeed = 0;
			this.chatText = this.whotherez;
			this.showGUI = true;
			StartCoroutine(this.speechShockDis());
			this.audio.PlayOneShot(this.ghostS);
			Destroy(otherObject.gameObject);
		}
		else if (otherObject.gameObject.tag == "watercube")
		{
			// The water cube's trigger is switched off, so leaving and entering again starts no
			// second repeat. waterDeath then repeats every 0.01 s, and nothing in this class
			// cancels it; the repeat ends only when waterDeath loads the level.
			otherObject.enabled = false;
			this.audio.PlayOneShot(this.screamS);
			InvokeRepeating("waterDeath", 0.01f, 0.01f);
		}
	}

	/// <summary>
	/// Widens the field of view by 0.15 degrees per call. From a field of view of 60, reaching 150
	/// takes 600 calls. Only after that does it total the score and restart the chapter.
	/// </summary>
	public virtual void waterDeath()
	{
		this.camOBJ.camera.fieldOfView = this.camOBJ.camera.fieldOfView + 0.15f;
		if (!(this.camOBJ.camera.fieldOfView < 150f))
		{
			// Example: timer 300, bonusPoints 40 and eventCounter 5 give 300 / 10 + 40 / 2 + 5 *
			// 10 = 30 + 20 + 50 = 100.
			this.totalScoreTemp = staticC.timer / 10 + staticC.bonusPoints / 2 + staticC.eventCounter * 10;
			// The cast truncates the sum, so any fraction is dropped: 100.5 added to an overall
			// score of 200 stores 300. The result is written to PlayerPrefs under "OVERALLSCORE".
			staticC.overallScore = (int)(this.totalScoreTemp + staticC.overallScore);
			PlayerPrefs.SetInt("OVERALLSCORE", staticC.overallScore);
			// pauseSpeed is static, and the cursor lock and Time.timeScale are global, so all
			// three are reset before loading; otherwise they would carry into the reloaded scene.
			staticC.pauseSpeed = 1f;
			Screen.lockCursor = false;
			Time.timeScale = 1f;
			Application.LoadLevel("Chapter3");
		}
	}

	/// <summary>
	/// First animation of the left-hand speaker. disShok appears with disAudio at 0.6 s, and the
	/// frames continue until 4.0 s. The animation ends on disShok and raises showNext3, whose
	/// handler returns the text to the right-hand box.
	/// </summary>
	public virtual IEnumerator speechDis()
	{
		this.hideDis();
		yield return new WaitForSeconds(0.3f);
		this.disNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		this.hideDis();
		this.disPick.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		this.hideDis();
		this.disShok.gameObject.SetActive(true);
		this.disAudio.audio.Play();
		yield return new WaitForSeconds(0.9f);
		this.hideDis();
		this.disNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.hideDis();
		this.disSpeech.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		this.hideDis();
		this.disSpeechClosed.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		this.hideDis();
		this.disNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.hideDis();
		this.disSpeech.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		this.hideDis();
		this.disSpeechClosed.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		this.hideDis();
		this.disNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		this.hideDis();
		this.disPick.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		this.hideDis();
		this.disShok.gameObject.SetActive(true);
		this.showNext3 = true;
	}

	/// <summary>
	/// Shorter version of speechDis using disCon and disAudio2. The sound plays at 0.6 s, and
	/// showNext5 is raised at 3.0 s.
	/// </summary>
	public virtual IEnumerator speechDis2()
	{
		this.hideDis();
		yield return new WaitForSeconds(0.3f);
		this.disNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		this.hideDis();
		this.disPick.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		this.hideDis();
		this.disCon.gameObject.SetActive(true);
		this.disAudio2.audio.Play();
		yield return new WaitForSeconds(0.9f);
		this.hideDis();
		this.disNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.hideDis();
		this.disSpeech.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		this.hideDis();
		this.disSpeechClosed.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		this.hideDis();
		this.disNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		this.hideDis();
		this.disPick.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		this.hideDis();
		this.disCon.gameObject.SetActive(true);
		this.showNext5 = true;
	}

	/// <summary>
	/// Plain talking loop of talk, neutral and blink frames, lasting 3.45 s in total before
	/// showNext is raised. hide runs before every frame so that only the portrait just activated is
	/// visible.
	/// </summary>
	public virtual IEnumerator speech()
	{
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		this.hide();
		this.suiBlink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		this.hide();
		this.suiBlink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		this.showNext = true;
	}

	/// <summary>
	/// Timeline from the start: soundEvil4 and the leer portrait at 1.5 s, then the light swap and
	/// suiChanging at 2.0 s. Books and sounds follow at 4, 6 and 8 s. The right-hand box reopens at
	/// 18 s with damnS, using the chatText the handler already set. vigilS plays at 20.5 s, and at
	/// 22.5 s suiS plays, the mannequin resumes and showNext6 is raised. No hide follows
	/// suiChanging, so it stays visible to the end.
	/// </summary>
	public virtual IEnumerator speechEvil()
	{
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		this.hide();
		this.suiThink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		this.soundEvil4.audio.Play();
		this.hide();
		this.suiLeer.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		this.lightw.gameObject.SetActive(false);
		this.lightr.gameObject.SetActive(true);
		this.hide();
		this.suiChanging.gameObject.SetActive(true);
		yield return new WaitForSeconds(2f);
		this.books1.gameObject.SetActive(true);
		this.soundEvil3.audio.Play();
		yield return new WaitForSeconds(2f);
		this.soundEvil2.audio.Play();
		this.books5.gameObject.SetActive(true);
		yield return new WaitForSeconds(2f);
		this.soundEvil1.audio.Play();
		this.books3.gameObject.SetActive(true);
		yield return new WaitForSeconds(10f);
		this.showGUI = true;
		this.audio.PlayOneShot(this.damnS);
		yield return new WaitForSeconds(2.5f);
		this.audio.PlayOneShot(this.vigilS);
		yield return new WaitForSeconds(2f);
		this.audio.PlayOneShot(this.suiS);
		// Sets back to 1 the speed that speechShockDis set to 0 on the same named state. The name
		// must match a state on the mannequin's Animation component.
		this.mannequin.animation["mannequinCorner stay 1"].speed = 1;
		this.showNext6 = true;
	}

	/// <summary>
	/// Opens and closes on the leer portrait, with talk and blink frames between them, lasting 3.85
	/// s before showNext is raised.
	/// </summary>
	public virtual IEnumerator speechLeerTalkLeer()
	{
		this.hide();
		this.suiLeer.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		this.hide();
		this.suiBlink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		this.hide();
		this.suiBlink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		this.hide();
		this.suiBlink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		this.hide();
		this.suiLeer.gameObject.SetActive(true);
		yield return new WaitForSeconds(1f);
		this.showNext = true;
	}

	/// <summary>
	/// A 2.85 s version of speechLeerTalkLeer used in the confrontation. It plays noteS on its
	/// first talk frame and raises showNext4 instead of showNext.
	/// </summary>
	public virtual IEnumerator speechLeerTalkLeer2()
	{
		this.hide();
		this.suiLeer.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		this.hide();
		this.audio.PlayOneShot(this.noteS);
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		this.hide();
		this.suiBlink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		this.hide();
		this.suiBlink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		this.hide();
		this.suiLeer.gameObject.SetActive(true);
		yield return new WaitForSeconds(1f);
		this.showNext4 = true;
	}

	/// <summary>
	/// The same frames as speechLeerTalkLeer plus a final 0.4 s neutral frame, so showNext comes
	/// after 4.25 s.
	/// </summary>
	public virtual IEnumerator speechLeerTalk()
	{
		this.hide();
		this.suiLeer.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		this.hide();
		this.suiBlink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		this.hide();
		this.suiBlink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		this.hide();
		this.suiBlink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		this.hide();
		this.suiLeer.gameObject.SetActive(true);
		yield return new WaitForSeconds(1f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.showNext = true;
	}

	/// <summary>
	/// Opens on the nervous portrait for 0.8 s, then talks for 2.8 s; showNext is raised at 3.6 s.
	/// </summary>
	public virtual IEnumerator speechShock()
	{
		this.hide();
		this.suiNervous.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.8f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		this.hide();
		this.suiBlink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		this.hide();
		this.suiBlink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.showNext = true;
	}

	/// <summary>
	/// Matches speechShock up to 2.9 s. At that point it turns the view, starts the mannequin and
	/// plays the sound object. It freezes the mannequin at 4.0 s, so the animation runs for 1.1 s,
	/// and then raises showNext2.
	/// </summary>
	public virtual IEnumerator speechShockDis()
	{
		this.hide();
		this.suiNervous.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.8f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		this.hide();
		this.suiBlink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		this.hide();
		this.targetRotation = new Vector3(59f, 1.5f, 42f);
		StartCoroutine(this.lookAt());
		// Play() starts the component's default clip, while the freeze further down addresses a
		// state by name. The freeze therefore only stops this motion if the default clip is that
		// named state.
		this.mannequin.animation.Play();
		this.sound.audio.Play();
		this.suiBlink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.hide();
		this.suiNervous.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		this.mannequin.animation["mannequinCorner stay 1"].speed = 0;
		this.showNext2 = true;
	}

	/// <summary>
	/// Alternates the nervous and talking portraits for 4.3 s. It leaves the nervous portrait
	/// showing when it raises showNext.
	/// </summary>
	public virtual IEnumerator speechShockShock()
	{
		this.hide();
		this.suiNervous.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.8f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.hide();
		this.suiNervous.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.8f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		this.hide();
		this.suiBlink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		this.hide();
		this.suiNervous.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.8f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.hide();
		this.suiNervous.gameObject.SetActive(true);
		this.showNext = true;
	}

	/// <summary>
	/// Only a delayed clip. It runs beside another portrait coroutine and touches neither portraits
	/// nor flags.
	/// </summary>
	public virtual IEnumerator speechSui()
	{
		yield return new WaitForSeconds(2.3f);
		this.audio.PlayOneShot(this.suiS);
	}

	/// <summary>
	/// Starts on suiThink and raises showNext after 4.15 s. suiS plays at 1.0 s and somethingS at
	/// 2.2 s.
	/// </summary>
	public virtual IEnumerator speechSuiSomething()
	{
		this.suiThink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		this.hide();
		this.audio.PlayOneShot(this.suiS);
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.hide();
		this.suiBlink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.15f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.audio.PlayOneShot(this.somethingS);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		this.hide();
		this.suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.hide();
		this.suiBlink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.15f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		this.hide();
		this.suiBlink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.15f);
		this.hide();
		this.suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		this.hide();
		this.suiNervous.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		this.showNext = true;
	}

	/// <summary>
	/// Turns off all seven left-hand portrait objects. It is called before each new frame and
	/// whenever the left-hand box closes, so no portrait is left over from a previous frame.
	/// </summary>
	public virtual void hideDis()
	{
		this.disNue.gameObject.SetActive(false);
		this.disSpeech.gameObject.SetActive(false);
		this.disSpeechClosed.gameObject.SetActive(false);
		this.disSick.gameObject.SetActive(false);
		this.disPick.gameObject.SetActive(false);
		this.disShok.gameObject.SetActive(false);
		this.disCon.gameObject.SetActive(false);
	}

	/// <summary>
	/// Turns off all eight right-hand portrait objects. It is also called when a line closes, so
	/// that no portrait remains after the box disappears.
	/// </summary>
	public virtual void hide()
	{
		this.suiNervous.gameObject.SetActive(false);
		this.suiTalk.gameObject.SetActive(false);
		this.suiNue.gameObject.SetActive(false);
		this.suiLeer.gameObject.SetActive(false);
		this.suiEvil.gameObject.SetActive(false);
		this.suiBlink.gameObject.SetActive(false);
		this.suiChanging.gameObject.SetActive(false);
		this.suiThink.gameObject.SetActive(false);
	}

	/// <summary>
	/// Font size is 10 * heightScale, truncated. On a 640-high screen it is 20; on a 600-high
	/// screen it is 18.75, which becomes 18.
	/// </summary>
	public virtual void Start()
	{
		this.customSkin.label.fontSize = (int)(10 * this.heightScale);
		this.customSkinDis.label.fontSize = (int)(10 * this.heightScale);
		this.selectLanguage();
	}

	/// <summary>
	/// Maps the codes "uk", "jp", "gr", "fr" and "it" to full sets of lines. The comparison is
	/// exact, so any other code or case leaves the fields as they were. Every branch assigns the
	/// same 24 fields, so switching languages replaces all of them.
	/// </summary>
	public virtual void selectLanguage()
	{
		if (staticC.language == "uk")
		{
			this.bridgez = "Okay, be careful Sui, do not go near the edge. We don't want the freezing ocean water to engulf my petite body now, do we.";
			this.bikez = "This motorbike must belong to the suspicious character who broke into our restricted crime scene... why has the engine been left running? ";
			this.boatsz = "What was that?!  ...A shadow? Perhaps a crab?  Yes.. it was only a crab. Anyway, there's just a bunch of old moss covered boats.. nothing of use for now.";
			this.alleywayz = "Just barriers and garbage. Typical, blocking the way through... I'll have to find another way around.";
			this.woodendoorz = "No luck. The broad oak door is too heavy for me. Hmm, it is possible the intruder could have gone inside. I should try find a way in...";
			this.generatorz = "*poke*  Ahh! ...Damn, did I break it? Well, i guess the powers going to be out for a while... Pity, it may have helped that oak door open.";
			this.watersplashz = "Oh, silly Sui, now I'm all wet! Maybe if i grab onto that wooden fence there, i can climb back out.  Brr...";
			this.woodlockedz = "I remember this area, it was permanently locked after those murders. It is just desolate remains now, no way anyone could enter here.";
			this.carwaterz = "Ahh!  More shadows, probably from my torch... yes, probably, unless... it was the intruder? I need to catch them before they find out the truth!";
			this.signpostz = "Ah yes, this area was flooded after the supports for the island got blown up by that murderer. It should be safe to walk through the shallow area.";
			this.plankz = "Uh oh!  Did those rotten wood planks just fall down? Oh god, the bridge is breaking! Run, Sui!";
			this.cafez = "Haha, it is that old cafe gift shop where those people died... i mean, those poor people, who would do such a terrible thing?";
			this.planebridgez = "The remains of the plane still float nearby. It's said that the murderer attempted to destroy ways for people to get off the island, and that plane was one of them.";
			this.boatmovez = "Dragging noises are coming from over here, i should investigate!";
			this.behindboatsz = "Hmm, someone has moved the boats... Wait... what was that noise? Sounds like a door has been dragged open, perhaps that large oak one?";
			this.lockerz = "A grimy locker mark, stained into position. I guess the kid took this to remind him of all the pain and deaths he caused... haha, how wrong he is. Oh, is that a name plate on the floor?";
			this.schoolz = "Oh, what is that noise? ...The generator has been turned on, but by who?";
			this.boardz = "Ha Sui, it is my old teachers board. i spent many classes writing with chalk on it, now to never be used by anyone again! Ha ha ha!";
			this.cornerz = "The naughty corner, oh how i wished i could put every last person here! Those disobedient, annoying, worthless, pathetic people, they deserved everything that happened to them!";
			this.whotherez = "I hear someone...  near the doorway!  Who is there? Show yourself!";
			this.disz = "Who are you? Why are you following me?! Just leave me alone, can you not see i am filled with regret and sorrow? I only came here to say sorry and goodbye to those i let die...";
			this.thatkidz = "Haha, it is that kid i blamed my murderous crimes on!";
			this.diswhatz = "Wait, what? What are you saying...?";
			this.itwasmez = "Silly DiS, you had nothing to do with killing those people, or your best friend, Vigil. It was me... Sui... all along...";
		}
		else if (staticC.language == "jp")
		{
			this.bridgez = "オッケーSui気を付けて、あまり端っこに行っちゃいけない。凍てつくような海水が私の小さな体を飲み込んでなんて欲しくないもの";
			this.bikez = "私達によって制限されてる犯行現場に嫌疑の強い人物がこのバイクで侵入した…なんでエンジンが掛かりっぱなしなんだろう？";
			this.boatsz = "ちょっと何！？ …影？たぶんカニかな？うん…単なるカニよ。それはともかく、古い苔に覆われたボートが束になってる…今のところ役に立つ物はないかな";
			this.alleywayz = "ただの柵とゴミね。また道が塞がれてる…他の道を探す必要があるわ";
			this.woodendoorz = "ツイてない。こんな幅の広い外扉は私には重すぎるよ。うーん、侵入者が内部に行ったのはあり得る、この道を探索すべきかな…";
			this.generatorz = "*つんつん* あっ！しまった、これ壊しちゃった？あれ、残念がってる間に電源が消えちゃってる…外扉の開閉に関係あったかも知れないのに";
			this.watersplashz = "ああSuiのバカ、全身ずぶ濡れ！たぶんあそこの木製フェンスから登って戻れるはず、ブルブル…";
			this.woodlockedz = "私はこの場所を覚えてる、殺人があった後に封鎖されたんだ。今は荒れ果てた廃墟になっていて、誰一人としてここから入る事は出来ない";
			this.carwaterz = "きゃあ！影、きっと私の明かりから、きっとそうよ、うん、でもそうじゃなかったら…侵入者？真相を明らかにする前に捕まえなきゃ！";
			this.signpostz = "ああなるほど、殺人犯によって支えが爆破されてこの場所が浸水しているんだ。浅い所は安全に歩いて行けそうね";
			this.plankz = "きゃあ！腐った木の板が崩れる？ああ、橋が壊れていく！走るのよSui！";
			this.cafez = "ははぁ、古いコーヒーギフトショップはもぬけの殻…つまり可哀想な人達に、何者かが恐ろしい事をしでかした？";
			this.planebridgez = "近くで飛行機の残骸がまだ浮かんでる…殺人犯は人々が島の外へ脱出しないよう破壊したらしいわ。この飛行機はその一つね";
			this.boatmovez = "引きずる物音がこっちの方から来てる、調べるべきだわ！";
			this.behindboatsz = "ううーん、誰かがボートを動かした…待って、あの物音はなんだったの？ドアを開けるときの引きずるような音、大きな外扉のものかも知れない？";
			this.lockerz = "汚れたロッカーの跡が元の位置を染めてる。子供が痛みと死を思い出させるためにこれをやった、なんてね。彼はどれだけの過ちを犯したんだろう。ああ、そこの床にネームプレートがあるわ";
			this.schoolz = "うん、あのノイズは何？発電機がオンになったけど誰が？";
			this.boardz = "フフッSuiこれ、私の先生が使ってたボードよ。たくさんのクラスがチョークを走らせたわ。今となっては誰も二度と使わないけど！アハハ！";
			this.cornerz = "いたずらっ子を部屋の隅に座らせる罰だわ、ああ私は彼ら全員をどれほどこの椅子に座らせたかったか！反抗的で迷惑を掛ける価値のない哀れな人間達、奴らは当然の報いを請けるに値する！";
			this.whotherez = "何かの物音…出入り口の近く！そこに居るのは誰？姿を見せなさい！";
			this.disz = "あなたは誰？何故後を付いてくるんだ！？僕を一人にさせて。後悔と悲しみで一杯になっているのが分からないの？僕は僕が死なせた人達へごめんなさいとさようならを言うためにここに来たんだ…";
			this.thatkidz = "アハハ、それはお子様が私の殺人を咎めてるってことね！";
			this.diswhatz = "待って、何なの、何を言っているの…？";
			this.itwasmez = "愚かなDiS…あなたは何の関係もないのよ、人々を殺した事も親友のVigilも。私なのよ…Sui…最初から全部…";
		}
		else if (staticC.language == "gr")
		{
			this.bridgez = "Okay Sui, sei vorsichtig, geh nicht zu nah an den rand. Wir wollen ja schließlich dass das eiskalte Meerwasser meiner zierlichen Körper verschlingt, oder?";
			this.bikez = "Das Motorrad muss der verdächtigen Person die in unseren begrenzten Tatort einbrach gehören… Warum wurde der Motor laufen gelassen?";
			this.boatsz = "Was war das?! ... Ein Schatten? Vielleicht eine Krabbe? Ja .. bestimmt  war es nur eine Krabbe. Wie auch immer, es gibt nur ein Haufen von alten Moos bedeckten Booten... Nichts nutzvolles bis jetzt.";
			this.alleywayz = "Nur Barrieren und Müll die mir den Weg versperren… Ich muss einen anderen Weg zu finden.";
			this.woodendoorz = "Die breite Eichentür ist zu schwer für mich. Hmm vielleicht ist der Eindringling nach innen geraten. Ich sollte versuchen, einen Weg hinein zu finden...";
			this.generatorz = "*Stups* Ahh! Verdammt, hab ich es kaputt gemacht? Der Strom wird wohl für eine weile aus sein… Schade, vielleicht hätte er mit der Tür geholfen.";
			this.watersplashz = "Oh, alberne Sui, jetzt bin ich ganz nass! Vielleicht, wenn ich nach diesem Holzzaun greife, kann ich wieder heraus klettern. Brr...";
			this.woodlockedz = "Ich erinnere mich an diesen Ort, er wurde permanent nach diesen Morden verschlossen. Nicht möglich dass hier jemand wohnen würde.";
			this.carwaterz = "Ahh! Mehr Schatten, wahrscheinlich aus meiner Taschenlampe ... ja, wahrscheinlich, es sei denn ... es war der Eindringling? Ich sollte ihn fassen, bevor er die Wahrheit herauszufindet!";
			this.signpostz = "Ach ja, dieser Bereich wurde überschwemmt, nachdem die Stützen für die Insel von diesem Mörder in die Luft gejagt wordeb sind. Es sollte aber sicher sein sich durch den flachen Bereich zu bewegen.";
			this.plankz = "Oh verdammt! Sind die morschen Holz bretter einfach runtergefallen? Oh Gott, ist die Brücke stürzt ein! Ren schnell, Sui!";
			this.cafez = "Haha, das ist der alte Café Geschenkeladen wo diese Menschen gestorben... Ich meine, diese armen Menschen, wer würde denn solch schrecklichen Dinge tun?";
			this.planebridgez = "Die Überreste des Flugzeugs schwimmen immer noch in der Nähe. Es heißt, dass der Mörder versucht hat alle Fluchtwege zu zerstören. Dieses Flugzeug war eins von ihnen.";
			this.boatmovez = "Zieh-Geräusche kommen von dort. Ich sollte untersuchen!";
			this.behindboatsz = "Hmm, hat jemand die Boote bewegt... Moment, was war das für ein Geräusch? Klingt als ob eine Tür offen gezogen wurde, vielleicht die große Eicherne?";
			this.lockerz = "Ein schmutziger Abdruck wo das Schließfach gestanden ist. Ich glaube, der Junge nahm das alles mit um ihm an all den Schmerz und Tod zu erinnern, den er verursacht hat… Haha, er hat ja überhaupt keine Ahnung. Oh, da ist ein Namensschild auf dem Boden...";
			this.schoolz = "Oh, was ist das für ein Geräusch? ... Der Generator wurde eingeschaltet, aber von wem?";
			this.boardz = "Oh, es ist meine alte Tafel. Wo ich noch Lehrerin war verbrachte ich viele Klassen damit auf der Tafel mit Kreide zu schreiben. Jetzt wird sie von niemandem jemals wieder benutzt werden! Ha ha ha!";
			this.cornerz = "Die Ecke, oh wie sehr ich mir gewünscht habe, das ich jede letzten Person hier her schicken kann. Diese ungehorsamen, ärgerlichen, wertlosen, armseligen Menschen, verdienten alles was ihnen passiert ist!";
			this.whotherez = "Ich höre jemand… bei der Tür!„Wer ist da? Zeigen Sie sich!";
			this.disz = "Wer bist du? Warum folgst du mir?! Lass mich einfach in Ruhe! Kannst du nicht sehen dass ich mit Bedauern und Trauer erfüllt bin? Ich bin nur hier um mich zu verabschieden und mich bei denen zu entschuldigen, die ich sterben lassen hab...";
			this.thatkidz = "Haha, das ist das Kind auf das ich die Schuld für meine morderischen Verbrechen geschoben habe!";
			this.diswhatz = "Warten mahl, was? Was meinst du damit?";
			this.itwasmez = "Dummer Dis, du hattest mit dem Mord diesen Menschen und deinem besten Freundin Vigil nichts zu tun. Die ganze Zeit war es ich... Sui..";
		}
		else if (staticC.language == "fr")
		{
			this.bridgez = "Bon, attention Sui, ne vous approchez pas du bord. Nous ne voulons pas de l'eau de l'océan gel d'engloutir mon petit corps maintenant, nous aussi.";
			this.bikez = "Cette moto doit appartenir au caractère suspect qui s'était introduit dans notre scène de crime restreint ... pourquoi le moteur été laissé en marche?";
			this.boatsz = "Ca c'était quoi ?! ... Une ombre? Peut-être un crabe? Oui .. c'est seulement un crabe. Quoi qu'il en soit, il ya juste un tas de vieux bateaux de couverts de mousse .. rien d'utile pour le moment.";
			this.alleywayz = "Seulement les obstacles et les ordures. Typique, bloquant le chemin à travers ... Je vais devoir trouver un autre moyen de contourner.";
			this.woodendoorz = "Pas de chance. La porte en chêne large est trop lourd pour moi. Hmm, il est possible que l'intrus aurait pu à l'intérieur. Je devrais essayer de trouver un moyen de ...";
			this.generatorz = "* pousser * Ahh! Merde ..., ai-je le casse? Eh bien, je suppose que les pouvoirs vont être pendant un certain temps ... Dommage, il a peut-être aidé à ouvrir la porte de chêne.";
			this.watersplashz = "Oh, idiot Sui, maintenant je suis tout mouillé! Peut-être que si je prends sur cette clôture en bois là-bas, je peux remonter sur. Brr ...";
			this.woodlockedz = "Je me souviens de ce domaine, il a été enfermé en permanence après ces meurtres. Il est à seulement restes désolés maintenant, aucune manière que n'importe pourraient entrer ici.";
			this.carwaterz = "Ahh! Plus ombres, probablement de ma torche ... oui, sans doute, à moins que ... c'était l'intrus? J'ai besoin de les attraper avant qu'ils ne découvrent la vérité!";
			this.signpostz = "Ah oui, cette zone a été inondée après les supports de l'île se sont soufflés par ce meurtrier. Il doit être sûr de marcher à travers la zone peu profonde.";
			this.plankz = "Uh oh! Ne bois pourris ces planches juste tomber? Oh mon dieu, le pont est la rupture! Exécutez, Sui!";
			this.cafez = "Haha, c'est cette vieille boutique du café où ces personnes sont mortes ... Je veux dire, ces pauvres gens, qui feraient une telle chose terrible?";
			this.planebridgez = "Les restes de l'avion flottent encore à proximité. On dit que le meurtrier a tenté de détruire les moyens pour les gens de sortir de l'île, et ce plan était l'un d'eux.";
			this.boatmovez = "Bruits traînant viennent ici, je devrais étudier!";
			this.behindboatsz = "Hmm, quelqu'un a déplacé les bateaux ... Patientez ... Quel était ce bruit? Sonne comme une porte a été traîné ouvert, peut-être que les grandes d'un chêne?";
			this.lockerz = "Une marque de casier sale, taché en position. Je suppose que l'enfant a pris ce pour lui rappeler toute la douleur et la mort qu'il fit ... haha\u200B\u200B, comment il se trompe. Oh, est-ce une plaque de nom sur le plancher?";
			this.schoolz = "Oh, qu'est-ce que le bruit? ... Le générateur a été allumé, mais par qui?";
			this.boardz = "Ha Sui, il est de mon ancien conseil des enseignants. J'ai passé de nombreuses classes d'écriture à la craie sur elle, maintenant de ne jamais être utilisé par n'importe qui à nouveau! Ha ha ha!";
			this.cornerz = "Le coin vilain, oh combien j'aurais voulu mettre chaque dernière personne ici! Ces, ennuyeux, sans valeur, des gens pathétiques désobéissants, ils méritent tout ce qui leur est arrivé!";
			this.whotherez = "J'entends quelqu'un ... près de la porte! Qui est là? Montrez-vous!";
			this.disz = "Qui êtes-vous? Pourquoi me suivez-vous ?! Laisse-moi tranquille, vous pouvez voir pas je suis rempli de regret et de tristesse? Je ne suis venu ici pour dire désolé et au revoir à ceux qui je laisse mourir ...";
			this.thatkidz = "Haha, c'est ce gamin i blâmé mes crimes meurtriers sur!";
			this.diswhatz = "Attendez, quoi? Que dites-vous ...?";
			this.itwasmez = "Idiot Dis, tu n'a rien à voir avec l'assassinat de ces personnes, ou votre meilleur ami, Vigil. C'était moi ... Sui ... tous à long ...";
		}
		else if (staticC.language == "it")
		{
			this.bridgez = "Va bene, essere attenti Sui, non andare vicino al bordo. Non vogliamo che l'acqua dell'oceano di congelamento per inghiottire il mio corpo petite adesso, dobbiamo.";
			this.bikez = "Questa moto deve appartenere al carattere sospettoso che ha fatto irruzione nella nostra scena del crimine riservata ... perché è il motore stato lasciato in esecuzione?";
			this.boatsz = "Che cos 'era questo ?! ... Un'ombra? Forse un granchio? Sì .. era solo un granchio. Comunque, c'è solo un mucchio di vecchie muschio coperto barche .. nulla di utilizzo, per ora.";
			this.alleywayz = "Solo le barriere e spazzatura. Tipico, bloccando la strada attraverso ... dovrò trovare un altro modo per aggirare.";
			this.woodendoorz = "Nessuna fortuna. La porta di quercia ampia è troppo pesante per me. Hmm, è possibile l'intruso avrebbe potuto andare all'interno. Dovrei provare a trovare una via in ... ";
			this.generatorz = "* colpire * Ahh! ... Accidenti, mi rompo esso? Beh, credo che i poteri intenzione di essere fuori per un po '... Peccato, potrebbe essere aiutato che porta di quercia aperta.";
			this.watersplashz = "Oh, sciocco Sui, ora sono tutto bagnato! Forse se io prendo su quella staccionata di legno lì, posso risalire fuori. Brr ...";
			this.woodlockedz = "Mi ricordo di questa zona, si era chiusa definitivamente dopo quegli omicidi. Si trova a soli resti desolati ora, c'è modo chiunque poteva entrare qui.";
			this.carwaterz = "Ahh! Più ombre, probabilmente dalla mia torcia ... sì, probabilmente, a meno che ... era l'intruso? Ho bisogno di prendere prima che scoprire la verità!";
			this.signpostz = "Ah, sì, questa zona è stata inondata dopo i supporti per l'isola che esplodevano da quell'assassino. Dovrebbe essere sicuro camminare attraverso l'area poco profonda.";
			this.plankz = "Uh oh! Ha fatto queste tavole di legno marcio appena cadono? Oh dio, il ponte è rottura! Run, Sui!";
			this.cafez = "Haha, è che il vecchio negozio di souvenir caffè dove queste persone sono morte ... voglio dire, quella povera gente, che farebbero una cosa così terribile?";
			this.planebridgez = "I resti dell'aereo ancora galleggiano nelle vicinanze. Si dice che l'assassino ha tentato di distruggere modi per le persone a lasciare l'isola, e quel piano era uno di loro.";
			this.boatmovez = "Rumori di trascinamento sono provenienti da qui, devo indagare!";
			this.behindboatsz = "Hmm, qualcuno ha spostato le barche ... Aspetta ... che cosa era quel rumore? Suona come una porta è stata trascinata aperto, forse una grande quercia?";
			this.lockerz = "Un marchio armadietto sporco, macchiato in posizione. Credo che il ragazzo ha preso questa per ricordargli tutto il dolore e la morte ha causato ... haha, come sbagliato è. Oh, è che una targa sul pavimento?";
			this.schoolz = "Oh, che cosa è questo rumore? ... Il generatore è stato acceso, ma da chi?";
			this.boardz = "Ha Sui, è la mia vecchia scheda di insegnanti. ho trascorso molte classi di scrittura con il gesso su di esso, ora a non essere utilizzato da chiunque di nuovo! Ah ah ah!";
			this.cornerz = "L'angolo cattivo, oh come avrei voluto mettere ogni ultima persona qui! Quelle, fastidiosi, inutili, patetiche persone disubbidienti, che meritavano tutto quello che è successo a loro!";
			this.whotherez = "Sento qualcuno ... vicino alla porta! Chi è là? Fatti vedere!";
			this.disz = "Tu chi sei? Perché mi stai seguendo ?! Lasciami in pace, non ve ne accorgete Sono pieno di rammarico e di dolore? Sono venuto qui solo per chiedere scusa e arrivederci a chi ho lasciato morire ...";
			this.thatkidz = "Haha, è quel ragazzo mi ha incolpato i miei crimini assassini su!";
			this.diswhatz = "Aspetta, che cosa? Cosa stai dicendo ...?";
			this.itwasmez = "Sciocco DiS, si aveva nulla a che fare con l'uccisione quelle persone, o il vostro migliore amico, Vigil. Sono stato io ... Sui ... tutto lungo ...";
		}
	}

	/// <summary>
	/// Draws the right-hand box while showGUI is set and the left-hand box while showGUI2 is set.
	/// Every Next button also responds to the E key or joystick button 0, so the player can advance
	/// without the mouse.
	/// </summary>
	public virtual void OnGUI()
	{
		if (this.showGUI)
		{
			// The fields are refreshed on every GUI pass, but chatText keeps the string copied
			// earlier. Text already showing therefore does not change until a handler assigns
			// chatText again.
			this.selectLanguage();
			GUI.skin = this.customSkin;
			// Anchored to the right edge. At 960 by 640 the box starts at x = 960 - (2 + 580) =
			// 378 and is 580 by 260 pixels, ending 2 pixels from the edge.
			GUI.Box(new Rect(Screen.width - (this.widthScale * 1 + 290 * this.heightScale), 130 * this.heightScale, 290 * this.heightScale, 130 * this.heightScale), string.Empty);
			GUI.Label(new Rect(Screen.width - (this.widthScale * 1 + 286 * this.heightScale), 162 * this.heightScale, 228 * this.heightScale, 95 * this.heightScale), this.chatText);
			if (this.showNext)
			{
				// At 960 by 640 the button starts at x = 960 - (2 + 114) = 844 and y = 384, and it
				// is 110 by 70 pixels. That places it inside the right end of the box.
				if (GUI.Button(new Rect(Screen.width - (this.widthScale * 1 + 57 * this.heightScale), 192 * this.heightScale, 55 * this.heightScale, 35 * this.heightScale), string.Empty) || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.JoystickButton0))
				{
					// Closes a single line: clears the portraits, sets pauseSpeed back to 1, locks
					// the cursor and sets canLock.
					this.showNext = false;
					this.doMe();
					this.showGUI = false;
					this.hide();
					staticC.pauseSpeed = 1f;
					Screen.lockCursor = true;
					staticC.canLock = true;
				}
			}
			if (this.showNext2)
			{
				if (GUI.Button(new Rect(Screen.width - (this.widthScale * 1 + 57 * this.heightScale), 192 * this.heightScale, 55 * this.heightScale, 35 * this.heightScale), string.Empty) || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.JoystickButton0))
				{
					// Hands the dialogue to the second speaker: the right-hand box closes, the
					// left-hand box opens with disz, and speechDis then raises showNext3.
					this.chatText = this.disz;
					this.showNext2 = false;
					this.doMe();
					this.hide();
					this.showGUI = false;
					this.showGUI2 = true;
					StartCoroutine(this.speechDis());
				}
			}
			if (this.showNext4)
			{
				if (GUI.Button(new Rect(Screen.width - (this.widthScale * 1 + 57 * this.heightScale), 192 * this.heightScale, 55 * this.heightScale, 35 * this.heightScale), string.Empty) || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.JoystickButton0))
				{
					// Second reply of the left-hand speaker. speechDis2 raises showNext5.
					this.chatText = this.diswhatz;
					this.showNext2 = false;
					this.doMe();
					this.hide();
					this.showGUI = false;
					this.showGUI2 = true;
					StartCoroutine(this.speechDis2());
				}
			}
			if (this.showNext6)
			{
				if (GUI.Button(new Rect(Screen.width - (this.widthScale * 1 + 57 * this.heightScale), 192 * this.heightScale, 55 * this.heightScale, 35 * this.heightScale), string.Empty) || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.JoystickButton0))
				{
					// Final step of the confrontation. pauseSpeed was already set back to 1 by the
					// showNext5 handler.
					this.doMe();
					Application.LoadLevel("Chapter3Finish");
				}
			}
		}
		if (this.showGUI2)
		{
			// Mirror of the right-hand box, anchored at widthScale from the left edge, with its
			// text starting at 5 * widthScale.
			GUI.skin = this.customSkinDis;
			GUI.Box(new Rect(1 * this.widthScale, 130 * this.heightScale, 290 * this.heightScale, 130 * this.heightScale), string.Empty);
			GUI.Label(new Rect(5 * this.widthScale, 162 * this.heightScale, 228 * this.heightScale, 95 * this.heightScale), this.chatText);
			if (this.showNext3)
			{
				// At 960 by 640 the button starts at x = 2 + 468 = 470 and ends at 580, inside the
				// box, which spans 2 to 582.
				if (GUI.Button(new Rect(1 * this.widthScale + 234 * this.heightScale, 192 * this.heightScale, 55 * this.heightScale, 35 * this.heightScale), string.Empty) || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.JoystickButton0))
				{
					// Returns the text to the right-hand box with thatkidz. speechLeerTalkLeer2
					// then raises showNext4.
					this.chatText = this.thatkidz;
					this.showNext3 = false;
					this.doMe();
					this.showGUI2 = false;
					this.hideDis();
					this.showGUI = true;
					StartCoroutine(this.speechLeerTalkLeer2());
				}
			}
			if (this.showNext5)
			{
				if (GUI.Button(new Rect(1 * this.widthScale + 234 * this.heightScale, 192 * this.heightScale, 55 * this.heightScale, 35 * this.heightScale), string.Empty) || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.JoystickButton0))
				{
					// Clears showNext4, which is still set from the earlier step, so that when
					// speechEvil reopens the right-hand box only the showNext6 button responds.
					this.showNext4 = false;
					this.doMe();
					this.showGUI2 = false;
					this.hideDis();
					// No box is open while speechEvil runs. chatText is set here, ready for when
					// speechEvil turns showGUI back on 18 s later. The cursor stays unlocked and
					// canLock stays false through that scene.
					StartCoroutine(this.speechEvil());
					staticC.pauseSpeed = 1f;
					staticC.canLock = false;
					Screen.lockCursor = false;
					this.chatText = this.itwasmez;
				}
			}
		}
	}

	/// <summary>
	/// Spawns a new copy of buttonSound on each press. Nothing in this class destroys it.
	/// </summary>
	public virtual void doMe()
	{
		Instantiate(this.buttonSound);
	}
}

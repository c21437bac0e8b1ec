/*
 * Runs a scene's investigation dialogue from trigger contacts. OnTriggerEnter picks the localized
 * line for the touched object's tag, sets staticC.pauseSpeed to 0, opens a text box and starts a
 * coroutine that swaps a set of portrait objects on and off on timers. Most sequences end in
 * chatEnded, which raises showNext so OnGUI offers a continue button that resumes pauseSpeed at 1.
 * The note path goes through further flags instead: showNext1 opens the letter for the current
 * language, waitButt later raises showNext2, and that starts the last speech. That speech raises
 * showNext3, which starts finale; finale swaps the house objects and loads the next scene.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// One instance handles every dialogue trigger. The flags below are shared between OnTriggerEnter,
/// the coroutines and OnGUI, so a trigger's text, portrait sequence and button all depend on them.
/// </summary>
public class Interact3dis : MonoBehaviour {
	
	/// <summary>
	/// Start scales this skin's label font size once, and OnGUI assigns the skin on every call.
	/// </summary>
	public GUISkin customSkin;
	/// <summary>
	/// Portrait states. hide() deactivates all seven, and each sequence step calls hide() before
	/// activating one of them, so normally only one is visible at a time.
	/// </summary>
	public GameObject disCon;
	public GameObject disShok;
	public GameObject disSpeech;
	public GameObject disSpeechClosed;
	public GameObject disNue;
	public GameObject disSick;
	public GameObject disPick;
	
	/// <summary>
	/// All of these play through this object's audio source with PlayOneShot, so a clip can overlap
	/// one that is still playing.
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
	/// OnGUI activates only the letter whose code matches staticC.language. The showNext2 press
	/// deactivates all five.
	/// </summary>
	public GameObject letterUK;
	public GameObject letterJP;
	public GameObject letterGR;
	public GameObject letterFR;
	public GameObject letterIT;
	
	/// <summary>
	/// Only finale uses these. It turns houseHorror and mannequins on and turns house and house2
	/// off.
	/// </summary>
	public GameObject house;
	public GameObject house2;
	public GameObject houseHorror;
	public GameObject mannequins;
	
	/// <summary>
	/// The code plays MV.audio in finale and steps HB.audio's volume and pitch through the note,
	/// letter and finale sequence.
	/// </summary>
	public GameObject MV;
	public GameObject HB;
	
	/// <summary>
	/// Drawn in the dialogue label. Each trigger overwrites it, and so does the showNext2 press,
	/// which sets it to suinote2z.
	/// </summary>
	public string chatText = "dummy text";
	
	/// <summary>
	/// The GUI layout is written for a 480x320 reference screen and multiplied by these scales. The
	/// 480f makes the division floating point. On a 960x640 screen both scales are 2, so the box
	/// Rect(1,130,290,130) becomes (2,260,580,260).
	/// </summary>
	float widthScale { get { return Screen.width / 480f; } }
	float heightScale { get { return Screen.height / 320f; } }
	
	/// <summary>
	/// Gates the text box, label and the showNext, showNext3 and showNext1 buttons. The showNext2
	/// button is drawn outside this check.
	/// </summary>
	bool showGUI = false;
	/// <summary>
	/// Each flag has one setter among the coroutines. chatEnded sets showNext, speechPickNote sets
	/// showNext1, waitButt sets showNext2 and speechWaitTalkConfusedShocked sets showNext3.
	/// </summary>
	bool showNext = false;
	bool showNext1 = false;
	bool showNext2 = false;
	bool showNext3 = false;
	
	/// <summary>
	/// selectLanguage fills these on every trigger. If staticC.language matches none of its five
	/// codes, they keep whatever they held before.
	/// </summary>
	string hallwayz = "";
	string doorslockedz = "";
	string lockerz = "";
	string lockeropenz = "";
	string sofaz = "";
	string bookroomz = "";
	string tablelightsz = "";
	string candlemanz = "";
	string appleboxz = "";
	string boxesz = "";
	string bedz = "";
	string binbagsz = "";
	string internetz = "";
	string bombtablez = "";
	string suinotez = "";
	string suinote2z = "";
	
	/// <summary>
	/// doMe spawns a copy of this object on every button press.
	/// </summary>
	public GameObject buttonSound;
	
/// <summary>
/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, which lets the bookroom branch wait.
/// Every branch follows the same pattern: hide the continue button, pause, set the text, show the
/// box, start a portrait sequence, then destroy the trigger so it fires only once. The tags are
/// checked with separate ifs, but an object has a single tag, so at most one branch runs.
/// </summary>
public IEnumerator OnTriggerEnter( Collider otherObject ) 
	{	
		// The language is read again on every contact, so a language change applies from the next
		// trigger on.
		selectLanguage();
		
		if ( otherObject.gameObject.tag == "hallway" ) 
		{				
			// Clearing showNext first keeps a continue button left over from an earlier line from
			// dismissing this one before its sequence calls chatEnded.
			showNext = false;
			staticC.pauseSpeed = 0;
			chatText = hallwayz;
			showGUI= true;	
	StartCoroutine(speechTalkConfused());	
	audio.PlayOneShot(vigilS);
		// Destroying the trigger object stops the same line from replaying if the collider
		// re-enters.
		Destroy( otherObject.gameObject );
		}
		
		if ( otherObject.gameObject.tag == "doorslocked" ) {				
		showNext = false;
		staticC.pauseSpeed = 0;
		chatText = doorslockedz;
		showGUI= true;		
	StartCoroutine(speechTalkSickened());
	audio.PlayOneShot(blockedS);
		Destroy( otherObject.gameObject );
		}
		
		if ( otherObject.gameObject.tag == "locker" ) {				
			showNext = false;
			staticC.pauseSpeed = 0;
			chatText = lockerz;
			showGUI= true;		
	StartCoroutine(speechTalkSickened());
	audio.PlayOneShot(blockedS);
		Destroy( otherObject.gameObject );
		}
		
		// Here the clip starts before the text appears, unlike the other branches, which play
		// after starting the sequence.
		if ( otherObject.gameObject.tag == "lockeropen" ) {	
	audio.PlayOneShot(somethingS);		
			showNext = false;
			staticC.pauseSpeed = 0;
			chatText = lockeropenz;
			showGUI= true;		
	StartCoroutine(speechPickShocked());
		Destroy( otherObject.gameObject );
		}
		
		if ( otherObject.gameObject.tag == "sofa" ) {				
			showNext = false;
			staticC.pauseSpeed = 0;
			chatText = sofaz;
			showGUI= true;
	StartCoroutine(speechPick());		
		Destroy( otherObject.gameObject );
		}
		
		if ( otherObject.gameObject.tag == "bookroom" ) {				
			// The pause, text, sequence and Destroy all happen one second after contact, because
			// the yield holds the whole branch.
			yield return new WaitForSeconds(1);
			showNext = false;
			staticC.pauseSpeed = 0;
			chatText = bookroomz;
			showGUI= true;
	StartCoroutine(speechWaitShocked());		
		Destroy( otherObject.gameObject );
		}
		
		if ( otherObject.gameObject.tag == "tablelights" ) {				
			showNext = false;
			staticC.pauseSpeed = 0;
			chatText = tablelightsz;
			showGUI= true;		
	StartCoroutine(speechTalkConfused());
	audio.PlayOneShot(nobodyS);
		Destroy( otherObject.gameObject );
		}
		
		if ( otherObject.gameObject.tag == "candleman" ) {				
			showNext = false;
			staticC.pauseSpeed = 0;
			chatText = candlemanz;
			showGUI= true;		
	StartCoroutine(speech());
	audio.PlayOneShot(ghostS);
		Destroy( otherObject.gameObject );
		}
		
		if ( otherObject.gameObject.tag == "applebox" ) {				
			showNext = false;
			staticC.pauseSpeed = 0;
			chatText = appleboxz;
			showGUI= true;
	StartCoroutine(speechPickConfused());		
		Destroy( otherObject.gameObject );
		}
		
		if ( otherObject.gameObject.tag == "boxes" ) {				
			showNext = false;
			staticC.pauseSpeed = 0;
			chatText = boxesz;
			showGUI= true;		
	StartCoroutine(speechPick());
		Destroy( otherObject.gameObject );
		}
		
		if ( otherObject.gameObject.tag == "bed" ) {				
			showNext = false;
			staticC.pauseSpeed = 0;
			chatText = bedz;
			showGUI= true;		
	StartCoroutine(speechTalkConfused());
	audio.PlayOneShot(blockedS);
		Destroy( otherObject.gameObject );
		}
		
		if ( otherObject.gameObject.tag == "binbags" ) {				
			showNext = false;
			staticC.pauseSpeed = 0;
			chatText = binbagsz;
			showGUI= true;		
	StartCoroutine(speech());
	audio.PlayOneShot(trashS);
		Destroy( otherObject.gameObject );
		}
		
		if ( otherObject.gameObject.tag == "internet" ) {				
			showNext = false;
			staticC.pauseSpeed = 0;
			chatText = internetz;
			showGUI= true;		
	StartCoroutine(speechPick());
		Destroy( otherObject.gameObject );
		}
		
		// speechTalkShocked2 holds the shocked portrait 2.5 s before chatEnded. The button
		// therefore appears 5.5 s after contact, against 2.3 s for the other talk sequences.
		if ( otherObject.gameObject.tag == "bombtable" ) {				
			showNext = false;
			staticC.pauseSpeed = 0;
			chatText = bombtablez;
			showGUI= true;		
	audio.PlayOneShot(trashS);
	StartCoroutine(speechTalkShocked2());
		Destroy( otherObject.gameObject );
		}
		
		// The note branch starts HB.audio at half volume and half pitch. Its sequence ends with
		// showNext1 rather than chatEnded, which sends the player into the letter path instead of
		// the plain continue button.
		if ( otherObject.gameObject.tag == "suinote" ) {			
		HB.audio.volume = 0.5f;
		HB.audio.pitch = 0.5f;
		HB.audio.Play();
			showNext = false;
			staticC.pauseSpeed = 0;
			chatText = suinotez;
			showGUI= true;		
	StartCoroutine(speechPickNote());
		Destroy( otherObject.gameObject );
		}
	}
	
	
	// NORMAL SPEECH
public IEnumerator speech() 
	{			
		// The sequence runs two cycles of neutral 0.4 s, speaking 0.3 s and closed 0.3 s, 2.0 s in
		// all. It then leaves disNue showing and calls chatEnded. It does not call hide() before
		// the first step.
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.4f);	
		hide();
	disSpeech.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
	disSpeechClosed.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
		//second part of anim////
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.4f);	
		hide();
	disSpeech.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
	disSpeechClosed.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
		disNue.gameObject.SetActive(true);
		chatEnded();
		}
		
	//SICKENED SPEECH	
	public IEnumerator speechTalkSickened() 
	{			
		// The sequence runs the same 2.0 s talk cycles, then neutral 0.2 s and pick 0.1 s. It ends
		// on disSick at 2.3 s, when chatEnded fires.
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.4f);	
		hide();
	disSpeech.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
	disSpeechClosed.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
		//second part of anim////
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.4f);	
		hide();
	disSpeech.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
	disSpeechClosed.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
		//Shocked DONT//////////////////////////
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);	
		hide();
		disPick.gameObject.SetActive(true);
	yield return new WaitForSeconds(.1f);		
		hide();
		disSick.gameObject.SetActive(true);
		chatEnded();
		}
		
	//SHOCKED SPEECH	
	public IEnumerator speechTalkShocked() 
	{			
		// The timing matches the sickened sequence, 2.3 s in total, but the final portrait is
		// disShok.
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.4f);	
		hide();
	disSpeech.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
	disSpeechClosed.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
		//second part of anim////
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.4f);	
		hide();
	disSpeech.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
	disSpeechClosed.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
		//Shocked DONT//////////////////////////
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);	
		hide();
		disPick.gameObject.SetActive(true);
	yield return new WaitForSeconds(.1f);		
		hide();
		disShok.gameObject.SetActive(true);
		chatEnded();
		}
		
		
	//SHOCKED SPEECH FOR BOMB TABLE LAST	
	public IEnumerator speechTalkShocked2() 
	{			
		// Timing: 2.0 s of talk, then 0.5 s neutral and 0.5 s pick, giving disShok at 3.0 s. The
		// extra 2.5 s wait puts chatEnded at 5.5 s.
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.4f);	
		hide();
	disSpeech.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
	disSpeechClosed.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
		//second part of anim////
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.4f);	
		hide();
	disSpeech.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
	disSpeechClosed.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
		//Shocked DONT//////////////////////////
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.5f);	
		hide();
		disPick.gameObject.SetActive(true);
	yield return new WaitForSeconds(.5f);		
		hide();
		disShok.gameObject.SetActive(true);
	yield return new WaitForSeconds(2.5f);
		chatEnded();
		}
		
	//CONFUSED SPEECH	
	public IEnumerator speechTalkConfused() 
	{			
		// The timing matches the sickened sequence, 2.3 s, ending on disCon.
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.4f);	
		hide();
	disSpeech.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
	disSpeechClosed.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
		//second part of anim////
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.4f);	
		hide();
	disSpeech.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
	disSpeechClosed.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
		//Shocked DONT//////////////////////////
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);	
		hide();
		disPick.gameObject.SetActive(true);
	yield return new WaitForSeconds(.1f);		
		hide();
		disCon.gameObject.SetActive(true);
		chatEnded();
		}
		
	//NORMAL DONT	
	public IEnumerator speechPick() 
	{					
		// Sequences whose names start with speechPick begin with hide(), clearing any portrait
		// left from the previous line. Step sum: 0.3+0.5+0.3+0.2+0.2+0.3+0.2+0.2 = 2.2 s to
		// chatEnded. somethingS plays at 1.1 s, when the first speaking frame shows.
		hide();
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);		
		hide();
		disPick.gameObject.SetActive(true);
	yield return new WaitForSeconds(.5f);		
		hide();
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();	
	audio.PlayOneShot(somethingS);
		disSpeech.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);		
		hide();
		disSpeechClosed.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);	
	
		hide();
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
		disSpeech.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);		
		hide();
		disSpeechClosed.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);	

		hide();
		disNue.gameObject.SetActive(true);
		chatEnded();
		}
		
	//SHOCKED DONT	
	public IEnumerator speechPickShocked() 
	{				
		// This follows speechPick's 2.2 s of steps, then neutral 0.2 s. ghostS fires at 2.4 s,
		// just before the 0.1 s pick frame, so disShok and chatEnded arrive at 2.5 s.
		hide();
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);		
		hide();
		disPick.gameObject.SetActive(true);
	yield return new WaitForSeconds(.5f);		
		hide();
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();	
		disSpeech.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);		
		hide();
		disSpeechClosed.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);	
	
		hide();
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
		disSpeech.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);		
		hide();
		disSpeechClosed.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);	
		hide();
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);		
	audio.PlayOneShot(ghostS);
		hide();
		disPick.gameObject.SetActive(true);
	yield return new WaitForSeconds(.1f);		
		hide();
		
		disShok.gameObject.SetActive(true);		
		chatEnded();
		}
		
	//CONFUSED DONT	
	public IEnumerator speechPickConfused() 
	{				
		// This is the speechPick timing plus 0.2 s neutral and 0.1 s pick, ending on disCon at 2.5
		// s. somethingS plays at 1.1 s with the first speaking frame.
		hide();
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);		
		hide();
		disPick.gameObject.SetActive(true);
	yield return new WaitForSeconds(.5f);		
		hide();
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();	
		disSpeech.gameObject.SetActive(true);
	audio.PlayOneShot(somethingS);
	yield return new WaitForSeconds(.2f);		
		hide();
		disSpeechClosed.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);	
	
		hide();
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
		disSpeech.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);		
		hide();
		disSpeechClosed.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);	
		hide();
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);	
		hide();
		disPick.gameObject.SetActive(true);
	yield return new WaitForSeconds(.1f);		
		hide();
		disCon.gameObject.SetActive(true);

		chatEnded();
		}
		
	//WAIT SHOCKED END	
	public IEnumerator speechWaitShocked() 
	{								
		// The sequence opens with 0.3 s of no portrait, then neutral 0.2 s and pick 0.1 s. disShok
		// then shows with ghostS and holds 0.9 s, for 1.5 s so far. Two 1.0 s talk cycles and a
		// 0.3 s plus 0.2 s shocked ending bring chatEnded to 4.0 s after the bookroom text
		// appears.
		hide();	
	yield return new WaitForSeconds(.3f);	
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);	
		hide();
		disPick.gameObject.SetActive(true);
	yield return new WaitForSeconds(.1f);		
		hide();		
		disShok.gameObject.SetActive(true);
	audio.PlayOneShot(ghostS);
		yield return new WaitForSeconds(.9f);	
		//second part of anim////
		hide();
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.4f);	
		hide();
	disSpeech.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
	disSpeechClosed.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.4f);	
		hide();
	disSpeech.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
	disSpeechClosed.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
		disPick.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);		
		hide();
		
		disShok.gameObject.SetActive(true);
	
		chatEnded();
		}
		
	//NOTE PICK END	
public IEnumerator speechPickNote() 
	{				
		// This uses the speechPick step timing, 2.2 s, with noteS in place of somethingS. It never
		// calls chatEnded. Instead it sets HB.audio to 0.6 and raises showNext1, so OnGUI shows
		// the letter button rather than the plain continue button.
		hide();
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);		
		hide();
		disPick.gameObject.SetActive(true);
	yield return new WaitForSeconds(.5f);		
		hide();
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();	
	audio.PlayOneShot(noteS);
		disSpeech.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);		
		hide();
		disSpeechClosed.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);	
	
		hide();
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
		disSpeech.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);		
		hide();
		disSpeechClosed.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);	
	
		hide();
		disNue.gameObject.SetActive(true);
		
		HB.audio.volume = 0.6f;
		HB.audio.pitch = 0.6f;
			showNext1 = true;
		}
		
		
	//NOTE END	
public IEnumerator speechWaitTalkConfusedShocked() 
	{								
		// The showNext2 press starts this, after the letter closes. HB.audio resets to volume and
		// pitch 1 at 0.5 s. Pitch then climbs to 1.1 at 1.4 s, 1.2 at 2.3 s, 1.3 at 2.8 s and 1.5
		// at 4.5 s. showNext3 is raised together with the 1.5 step, after disCon has held 1.5 s.
		hide();
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);		
		hide();
		disPick.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);		
		
		HB.audio.volume = 1;
		HB.audio.pitch = 1;
	
		hide();
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
		disSpeech.gameObject.SetActive(true);
	audio.PlayOneShot(nobodyS);
	yield return new WaitForSeconds(.2f);		
		hide();
		disSpeechClosed.gameObject.SetActive(true);
	yield return new WaitForSeconds(.4f);	
	HB.audio.pitch = 1.1f;
		hide();
		disNue.gameObject.SetActive(true);
	yield return new WaitForSeconds(.3f);	
		hide();
		disSpeech.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);		
		hide();
		disSpeechClosed.gameObject.SetActive(true);
	yield return new WaitForSeconds(.4f);	
	HB.audio.pitch = 1.2f;
		hide();
		disNue.gameObject.SetActive(true);	
	yield return new WaitForSeconds(.5f);
	HB.audio.pitch = 1.3f;
		hide();
		disPick.gameObject.SetActive(true);
	yield return new WaitForSeconds(.2f);		
		hide();
		disCon.gameObject.SetActive(true);
	yield return new WaitForSeconds(1.5f);
	HB.audio.pitch = 1.5f;
	showNext3 = true;
		}
		
	/// <summary>
	/// This only raises the flag. OnGUI draws the continue button on its next call, and that also
	/// enables the E and joystick shortcut.
	/// </summary>
	public void chatEnded () {
		showNext = true;     
	}
	//hide	
	public void hide() {
		disNue.gameObject.SetActive(false);
		disSpeech.gameObject.SetActive(false);
		disSpeechClosed.gameObject.SetActive(false);
		disSick.gameObject.SetActive(false);
		disPick.gameObject.SetActive(false);
		disShok.gameObject.SetActive(false);
		disCon.gameObject.SetActive(false);
		}
		
	/// <summary>
	/// The font size is computed once, truncated to an int. On an 800-pixel-wide screen, 10 *
	/// 800/480 is 16.67, which becomes 16. A later change of resolution does not update it.
	/// </summary>
	public void Start () {				
		customSkin.label.fontSize = (int) (10 * widthScale);
	}
	
	/// <summary>
	/// There are five separate checks against exact lowercase codes. Each check that matches
	/// overwrites all sixteen strings, so the one matching language wins.
	/// </summary>
	public void selectLanguage () 
	{
		if(staticC.language == "uk") 
			{ 							
			hallwayz = "VIGIL? VIGIIIILLL!!!! He better not be playing a prank on me, he is known for them afterall.. i should find him before he finds me!";			
			doorslockedz = "The doors are locked. i should find a way to open them, if i need to that is. i know this place is empty, but it's still not my house...";			
			lockerz = "A locker? A souvenir from the murderers school perhaps.. Anyway lets check inside... Locked... Darn! And there i was expecting to find a key.." ;			
			lockeropenz = "AHH a key!!! lets hope it opens a door somewhere.. wait, hold on... how did the locker open.. is there someone in here with me!?..." ;			
			sofaz = "Ooh a sofa, i wonder if vigil has sat here.. when i find him we can have a quick rest before we leave, as this is not my house i do not want to be here much longer" ;			
			bookroomz = "Ahh!!! what was that?!" ;			
			tablelightsz = "Hmm, why so many lights? It almost seems that the person who lived here is scared of the darkness, or what could be lurking in the shadows...";			
			candlemanz = "It is that creepy mannequin that i saw from the garden. I am sure i saw it move through the window.. but... Must just have been the candle light, yeh let's go with that..." ;			
			appleboxz = "Dirty stinky water but with fresh apples in it? Has someone recently put them here? Could it be vigil? Oh and i see a key, now to just slowly put my hand in there..." ;			
			boxesz = "Hmm just lint, cobwebs and empty wrappers in these boxes, nothing of use... a noise behind me?" ;			
			bedz = "I see a door.. wait, is that matress.. covered in blood? I should avoid touching it.. for obvious reasons" ;			
			binbagsz = "It may just be my eyes... but that trash bag... looks... human shaped!" ;			
			internetz = "Computer, printer, empty cups.. seems like someone enjoyed their internet, the smashed screen suggests they had a lot of anger. Oh, a key. Lets hope vigil's hiding in that last room" ;			
			bombtablez = "What is all this equipment on the table? is that... is that to make a bomb? Hopefully this murderer guy has been locked up somewhere secure... a noise behind me!?" ;			
			suinotez = "A burning note.. maybe it's from Vigil" ;			
			suinote2z = "Wait, did i write this letter? Is this... is this...     my      house...." ;									
		}
			
			
		if(staticC.language == "jp") 
			{ 			
			hallwayz = "VIGIL？ VIGIIIILLL！！彼はより良い私にいたずらを再生できない、彼はそれらやっぱで知られています..彼が私を見つける前に私は彼を見つける必要があります！";	
			doorslockedz = "ドアはロックされています。 iはつまりする必要がある場合、私は、それらを開くための方法を見つける必要があります。私はこの場所が空である知っているが、それはまだ私の家ではありません...";	
			lockerz = "ロッカー？おそらく殺人学校からお土産..とにかく中身をチェックすることができます...ロックされた...いけない！そして私は鍵を見つけるためにそこに期待していた..";	
			lockeropenz = "AHHが鍵！貸し付けは、それがどこかの扉を開きます願っています。待って、上のホールド...どのようにロッカーを開けなかった..私と一緒にここで誰かがそこにある？...";	
			sofaz = "通夜がここに座っている場合はソファをああ、私は疑問に思う..これは私の家ではないので、我々が去る前に私は彼を見つけたとき、我々は迅速な休息を持つことができ、私はここにずっと長くなるようにしたくない";	
			bookroomz = "ああ！ことは何でしたか？！";	
			tablelightsz = "うーん、なぜこれほど多くのライト？それはほとんどここに住んでいた人が暗闇を怖がっているようだか、何が影に潜んでいることができます...";	
			candlemanz = "それは私が庭から見たその不気味なマネキンです。私は、私は、それは窓を通って移動見確信して..しかし...単にキャンドルライトされている必要があり、葉のはそれで行こう...";	
			appleboxz = "臭い水汚いけど、その中に新鮮なリンゴと？誰かが最近、それらをここに入れている？それは徹夜だろうか？ああ、私は今ちょうどゆっくりそこに私の手を入れて、キーを参照してください。...";	
			boxesz = "うーんただ糸くず、クモの巣とこれらのボックス内の空のラッパー、使用の何も...私の後ろにノイズ？";	
			bedz = "私はドアを参照してください..待って、そのマットレスです。血だらけ？私はそれに触れないようにする必要が..明白な理由で";	
			binbagsz = "それは私の目だけかもしれない...しかし、そのゴミ袋...見える...形をした人間！";	
			internetz = "コンピュータ、プリンタ、空のカップ..誰かが自分のインターネットを楽しんだように思える、壊した画面が、彼らは怒りがたくさんあったことを示唆している。ああ、キー。その最後の部屋にご希望の徹夜の隠蔽をすることができます";	
			bombtablez = "テーブル上のすべての本装置とは何ですか？それは...爆弾を作るということです？うまくいけば、この殺人犯の男は、どこか安全をロックされている...私の後ろにノイズ？";	
			suinotez = "燃える音符..多分それは徹夜からだ";	
			suinote2z = "待って、私はこの手紙を書いたのですか？これです...これです...私の家...." ;	
												
		}
		
		
		if(staticC.language == "gr") 
			{ 							
			hallwayz = "VIGIL? VIGIIIILLL!! Er besser nicht spielen mir einen Streich, er ist für sie afterall bekannt .. sollte ich ihn finden, bevor er mich findet!";			
			doorslockedz = "Die Türen sind verschlossen. ich sollte einen Weg finden, um sie zu öffnen, wenn ich dazu brauchen ist. Ich weiß, dieser Ort ist leer, aber es ist immer noch nicht mein Haus ...";			
			lockerz = "Ein Schließfach? Ein Souvenir aus dem Mörder Schule vielleicht .. Jedenfalls lässt überprüfen inside ... Gesperrt ... Darn! Und da ich erwartete, um einen Schlüssel zu finden .." ;			
			lockeropenz = "AHH ein Schlüssel! lässt hoffen, es öffnet eine Tür irgendwo .. warten, halten ... Wie kam das Schließfach öffnen .. gibt es jemanden hier mit mir? ..." ;			
			sofaz = "Ooh ein Sofa, frage ich mich, ob Mahnwache hier gesessen hat .. wenn ich ihn finde können wir eine schnelle Erholung haben, bevor wir gehen, denn dies ist nicht mein Haus i will nicht mehr lange hier sein" ;			
			bookroomz = "Ahh! was war das?" ;			
			tablelightsz = "Hmm, warum so viele Lichter? Es scheint fast so, dass die Person, die hier lebten der Dunkelheit hat Angst, oder was könnte in den Schatten lauern ...";			
			candlemanz = "Es ist das gruselig Schaufensterpuppe, die ich aus dem Garten sah. Ich bin sicher, ich sah sie durch das Fenster bewegen .. aber ... Muss soeben das Kerzenlicht haben, yeh wir mit dem gehen ..." ;			
			appleboxz = "Schmutzige stinkende Wasser, sondern mit frischen Äpfeln drin? Hat jemand vor kurzem legte sie hier? Könnte es sein Mahnwache? Oh, und ich sehe einen Schlüssel, jetzt nur langsam legte meine Hand in there ..." ;			
			boxesz = "Hmm nur Fusseln, Spinnweben und leere Verpackungen in diesen Feldern nichts Nutzungsbedingungen ... ein Geräusch hinter mir?" ;			
			bedz = "Ich sehe eine Tür .. warten, dass Matratze .. blutüberströmt? Ich darf nicht berührt .. aus offensichtlichen Gründen" ;			
			binbagsz = "Es kann nur meinen Augen ... sondern dass Müllbeutel ... sieht ... menschliche Form!" ;			
			internetz = "Computer, Drucker, leere Becher .. scheint, wie jemand genossen ihre Internet schlägt der Bildschirm zerschlagen hatten sie eine Menge Ärger. Oh, ein Schlüssel. Hoffen Mahnwache Versteck in diesem letzten Raum" ;			
			bombtablez = "Was ist all dieses Gerät auf dem Tisch? ist, dass ... ist, dass, um eine Bombe zu machen? Hoffentlich Mörder Kerl wurde irgendwo sicher verriegelt ... ein Geräusch hinter mir?" ;			
			suinotez = "Eine brennende beachten .. vielleicht ist es von Vigil" ;			
			suinote2z = "Warten Sie, ich habe diesen Brief schreibe? Ist das ... das ist ... mein Haus ...." ;									
		}
		
		
		if(staticC.language == "fr") 
			{ 							
			hallwayz = "VIGILE? VIGIIIILLL!! Il vaut mieux ne pas être une blague sur moi, il est connu pour eux après tout .. Je dois le trouver avant qu'il me trouve!";			
			doorslockedz = "Les portes sont verrouillées. Je dois trouver un moyen de les ouvrir, si j'ai besoin de ce qui est. Je sais que cet endroit est vide, mais ce n'est pas encore ma maison ...";			
			lockerz = "Un casier? Un souvenir de l'école des assassins peut-être .. Laisse de toute façon vérifier à l'intérieur ... Verrouillé ... Darn! Et là, je m'attendais à trouver une clé .." ;			
			lockeropenz = "AHH une clé! Espérons que cela ouvre une porte quelque part .. attendez, attendez ... comment le casier ouvert .. y at-il quelqu'un ici avec moi? ..." ;			
			sofaz = "Ooh un canapé, je me demande si vigile a siégé ici .. quand je lui trouve que nous puissions avoir un repos rapide avant de nous quitter, car ce n'est pas ma maison, je ne veux pas être ici beaucoup plus longtemps" ;			
			bookroomz = "Ahh! C'était quoi ça?!" ;			
			tablelightsz = "Hmm, pourquoi tant de lumières? Il semble presque que la personne qui a vécu ici a peur de l'obscurité, ou ce pourrait être tapi dans l'ombre ...";			
			candlemanz = "C'est ce mannequin effrayant que j'ai vu depuis le jardin. Je suis sûr que je l'ai vu passer par la fenêtre .. mais ... Doit seulement ont été la lumière de la bougie, laissez-yeh-y avec ça ..." ;			
			appleboxz = "Sale eau puante, mais avec des pommes fraîches en elle? Quelqu'un at-il récemment mis ici? Pourrait-il être vigile? Oh, et je vois une touche, maintenant tout doucement mettre ma main là-dedans ..." ;			
			boxesz = "Hmm seulement des peluches, des toiles d'araignée et les emballages vides dans ces boîtes, rien d'utile ... un bruit derrière moi?" ;			
			bedz = "Je vois une porte .. attendez, c'est que matelas .. couvert de sang? Je dois éviter de toucher .. pour des raisons évidentes" ;			
			binbagsz = "Il peut juste être mes yeux ... mais ce sac poubelle ... regarde ... forme humaine!" ;			
			internetz = "Ordinateur, imprimante, tasses vides .. semble que quelqu'un a apprécié leur internet, l'écran brisé suggère qu'ils avaient beaucoup de colère. Oh, une clé. Permet de se cache l'espoir veillée dans cette dernière pièce" ;			
			bombtablez = "Qu'est-ce que tout ce matériel sur la table? c'est que ... c'est que pour fabriquer une bombe? Espérons que ce type de meurtrier a été enfermé en lieu sûr ... un bruit derrière moi?" ;			
			suinotez = "Une note combustion .. c'est peut-être à partir de Vigil" ;			
			suinote2z = "Attendez, ai-je écrit cette lettre? Est-ce ... est-ce ... ma maison ...." ;									
		}
		
		
		if(staticC.language == "it") 
			{ 							
			hallwayz = "VEGLIA? VIGIIIILLL!! Lui meglio non sarà un scherzo su di me, lui è conosciuto per loro dopotutto .. dovrei trovarlo prima che lui trovi me!";			
			doorslockedz = "Le porte sono chiuse. devo trovare un modo per aprirli, se ho bisogno di ciò che è. So che questo posto è vuoto, ma non è ancora la mia casa ...";			
			lockerz = "Un armadio? Un ricordo dalla scuola di assassini, forse .. In ogni caso lascia il controllo interno ... Bloccato ... Darn! E lì mi aspettavo di trovare una chiave .." ;			
			lockeropenz = "AHH una chiave! Speriamo si apre una porta da qualche parte .. aspetta, aspetta ... come ha fatto l'armadietto aperto .. c'è qualcuno qui dentro con me? ..." ;			
			sofaz = "Ooh un divano, mi chiedo se veglia si è seduto qui .. quando lo trovo possiamo avere un riposino prima di partire, in quanto questa non è casa mia, io non voglio essere qui ancora a lungo" ;			
			bookroomz = "Ahh! Cos'è stato?!" ;			
			tablelightsz = "Hmm, perché così tante luci? Sembra quasi che la persona che ha vissuto qui ha paura del buio, o quello che potrebbe essere in agguato nell'ombra ...";			
			candlemanz = "E 'quella manichino inquietante che ho visto dal giardino. Sono sicuro che ho visto muoversi attraverso la finestra .. ma ... Deve proprio essere stata la luce della candela, yeh andiamo con quella ..." ;			
			appleboxz = "Acqua sporca puzzolente ma con mele fresche in esso? Qualcuno ha recentemente metterli qui? Potrebbe essere veglia? Oh, e vedo una chiave, ora a poco lentamente mettere la mia mano in là ..." ;			
			boxesz = "Hmm solo lanugine, ragnatele e involucri vuoti in queste caselle, niente di utilizzo ... un rumore dietro di me?" ;			
			bedz = "Vedo una porta .. aspetta, è che materasso .. coperto di sangue? Dovrei evitare di toccarlo .. per ovvi motivi" ;			
			binbagsz = "Essa può essere solo i miei occhi ... ma che sacchetto di spazzatura ... guarda ... forma umana!" ;			
			internetz = "Computer, stampante, tazze vuote .. sembra che qualcuno apprezzato il loro internet, lo schermo fracassato suggerisce che avevano un sacco di rabbia. Oh, una chiave. Consente di nascondere la speranza di veglia in quell'ultima stanza" ;			
			bombtablez = "Che cosa è tutta questa apparecchiatura sul tavolo? è che ... è che per fare una bomba? Speriamo che questo assassino ragazzo è stato bloccato da qualche parte sicura ... un rumore dietro di me!?" ;			
			suinotez = "Una nota di masterizzazione .. forse è da Vigil" ;			
			suinote2z = "Aspetta, ho scritto questa lettera? È questo ... è questo ... la mia casa ...." ;									
		}
	}

	
	/// <summary>
	/// The dialogue flags are tested one after another each call, so the order of the blocks
	/// decides which press handler sees a key press first.
	/// </summary>
	public void OnGUI() 
	{
		// GUI.skin is assigned on each call because Unity applies a skin only to the OnGUI call
		// that sets it.
		GUI.skin = customSkin;
		
		if(showGUI){
		// At the 480x320 reference size, the box spans x 1 to 291 and y 130 to 260. The label sits
		// inside its left part, and the button at x 236 to 286 fits within the right edge.
		GUI.Box(new Rect(1*widthScale, 130*heightScale, 290*widthScale, 130*heightScale),"");
		GUI.Label(new Rect(8*widthScale, 162*heightScale, 225*widthScale, 95*heightScale), chatText);
			
			// The button, the E key or joystick button 0 all dismiss the line. Dismissing it
			// resumes staticC.pauseSpeed at 1, hides the portraits, locks the cursor and sets
			// staticC.canLock.
			if(showNext)				
				if(GUI.Button(new Rect(236*widthScale, 192*heightScale, 50*widthScale, 35*heightScale),"") || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.JoystickButton0) ) {
					showNext = false;
					doMe();
					showGUI= false;
					hide();
					staticC.pauseSpeed = 1;
					Screen.lockCursor = true;
					staticC.canLock= true;					
									
				}				
				
			// This does the same as the plain continue, except that it does not lock the cursor
			// here. It also starts finale, which plays on without any further button.
			if(showNext3)		
				if(GUI.Button(new Rect(236*widthScale, 192*heightScale, 50*widthScale, 35*heightScale),"") || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.JoystickButton0) ) {
					showNext3 = false;
					doMe();
					showGUI= false;
					hide();
					staticC.pauseSpeed = 1;					
					staticC.canLock= true;	
		StartCoroutine(finale());		
					
				}	
				
				//LETTER NEXT///////////////////////////////////////////////
			if(showNext1)
				if(GUI.Button(new Rect(236*widthScale, 192*heightScale, 50*widthScale, 35*heightScale),"") || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.JoystickButton0) ) {						
					// The letter step closes the text box but leaves staticC.pauseSpeed at 0 from
					// the note trigger, so the pause lasts through the letter. Only the letter
					// matching staticC.language is shown. waitButt raises showNext2 six seconds
					// later.
					showNext = false;					
					doMe();
					showGUI= false;
					hide();
					
					HB.audio.volume = 0.75f;
					HB.audio.pitch = 0.7f;
					
					if(staticC.language == "uk") 
						letterUK.gameObject.SetActive(true);
					if(staticC.language == "jp")		
						letterJP.gameObject.SetActive(true);
					if(staticC.language == "gr")								
						letterGR.gameObject.SetActive(true);
					if(staticC.language == "fr")
						letterFR.gameObject.SetActive(true);
					if(staticC.language == "it")
						letterIT.gameObject.SetActive(true);
					
					StartCoroutine(waitButt());
												
				}
			}
							
				//LETTER NEXT2///////////////////////////////////////////////
			if(showNext2)
				if(GUI.Button(new Rect(305*widthScale, 100*heightScale, 70*widthScale, 45*heightScale),"") || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.JoystickButton0) ) {						
					
					// This button sits above and right of the text box, at (305,100) on the
					// reference screen, and is checked even while showGUI is false, which is the
					// case while a letter is open. The press closes every letter, clears the three
					// earlier flags, loads suinote2z and reopens the box for the final speech.
					HB.audio.volume = 1;
					HB.audio.pitch = 0.9f;
					
					letterUK.gameObject.SetActive(false);
					letterJP.gameObject.SetActive(false);
					letterGR.gameObject.SetActive(false);
					letterFR.gameObject.SetActive(false);
					letterIT.gameObject.SetActive(false);
					showNext2 = false;
					showNext1 = false;
					showNext = false;
					doMe();
					chatText = suinote2z;
					showGUI= true;
	StartCoroutine(speechWaitTalkConfusedShocked());		
				}
				
				
		}
/// <summary>
/// nobodyS plays at once and vigilS after 4 s. At 6 s, showNext2 enables the letter-close button,
/// and HB.audio moves to volume 0.9, pitch 0.8.
/// </summary>
public IEnumerator waitButt() 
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
	/// Each press instantiates a new copy of the buttonSound object rather than replaying one kept
	/// instance.
	/// </summary>
	public void doMe() {
	
	Instantiate(buttonSound);
	}
	
		/// <summary>
		/// Six 0.2 s waits raise HB.audio's pitch from 1.6 to 2.0 by the 1.0 s mark. At 1.2 s the
		/// house objects swap, MV.audio plays, mannequins appear and staticC.eventCounter goes up
		/// by one. At 21.2 s, Application.LoadLevel loads "Chapter2Finish" by name, so that scene
		/// has to be in the build settings.
		/// </summary>
		public IEnumerator finale() 
	{	
		yield return new WaitForSeconds(.2f);	
		HB.audio.pitch = 1.6f;
		yield return new WaitForSeconds(.2f);
		HB.audio.pitch = 1.7f;
		yield return new WaitForSeconds(.2f);
		HB.audio.pitch = 1.8f;
		yield return new WaitForSeconds(.2f);
		HB.audio.pitch = 1.9f;
		yield return new WaitForSeconds(.2f);
		HB.audio.pitch = 2f;	
		yield return new WaitForSeconds(.2f);
		houseHorror.gameObject.SetActive					(true);
		house.gameObject.SetActive							(false);
		house2.gameObject.SetActive							(false);
		MV.audio.Play();				
		mannequins.gameObject.SetActive						(true);						
		staticC.eventCounter++;
		yield return new WaitForSeconds(20);	
		Application.LoadLevel 								("Chapter2Finish");
		}
		   
}

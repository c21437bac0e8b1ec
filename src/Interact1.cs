/*
 * Reacts to the player's collider entering trigger objects, either by only turning toward a fixed
 * world point or by opening a localized text box with a sound and a short face animation.
 * selectLanguage refills every text field from staticC.language on each trigger entry, and
 * OnTriggerEnter then picks one field into chatText by the trigger's name or tag. Tagged triggers
 * set staticC.pauseSpeed to 0, start one speech coroutine and destroy the trigger object, so each
 * of those fires only once. The speech coroutines switch the face GameObjects one at a time
 * through hide() and finish with chatEnded, which turns on the continue button drawn by OnGUI.
 * Pressing that button, E or joystick button 0 closes the box, restores pauseSpeed to 1, locks the
 * cursor and spawns the buttonSound prefab.
 */
using UnityEngine;
using System.Collections;


/// <summary>
/// Handlers call audio.PlayOneShot, so this GameObject needs an AudioSource, and every face and
/// clip field below must be assigned in the inspector before a trigger is entered.
/// </summary>
public class Interact1 : MonoBehaviour {
	
	 
	/// <summary>
	/// Its label font size is set once in Start from the screen height, and OnGUI applies the skin
	/// while the text box is shown.
	/// </summary>
	public GUISkin customSkin;
	/// <summary>
	/// Face objects: hide() deactivates all seven, and each speech coroutine turns on one at a time
	/// between hide() calls, so a single face is visible at any moment.
	/// </summary>
	public GameObject disCon; 
		public GameObject disShok; 
		public GameObject disSpeech; 
		public GameObject disSpeechClosed;
		public GameObject disNue;
		public GameObject disSick;
		public GameObject disPick; 
		
		/// <summary>
		/// Played with PlayOneShot, either straight from OnTriggerEnter or partway through
		/// speechPick and speechPickNote, so it overlaps rather than replaces a clip already
		/// playing.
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
		/// Text drawn by the OnGUI label, replaced by one of the localized fields on every tagged
		/// trigger.
		/// </summary>
		public string chatText = "dummy text";

		/// <summary>
		/// Scale factors against a 480x320 reference layout; at 1920x1080 widthScale is 4 and
		/// heightScale is 3.375.
		/// </summary>
		float widthScale { get { return Screen.width / 480f; } }
	  	float heightScale { get { return Screen.height / 320f; } }

		/// <summary>
		/// showGUI gates the whole text box, while showNext gates only the continue button and is
		/// set true only by chatEnded, once the face animation has finished.
		/// </summary>
		bool showGUI;
	  	bool showNext;

		/// <summary>
		/// Localized lines, empty until selectLanguage finds a matching language code; each is
		/// copied into chatText by the matching tag branch in OnTriggerEnter.
		/// </summary>
		string postboxz = "";
		string trash1z = "";
		string trash2z = "";
		string trash3z = "";
		string trash4z = "";
		string sandbagsz = "";
		string backtombstonez = "";
		string frontdoorz = "";
		string gravestonez = "";
		string chairspookyz = "";
		string keybowerz = "";
		string windowcandlez = "";
		string windowhammerz = "";
		string windowhammer2z = "";
		string carz = "";
		string car2z = "";

		public GameObject buttonSound;
		
		Transform lookOBJ;
		/// <summary>
		/// Loop flag for lookAt, cleared by lookWait after half a second.
		/// </summary>
		bool lookAtBool;
		/// <summary>
		/// Despite the name this is a world position to face, not an angle; lookAt subtracts this
		/// object's position from it to get a direction.
		/// </summary>
		Vector3 targetRotation;
		
		
		/// <summary>
		/// Starts lookWait first so the half-second timer runs alongside the loop, then each frame
		/// slerps a fraction Time.deltaTime * 8 of the remaining turn; at 60 fps that is about 0.13
		/// of the remaining angle per frame, so the turn eases out and stops after roughly 30
		/// frames.
		/// </summary>
		public virtual  IEnumerator lookAt (){
			lookAtBool = true;
			StartCoroutine(lookWait());
			while (lookAtBool){
				// LookRotation uses world up by default, so the result points the forward axis at
				// targetRotation.
				Quaternion newRotation = Quaternion.LookRotation(targetRotation -transform.position);
            	transform.rotation = Quaternion.Slerp(transform.rotation, newRotation, Time.deltaTime * 8);
            	yield return null;
			}
		}
		
		/// <summary>
		/// Ends the turn after 0.5 s, then zeroes the quaternion's x and z components directly
		/// (these are quaternion components, not Euler angles), keeping only y and w.
		/// </summary>
		public virtual  IEnumerator lookWait (){
			yield return new WaitForSeconds (0.5f);
			
			lookAtBool = false;
			
			// Each component is written back only when it is not already zero, so an upright
			// rotation is left untouched.
			if (transform.rotation.x != 0){
				Quaternion rotation = transform.rotation;
				rotation.x = 0;
				transform.rotation = rotation;
			}
			
			if (transform.rotation.z != 0){
				Quaternion rotation = transform.rotation;
				rotation.z = 0;
				transform.rotation = rotation;
			}
		}

		  /// <summary>
		  /// selectLanguage runs first so the text fields hold the current language before any
		  /// branch copies one into chatText. The chain is else-if, so only the first match acts:
		  /// three exact names are checked before the tags. Name-matched triggers only turn the
		  /// object and are not destroyed, so they can fire again; any collider matching nothing
		  /// changes nothing apart from the text refresh.
		  /// </summary>
		  public virtual void  OnTriggerEnter ( Collider otherObject  ){	 
		  		selectLanguage();
			
			// Example: entering the wall-hole trigger sets the look point to (-95, -2.55, 12) and
			// turns toward it for about half a second, with no text, sound or pause.
			if (otherObject.gameObject.name == "SoundAnimationTrigger WallHole"){
				targetRotation = new Vector3(-95,-2.55f,12);
				StartCoroutine(lookAt());
			}
			
			else if (otherObject.gameObject.name == "AnimationTrigger Car"){
				targetRotation = new Vector3(-97,-2.55f,4.5f);
				StartCoroutine(lookAt());
			}
			
			else if (otherObject.gameObject.name == "SoundTrigger Barrels"){
				targetRotation = new Vector3(-72,-2.55f,15);
				StartCoroutine(lookAt());
			}	

			
			else if (otherObject.gameObject.tag == "postbox"){
				targetRotation = new Vector3(-105.5f,-2.55f,2.5f);
				StartCoroutine(lookAt());
				// Cleared before the box opens so the button cannot appear until the new coroutine
				// calls chatEnded.
				showNext = false;	
				// Set to 0 here and restored to 1 only by the continue handler in OnGUI.
				staticC.pauseSpeed = 0;
				chatText = postboxz;
				showGUI = true;
				// speechPickNote plays noteS itself partway through, so this branch starts no clip
				// directly.
				StartCoroutine(speechPickNote());
				// Destroying the trigger object makes this interaction one-time, so entering the
				// area again cannot reopen the same text.
				Destroy(otherObject.gameObject);
			}
			
			
			else if (otherObject.gameObject.tag == "chairspooky"){
				showNext = false;	
				staticC.pauseSpeed = 0;
				chatText = chairspookyz;
				showGUI = true;
				StartCoroutine(speech());
				audio.PlayOneShot(somethingS);
				 
				Destroy(otherObject.gameObject);
			}
			
			else if (otherObject.gameObject.tag == "backtombstone"){
				showNext = false;	
				staticC.pauseSpeed = 0;
				chatText = backtombstonez;
				showGUI = true;
				StartCoroutine(speechTalkSickened());
				audio.PlayOneShot(blockedS);
				Destroy(otherObject.gameObject);
			}
			
			else if (otherObject.gameObject.tag == "frontdoor"){
				showNext = false;	
				staticC.pauseSpeed = 0;
				chatText = frontdoorz;
				showGUI = true;
				StartCoroutine(speechTalkConfused());
				audio.PlayOneShot(nobodyS);
				Destroy(otherObject.gameObject);
				
			}
			
			else if (otherObject.gameObject.tag == "gravestone"){
				targetRotation = new Vector3(-59,-2.55f,10.5f);
				StartCoroutine(lookAt());		
				
				showNext = false;	
				staticC.pauseSpeed = 0;
				chatText = gravestonez;
				showGUI = true;
				StartCoroutine(speech());
				audio.PlayOneShot(somethingS);
				Destroy(otherObject.gameObject);
			}
			
			else if (otherObject.gameObject.tag == "keybower"){
				targetRotation = new Vector3(-66,-2.55f,21.2f);
				StartCoroutine(lookAt());				
				
				showNext = false;	
				staticC.pauseSpeed = 0;
				chatText = keybowerz;
				showGUI = true;
				StartCoroutine(speechPick());
				Destroy(otherObject.gameObject);
			}
			
			else if (otherObject.gameObject.tag == "sandbags"){
				targetRotation = new Vector3(-102,-2.55f,6.5f);
				StartCoroutine(lookAt());	
				
				showNext = false;	
				staticC.pauseSpeed = 0;
				chatText = sandbagsz;
				showGUI = true;
				StartCoroutine(speechTalkSickened());
				audio.PlayOneShot(blockedS);
				Destroy(otherObject.gameObject);
			}
			
			else if (otherObject.gameObject.tag == "trash1"){
				showNext = false;	
				staticC.pauseSpeed = 0;
				chatText = trash1z;
				showGUI = true;
				StartCoroutine(speech());
				audio.PlayOneShot(trashS);
				Destroy(otherObject.gameObject);
			}
			
			else if (otherObject.gameObject.tag == "trash2"){
				showNext = false;	
				staticC.pauseSpeed = 0;
				chatText = trash2z;
				showGUI = true;
				StartCoroutine(speech());
				audio.PlayOneShot(trashS);
				Destroy(otherObject.gameObject);
			}
			
			else if (otherObject.gameObject.tag == "trash3"){
				showNext = false;	
				staticC.pauseSpeed = 0;
				chatText = trash3z;
				showGUI = true;
				StartCoroutine(speech());
				audio.PlayOneShot(trashS);
				Destroy(otherObject.gameObject);
			}
			
			else if (otherObject.gameObject.tag == "trash4"){
				showNext = false;	
				staticC.pauseSpeed = 0;
				chatText = trash4z;
				showGUI = true;
				StartCoroutine(speech());
				audio.PlayOneShot(trashS);
				Destroy(otherObject.gameObject);
			}
			
			else if (otherObject.gameObject.tag == "windowcandle"){
				targetRotation = new Vector3(-78.5f,-2.55f,13);
				StartCoroutine(lookAt());	
				
				showNext = false;	
				staticC.pauseSpeed = 0;
				chatText = windowcandlez;
				showGUI = true;
				StartCoroutine(speechTalkConfused());
				audio.PlayOneShot(somethingS);
				Destroy(otherObject.gameObject);
			}
			
			else if (otherObject.gameObject.tag == "windowhammer"){
				showNext = false;	
				staticC.pauseSpeed = 0;
				chatText = windowhammerz;
				showGUI = true;
				StartCoroutine(speech());
				audio.PlayOneShot(somethingS);
				Destroy(otherObject.gameObject);
			}
			
			else if (otherObject.gameObject.tag == "windowhammer2"){
				targetRotation = new Vector3(-86.6f,-2.55f,0.7f);
				StartCoroutine(lookAt());	
				
				showNext = false;	
				staticC.pauseSpeed = 0;
				chatText = windowhammer2z;
				showGUI = true;
				StartCoroutine(speechTalkShocked());
				audio.PlayOneShot(ghostS);
				Destroy(otherObject.gameObject);
			}
			
			
			
			
			else if (otherObject.gameObject.tag == "car"){
				showNext = false;	
				staticC.pauseSpeed = 0;
				chatText = carz;
				showGUI = true;
				StartCoroutine(speechTalkShocked());
				audio.PlayOneShot(somethingS);
				Destroy(otherObject.gameObject);
			}
			
			else if (otherObject.gameObject.tag == "car2"){
				showNext = false;	
				staticC.pauseSpeed = 0;
				chatText = car2z;
				showGUI = true;
				StartCoroutine(speechTalkConfused());
				audio.PlayOneShot(ghostS);
				Destroy(otherObject.gameObject);
			}

	    }
	    
	    //chat speech bubbles
	   	public virtual  IEnumerator speech (){
			// Two talk cycles of neutral 0.4 s, open 0.3 s and closed 0.3 s (2.0 s in all), then
			// leaves the neutral face on and calls chatEnded so the continue button appears.
			disNue.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.4f);
			hide();
			
			disSpeech.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			hide();
			
			
			disSpeechClosed.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			hide();
			
			
			disNue.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.4f);
			hide();
			
			
			disSpeech.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			hide();
			
			
			disSpeechClosed.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			hide();
			
			
			disNue.gameObject.SetActive(true);
				
			// Runs with no wait after the last face, so the button appears the same frame the
			// neutral face returns.
			chatEnded();
			 
		}
		
		public virtual  IEnumerator speechTalkSickened (){
			// The same two talk cycles as speech (2.0 s), then neutral 0.2 s and disPick 0.1 s,
			// ending on disSick after 2.3 s in all before chatEnded.
			disNue.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.4f);
			hide();
			
			
			disSpeech.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			hide();
			
			
			disSpeechClosed.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			hide();
			
			
			disNue.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.4f);
			hide();
			
			
			disSpeech.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			hide();
			
			
			disSpeechClosed.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			hide();
			
			
			disNue.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.2f);
			hide();
			
			
			disPick.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.1f);
			hide();
			
			
			disSick.gameObject.SetActive(true);
				
			chatEnded();
			 
		}
		
		public virtual  IEnumerator speechTalkShocked (){
			// Same 2.3 s timing as speechTalkSickened but ends on disShok.
			disNue.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.4f);
			hide();
			
			
			disSpeech.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			hide();
			
			
			disSpeechClosed.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			hide();
			
			
			disNue.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.4f);
			hide();
			
			
			disSpeech.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			hide();
			
			
			disSpeechClosed.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			hide();
			
			
			disNue.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.2f);
			hide();
			
			
			disPick.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.1f);
			hide();
			
			
			disShok.gameObject.SetActive(true);
				
			chatEnded();
			 
		}
		
		public virtual  IEnumerator speechTalkConfused (){
			// Same 2.3 s timing as speechTalkSickened but ends on disCon.
			disNue.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.4f);
			hide();
			
			
			disSpeech.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			hide();
			
			
			disSpeechClosed.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			hide();
			
			
			disNue.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.4f);
			hide();
			
			
			disSpeech.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			hide();
			
			
			disSpeechClosed.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			hide();
			
			
			disNue.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.2f);
			hide();
			
			
			disPick.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.1f);
			hide();
			
			
			disCon.gameObject.SetActive(true);
				
			chatEnded();
			 
		}
		
		public virtual  IEnumerator speechPick (){
			// Starts with hide() to clear any face left on by an earlier coroutine, since the
			// first step only activates disNue.
			hide();
			disNue.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			hide();
			
			// Timing: neutral 0.3, pick 0.5, neutral 0.3, then two talk cycles of 0.2 open, 0.2
			// closed and 0.3 neutral, for 2.2 s before chatEnded.
			disPick.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.5f);
			hide();
			
			disNue.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			hide();
			
			// The clip starts together with the first open-mouth face.
			audio.PlayOneShot(somethingS);
			disSpeech.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.2f);
			hide();
			 
			 disSpeechClosed.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.2f);
			hide();
			
			disNue.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			hide();
			
			disSpeech.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.2f);
			hide();
			 
			 disSpeechClosed.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.2f);
			hide();
				
			disNue.gameObject.SetActive(true);
				
			chatEnded();
			 
		}
		
		public virtual  IEnumerator speechPickNote (){
			// Same steps and 2.2 s timing as speechPick, but plays noteS instead of somethingS.
			hide();
			disNue.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			hide();
			
			disPick.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.5f);
			hide();
			
			disNue.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			hide();
			
			audio.PlayOneShot(noteS);
			disSpeech.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.2f);
			hide();
			 
			 disSpeechClosed.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.2f);
			hide();
			
			disNue.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			hide();
			
			disSpeech.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.2f);
			hide();
			 
			 disSpeechClosed.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.2f);
			hide();
				
			disNue.gameObject.SetActive(true);
				
			chatEnded();
			 
		}
		
		/// <summary>
		/// The only place showNext becomes true; OnGUI then draws the continue button and starts
		/// listening for the close keys.
		/// </summary>
		public virtual  void chatEnded (){
			showNext = true;
			 
		}

		/// <summary>
		/// Deactivates all seven faces so the next SetActive(true) leaves exactly one visible; it
		/// also runs when the box closes, so no face stays on afterwards.
		/// </summary>
		public virtual  void hide (){
			disNue.gameObject.SetActive(false);
			disSpeech.gameObject.SetActive(false);
			disSpeechClosed.gameObject.SetActive(false);
			disSick.gameObject.SetActive(false);
			disPick.gameObject.SetActive(false);
			disShok.gameObject.SetActive(false);
			disCon.gameObject.SetActive(false);
			 
		}
		
	    public virtual  void  Start (){
	    	// At the 320 px reference height the font is 10; at 1080 px it is 10 × 3.375 = 33.75,
	    	// cut to 33 by the int cast.
	    	customSkin.label.fontSize =(int)(10*heightScale);
		    
		    
		}
		
		/// <summary>
		/// Recognizes five codes: uk, jp, gr, fr and it. Any other value leaves every field as it
		/// was, which is empty if no code has matched yet, so the box would open with no text.
		/// Because it runs on each trigger entry, a language change takes effect on the next
		/// trigger.
		/// </summary>
		public virtual  void selectLanguage (){
			if (staticC.language == "uk"){
				postboxz = "Letter says: 'DiS, if you are reading this it means you came after me, i knew you would, ignore the rumours about this place, meet me inside, i brought sushi' Signed 'Vigil'";
				trash1z = "Did that bag just move?   ...errrr Better leave it alone.. could be rats... yeh rats, lets go with that...";
				trash2z = "It would take weeks in this light to find anything in that trash pile. I bet it is full of all kinds of secrets though...";
				trash3z = "That trash bag looks suspiciously hand shaped... not sure i want to get any closer...";
				trash4z = "There is a strong scent coming from this trash. Smells like ash mixed with rotten food and burnt clothes. I wonder if someones been purposely burning things?";
				sandbagsz = "Blocked!  ..by sandbags not surprisingly - the owner was ex-military. I'll have to find another way in...";
				backtombstonez = "Blocked!  ..what is that in the way? grave... gravestones? i'll have to find another way in...";
				frontdoorz = "'Knock' 'Knock' No answer.. it is supposed to be abandoned after all, but it is likely Vigil is inside. I should try find a way in...";
				gravestonez = "Gravestones in a garden? strange... the vast amount of fungi surrounding the graves suggests the bodies have not been sealed in a coffin... Maybe.. just a closer look...";
				chairspookyz = "An old eerie wooden bench facing the graves.. I wonder if the owner used to sit here mourning his deceased family or friends.. i must find Vigil!";
				keybowerz = "An old rusty key, it is a long shot, but maybe it will fit the large wooden door of the house? But perhaps i should check the other areas before entering the house...";
				windowcandlez = "Candle light?  might be Vigil I should check it out.. cautiously..";
				windowhammerz = "Creepy mannequins, they are everywhere! It feels like they are watching you.. Is that a Sledge Hammer? I May be able to get a better look through the other window...";
				windowhammer2z = "Ahh!  Did.. did that Hammer .. just? in the window.. ? ";
				carz = "An Old rusty car, on the news it said the murderer had a red car that was used to transport the remains of the victims... was... was that a noise coming from the back?";
				car2z = "Locked... I am not sure whether to be thankful for that, or disappointed, the noise has stopped for now.. i should carry on looking for Vigil, hopefully he is not in there..";
			}
			else if (staticC.language == "jp"){
				postboxz = "手紙にはこう記されている：”DiS もし君がこれを読んでいるのなら私より後に来たということになる。この場所にまつわる噂は無視するんだ。中で私と会おう。それと寿司を持ってきたよ” 署名：Vigil";
				trash1z = "あの袋が動いた？　あぁぁ、放っておいた方がいい…ネズミかも知れない…ああネズミだ、そういう事にしておこう…";
				trash2z = "何であれここの明かりじゃ、このゴミ山から何かを見つけるためには数週間掛かるだろう。秘密で一杯になってるのは間違いないけど…";
				trash3z = "あのゴミ袋は怪しげな手の形に見える…お近づきになりたいとは思わないな…";
				trash4z = "このゴミから強烈な香りが漂っている。腐った食べ物と焦げた衣服を混ぜ合わせたみたいな匂いだ。何者かが故意に燃やしたんだろうか？";
				sandbagsz = "砂袋で塞がれてる！　…驚くにはあたらない。オーナーは元軍人か。中へ入るために違う道筋を見つけなきゃいけない…";
				backtombstonez = "塞がれてる！　…通り道に何が？墓…墓石？中へ入るために違う道筋を見つけなきゃいけない…";
				frontdoorz = "*ノック* *ノック* 返事はない…やはり打ち棄てられているらしいけどVigilは中だろう。入ってみるべきだ…";
				gravestonez = "庭の墓石？ヘンだ…墓の周りのキノコは、遺体が棺の中に納められていない事を示してるんじゃ…多分だけど…よく見てみると…";
				chairspookyz = "墓の目の前にある古くて不気味な木製ベンチ…所有者が家族か友人を悼む為にここに座るんだろうか…Vigilを見つけなきゃいけない！";
				keybowerz = "古くて錆びた鍵だ。望みは薄いけど、屋敷の大きな木製ドアに合うかもしれない？でも多分、家に入る前に他の場所を調べるべきなんだろうな…";
				windowcandlez = "ロウソクの明かり？Vigilかもしれない、よく見てみるべきだ…慎重に…";
				windowhammerz = "不気味なマネキン、こいつら至る所に居る！まるで見てるみたい…大げさかな？別の窓からもっとよく見えるかも知れない…";
				windowhammer2z = "ああ！これ…ハンマーだ…窓を打ち抜いてる…？";
				carz = "古くて錆びた車だ。ニュースで言ってたっけ、殺人犯が赤い車で犠牲者の遺体を運んでたって…あれ…後部トランクから物音が聞こえた？";
				car2z = "ロックされてる…この事に感謝すべきかガッカリするべきか分からなけど、物音は今のところ止んだ…きっと彼はあっちには居ないと思うけどVigilを探し続けなきゃいけない…";
				
			}
			else if (staticC.language == "gr"){
				postboxz = "Der Brief lautet wie folgt: 'DiS, wenn du dies liest, bedeutet es, dass du mir gefolgt hast. Ich wusste du würdest mir folgen. Ignorier die Gerüchte über diesen Ort. Wir treffen uns drinnen. Ich hab Sushi gebracht.' Unterschrieben: 'Vigil'";
				trash1z = "Hat sich die Tasche gerade bewegt? Erm, Ich lasse besser die finger davon, es könnten Ratten sein... ja Ratten, lasst uns damit gehen...";
				trash2z = "Es würde Wochen dauern in diesem Licht etwas in dem Müllhaufen zu finden. Ich wette, es ist aber voll von allerlei Geheimnissen..";
				trash3z = "Der Müllsack sieht verdächtig hand-formig aus ... ich bin mir nicht sicher ich will da näher kommen ...";
				trash4z = "Es gibt einen starken Duft aus diesem Müll. Riecht nach Asche mit verdorbenem Essen und Kleidung verbrannt gemischt. Ich frage mich, ob jemandes absichtlich brennenden Dinge?";
				sandbagsz = "Blockiert! Mit Sandsäcken. Nicht überraschend - der Besitzer war im Militär. Ich muss einen anderen Weg finden...";
				backtombstonez = "Blockiert! Aber was versperrt mir den den Weg? Grab ... Grabsteine? Ich werde einen anderen Weg hinein finden müssen.";
				frontdoorz = "*Klopf* *Klopf* Keine Antwort.. Nicht überraschend, es soll ja schließlich verlassen sein, aber Vigil ist wahrscheinlich im inneren. Ich sollte versuchen, einen Weg hinein zu finden...";
				gravestonez = "Grabsteine in einem Garten? Seltsam ... die Übermenge an Pilzen um die Gräber deutet darauf hin, dass die Körper nicht in einem Sarg versiegelt worden waren. Vielleicht sollte ich mir das etwas näher anschauen ....";
				chairspookyz = "Eine alte Holzbank mit einem Blick auf unheimliche Gräber... Ich frage mich, ob der Eigentümer hier gesessen hat und seine verstorbenen Freunde oder Familie betrauert hat... Ich muss Vigil finden!";
				keybowerz = "Ein alter rostiger Schlüssel. Ich sollte mich nicht zu früh freuen, aber vielleicht passt er in die große Holztür des Hauses ? Vieleicht sollte ich mich aber noch ein wenig umsehen befor ich das Hauses betrete...";
				windowcandlez = "Kerzenlicht? Das könnte Vigil sein. Ich sollte mal nachsehen...vorsichtig aber..";
				windowhammerz = "Diese gruseligen Schaufensterpuppen sind ja überall! Man könnte fast meinen dass sie einen beobachten. Und...ist das etwa ein Vorschlaghammer? Vieleicht bekomme ich einen besseren Blick durch das andere Fenster...";
				windowhammer2z = "AAH! Hat .. hat der Hammer gerade...? Im Fenster ..?";
				carz = "Eine altes verrostetes Auto. In den Nachrichten wurde berichtet das der Mörder ein rotes Auto hatte, und das er es verwendet hat um die Überreste der Opfer zu transportieren... Was..was war das Geräusch? Ich gaube es kam von hinten...";
				car2z = "Verschlossen... Ich bin mir nicht sicher ob ich enttäuscht oder dankbar sein soll. Der Lärm hat auch aufgehört… Ich sollte nach Vigil weitersuchen, hoffentlich ist er nicht dort drinnen..";	
			}
			else if (staticC.language == "fr"){
				postboxz = "Lettre dit: «Dis, si vous lisez ceci, cela signifie que vous venez après moi, je savais que vous alliez, ignorer les rumeurs au sujet de cet endroit, me rencontrer à l'intérieur, j'ai apporté sushi' Signé 'Vigil'";
				trash1z = "Avez ce sac il suffit de déplacer? errrr ... Mieux le laisser seul .. pourraient être les rats ... les rats yeh, laisse aller avec ça ...";
				trash2z = "Il faudrait des semaines dans cette optique de trouver quelque chose dans ce tas d'ordures. Je parie qu'il est plein de toutes sortes de secrets si ...";
				trash3z = "Ce sac poubelle semble étrangement main en forme ... pas sûr que je veux être plus proche ...";
				trash4z = "Il ya une forte odeur provenant de cette poubelle. Smells like cendres mélangées avec de la nourriture avariée et des vêtements brûlés. Je me demande si quelqu'un a délibérément brûlent les choses?";
				sandbagsz = "Bloqué! ..par sacs de sable sans surprise - le propriétaire était un ancien militaire. Je vais devoir trouver une autre façon ...";
				backtombstonez = "Bloqué! ..what, c'est que dans le chemin? tombe ... pierres tombales? Je vais devoir trouver un autre moyen dans ...";
				frontdoorz = "«Frappez '« Frappez «Pas de réponse .. il est censé être abandonné après tout, mais il est probable Vigil est à l'intérieur. Je devrais essayer de trouver un moyen de ...";
				gravestonez = "Pierres tombales dans un jardin? étrange ... la grande quantité de champignons autour des tombes suggère les corps n'ont pas été scellé dans un cercueil ... Peut-être .. juste un peu plus près ...";
				chairspookyz = "Un vieux banc de bois étrange face des sépultures .. Je me demande si le propriétaire l'habitude de s'asseoir ici le deuil sa famille ou entre amis défunt .. i doivent trouver Vigil!";
				keybowerz = "Une vieille clé rouillée, c'est un long shot, mais ce sera peut s'adapter à la grande porte en bois de la maison? Mais peut-être que je devrais vérifier les autres zones avant d'entrer dans la maison ...";
				windowcandlez = "Chandelles? pourrait être Vigil je check it out .. prudemment ..";
				windowhammerz = "Mannequins effrayants, ils sont partout! Il se sent comme ils vous regardent .. Est-ce une Sledge Hammer? Je pourrai peut-être obtenir un meilleur regard à travers l'autre fenêtre ...";
				windowhammer2z = "Ahh! Est-ce que .. fait que Marteau .. juste? dans la fenêtre ..?";
				carz = "Une vieille voiture rouillée, sur les nouvelles il dit que le meurtrier avait une voiture rouge qui a été utilisé pour transporter les restes des victimes ... a ... a été qu'un bruit provenant de l'arrière?";
				car2z = "Verrouillé ... Je ne suis pas sûr que d'être reconnaissants pour cela, ou déçu, le bruit a cessé pour le moment .. je devrais porter sur la recherche de Vigil, il est heureusement pas là ..";			
			}
			else if (staticC.language == "it"){
				postboxz = "Lettera dice: 'DiS, se stai leggendo questo, significa che sei venuto dopo di me, sapevo che si sarebbe, ignorare le voci su questo posto, mi incontro dentro, ho portato sushi' firmato 'Vigil'";
				trash1z = "Ha fatto quella borsa basta spostare? errrr ... Meglio lasciar perdere .. poteva essere ratti ratti ... yeh, lascia andare con quella ...";
				trash2z = "Ci vorrebbero settimane in questa luce di trovare qualcosa in quel mucchio spazzatura. Scommetto che è pieno di tutti i tipi di segreti però ...";
				trash3z = "Quel sacco della spazzatura sembra a forma di mano sospetto ... non so voglio essere più vicini ...";
				trash4z = "C'è un forte odore proveniente da questa spazzatura. Puzza di cenere miscelato con cibo avariato e abiti bruciati. Mi chiedo se qualcuno stati appositamente bruciano le cose?";
				sandbagsz = "Bloccato! ..by sacchi di sabbia non a caso - il proprietario era ex militare. Dovrò trovare un altro modo in ...";
				backtombstonez = "Bloccato! ..quello è che nel modo? tomba ... lapidi? dovrò trovare un altro modo in ...";
				frontdoorz = "'Knock' 'knock' nessuna risposta .. che dovrebbe essere abbandonato dopo tutto, ma è probabile Vigil è dentro. Dovrei provare a trovare una via in ...";
				gravestonez = "Lapidi in un giardino? strano ... la grande quantità di funghi che circondano le tombe suggerisce i corpi non sono stati sigillati in una bara ... Forse .. basta uno sguardo più da vicino ...";
				chairspookyz = "Un vecchio banco di legno inquietante di fronte alle tombe .. mi chiedo se il proprietario era solito sedersi qui in lutto per la sua famiglia defunto o gli amici .. devo trovare Vigil!";
				keybowerz = "Una vecchia chiave arrugginita, si tratta di un lungo tiro, ma forse si adatta la grande porta di legno della casa? Ma forse dovrei controllare le altre zone prima di entrare in casa ...";
				windowcandlez = "A lume di candela? potrebbe essere Vigil dovrei controllare fuori .. con cautela ..";
				windowhammerz = "Manichini Creepy, sono ovunque! Ci si sente come se si sta guardando .. È una Sledge Hammer? I può essere in grado di ottenere un aspetto migliore attraverso l'altra finestra ...";
				windowhammer2z = "Ahh! Forse .. fatto che Hammer .. basta? nella finestra ..?";
				carz = "Una vecchia auto arrugginita, la notizia ha detto l'assassino aveva una macchina rossa che è stato utilizzato per trasportare i resti delle vittime ... è ... è che un rumore proveniente dal retro?";
				car2z = "Bloccato ... Non sono sicuro se essere grato per questo, o deluso, il rumore si è fermato per ora .. avrei dovuto portare avanti in cerca di Vigil, si spera che non è lì ..";
			}
		}
		
			
		/// <summary>
		/// Unity can call this more than once per frame, once for each GUI event, so the box and
		/// label are redrawn on each call while showGUI is true.
		/// </summary>
		public virtual  void OnGUI (){

		  	 
		  	if (showGUI){
		  	GUI.skin = customSkin;
		  	// Only x uses widthScale, while y, width and height use heightScale, so the box keeps
		  	// its proportions on wide screens; at 480x320 it sits at (1, 130) and is 290 by 130.
		  	GUI.Box (new Rect (1*widthScale,130*heightScale, 290*heightScale,130*heightScale), "");
		    // Label at (5, 162), 228 by 95 in reference units, inside the box and leaving its
		    // right edge free for the button.
		    GUI.Label (new Rect (5*widthScale,(7+155) *heightScale,228*heightScale,95*heightScale), (chatText));
		   
		   if (showNext){
				// Button x is 1 × widthScale + 234 × heightScale, so it sits just right of the
				// label whatever the aspect ratio, at (235, 192) and 55 by 35 at the reference
				// size. Keys are read here as well as clicks, and GetKeyDown stays true for the
				// whole frame.
				if (GUI.Button (new Rect (1*widthScale+234*heightScale,(7+185)*heightScale,55*heightScale,35*heightScale), "") || Input.GetKeyDown(KeyCode.E)|| Input.GetKeyDown(KeyCode.JoystickButton0)){
					// Cleared first so the later OnGUI calls in the same frame, which still see
					// GetKeyDown as true, do not run this block again.
					showNext = false;
					// Spawns the click sound before the box is taken down.
					doMe();
			    		showGUI = false;
			    		hide();
			    		// Undoes the pause set by the trigger branch and locks the cursor again
			    		// for play.
			    		staticC.pauseSpeed = 1;
			    		Screen.lockCursor = true; 
 		     			staticC.canLock = true;	
				}
			}//end next
		}//end showGUI bool
		
	}//end ongui
	
	
	
	
	
	/// <summary>
	/// Instantiates a new copy of the buttonSound prefab on each close, and nothing shown here
	/// destroys that copy.
	/// </summary>
	public virtual  void doMe (){
	
		Instantiate(buttonSound);
	
	}
}

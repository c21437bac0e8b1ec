/*
 * Runs a four-page tutorial: a greeting, the controls, the options menu and a story hint, then
 * loads the Chapter1 scene. Start picks localized strings, scales the skin fonts, waits a second,
 * then sets _event to 1 and starts the speech animation. OnGUI draws the page that matches _event.
 * Once a coroutine sets showNext, the on-screen button, the E key or joystick button 0 advances
 * the page, swaps the images and restarts the character animation. On the last page speech3 sets
 * _event to 0, and the next OnGUI call loads Chapter1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Instructions : MonoBehaviour 
{
	public GUISkin customSkin;
	public GameObject disCon;
	public GameObject disShok;
	public GameObject disSpeech;
	public GameObject disSpeechClosed;
	public GameObject disNue;
	public GameObject disSick;
	public GameObject disPick;
	public GameObject img1;
	public GameObject img1Mac;
	public GameObject img1Vita;
	public GameObject img2;
	public GameObject img3;
	public AudioClip vigilS;
	public AudioClip nameS;
	public AudioClip ghostS;
	public AudioClip nobodyS;
	public AudioClip somethingS;
	public AudioClip trashS;
	public AudioClip blockedS;
	public AudioClip noteS;
	public AudioClip stingS;
	/// <summary>
	/// Page selector read by OnGUI. It starts at 9, which matches no branch, so nothing is drawn
	/// until Start finishes its one-second delay. Values 1 to 4 are the pages, and 0 loads the next
	/// scene.
	/// </summary>
	int _event = 9;
	/// <summary>
	/// Both scales map a 480x320 reference layout onto the real screen. At 960x640 each returns 2,
	/// so a rect placed at x 180 lands at x 360.
	/// </summary>
	float widthScale { get { return Screen.width / 480f; } }
	float heightScale { get { return Screen.height / 320f; } }
	bool showGUI;
	/// <summary>
	/// Set partway through speech or speech2 and cleared on each advance, so the next button only
	/// appears once part of the animation has played.
	/// </summary>
	bool showNext;
	string labels = string.Empty;
	string pause = string.Empty;
	string myname = string.Empty;
	string cont = string.Empty;
	string contMac = string.Empty;
	string contVita = string.Empty;
	string skip = string.Empty;
	public GameObject buttonSound;
	/// <summary>
	/// Every advance checks this flag. It starts true, and wait clears it for one second.
	/// </summary>
	bool hasWaited = true;
	
	/// <summary>
	/// When run as a coroutine, this blocks advances for one second by clearing hasWaited,
	/// yielding, then restoring it.
	/// </summary>
	public virtual IEnumerator  wait (){
		hasWaited = false;
		yield return new WaitForSeconds (1);	
		hasWaited = true;
	}
	
	/// <summary>
	/// Plays the name clip once and cycles disNue (0.3 s), disSpeech (0.2 s) and disSpeechClosed
	/// (0.2 s) four times, calling hide between frames so only one pose shows. It ends on disNue.
	/// showNext turns on 1.2 s in (0.3 + 0.2 + 0.2 + 0.3 + 0.2), during the second cycle.
	/// </summary>
	public virtual IEnumerator  speech (){
		audio.PlayOneShot (nameS);
		disNue.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.3f);	
		hide ();
		disSpeech.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.2f);	
		hide ();
		disSpeechClosed.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.2f);	
		hide ();
		disNue.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.3f);	
		hide ();
		disSpeech.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.2f);	
		hide ();
		showNext = true;
		disSpeechClosed.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.2f);	
		hide ();
		disNue.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.3f);	
		hide ();
		disSpeech.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.2f);	
		hide ();
		disSpeechClosed.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.2f);	
		hide ();
		disNue.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.3f);	
		hide ();
		disSpeech.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.2f);	
		hide ();
		disSpeechClosed.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.2f);	
		hide ();
		disNue.gameObject.SetActive (true);
	}
	
	/// <summary>
	/// Shows disNue for one second, then disPick, enabling the next button at the same moment.
	/// After another second it returns to disNue. So after each advance the button returns about
	/// one second later.
	/// </summary>
	public virtual IEnumerator  speech2 (){
		hide ();
		disNue.gameObject.SetActive (true);
		yield return new WaitForSeconds (1f);	
		hide ();
		showNext = true;
		disPick.gameObject.SetActive (true);
		yield return new WaitForSeconds (1f);	
		hide ();
		disNue.gameObject.SetActive (true);
	}
	
	/// <summary>
	/// Runs through three poses for 0.6, 0.3 and 0.9 s, 1.8 s in all, then sets _event to 0 so
	/// OnGUI loads Chapter1. showNext stays false throughout, so the last page cannot be advanced a
	/// second time while this runs.
	/// </summary>
	public virtual IEnumerator  speech3 (){
		hide ();
		disNue.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.6f);	
		hide ();
		disPick.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.3f);	
		hide ();
		disShok.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.9f);	
		_event = 0;
	}
	
	/// <summary>
	/// Deactivates all seven character objects so the caller can switch exactly one on afterwards.
	/// </summary>
	public virtual void  hide (){
		disNue.gameObject.SetActive (false);
		disSpeech.gameObject.SetActive (false);
		disSpeechClosed.gameObject.SetActive (false);
		disSick.gameObject.SetActive (false);
		disPick.gameObject.SetActive (false);
		disShok.gameObject.SetActive (false);
		disCon.gameObject.SetActive (false);
	}
	
	/// <summary>
	/// Runs as a coroutine. The label font is 16 × widthScale, for example 16 at 480 px wide and 32
	/// at 960 px. Custom style 0 is scaled by height, so the skin needs at least one custom style.
	/// </summary>
	public virtual IEnumerator  Start (){
		selectLanguage ();		
		customSkin.label.fontSize = (int)(16 * widthScale);
		customSkin.customStyles[0].fontSize = (int)(15 * heightScale);
		yield return new WaitForSeconds (1);
		_event = 1;
		StartCoroutine (speech());
	}
	
	/// <summary>
	/// Compares staticC.language against five codes. Any other value leaves every string empty, so
	/// the pages draw blank labels.
	/// </summary>
	public virtual void  selectLanguage (){
		if (staticC.language == "uk") {
			labels = "Follow the story by finding \'?  ?  ?\' in the game.";
			pause = "Options menu contains X and Y inversion, graphics, credits and language selection";
			cont = "Left Touch Pad: Move\nRight Touch: Look\nDouble touch Right Pad: Run";
			contMac = "Arrow keys: Move\nMouse: Look\nQ: Run/Back\nE: Next/Accept\nP: In game pause/Options";
			contVita = "Left stick: Move\nRight stick: Look\nX: Next\n[]: Run\nO: Back\nStart button: Options menu";
			myname = "Hello, my name is DiS, and now i will tell you the basic game instructions and controls.";
			skip = "Skip";
		}else if (staticC.language == "jp") {
			labels = "ゲーム内で”？？？”マークを発見してストーリーを進めて下さい";
			pause = "オプションメニューには操作のX軸とY軸の反転、グラフィック、クレジットや言語選択が含まれています";
			cont = "左のタッチパッド：移動\n右タッチ：見て\nダブルタッチで右パッド：ラン";
			contMac = "矢印キー：移動\nマウス：視点操作\nQ：走る/戻る  E：進む/決定\nP：ゲームの一時停止/オプション";
			contVita = "左スティック：移動\n右スティック：次\n []：実行\n O：戻る[スタート\nボタン：オプションメニュー\n Xを見て";
			myname = "こんにちは。僕の名前はDiSといいます。ゲームの基本的な手順と操作方法を教えましょう";
			skip = "スキップ";
		}else if (staticC.language == "gr") {
			labels = "Folge der Geschichte idem du den \'? ? ? \' folgst.";
			pause = "Optionen-Menü enthält: Steuerung, Grafik, Abspann und Sprachauswahl";
			cont = "Linken Touch Pad: Bewegen \n rechten Touch: Schauen \n Doppel Touch Pad Rechts: Run";
			contMac = "Pfeiltasten: Bewegen\nMaus: Umsehen\nQ: Rennen/Zurück  E: Vor/Akzeptieren\nP: Spiel Pausieren/Optionen";
			contVita = "Linker Stick: Bewegen \n Rechter Stick: Schauen \n X: Nächstes \n []: Führen \n O: Zurück \n Start-Taste: Optionen-Menü";
			myname = "Hallo, mein Name ist Dis, und ich werde dir jetzt die grundlagen des  Spieles beibringen.";
			skip = "Überspringen";
		}else if (staticC.language == "fr") {
			labels = "Suivez l\'histoire en trouvant \'? ? ?\' dans le jeu.";
			pause = "Menu Options contient X et Y inversion, graphiques, les crédits et la sélection de la langue";
			cont = "Gauche de la tablette tactile: Déplacez \n droit Touch: Regardez \n Double touche droite Pad: Run";
			contMac = "Touches fléchées: Déplacer \n souris: Regardez \n Q: Exécutez \n E: Suivant \n ESC: Retour/Options";
			contVita = "Joystick gauche: Déplacer \n bâton droit: Regardez \n X: Suivant \n []: Exécutez \n O: menu Options: Retour \n bouton START";
			myname = "Bonjour, mon nom est Dis, et maintenant je vais vous dire la base des instructions et des commandes de jeux.";
			skip = "Sauter";
		}else if (staticC.language == "it") {
			labels = "Segui la storia trovando \'? ? ?\' nel gioco.";
			pause = "Menu Opzioni contiene X e Y inversione, la grafica, i crediti e la selezione della lingua";
			cont = "Sinistra Touch Pad: Muovi \n giusto tocco: Guarda \n doppio tocco destro Pad: Runn";
			contMac = "Tasti freccia: Muovi il mouse \n: Guarda \n Q: Run \n E: Prossimo \n ESC: Indietro/Opzioni";
			contVita = "Levetta sinistra: Sposta \n levetta destra: Guarda \n X: Prossimo \n []: Eseguire \n O: menu Opzioni: Torna \n Start Button";
			myname = "Ciao, il mio nome Dite, e ora vi dirò di base istruzioni di gioco e controlli.";
			skip = "Saltare";
		}
	}
	
	public virtual void  OnGUI (){
		// The page checks are separate ifs, not else-ifs. Advancing from 1 to 2 therefore also
		// runs the page-2 block in the same call, but showNext is already false there, so only its
		// label draws.
		GUI.skin = customSkin;
		if (_event == 1) {
			GUI.Label (new Rect (180 * widthScale, 80 * heightScale, 270 * widthScale, 160 * heightScale), myname);
			if (showNext) {
				// The skip button appears only when staticC.totalScoreChapter1 is above 10. It
				// jumps straight to Chapter1.
				if (staticC.totalScoreChapter1 > 10) {
					if (GUI.Button (new Rect (230 * widthScale, 200 * heightScale, 110 * heightScale, 35 * heightScale), skip + " >>", "button")) {
						if (hasWaited) {
							Application.LoadLevel ("Chapter1");
						}
					}
				}
				// The button has no text. A click, E or joystick button 0 all advance the page.
				// GetKeyDown stays true for the whole frame, and OnGUI can run several times per
				// frame. Clearing showNext first stops a later pass in that frame from advancing
				// again.
				if (GUI.Button (new Rect (360 * widthScale, 220 * heightScale, 90 * heightScale, 50 * heightScale), string.Empty) || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.JoystickButton0))
				{
					if (hasWaited) {
						showNext = false;
						doMe ();
						_event = 2;
						img1.gameObject.SetActive (true);
						img2.gameObject.SetActive (false);
						img3.gameObject.SetActive (false);
						StartCoroutine (speech2());
					}
				}
			}
		}
		if (_event == 2) {
			GUI.Label (new Rect (180 * widthScale, 80 * heightScale, 270 * widthScale, 160 * heightScale), cont);
			if (showNext) {
				if (GUI.Button (new Rect (360 * widthScale, 220 * heightScale, 90 * heightScale, 50 * heightScale), string.Empty) || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.JoystickButton0)) {
					if (hasWaited) {
						showNext = false;
						doMe ();
						_event = 3;
						img1.gameObject.SetActive (false);
						img2.gameObject.SetActive (true);
						img3.gameObject.SetActive (false);
						StartCoroutine (speech2());
					}
				}
			}
		}
		if (_event == 3) {
			GUI.Label (new Rect (180 * widthScale, 80 * heightScale, 270 * widthScale, 160 * heightScale), pause);
			if (showNext) {
				if (GUI.Button (new Rect (360 * widthScale, 220 * heightScale, 90 * heightScale, 50 * heightScale), string.Empty) || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.JoystickButton0)) {
					if (hasWaited) {
						showNext = false;
						doMe ();
						_event = 4;
						img1.gameObject.SetActive (false);
						img2.gameObject.SetActive (false);
						img3.gameObject.SetActive (true);
						StartCoroutine (speech2());
					}
				}
			}
		}
		if (_event == 4) {
			GUI.Label (new Rect (180 * widthScale, 80 * heightScale, 270 * widthScale, 160 * heightScale), labels);
			if (showNext) {
				if (GUI.Button (new Rect (360 * widthScale, 220 * heightScale, 90 * heightScale, 50 * heightScale), string.Empty) || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.JoystickButton0)) {
					if (hasWaited) {
						showNext = false;
						// The final page plays the sting without calling doMe and leaves _event
						// unchanged. speech3 moves to 0 once its poses finish.
						audio.PlayOneShot (stingS);
						StartCoroutine (speech3());
					}
				}
			}
		}
		// Called on every OnGUI pass while _event is 0, until the scene switch takes effect.
		if (_event == 0) {
			Application.LoadLevel ("Chapter1");
		}
	}
	
	/// <summary>
	/// Spawns a new copy of buttonSound on each page advance from pages 1 to 3. Nothing here
	/// destroys the copy.
	/// </summary>
	public virtual void  doMe (){
		Instantiate (buttonSound);
	}
}

/*
 * Draws an in-game pause button and pause menu with immediate-mode GUI, scaled from a 480x320
 * layout, offering controls, language, graphics and credits pages. Start applies the current
 * staticC.quality to the camera far clip plane, the low/high object pair and rain. It then fills
 * the localized labels through selectLanguage, which ends by calling updateyesno. OnGUI switches
 * between the single pause button and the full menu using showMenu. The wait coroutine clears
 * hasWaited for 0.1 s after each toggle, so a key read on several OnGUI calls in one frame does
 * not pause and unpause at once. Settings live in shared staticC fields, while axis inversion and
 * overall score also go to PlayerPrefs.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class OptionsPause : MonoBehaviour {
	public GUISkin customSkin;
	public GUISkin customSkinHighlighted;
	public GUISkin customSkinPause;
	public GUISkin customSkinPauseHighlighted;
	public GUISkin customSkinuk;
	public GUISkin customSkinfr;
	public GUISkin customSkingr;
	public GUISkin customSkinjp;
	public GUISkin customSkinit;
	public GUISkin customSkinukf;
	public GUISkin customSkinfrf;
	public GUISkin customSkingrf;
	public GUISkin customSkinjpf;
	public GUISkin customSkinitf;
	//workout scale from reference resolution - 480x320
	private float widthScale { get { return Screen.width/480.0f; } }
	/// <summary>
	/// Screen height over 320; a 640-pixel-tall screen gives 2, so a 45*heightScale button becomes
	/// 90 pixels and font size 14 becomes 28.
	/// </summary>
	private float heightScale { get { return Screen.height/320.0f; } }
	/// <summary>
	/// Stays false until Start has filled the labels, so OnGUI draws nothing before then.
	/// </summary>
	private bool showGUI = false;
	/// <summary>
	/// True while the pause menu is open; false shows only the pause button.
	/// </summary>
	private bool showMenu = false;
	/// <summary>
	/// The label strings from here to invertInfox start empty and are filled by selectLanguage; a
	/// language code other than the five it handles leaves them as they were.
	/// </summary>
	private string graphics = String.Empty;
	private string language = String.Empty;
	private string credits = String.Empty;
	private string controls = String.Empty;
	private string exit = String.Empty;
	private string low = String.Empty;
	private string medium = String.Empty;
	private string high = String.Empty;
	private string shadowz = String.Empty;
	private string shadows = String.Empty;
	private string iny = String.Empty;
	private string inx = String.Empty;
	private string yes = String.Empty;
	private string no = String.Empty;
	private string cont = String.Empty;
	private string contVita = String.Empty;
	private string contMac = String.Empty;
	/// <summary>
	/// Yes/No text shown after the invert-axis labels, kept in step with staticC by updateyesno.
	/// </summary>
	private string invertInfoy = String.Empty;
	private string invertInfox = String.Empty;
	public GameObject buttonSound;
	public GameObject bgSound;
	public GameObject lowOBJ;
	public GameObject highOBJ;
	/// <summary>
	/// Score earned in the current run, computed only when Quit is pressed.
	/// </summary>
	private float totalScoreTemp = 0;
	/// <summary>
	/// Name of the open menu page; empty means no page is shown under the tab row.
	/// </summary>
	private string currentPage = String.Empty;
	public GameObject rain;
	public Camera cameraObj;
	/// <summary>
	/// Skins whose font is swapped between jpFont and ukFont when the language changes.
	/// </summary>
	public GUISkin[] skinArray;
	public Font jpFont;
	public Font ukFont;
	/// <summary>
	/// Values 1 to 4 highlight the Controls, Language, Graphics and Credits tabs just like
	/// currentPage does; 1 also blocks Quit. waitPress resets it to 0.
	/// </summary>
	private int status = 0;
	/// <summary>
	/// False during the 0.1 s cooldown started by wait, which blocks the pause, unpause, quit and
	/// credits actions.
	/// </summary>
	private bool hasWaited  = true;
	void Start()
	{
		//change the font size according to scale
		customSkin.button.fontSize = (int)(14*heightScale);
		customSkinHighlighted.button.fontSize = (int)(15*heightScale);
		customSkin.label.fontSize = (int)(12*heightScale);
		// Low quality uses shorter far clip planes per chapter and enables lowOBJ in place of
		// highOBJ; scenes other than the three chapters keep their camera distance.
		if(staticC.quality == "Low")
		{
			//MOBILE QUALITY CAMERA CLIP PLANE
			if(Application.loadedLevelName == "Chapter1")
				cameraObj.farClipPlane = 12;
			else if(Application.loadedLevelName == "Chapter2")
				cameraObj.farClipPlane = 10;
			else if(Application.loadedLevelName == "Chapter3")
				cameraObj.farClipPlane = 20;
			//MOBILE  QUALITY WATER REFELCTIONS
			lowOBJ.SetActive(true);
			highOBJ.SetActive(false);
		}
		else
		{
			// Any quality string other than "Low" takes the longer clip planes and the high
			// object.
			if(Application.loadedLevelName == "Chapter1")
				cameraObj.farClipPlane = 22;
			else if(Application.loadedLevelName == "Chapter2")
				cameraObj.farClipPlane = 14;
			else if(Application.loadedLevelName == "Chapter3")
				cameraObj.farClipPlane = 23;
			lowOBJ.SetActive(false);
			highOBJ.SetActive(true);
		}

		// Rain is optional; a null reference skips the toggle in both branches.
		if(staticC.quality == "Low" && rain != null)
		{
			//RAIN PARTICLES OFF
			rain.SetActive(false);
		}
		else if(staticC.quality != "Low" && rain != null)
		{
			//RAIN PARTCILES ON
			rain.SetActive(true);
		}
	
		// Labels must be filled before showGUI is set, or the first drawn menu would show empty
		// button text.
		selectLanguage();
		updateyesno();
		showGUI = true;
	}

	void skinFontJP()
	{
		foreach(GUISkin skin in skinArray)
			skin.font = jpFont;
	}
	
	void skinFontUK()
	{
		foreach(GUISkin skin in skinArray)
			skin.font = ukFont;
	}

	/// <summary>
	/// After 0.1 s closes the open page and clears the tab highlight.
	/// </summary>
	IEnumerator waitPress()
	{
		yield return new WaitForSeconds(0.1f);
		currentPage = String.Empty;
		status = 0;
	}

	/// <summary>
	/// Opens a 0.1 s window in which hasWaited is false.
	/// </summary>
	IEnumerator wait()
	{
		hasWaited = false;
		yield return new WaitForSeconds(0.1f);
		hasWaited = true;
	}

	void OnGUI()
	{
		if(showGUI)
		{
			if(showMenu)
			{
				//unpause
				GUI.skin = customSkinPauseHighlighted;
				// The unpause button is sized by heightScale on both sides so it stays square, and
				// it also fires from joystick button 7 or P.
				if(GUI.Button(new Rect(0*widthScale,0*heightScale,45*heightScale,45*heightScale), String.Empty) || Input.GetKeyDown(KeyCode.JoystickButton7) || Input.GetKeyDown(KeyCode.P))
				{
					if(hasWaited)
					{
						// Restores the music volume that pausing lowered to 0.2.
						bgSound.audio.volume = 0.8f;
						staticC.pauseSpeed = 1;
						audio.Play();
						showMenu = false;
						// Undoes the 0.25 slow-down set when pausing and locks the cursor again
						// for play.
						Time.timeScale = 1;
						Screen.lockCursor = true;
						staticC.canLock = true;
						StartCoroutine(wait());
					}
				}

				GUI.skin = customSkin;
				//QUIT
				if(GUI.Button(new Rect(360*widthScale,0*heightScale,120*widthScale,40*heightScale), exit + " X") || Input.GetKeyDown(KeyCode.JoystickButton2) | Input.GetKeyDown(KeyCode.X))
				{
					// Quit is ignored while the Controls page is open or status is 1; with timer
					// 600, bonusPoints 10 and eventCounter 3 it adds 60 + 5 + 30 = 95 to the
					// overall score before saving.
					if(hasWaited && currentPage != "Controls" && status != 1)
					{
						totalScoreTemp = staticC.timer/10 + staticC.bonusPoints/2 + staticC.eventCounter*10;
						staticC.overallScore = (int)(totalScoreTemp + staticC.overallScore);
						PlayerPrefs.SetInt("OVERALLSCORE", staticC.overallScore);
						staticC.pauseSpeed = 1;
						// Time and cursor are restored before the scene change so ChapterSelection
						// does not start at quarter speed with the cursor state left by the menu.
						Screen.lockCursor = false;
						Time.timeScale = 1;
						doMe();
						StartCoroutine(wait());
						Application.LoadLevel("ChapterSelection");
					}
				}
		
				//CONTROLS
				if(currentPage == "Controls" || status == 1)
					GUI.skin = customSkinHighlighted;
				else GUI.skin = customSkin;
				// Each tab button plays a click sound through doMe and only switches currentPage;
				// the page content is drawn further down.
				if(GUI.Button(new Rect(20*widthScale,50*heightScale,120*widthScale,30*heightScale), controls))
				{
					doMe();
					currentPage = "Controls";
				}

				//LANGUAGE
				if(currentPage == "Language" || status == 2)
					GUI.skin = customSkinHighlighted;
				else GUI.skin = customSkin;
				if(GUI.Button(new Rect(140*widthScale,50*heightScale,100*widthScale,30*heightScale), language))
				{
					doMe();
					currentPage = "Language";
				}

				//GRAPHICS
				if(currentPage == "Graphics" || status == 3)
					GUI.skin = customSkinHighlighted;
				else GUI.skin = customSkin;
				if(GUI.Button(new Rect(240*widthScale,50*heightScale,100*widthScale,30*heightScale), graphics))
				{
					doMe();
					currentPage = "Graphics";
				}

			
				//CREDITS
				if(currentPage == "Credits" || status == 4)
					GUI.skin = customSkinHighlighted;
				else GUI.skin = customSkin;
				// Only the Credits tab also waits on hasWaited and starts a new cooldown.
				if(GUI.Button(new Rect(340*widthScale,50*heightScale,120*widthScale,30*heightScale), credits) && hasWaited)
				{
					StartCoroutine(wait());
					doMe();
					currentPage = "Credits";
				}
				GUI.skin = customSkin;
				// The label font is reset to 12*heightScale here because the Controls page
				// enlarges the same shared skin label.
				if(currentPage == "Credits")
				{
					customSkin.label.fontSize = (int)(12*heightScale);
					//CREDITS selected
					GUI.Label(new Rect(10*widthScale,75*heightScale,460*widthScale,200*heightScale),
				          "Developer - Alex Morgan" + "\n\nGraphics contribution and DiS Sui portraits - Sam"
				          + "\nJapanese translation improvements - Kenji-T" + "\nGerman translation improvements - Lukas B\n\nWith thanks to" + "\n 'Frank Knows font' 'Orator std font' 'Chalkduster font' 'flaticon.com' 'freesfx.co.uk' 'Unity Asset Store' \n \n Website");
					//WEBSITE BUTTON		
					if(GUI.Button(new Rect(140*widthScale,255*heightScale,220*widthScale,40*heightScale), "www.gamestudio.example") || (Event.current.type == EventType.Repaint && (Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.JoystickButton0))))
						Application.OpenURL("http://www.gamestudio.example");
				}
	
				if(currentPage == "Controls")
				{
					// This changes customSkin itself, so the larger label font stays in effect
					// after leaving Controls until Credits or Start sets it again.
					customSkin.label.fontSize = (int)(20*widthScale);
					GUI.Label(new Rect (10*widthScale,75*heightScale,460*widthScale, 150*heightScale), cont);
					//INVERT Y
					if(GUI.Button(new Rect(120*widthScale, + 195*heightScale,180*widthScale,35*heightScale), iny + invertInfoy))
					{
						doMe();
						if(staticC.inverty == "Yes")
						{
							staticC.inverty = "No";
							PlayerPrefs.SetString("INVERTY",staticC.inverty);
							updateyesno();
						}
						else
						{
							staticC.inverty = "Yes";
							PlayerPrefs.SetString("INVERTY",staticC.inverty);
							updateyesno();
						}
					}
				
					//INVERT X
					if(GUI.Button(new Rect(120*widthScale,240*heightScale,180*widthScale,35*heightScale), inx + invertInfox))
					{
						doMe();
						if(staticC.invertx == "Yes")
						{
							staticC.invertx = "No";
							PlayerPrefs.SetString("INVERTX",staticC.invertx);
							updateyesno();
						}
						else
						{
							staticC.invertx = "Yes";
							PlayerPrefs.SetString("INVERTX",staticC.invertx);
							updateyesno();
						}		
					}
				}

			
				// Five flag buttons form a cross: uk above, gr below, fr to the left, it to the
				// right and jp in the centre. The skin variant ending in f marks the active
				// language.
				if(currentPage == "Language")
				{
					//UK
					if(staticC.language == "uk")
					GUI.skin = customSkinukf; else GUI.skin = customSkinuk;
					// Choosing a language rewrites the shared staticC.language and refreshes every
					// label and skin font at once through selectLanguage.
					if(GUI.Button(new Rect(200*widthScale,70*heightScale,80*heightScale,80*heightScale), String.Empty))
					{
						doMe();
						staticC.language = "uk";
						selectLanguage();
					}
				
					//JP
					if(staticC.language == "jp")
						GUI.skin = customSkinjpf; else GUI.skin = customSkinjp;
					if(GUI.Button(new Rect(200*widthScale,140*heightScale,80*heightScale,80*heightScale), String.Empty))
					{
						doMe();
						staticC.language = "jp";
						selectLanguage();
					}
				
					//GR
					if(staticC.language == "gr")
					GUI.skin = customSkingrf; else GUI.skin = customSkingr;
					if(GUI.Button(new Rect(200*widthScale,210*heightScale,80*heightScale,80*heightScale), String.Empty))
					{
						doMe();
						staticC.language = "gr";
						selectLanguage();
					}
				
					//FR
					if(staticC.language == "fr")
						GUI.skin = customSkinfrf; else GUI.skin = customSkinfr;
					if(GUI.Button(new Rect(110*widthScale,140*heightScale,80*heightScale,80*heightScale), String.Empty))
					{
						doMe();
						staticC.language = "fr";
						selectLanguage();
					}
				
					//IT
					if(staticC.language == "it")
						GUI.skin = customSkinitf; else GUI.skin = customSkinit;
					if(GUI.Button(new Rect(290*widthScale,140*heightScale,80*heightScale,80*heightScale), String.Empty))
					{
						doMe();
						staticC.language = "it";
						selectLanguage();
					}
				}
			
				// Each quality button is highlighted when it matches staticC.quality; pressing one
				// stores the name and sets the Unity quality level by index 0, 1 or 2.
				if(currentPage == "Graphics")
				{
					if(staticC.quality == "Low")
						GUI.skin = customSkinHighlighted;
					else GUI.skin = customSkin;
					if(GUI.Button(new Rect(80*widthScale,120*heightScale,90*widthScale,45*heightScale), low))
					{
						doMe();
						staticC.quality = "Low";
						// Low passes false to SetQualityLevel, so expensive changes such as
						// anti-aliasing are not applied, while Medium and High pass true.
						QualitySettings.SetQualityLevel(0, false);
						//MOBILE QUALITY CAMERA CLIP PLANE
						lowOBJ.SetActive(true);
						highOBJ.SetActive(false);
						if(Application.loadedLevelName == "Chapter1")
							cameraObj.farClipPlane = 12;
						else if(Application.loadedLevelName == "Chapter2")
							cameraObj.farClipPlane = 10;
						else if(Application.loadedLevelName == "Chapter3")
							cameraObj.farClipPlane = 20;
						//MOBILE  QUALITY WATER REFELCTIONS
						if(rain != null)
							rain.SetActive(false);
					}

					// Medium and High share the same clip planes, object pair and rain setting;
					// only the quality level index differs.
					if(staticC.quality == "Medium")
						GUI.skin = customSkinHighlighted;
					else GUI.skin = customSkin;
					if(GUI.Button(new Rect(190*widthScale,120*heightScale,90*widthScale,45*heightScale), medium))
					{
						doMe();
						staticC.quality = "Medium";
						QualitySettings.SetQualityLevel(1, true);
						//MOBILE QUALITY CAMERA CLIP PLANE
						lowOBJ.SetActive(false);
						highOBJ.SetActive(true);
						if(Application.loadedLevelName == "Chapter1")
							cameraObj.farClipPlane = 22;
						else if(Application.loadedLevelName == "Chapter2")
							cameraObj.farClipPlane = 14;
						else if(Application.loadedLevelName == "Chapter3")
							cameraObj.farClipPlane = 23;
						//MOBILE  QUALITY WATER REFELCTIONS
						if(rain != null)
							rain.SetActive(true);
					}

					if(staticC.quality == "High")
						GUI.skin = customSkinHighlighted;
					else GUI.skin = customSkin;
					if(GUI.Button(new Rect(300*widthScale,120*heightScale,90*widthScale,45*heightScale), high))
					{
						doMe();
						staticC.quality = "High";
						QualitySettings.SetQualityLevel(2, true);
						//MOBILE QUALITY CAMERA CLIP PLANE
						lowOBJ.SetActive(false);
						highOBJ.SetActive(true);
						if(Application.loadedLevelName == "Chapter1")
							cameraObj.farClipPlane = 22;
						else if(Application.loadedLevelName == "Chapter2")
							cameraObj.farClipPlane = 14;
						else if(Application.loadedLevelName == "Chapter3")
							cameraObj.farClipPlane = 23;
						if(rain != null)
							rain.SetActive(true);
					}
				}
			}
		
			else
			{
				//pause
				GUI.skin = customSkinPause;
				// Pausing sets pauseSpeed to 0 and slows time to 0.25 rather than stopping it. It
				// lowers the music to 0.2, frees the cursor and starts the cooldown.
				if(GUI.Button(new Rect(0*widthScale,0*heightScale,45*heightScale,45*heightScale), String.Empty) && hasWaited)
				{
					staticC.pauseSpeed = 0;
					bgSound.audio.volume = 0.2f;
					audio.Play();
					showMenu = true;
					Time.timeScale = 0.25f;
					Screen.lockCursor = false;
					staticC.canLock = false;
					StartCoroutine(wait());
				}
				// The P key and joystick button 7 repeat the button's pause steps, gated only by
				// hasWaited.
				if(Input.GetKeyDown(KeyCode.JoystickButton7) || Input.GetKeyDown(KeyCode.P))
				{	
					if(hasWaited)
					{
						staticC.pauseSpeed = 0;
						bgSound.audio.volume = 0.2f;
						audio.Play();
						showMenu = true;
						Time.timeScale = 0.25f;
						Screen.lockCursor = false;
						staticC.canLock = false;
						StartCoroutine(wait());
					}
				}
			}
		}
	}
				
	/// <summary>
	/// Spawns a new button-sound object for every click.
	/// </summary>
	public void doMe()	{Instantiate(buttonSound);}
	/// <summary>
	/// Fills all label strings and the skin font for staticC.language. It ends with updateyesno so
	/// the invert Yes/No text uses the new language too.
	/// </summary>
	public void selectLanguage()
	{
		//GRAPHICS
		//languages
		if(staticC.language == "uk")
		{
			skinFontUK();
			graphics = "Graphics"; language = "Language"; credits = "Credits"; controls = "Controls";
			iny = "Invert Y Axis:"; inx = "Invert X Axis:"; yes = "Yes"; no = "No";
			cont = "Left Touch Pad: Move\nRight Touch: Look\nDouble touch Right Pad: Run";
			contMac ="Arrow keys: Move\nMouse: Look\nQ: Run/Back  E: Next/Accept\nP: In game Pause/Options";
			contVita = "Left stick: Move\nRight stick: Look\nX: Next  []: Run  O: Back\nStart button: Options menu";
			low = "Low"; medium = "Medium"; high = "High"; exit = "Quit"; shadows = "Shadows";
		}
		// Japanese is the only language that switches the skins to jpFont; the other four use
		// ukFont.
		if(staticC.language == "jp")
		{
			skinFontJP();
			graphics = "グラフィック"; language = "言語"; credits = "クレジット"; controls = "操作"; 
			iny = "Y軸を反転："; inx = "X軸を反転："; yes = "はい"; no = "いいえ";
			cont = "左のタッチパッド：移動\n右タッチ：見て\nダブルタッチで右パッド：ラン";
			contMac ="矢印キー：移動\nマウス：視点操作\nQ：走る/戻る  E：進む/決定\nP：ゲームの一時停止/オプション";
			contVita = "左スティック：移動\n右スティック：次   []：実行   O：戻る[スタート\nボタン：オプションメニュー\n Xを見て";
			low = "ロー"; medium = "メディア"; high = "ハイ"; exit = "終了"; shadows = "影";
		}
		if(staticC.language == "gr")
		{
			skinFontUK();
			graphics = "Graphics"; language = "Sprache"; credits = "Abspann"; controls = "Steuerung"; 
			iny = "Umkehren Y-Achse:"; inx = "Umkehren X-Achse:"; yes = "Ja"; no = "Nicht";
			cont = "Linken Touch Pad: Bewegen \n rechten Touch: Schauen \n Doppel Touch Pad Rechts: Run";
			contMac ="Pfeiltasten: Bewegen\nMaus: Umsehen\nQ: Rennen/Zurück  E: Vor/Akzeptieren\nP: Spiel Pausieren/Optionen";
			contVita = "Linker Stick: Bewegen \n Rechter Stick: Schauen \n X: Nächstes  []: Führen  O: Zurück \n Start-Taste: Optionen-Menü";
			low = "niedrig"; medium = "Medium"; high = "hoch"; exit = "Ausgang"; shadows = "Schatten";
		}
		if(staticC.language == "fr")
		{
			skinFontUK();
			graphics = "Graphique"; language = "Langue"; credits = "crédits"; controls = "contrôles"; 
			iny = "Inverser l'axe Y:"; inx = "Inverser l'axe X:"; yes = "Oui"; no = "Non";
			cont = "Gauche de la tablette tactile: Déplacez \n droit Touch: Regardez \n Double touche droite Pad: Run";
			contMac ="Les touches fléchées : Déplacer\nSouris : Regardez\nQ : Run / Retour E : Suivant / Accepter\nP : En jeu Pause / Options";
			contVita = "Joystick gauche: Déplacer\nbâton droit: Regardez\nX: Suivant  []: Exécutez  O: menu\nOptions: Retour bouton START";
			low = "faible"; medium = "moyen"; high = "haut"; exit = "sortie"; shadows = "ombres";
		}
		if(staticC.language == "it")
		{
			skinFontUK();
			graphics = "Grafica"; language = "lingua"; credits = "Credits"; controls = "controlli"; 
			iny = "Inverti asse Y:"; inx = "Inverti asse X:"; yes = "Sì"; no = "No";
			cont = "Sinistra Touch Pad: Muovi \n giusto tocco: Guarda \n doppio tocco destro Pad: Runn";
			contMac ="Tasti freccia : Sposta\nMouse: Guarda\nQ : Run / Indietro E : Avanti / Accept\nP : In gioco Pause / Opzioni";
			contVita = "Levetta sinistra: Sposta\nlevetta destra: Guarda\nX: Prossimo  []: Eseguire  O: menu\nOpzioni: Torna Start Button";
			low = "basso"; medium = "Medio"; high = "elevato"; exit = "uscita"; shadows = "ombre";
		}
		updateyesno();
	}
	/// <summary>
	/// Only the exact values "Yes" and "No" change the shown text; any other value keeps the
	/// previous one.
	/// </summary>
	public void updateyesno()
	{
		if(staticC.inverty == "Yes")
			invertInfoy = yes;
		if(staticC.inverty == "No")
			invertInfoy = no;
		if(staticC.invertx == "Yes")
			invertInfox = yes;
		if(staticC.invertx == "No")
			invertInfox = no;
	}
}

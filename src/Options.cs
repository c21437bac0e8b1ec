/*
 * Draws a resolution-scaled options menu with IMGUI, with tabs for controls, language, graphics
 * and credits, and keeps its button text in the chosen language. Start sizes the shared skin
 * fonts, fills the text fields through selectLanguage and updateyesno, then shows the menu after
 * one second. OnGUI runs on every GUI event: it draws the tab row, then only the body of the tab
 * named in currentPage. Choices are written to the static fields of staticC, and the
 * axis-inversion flags are also saved to PlayerPrefs. Picking a language reruns selectLanguage,
 * which refreshes every label before the next GUI pass.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Options : MonoBehaviour
{
	/// <summary>
	/// Default skin for unselected buttons and all labels. Start and OnGUI change its font sizes in
	/// place, so the change reaches every user of this asset.
	/// </summary>
	public GUISkin customSkin = null;
	
	/// <summary>
	/// Skin for the active tab, the current quality level, or a tab whose number is held in status.
	/// </summary>
	public GUISkin customSkinHighlighted = null;
	
	/// <summary>
	/// Layout is written for a 480x320 reference screen. On a 960x640 screen both scales are 2, so
	/// a rect at x=20, width 120 becomes x=40, width 240.
	/// </summary>
	private float widthScale { get { return Screen.width / 480f; } }
	
	private float heightScale { get { return Screen.height / 320f; } }
	
	/// <summary>
	/// Stays false until Start has waited one second, so OnGUI draws nothing before then.
	/// </summary>
	private bool showGUI = false;
	
	private string graphics = string.Empty;
	
	private string language = string.Empty;
	
	private string credits = string.Empty;
	
	private string controls = string.Empty;
	
	private string low = string.Empty;
	
	private string medium = string.Empty;
	
	private string high = string.Empty;
	
	private string shadowz = string.Empty;
	
	private string shadows = string.Empty;
	
	/// <summary>
	/// These fields hold the text for the current language. They stay empty until selectLanguage
	/// finds a matching language code.
	/// </summary>
	private string iny = string.Empty;
	
	private string inx = string.Empty;
	
	private string yes = string.Empty;
	
	private string no = string.Empty;
	
	private string cont = string.Empty;
	
	private string contMac = string.Empty;
	
	private string contVita = string.Empty;
	
	private string invertInfoy = string.Empty;
	
	private string invertInfox = string.Empty;
	
	/// <summary>
	/// Flag skins for the language tab. The variants ending in f are drawn for the language that is
	/// currently selected.
	/// </summary>
	public GUISkin customSkinuk = null;
	
	public GUISkin customSkinfr = null;
	
	public GUISkin customSkingr = null;
	
	public GUISkin customSkinjp = null;
	
	public GUISkin customSkinit = null;
	
	public GUISkin customSkinukf = null;
	
	public GUISkin customSkinfrf = null;
	
	public GUISkin customSkingrf = null;
	
	public GUISkin customSkinjpf = null;
	
	public GUISkin customSkinitf = null;
	
	public GameObject buttonSound = null;
	
	/// <summary>
	/// Holds the open tab: "Controls", "Language", "Graphics", "Credits", or empty for none. OnGUI
	/// compares against these exact strings.
	/// </summary>
	public string currentPage = string.Empty;
	
	/// <summary>
	/// Every skin in this array gets its font swapped when the language changes between Japanese
	/// and the other languages.
	/// </summary>
	public GUISkin[] skinArray = null;
	
	public Font jpFont = null;
	
	public Font ukFont = null;
	
	/// <summary>
	/// A value from 1 to 4 highlights the Controls, Language, Graphics or Credits tab, even when
	/// currentPage is different.
	/// </summary>
	private int status = 0;
	
	private bool hasWaited = true;
	
	/// <summary>
	/// The three font sizes scale with screen height. On a 640-pixel-high screen, heightScale is 2,
	/// so button text becomes 28, highlighted button text 30 and labels 24.
	/// </summary>
	public virtual IEnumerator Start()
	{
		customSkin.button.fontSize = (int) (14f * heightScale);
		customSkinHighlighted.button.fontSize = (int) (15f * heightScale);
		customSkin.label.fontSize = (int) (12f * heightScale);
		selectLanguage();
		updateyesno();
		// Text is filled in before this wait, so the first visible frame already shows the
		// translated labels.
		yield return new WaitForSeconds(1f);
		showGUI = true;
	}
	
	public virtual void skinFontJP()
	{
		foreach (GUISkin skin in skinArray)
		{
			skin.font = jpFont;
		}
	}
	
	public virtual void skinFontUK()
	{
		foreach (GUISkin skin in skinArray)
		{
			skin.font = ukFont;
		}
	}
	
	/// <summary>
	/// After a quarter second, closes the open tab and clears the forced highlight.
	/// </summary>
	public virtual IEnumerator waitPress()
	{
		yield return new WaitForSeconds(0.25f);
		currentPage = string.Empty;
		status = 0;
	}
	
	/// <summary>
	/// Each button picks its skin just before it is drawn, because GUI.skin applies to every
	/// control drawn after it is set.
	/// </summary>
	public virtual void OnGUI()
	{
		if (showGUI)
		{
			if (currentPage == "Controls" || status == 1)
			{
				GUI.skin = customSkinHighlighted;
			}
			else
			{
				GUI.skin = customSkin;
			}
			if (GUI.Button(new Rect(20f * widthScale, 50f * heightScale, 120f * widthScale, 30f * heightScale), controls))
			{
				doMe();
				currentPage = "Controls";
			}
			if (currentPage == "Language" || status == 2)
			{
				GUI.skin = customSkinHighlighted;
			}
			else
			{
				GUI.skin = customSkin;
			}
			if (GUI.Button(new Rect(140f * widthScale, 50f * heightScale, 100f * widthScale, 30f * heightScale), language))
			{
				doMe();
				currentPage = "Language";
			}
			if (currentPage == "Graphics" || status == 3)
			{
				GUI.skin = customSkinHighlighted;
			}
			else
			{
				GUI.skin = customSkin;
			}
			if (GUI.Button(new Rect(240f * widthScale, 50f * heightScale, 100f * widthScale, 30f * heightScale), graphics))
			{
				doMe();
				currentPage = "Graphics";
			}
			if (currentPage == "Credits" || status == 4)
			{
				GUI.skin = customSkinHighlighted;
			}
			else
			{
				GUI.skin = customSkin;
			}
			// This tab also needs hasWaited to be true. That flag is false only during the 0.1 s
			// that the wait coroutine runs.
			if (GUI.Button(new Rect(340f * widthScale, 50f * heightScale, 120f * widthScale, 30f * heightScale), credits) && hasWaited)
			{
				doMe();
				currentPage = "Credits";
			}
			GUI.skin = customSkin;
			// The credits label and the website button cover the space below the tabs.
			if (currentPage == "Credits")
			{
				customSkin.label.fontSize = (int) (12f * heightScale);
				GUI.Label(new Rect(10f * widthScale, 75f * heightScale, 460f * widthScale, 200f * heightScale), "Developer - Alex Sample\n\nGraphics contribution and DiS Sui portraits - Robin\nJapanese translation improvements - Kenta-Demo\nGerman translation improvements - Jordan\n\nWith thanks to\n 'Frank Knows font' 'Orator std font' 'Chalkduster font' 'flaticon.com' 'freesfx.co.uk' 'Unity Asset Store' \n \n Website");
				// The E key and joystick button 0 also open the site. The check runs only on the
				// Repaint event because OnGUI is called several times per frame while GetKeyDown
				// stays true for the whole frame, so without it the URL would open more than once.
				if (GUI.Button(new Rect(140f * widthScale, 255f * heightScale, 220f * widthScale, 40f * heightScale), "www.studio.example") || (Event.current.type == EventType.Repaint && (Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.JoystickButton0))))
				{
					Application.OpenURL("http://www.studio.example");
				}
			}
			if (currentPage == "Controls")
			{
				// This size is based on width, not height, and it stays on the shared skin until
				// the credits page resets it.
				customSkin.label.fontSize = (int) (20f * widthScale);
				GUI.Label(new Rect(10f * widthScale, 75f * heightScale, 460f * widthScale, 150f * heightScale), cont);
				// The button text joins the translated prompt with the translated Yes/No. The Y
				// button is drawn below the X button.
				if (GUI.Button(new Rect(120f * widthScale, 240f * heightScale, 180f * widthScale, 35f * heightScale), iny + invertInfoy))
				{
					doMe();
					// Any stored value other than "Yes", including empty, is switched to "Yes".
					// The new value is saved under INVERTY and the caption is refreshed.
					if (staticC.inverty == "Yes")
					{
						staticC.inverty = "No";
						PlayerPrefs.SetString("INVERTY", staticC.inverty);
						updateyesno();
					}
					else
					{
						staticC.inverty = "Yes";
						PlayerPrefs.SetString("INVERTY", staticC.inverty);
						updateyesno();
					}
				}
				if (GUI.Button(new Rect(120f * widthScale, 195f * heightScale, 180f * widthScale, 35f * heightScale), inx + invertInfox))
				{
					doMe();
					if (staticC.invertx == "Yes")
					{
						staticC.invertx = "No";
						PlayerPrefs.SetString("INVERTX", staticC.invertx);
						updateyesno();
					}
					else
					{
						staticC.invertx = "Yes";
						PlayerPrefs.SetString("INVERTX", staticC.invertx);
						updateyesno();
					}
				}
			}
			if (currentPage == "Language")
			{
				// Each flag button uses heightScale for both its width and height, so it stays
				// square at any aspect ratio.
				if (staticC.language == "uk")
				{
					GUI.skin = customSkinukf;
				}
				else
				{
					GUI.skin = customSkinuk;
				}
				if (GUI.Button(new Rect(200f * widthScale, 70f * heightScale, 80f * heightScale, 80f * heightScale), string.Empty))
				{
					doMe();
					staticC.language = "uk";
					selectLanguage();
				}
				if (staticC.language == "jp")
				{
					GUI.skin = customSkinjpf;
				}
				else
				{
					GUI.skin = customSkinjp;
				}
				if (GUI.Button(new Rect(200f * widthScale, 140f * heightScale, 80f * heightScale, 80f * heightScale), string.Empty))
				{
					doMe();
					staticC.language = "jp";
					selectLanguage();
				}
				if (staticC.language == "gr")
				{
					GUI.skin = customSkingrf;
				}
				else
				{
					GUI.skin = customSkingr;
				}
				if (GUI.Button(new Rect(200f * widthScale, 210f * heightScale, 80f * heightScale, 80f * heightScale), string.Empty))
				{
					doMe();
					staticC.language = "gr";
					selectLanguage();
				}
				if (staticC.language == "fr")
				{
					GUI.skin = customSkinfrf;
				}
				else
				{
					GUI.skin = customSkinfr;
				}
				if (GUI.Button(new Rect(110f * widthScale, 140f * heightScale, 80f * heightScale, 80f * heightScale), string.Empty))
				{
					doMe();
					staticC.language = "fr";
					selectLanguage();
				}
				if (staticC.language == "it")
				{
					GUI.skin = customSkinitf;
				}
				else
				{
					GUI.skin = customSkinit;
				}
				if (GUI.Button(new Rect(290f * widthScale, 140f * heightScale, 80f * heightScale, 80f * heightScale), string.Empty))
				{
					doMe();
					staticC.language = "it";
					selectLanguage();
				}
			}
			// Nothing follows except the graphics page, so every other page ends drawing here.
			if (!(currentPage == "Graphics"))
			{
				return;
			}
			if (staticC.quality == "Low")
			{
				GUI.skin = customSkinHighlighted;
			}
			else
			{
				GUI.skin = customSkin;
			}
			// The three quality buttons map to quality levels 0, 1 and 2 in the project's quality
			// settings list.
			if (GUI.Button(new Rect(80f * widthScale, 120f * heightScale, 90f * widthScale, 45f * heightScale), low))
			{
				doMe();
				staticC.quality = "Low";
				// Low passes false for applyExpensiveChanges, while Medium and High pass true.
				QualitySettings.SetQualityLevel(0, false);
			}
			if (staticC.quality == "Medium")
			{
				GUI.skin = customSkinHighlighted;
			}
			else
			{
				GUI.skin = customSkin;
			}
			if (GUI.Button(new Rect(190f * widthScale, 120f * heightScale, 90f * widthScale, 45f * heightScale), medium))
			{
				doMe();
				staticC.quality = "Medium";
				QualitySettings.SetQualityLevel(1, true);
			}
			if (staticC.quality == "High")
			{
				GUI.skin = customSkinHighlighted;
			}
			else
			{
				GUI.skin = customSkin;
			}
			if (GUI.Button(new Rect(300f * widthScale, 120f * heightScale, 90f * widthScale, 45f * heightScale), high))
			{
				doMe();
				staticC.quality = "High";
				QualitySettings.SetQualityLevel(2, true);
			}
		}
	}
	
	/// <summary>
	/// Each click creates a new instance of the buttonSound prefab.
	/// </summary>
	public virtual void doMe()
	{
		Instantiate(buttonSound);
	}
	
	/// <summary>
	/// Clears hasWaited for 0.1 s, which blocks the Credits tab button during that time.
	/// </summary>
	public virtual IEnumerator wait()
	{
		hasWaited = false;
		yield return new WaitForSeconds(0.1f);
		hasWaited = true;
	}
	
	/// <summary>
	/// Each language code is checked on its own. A code matching none of the five leaves the text
	/// as it was, which is empty on the first call.
	/// </summary>
	public virtual void selectLanguage()
	{
		if (staticC.language == "uk")
		{
			skinFontUK();
			graphics = "Graphics";
			language = "Language";
			credits = "Credits";
			controls = "Controls";
			iny = "Invert Y Axis:";
			inx = "Invert X Axis:";
			yes = "Yes";
			no = "No";
			// The cont text (touch layout) is the one shown on the controls page.
			cont = "Left Touch Pad: Move\nRight Touch: Look\nDouble touch Right Pad: Run";
			contMac = "Arrow keys: Move\nMouse: Look\nQ: Run/Back  E: Next/Accept\nP: In game Pause/Options";
			contVita = "Left stick: Move\nRight stick: Look\nX: Next  []: Run  O: Back\nStart button: Options menu";
			low = "Low";
			medium = "Medium";
			high = "High";
			shadows = "Shadows";
		}
		if (staticC.language == "jp")
		{
			// Only Japanese switches the skins to jpFont. Every other language uses ukFont.
			skinFontJP();
			graphics = "グラフィック";
			language = "言語";
			credits = "クレジット";
			controls = "操作";
			iny = "Y軸を反転：";
			inx = "X軸を反転：";
			yes = "はい";
			no = "いいえ";
			cont = "左のタッチパッド：移動\n右タッチ：見て\nダブルタッチで右パッド：ラン";
			contMac = "矢印キー：移動\nマウス：視点操作\nQ：走る/戻る  E：進む/決定\nP：ゲームの一時停止/オプション";
			contVita = "左スティック：移動\n右スティック：次   []：実行   O：戻る[スタート\nボタン：オプションメニュー\n Xを見て";
			low = "ロー";
			medium = "メディア";
			high = "ハイ";
			shadows = "影";
		}
		if (staticC.language == "gr")
		{
			skinFontUK();
			graphics = "Grafik";
			language = "Sprache";
			credits = "Abspann";
			controls = "Steuerung";
			iny = "Umkehren Y-Achse:";
			inx = "Umkehren X-Achse:";
			yes = "Ja";
			no = "Nicht";
			cont = "Linken Touch Pad: Bewegen \n rechten Touch: Schauen \n Doppel Touch Pad Rechts: Run";
			contMac = "Pfeiltasten: Bewegen\nMaus: Umsehen\nQ: Rennen/Zurück  E: Vor/Akzeptieren\nP: Spiel Pausieren/Optionen";
			contVita = "Linker Stick: Bewegen \n Rechter Stick: Schauen \n X: Nächstes  []: Führen  O: Zurück \n Start-Taste: Optionen-Menü";
			low = "niedrig";
			medium = "Medium";
			high = "hoch";
			shadows = "Schatten";
		}
		if (staticC.language == "fr")
		{
			skinFontUK();
			graphics = "Graphique";
			language = "Langue";
			credits = "crédits";
			controls = "commandes";
			iny = "Inverser l'axe Y:";
			inx = "Inverser l'axe X:";
			yes = "Oui";
			no = "aucun";
			cont = "Gauche de la tablette tactile: Déplacez \n droit Touch: Regardez \n Double touche droite Pad: Run";
			contMac = "Les touches fléchées : Déplacer\nSouris : Regardez\nQ : Run / Retour E : Suivant / Accepter\nP : En jeu Pause / Options";
			contVita = "Joystick gauche: Déplacer\nbâton droit: Regardez\nX: Suivant  []: Exécutez  O: menu\nOptions: Retour bouton START";
			low = "faible";
			medium = "moyen";
			high = "haut";
			shadows = "ombres";
		}
		if (staticC.language == "it")
		{
			skinFontUK();
			graphics = "Grafica";
			language = "lingua";
			credits = "Credits";
			controls = "controlli";
			iny = "Inverti asse Y:";
			inx = "Inverti asse X:";
			yes = "Sì";
			no = "No";
			cont = "Sinistra Touch Pad: Muovi \n giusto tocco: Guarda \n doppio tocco destro Pad: Runn";
			contMac = "Tasti freccia : Sposta\nMouse: Guarda\nQ : Run / Indietro E : Avanti / Accept\nP : In gioco Pause / Opzioni";
			contVita = "Levetta sinistra: Sposta\nlevetta destra: Guarda\nX: Prossimo  []: Eseguire  O: menu\nOpzioni: Torna Start Button";
			low = "basso";
			medium = "Medio";
			high = "elevato";
			shadows = "ombre";
		}
		// Refreshes the Yes/No captions so they use the new language's words.
		updateyesno();
	}
	
	/// <summary>
	/// Copies the translated yes or no into the two axis captions. A staticC flag that is neither
	/// "Yes" nor "No" leaves its caption unchanged.
	/// </summary>
	public virtual void updateyesno()
	{
		if (staticC.inverty == "Yes")
		{
			invertInfoy = yes;
		}
		if (staticC.inverty == "No")
		{
			invertInfoy = no;
		}
		if (staticC.invertx == "Yes")
		{
			invertInfox = yes;
		}
		if (staticC.invertx == "No")
		{
			invertInfox = no;
		}
	}
}

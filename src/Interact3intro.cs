/*
 * Plays a timed intro cutscene. After a delay it hides the car objects and shows a localized line
 * in a dialogue box, while swapping character expression objects and playing a sound to fake
 * speech and blinking. Start launches speechIntro. Each coroutine sets a flag at its end, and
 * OnGUI reads those flags to show a continue button. The first press starts intro2 with a second
 * line and animation, and the second press loads the Chapter3 scene.
 */
using UnityEngine;
using System.Collections;

public class Interact3intro : MonoBehaviour
{
public GUISkin customSkin;
public GameObject suiLeer;
public GameObject suiBlink;
public GameObject suiChanging;
public GameObject suiNervous;
public GameObject suiEvil;
public GameObject suiNue;
public GameObject suiTalk;
public GameObject suiThink;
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
public string chatText="dummy text";

/// <summary>
/// Scale factors against a 480x320 reference layout; on a 960x640 screen both are 2, so a value of
/// 10 becomes 20.
/// </summary>
private float widthScale { get { return Screen.width/480.0f; } }
private float heightScale { get { return Screen.height/320.0f; } }
/// <summary>
/// showGUI turns the dialogue box on; showNext and showNext2 gate the continue button for the first
/// and second stage.
/// </summary>
private bool showGUI=false;
private bool showNext=false;
private bool showNext2=false;
/// <summary>
/// Filled by selectLanguage; they stay empty if staticC.language matches none of its five codes,
/// and the box then shows no text.
/// </summary>
private string damnz="";
private string policez="";
public GameObject buttonSound;
public GameObject carlightsOBJ;
public GameObject carOBJ;

/// <summary>
/// Runs from Start; the 17 second wait comes before the car objects are hidden and any dialogue
/// appears.
/// </summary>
public IEnumerator speechIntro (){
 
		yield return new WaitForSeconds(17.0f);
	
		
		carOBJ.gameObject.SetActive(false);
		carlightsOBJ.gameObject.SetActive(false);
		
		selectLanguage();
		
		// selectLanguage has to run first, otherwise policez is still the empty initial string.
		chatText=policez;
	
		yield return new WaitForSeconds(1.5f);
		
		// Cleared before showGUI is set, so the continue button cannot appear until the whole
		// animation below has played.
		showNext=false;
		showGUI=true;
		
		suiThink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		
		// Each step follows the same pattern: hide clears every expression object, one is
		// activated, then a short wait; the timing alone produces the talk and blink effect.
		hide();
		suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		
		hide();
	  	// PlayOneShot on the component's AudioSource overlaps with any sound already playing
	  	// instead of replacing it.
	  	audio.PlayOneShot(blockedS);
		suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		
		hide();
		suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		
		hide();
		suiBlink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.15f);
	
		hide();
		suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		
		hide();
		suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		
		hide();
		suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		
		hide();
		suiBlink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.15f);
		
		hide();
		suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		
		hide();
		suiNervous.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		
		// Only from here on can OnGUI's continue button start intro2.
		showNext=true;
}


/// <summary>
/// Started by the first continue press; it swaps in the second line, plays damnS and repeats the
/// talk and blink pattern, then enables the second continue button.
/// </summary>
public IEnumerator intro2(){
selectLanguage();
 		chatText=damnz;
 
		hide();
		suiNervous.gameObject.SetActive(true);
		yield return new WaitForSeconds(1.5f);
		
		hide();
		suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		
		hide();
	  	audio.PlayOneShot(damnS);
		suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		
		hide();
		suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		
		hide();
		suiBlink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.15f);
	
		hide();
		suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		
		hide();
		suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		
		hide();
		suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		
		hide();
		suiBlink.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.15f);
		
		hide();
		suiTalk.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		
		hide();
		suiNue.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		
		showNext2=true;
}

/// <summary>
/// All eight expression fields are switched off here, so each of them must be assigned in the
/// inspector or this call throws.
/// </summary>
public void hide(){
	suiNervous.gameObject.SetActive(false);
	suiTalk.gameObject.SetActive(false);
	suiNue.gameObject.SetActive(false);
	suiLeer.gameObject.SetActive(false);
	suiEvil.gameObject.SetActive(false);
	suiBlink.gameObject.SetActive(false);
	suiChanging.gameObject.SetActive(false);
	suiThink.gameObject.SetActive(false);
}

public void Start()
{ 

// The label font follows screen height: at 640 pixels tall this is 10*2 = 20.
customSkin.label.fontSize = (int)(10*heightScale);
staticC.canLock=true;
Screen.lockCursor = true;

StartCoroutine(speechIntro());
}

/// <summary>
/// Sets both dialogue strings from staticC.language using the codes uk, jp, gr, fr and it; any
/// other value leaves the strings unchanged.
/// </summary>
public void selectLanguage(){
if (staticC.language=="uk"){
		policez="My police cruiser has broken down, and on the only bridge off this little island, this is not spooky, this is not spooky!";
		damnz="Damn sui, pull yourself together, remember your job, find the trespasser, apprehend them! As this whole island is still a crime scene under police investigation.";	
	}
	else if (staticC.language=="jp"){
		policez="小さな島でたった一つしか無い橋で私のパトカーが故障するなんて…怖くない怖くなんかない！";
		damnz="Sui気をしっかり持つのよ、侵入者を見つけて逮捕するっていう自分の職務を忘れちゃいけない！この島の犯行現場はまだ捜査中なんだから";	

	}
	else if(staticC.language=="gr"){
		policez="Mein Streifenwagen hatte eine Panne, und das auch noch auf der einzigen Brücke die von dieser kleinen Insel führt. Das ist nicht gruselig, das ist nicht gruselig!";
		damnz="Verdammt Sui, reiß dich zusammen und konzentriere dich auf deine arbeit! Du must nur den Eindringling finden und ihn festnehmen. Diese ganze Insel ist immer noch ein Tatort unter polizeilichen Ermittlungen.";	

	}
	else if (staticC.language=="fr"){
		policez="Ma voiture de police est en panne, et sur \u200B\u200Ble seul pont de cette petite île, ce n'est pas la chair de poule, ce n'est pas la chair de poule!";
		damnz="Merde sui, ressaisissez-vous, souvenez-vous de votre travail, trouver l'intrus, les appréhender! Comme toute cette île est encore une scène de crime sous enquête policière.";

	}
	else if (staticC.language=="it"){
		policez="La mia macchina della polizia si è rotta, e l'unico ponte fuori questa piccola isola, questo non è spettrale, questo non è inquietante! ";
		damnz="Accidenti sui, tirare te insieme, ricordate il vostro lavoro, trovare l'intruso, li cogliere! Come tutta questa isola è ancora una scena del crimine sotto inchiesta della polizia.";
		
	}
}


public void OnGUI(){

if (showGUI){
selectLanguage();
 GUI.skin = customSkin;
 	// The box is anchored to the right edge: at 480x320 it starts at 480-(1+290) = 189 and is 290
 	// wide, ending one pixel short of the edge.
 	GUI.Box(new Rect(Screen.width-(1*widthScale+290*heightScale), 130*heightScale, 290*heightScale, 130*heightScale),"");
	
	GUI.Label(new Rect(Screen.width-(1*widthScale+286*heightScale), 162*heightScale, 228*heightScale, 95*heightScale), chatText);
	
	
	if (showNext){
		// OnGUI can run several times in one frame, so showNext is cleared inside the branch to
		// stop a single press from starting intro2 more than once.
		if (GUI.Button(new Rect(Screen.width-(1*widthScale+57*heightScale), 192*heightScale, 55*heightScale, 35*heightScale), "") || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.Joystick1Button0)) {
			Screen.lockCursor = true; 
			staticC.canLock=true;
			showNext=false;
			doMe();
			StartCoroutine(intro2());
		}
	}
	
	if (showNext2){
		if (GUI.Button(new Rect(Screen.width-(1*widthScale+57*heightScale), 192*heightScale, 55*heightScale, 35*heightScale), "") || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.Joystick1Button0)) {
			Screen.lockCursor = true; 
			staticC.canLock=true;
			showNext2=false;
			doMe();
			// The scene is loaded by name, so a scene called Chapter3 must be in the build.
			Application.LoadLevel("Chapter3");
		}
	}
}
}

/// <summary>
/// A new copy of the buttonSound object is created for every press.
/// </summary>
public void doMe(){
	
Instantiate(buttonSound);
}
}

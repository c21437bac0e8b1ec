/*
 * Draws the main menu. Start sizes the button fonts, clears staticC.playOffline and picks the
 * labels for staticC.language. It then saves PlayerPrefs and waits two seconds before OnGUI may
 * draw. The buttons load the ChapterSelection, Options or Highscores scene or open a web page, and
 * status can switch any single button to the alternate skin.
 */
using UnityEngine;
using System.Collections;

public class MainMenuButton : MonoBehaviour
{
   public GUISkin customSkin;
   public GUISkin customSkin1;
   private float widthScale { get { return Screen.width/480.0f; } }
   private float heightScale { get { return Screen.height/320.0f; } }
   
   private bool showGUI=false;
/// <summary>
/// These English defaults stay in use when the language code is none of the five handled ones,
/// except exit, which stays empty.
/// </summary>
private string chat="Chat";
private string play="Play";
private string options="Options";
private string highscores="Highscores";
private string gamecenter="GameCenter";
private string fanart="Fan Art";
private string exit="";
public GameObject buttonSound;

private int status=0;

public IEnumerator Start()
{
  	// Font sizes follow screen height: at 640 pixels tall the two skins get 34 and 36.
  	customSkin.button.fontSize = (int)(17*heightScale);
  customSkin1.button.fontSize = (int)(18*heightScale);
  	staticC.playOffline=false;
  	
	if (staticC.language=="uk"){
  		chat="Chat";
		play="Play";
		options="Options";
		highscores="Scores";
		gamecenter="GameCenter";
		exit="Exit";
		fanart="Fan Art";
	}
	else if (staticC.language=="jp"){
		chat="チャット";
		play="プレイ";
		options="オプション";
		highscores="スコア";
		gamecenter="ゲームセンター";
		exit="終了";
		fanart="ファンアート";
	
	}
	else if (staticC.language=="gr"){
		chat="plaudern";
		play="Spielen";
		options="Einstellungen";
		highscores="Punkte";
		gamecenter="GameCenter";
		exit="Spiel Beenden";
		fanart="Fan-Kunst";
	
	}
	else if (staticC.language=="fr"){
		chat="bavarder";
		play="Jouer";
		options="Options de";
		highscores="Scores";
		gamecenter="GameCenter";
		exit="Sortie";
		fanart="Fan Art";
	
	}
		else if (staticC.language=="it"){
			chat="Chatta";
		play="Giocare";
		options="Opzioni";
		highscores="Punteggio";
		gamecenter="GameCenter";
		exit="Uscita";
		fanart="Fan Art";
		}
	
	PlayerPrefs.Save();
	yield return new WaitForSeconds(2.0f);
	showGUI=true;
}

public void OnGUI(){

if (showGUI){
   if (status==1)
   	GUI.skin= customSkin1;
	else
 	GUI.skin=customSkin;
   // Here x and width scale with screen width and y and height with screen height, so the buttons
   // stretch with the aspect ratio; at 480x320 Play covers (10,80) at 120x35.
   if (GUI.Button(new Rect(10*widthScale, 80*heightScale, 120*widthScale, 35*heightScale), play)) {
     doMe();
    Application.LoadLevel("ChapterSelection");
    
   }
   
   if (status==2)
   	GUI.skin= customSkin1;
	else
 	GUI.skin=customSkin;
   if (GUI.Button(new Rect(10*widthScale, 120*heightScale, 135*widthScale, 35*heightScale), options)) {
     doMe();
     Application.LoadLevel("Options");
     
   }
     if (status==3)
   	GUI.skin= customSkin1;
	else
 	GUI.skin=customSkin;
	
	
   // This button opens an external page in the browser and, unlike the others, creates no button
   // sound object.
   if (GUI.Button(new Rect(150*widthScale, 120*heightScale, 125*widthScale, 35*heightScale), fanart)) {
   Application.OpenURL("http://www.studio.example/fanart/dmh.php");

   }
   
     if (status==4)
   	GUI.skin= customSkin1;
	else
 	GUI.skin=customSkin;
   if (GUI.Button(new Rect(10*widthScale, 160*heightScale, 140*widthScale, 35*heightScale), highscores)) {
     doMe();
    Application.LoadLevel("Highscores");
     
   }
    // Leaves customSkin as the active skin after the last button is drawn.
    GUI.skin= customSkin;
  

}
}



public void doMe(){
	
Instantiate(buttonSound);
}
}

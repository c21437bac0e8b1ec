/*
 * Shows a language picker. After a one second delay it draws five image-only buttons, each with
 * its own skin. A click creates the button sound object, writes a language code to
 * staticC.language and loads the Startup3 scene. The Japanese button also puts jpFont on every
 * skin in skinArray. status chooses the Active skin for the matching button: 1 uk, 2 fr, 3 jp, 4
 * it, 5 gr.
 */
using UnityEngine;
using System.Collections;

public class LanguageSelect : MonoBehaviour
{
   public GUISkin customSkinuk;
   public GUISkin customSkinfr;
   public GUISkin customSkingr;
   public GUISkin customSkinjp;
   public GUISkin customSkinit;
   
   public GUISkin customSkinukActive;
   public GUISkin customSkinfrActive;
   public GUISkin customSkingrActive;
   public GUISkin customSkinjpActive;
   public GUISkin customSkinitActive;
   public GameObject buttonSound;
   
   private float widthScale { get { return Screen.width/480.0f; } }
   private float heightScale { get { return Screen.height/320.0f; } }
   
   private bool showGUI=false;
   
   private int status=0;
   
   public GUISkin[] skinArray;
   
   public Font jpFont;
   public Font ukFont;
   
/// <summary>
/// Unity runs Start as a coroutine here, so the buttons stay hidden for the first second.
/// </summary>
public IEnumerator Start(){
	yield return new WaitForSeconds(1.0f);
	showGUI=true;
}

/// <summary>
/// Changes the font on each skin listed in skinArray; skinFontUK does the same with ukFont.
/// </summary>
public void skinFontJP(){
	foreach(GUISkin skin in skinArray)
		skin.font=jpFont;
}

public void skinFontUK(){
	foreach(GUISkin skin in skinArray)
		skin.font=ukFont;
}

public void OnGUI(){

if (showGUI){

  if (status==1)
   	GUI.skin= customSkinukActive;
	else
 	GUI.skin=customSkinuk;
   // Positions use widthScale but sizes use heightScale, so the buttons stay square on any aspect
   // ratio. At 480x320 the five buttons sit at uk (200,10), jp (200,100), gr (200,190), fr
   // (90,100) and it (310,100), forming a cross.
   if (GUI.Button(new Rect(200*widthScale, 10*heightScale, 100*heightScale, 100*heightScale),"")) {
     
     doMe();
  
    staticC.language="uk";
    Application.LoadLevel("Startup3");


   }


 if (status==3)
   	GUI.skin= customSkinjpActive;
	else
 	GUI.skin=customSkinjp;
   if (GUI.Button(new Rect(200*widthScale, 100*heightScale, 100*heightScale, 100*heightScale),"")) {
    // Only this button changes fonts before the scene switch; the others leave the skin fonts as
    // they are.
    skinFontJP();
    doMe();
    staticC.language="jp";
    Application.LoadLevel("Startup3");


   }


  if (status==5)
   	GUI.skin= customSkingrActive;
	else
 	GUI.skin=customSkingr;
   if (GUI.Button(new Rect(200*widthScale, 190*heightScale, 100*heightScale, 100*heightScale),"")) {
      
   doMe();
   staticC.language="gr";
    Application.LoadLevel("Startup3");

   }


 if (status==2)
   	GUI.skin= customSkinfrActive;
	else
 	GUI.skin=customSkinfr;
   if (GUI.Button(new Rect(90*widthScale, 100*heightScale, 100*heightScale, 100*heightScale),"")) {
 
   doMe();
   staticC.language="fr";
    Application.LoadLevel("Startup3");


   }



       if (status==4)
   	GUI.skin= customSkinitActive;
	else
 	GUI.skin=customSkinit;
 
   if (GUI.Button(new Rect(310*widthScale, 100*heightScale, 100*heightScale, 100*heightScale),"")) {
 		
   doMe();
   staticC.language="it";
    Application.LoadLevel("Startup3");

   }
  
}
}



public void doMe(){
	
Instantiate(buttonSound);
}
}

/*
 * The chapter selection screen is drawn with immediate-mode GUI. Four chapter buttons set
 * currentPage, and the selected page shows an event count, a score, a description, up to three
 * stars and a play button that loads that chapter's first scene. Start resets the time scale,
 * sizes the fonts, picks the localized strings through selectLanguage, clamps and saves the
 * chapter 4 totals, then waits one second before OnGUI starts drawing. Scores and event counts are
 * read from staticC's static fields. doMe spawns the button sound before each level load.
 */
using System.Collections;
using UnityEngine;

public class ChapterSelect : MonoBehaviour{
public GUISkin customSkin;
public GUISkin customSkinHighlighted;
/// <summary>
/// Layout is written for a 480 by 320 screen. At 960 by 640 both scales are 2, so Rect(5, 70, 140,
/// 40) becomes (10, 140, 280, 80).
/// </summary>
private float widthScale { get { return Screen.width / 480.0f; } } 
private float heightScale { get { return Screen.height / 320.0f; } }
/// <summary>
/// OnGUI draws nothing until Start's one-second wait has ended.
/// </summary>
private bool showGUI = false;
private string chapter1 = "";
private string chapter2 = "";
private string chapter3 = "";
private string chapter4 = "";
private string play = "";
private string c1des = "";
private string c2des = "";
private string c3des = "";
private string c4des = "";
private string csoon = "";
private string events = "";
private string score = "";
private string complete123 = "";

public GameObject buttonSound;

public GameObject star1;
public GameObject star2;
public GameObject star3;

/// <summary>
/// The page starts on "c1"; Start moves it to "c4" when chapter 4 has a score.
/// </summary>
private string currentPage = "c1";

public IEnumerator Start () {
	// WaitForSeconds runs on scaled time, so a time scale of 0 left by an earlier scene would hold
	// showGUI false for good.
	Time.timeScale = 1;
    
    // Sizes follow the screen height. At a height of 640, 14 * 2 gives 28. OnGUI sets the button
    // sizes again on every call.
    customSkin.button.fontSize = (int)(14*heightScale);
    customSkinHighlighted.button.fontSize = (int)(15*heightScale);
    customSkin.label.fontSize = (int)(10*heightScale);
    
    staticC.playOffline = false;
    
    // The test is "> 1", so only a score of 2 or more opens on chapter 4.
    if (staticC.totalScoreChapter4 > 1){currentPage = "c4";}
    
    selectLanguage();

    // save clamps the score before it writes it.
    save(); 
    
    yield return new WaitForSeconds(1);
    showGUI = true;
    }
    
    public void save (){ 
    
        // The clamp also changes staticC itself: 12000 becomes 9999 both in memory and in the
        // saved value.
        if (staticC.totalScoreChapter4 > 9999){staticC.totalScoreChapter4 = 9999;}  
        
        // Both keys are set in PlayerPrefs here; Program calls PlayerPrefs.Save on exit.
        PlayerPrefs.SetInt("TOTALCHAPTER4",staticC.totalScoreChapter4);
        PlayerPrefs.SetInt("EVENTSCHAPTER4",staticC.eventCounterChapter4);
    }

public void OnGUI () {
if (showGUI){

    // Button sizes are reset at the start of each OnGUI, because the page blocks below enlarge
    // them within the same call.
    customSkin.button.fontSize = (int)(14*heightScale);
    customSkinHighlighted.button.fontSize = (int)(17*heightScale);

   // The skin is chosen before each button, so only the selected chapter's button is drawn
   // highlighted.
   if (currentPage == "c1"){GUI.skin = customSkinHighlighted;}else{GUI.skin = customSkin;}
   if (GUI.Button (new Rect(5*widthScale,70*heightScale,140*widthScale,40*heightScale),chapter1 )){
   // Each click plays the screen's AudioSource, switches the page and turns all three stars off.
   // The page block below then turns back on only the stars the new chapter has earned.
   audio.Play();
   currentPage = "c1";
   
   star1.gameObject.SetActive(false);
   star2.gameObject.SetActive(false);
   star3.gameObject.SetActive(false);
   
      }
   
   
   if (currentPage == "c2"){GUI.skin = customSkinHighlighted;}else{GUI.skin = customSkin;}
   if (GUI.Button (new Rect(5*widthScale,115*heightScale,140*widthScale,40*heightScale),chapter2 )){
   audio.Play();
   currentPage = "c2";
   
   star1.gameObject.SetActive(false);
   star2.gameObject.SetActive(false);
   star3.gameObject.SetActive(false);
   
   }
   
   if (currentPage == "c3"){GUI.skin = customSkinHighlighted;}else{GUI.skin = customSkin;}
   if (GUI.Button (new Rect(5*widthScale,160*heightScale,140*widthScale,40*heightScale),chapter3 )){
   audio.Play();
   currentPage = "c3";
   
   star1.gameObject.SetActive(false);
   star2.gameObject.SetActive(false);
   star3.gameObject.SetActive(false);
   
   }
   
   if (currentPage == "c4"){GUI.skin = customSkinHighlighted;}else{GUI.skin = customSkin;}
   // The chapter 4 button is wider and 70 high, so its two-line label fits.
   if (GUI.Button (new Rect(0*widthScale,205*heightScale,150*widthScale,70*heightScale),chapter4 )){
   audio.Play();
   currentPage = "c4";
   
   star1.gameObject.SetActive(false);
   star2.gameObject.SetActive(false);
   star3.gameObject.SetActive(false);
   
   }
   
   // Labels and the play button always use the plain skin.
   GUI.skin = customSkin;
   if (currentPage == "c1"){
   customSkin.label.fontSize = (int)(16*heightScale);
   // The event totals are fixed per chapter: 16, 16, 20 and 11.
   GUI.Label(new Rect(185*widthScale,48*heightScale,200*widthScale,25*heightScale ),events+": "+staticC.eventCounterChapter1+"/16");
   GUI.Label(new Rect(185*widthScale,70*heightScale,200*widthScale,25*heightScale ),score+": "+staticC.totalScoreChapter1);
   customSkin.label.fontSize = (int)(17*heightScale);
   GUI.Label(new Rect(185*widthScale,95*heightScale,200*widthScale,150*heightScale ),c1des);
   customSkin.button.fontSize = (int)(18*heightScale);
   customSkinHighlighted.button.fontSize = (int)(20*heightScale);
        
        // Star rules: any score gives the first star, and a score above a threshold gives the
        // second. The third star needs a higher score and every event. With a score of 250 and 10
        // events, chapter 1 shows stars one and two only.
        if (staticC.totalScoreChapter1 > 0)      {star1.gameObject.SetActive(true);}
        if (staticC.totalScoreChapter1 > 210)    {star2.gameObject.SetActive(true);}
        if (staticC.totalScoreChapter1 > 277 && staticC.eventCounterChapter1 >= 16) {star3.gameObject.SetActive(true);}
        
   if (GUI.Button (new Rect(190*widthScale,250*heightScale,140*widthScale,40*heightScale ),play)){
            // doMe runs first, so the click sound starts before the level changes.
            doMe();
                    Application.LoadLevel("Instructions");
            }
           }
     
     
     if (currentPage == "c2"){
     customSkin.label.fontSize = (int)(16*heightScale);
   GUI.Label(new Rect(185*widthScale,48*heightScale,200*widthScale,25*heightScale ),events+": "+staticC.eventCounterChapter2+"/16");
   GUI.Label(new Rect(185*widthScale,70*heightScale,200*widthScale,25*heightScale ),score+": "+staticC.totalScoreChapter2);
   customSkin.label.fontSize = (int)(17*heightScale);
   GUI.Label(new Rect(185*widthScale,95*heightScale,200*widthScale,150*heightScale ),c2des);
   customSkin.button.fontSize = (int)(18*heightScale);
   customSkinHighlighted.button.fontSize = (int)(20*heightScale);

        if (staticC.totalScoreChapter2 > 0)      {star1.gameObject.SetActive(true);}
        if (staticC.totalScoreChapter2 > 190)    {star2.gameObject.SetActive(true);}
        if (staticC.totalScoreChapter2 > 270 && staticC.eventCounterChapter2 >= 16) {star3.gameObject.SetActive(true);}
                    
        // On chapters 2 and 3 the play button that loads the level is drawn only when
        // staticC.fullVersion is true.
        if (staticC.fullVersion == false){if (GUI.Button (new Rect(190*widthScale,245*heightScale,140*widthScale,50*heightScale),"Full\nVersion" )){
   }
           }else{if (GUI.Button (new Rect(190*widthScale,250*heightScale,140*widthScale,40*heightScale ),play)){
            doMe();
                    Application.LoadLevel("Chapter2");
             } 
          }

   }
   
   if (currentPage == "c3"){
   customSkin.label.fontSize = (int)(16*heightScale);
   GUI.Label(new Rect(185*widthScale,48*heightScale,200*widthScale,25*heightScale ),events+": "+staticC.eventCounterChapter3+"/20");
   GUI.Label(new Rect(185*widthScale,70*heightScale,200*widthScale,25*heightScale ),score+": "+staticC.totalScoreChapter3);
   customSkin.label.fontSize = (int)(17*heightScale);
   GUI.Label(new Rect(185*widthScale,95*heightScale,200*widthScale,150*heightScale ),c3des);
   customSkin.button.fontSize = (int)(18*heightScale);
   customSkinHighlighted.button.fontSize = (int)(20*heightScale);

        if (staticC.totalScoreChapter3 > 0)      {star1.gameObject.SetActive(true);}
        if (staticC.totalScoreChapter3 > 222)    {star2.gameObject.SetActive(true);}
        if (staticC.totalScoreChapter3 > 333 && staticC.eventCounterChapter3 >= 20) {star3.gameObject.SetActive(true);}
                    
        if (staticC.fullVersion == false){if (GUI.Button (new Rect(190*widthScale,245*heightScale,140*widthScale,50*heightScale),"Full\nVersion" )){
   }
           }else{if (GUI.Button (new Rect(190*widthScale,250*heightScale,140*widthScale,40*heightScale ),play)){
            doMe();
                    // Chapter 3 starts with its intro scene, "Chapter3 startup", not with
                    // "Chapter3".
                    Application.LoadLevel("Chapter3 startup");
               } 
                }
   }
   
   if (currentPage == "c4"){
   customSkin.label.fontSize = (int)(16*heightScale);
   GUI.Label(new Rect(185*widthScale,48*heightScale,200*widthScale,25*heightScale ),events+": "+staticC.eventCounterChapter4+"/11");
   GUI.Label(new Rect(185*widthScale,70*heightScale,200*widthScale,25*heightScale ),score+": "+staticC.totalScoreChapter4);
   customSkin.label.fontSize = (int)(16*heightScale);
   GUI.Label(new Rect(185*widthScale,95*heightScale,200*widthScale,150*heightScale ),c4des);
   customSkin.button.fontSize = (int)(17*heightScale);
   customSkinHighlighted.button.fontSize = (int)(19*heightScale);

                            // Chapter 4's play button has no fullVersion check and leads to
                            // MultiplayerIntro.
                            if (GUI.Button (new Rect(190*widthScale,250*heightScale,140*widthScale,40*heightScale ),play)){
            doMe();
                    Application.LoadLevel("MultiplayerIntro");
               }
   
                
        // The chapter 4 stars are checked after its button, unlike the other pages; the thresholds
        // are 0, 100 and 350 with all 11 events.
        if (staticC.totalScoreChapter4 > 0)      {star1.gameObject.SetActive(true);}
        if (staticC.totalScoreChapter4 > 100)    {star2.gameObject.SetActive(true);}
        if (staticC.totalScoreChapter4 > 350 && staticC.eventCounterChapter4 >= 11) {star3.gameObject.SetActive(true);}
                
   }
    }
    }
    
    /// <summary>
    /// Each call instantiates a copy of the buttonSound prefab.
    /// </summary>
    public void doMe (){Instantiate(buttonSound);}
    
    
    /// <summary>
    /// Each language block sets every string the screen draws. If staticC.language matches none of
    /// the codes, the strings stay empty and the buttons and labels show only the fixed text.
    /// </summary>
    public void selectLanguage () {
    if (staticC.language == "uk"){
    events = "Events";
    score = "Score";
    play = "Play";
    chapter1 = "Chapter 1";
    chapter2 = "Chapter 2";
    chapter3 = "Chapter 3";
    chapter4 = "Chapter 4\nMultiplayer";
    c1des = "Vigil told me to meet him at this supposedly haunted residence...";
    c2des = "Still no sign of Vigil, did he break into the hopefully abandoned house?";
    c3des = "Police officer Sui investigates an island closed due to a horrible crime";
    c4des = "Enter Sui's sandbox multiplayer mind to share scares and uncover clues from the past.";
    complete123 = "Complete chapter 1, 2 and 3 first.";
    csoon = "Coming soon...";
    }
    
    if (staticC.language == "jp"){
    events = "イベント";
    score = "スコア";
    play = "プレイ";
    chapter1 = "第1章";
    chapter2 = "第2章";
    chapter3 = "第3章";
    chapter4 = "第4章\nマルチプレイ";
    c1des = "Vigilは幽霊が出ると噂されるこの屋敷で会おうと言った…";
    c2des = "Vigilはまだ何の合図も寄越さない。彼は上手く廃屋に侵入出来たんだろうか？";
    c3des = "警察官Suiは閉ざされた島での恐ろしい犯罪を調査する";
    c4des = "恐怖を共有するSuiのサンドボックスに入り、過去から手掛かりを見つけて下さい";
    complete123 = "Complete chapter 1, 2 and 3 first.";
    csoon = "もうすぐ...";
    }
    
    if (staticC.language == "gr"){
    events = "Ereignisse";
    score = "Punkte";
    play = "Spielen";
    chapter1 = "Kapitel 1";
    chapter2 = "Kapitel 2";
    chapter3 = "Kapitel 3";
    chapter4 = "Kapitel 4\nMehrspieler";
    c1des = "Vigil sagte mir ich sollte ihn in dieser angeblich verspukten Residenz treffen ...";
    c2des = "Immer noch kein Zeichen von Vigil. Ist er in das (hoffentlich) verlassenen Haus eingebrochen?";
    c3des = "Polizistin Sui untersucht eine Insel die wegen eines schreckliches Verbrechens gesperrt wurde.";
    c4des = "Treten sie in Sui's Welt ein um andere Spieler zu erschrecken und Hinweise aus der Vergangenheit zu enthüllen.";
    complete123 = "Complete chapter 1, 2 and 3 first.";
    csoon = "Coming soon ...";
    }
    
    if (staticC.language == "fr"){
    events = "événements";
    score = "Score";
    play = "jouer";
    chapter1 = "chapitre 1";
    chapter2 = "chapitre 2";
    chapter3 = "chapitre 3";
    chapter4 = "chapitre 4\nMultijoueur";
    c1des = "Vigil m'a dit de le rencontrer à cette résidence prétendument hantée ... ";
    c2des = "Toujours aucun signe de Vigil, at-il s'introduire dans la maison espérons abandonné?";
    c3des = "L'officier de police Sui étudie une île fermée en raison d'un crime horrible";
    c4des = "Entrez l'esprit sandbox de multijoueur de Sui à part frayeurs et découvrir des indices du passé.";
    complete123 = "Complete chapter 1, 2 and 3 first.";
    csoon = "Prochainement ...";
    }
    
    if (staticC.language == "it"){
    events = "eventi";
    score = "punteggio";
    play = "giocare";
    chapter1 = "Capitolo 1";
    chapter2 = "Capitolo 2";
    chapter3 = "Capitolo 3";
    chapter4 = "Capitolo 4\nMultiplayer";
    c1des = "Veglia mi ha detto di incontrarlo in questo residence presumibilmente infestata...";
    c2des = "Ancora nessun segno di Veglia, ha fatto rompere in casa si spera abbandonata?";
    c3des = "L'ufficiale di polizia Sui indaga un'isola chiusa a causa di un crimine orribile";
    c4des = "Inserisci mente sandbox multiplayer del Sui di condividere paure e scoprire indizi del passato.";
    complete123 = "Complete chapter 1, 2 and 3 first.";
    csoon = "presto ...";
    }
    
}
}

/*
 * Shows the end-of-chapter results screen, saves the chapter's best values and adds this run's
 * score to the overall total. Start picks the language strings, clamps the timer, computes the
 * run's score into totalScoreTemp, saves through saveGame and, after a one-second wait, sets
 * showGUI so OnGUI begins drawing. OnGUI draws the page chosen by currentPage and turns on stars
 * from the saved best chapter score, which saveGame has already updated by the time anything is
 * drawn. The other data comes from the static fields of staticC.
 */
using System.Collections;
using UnityEngine;

public class ChapterFinish : MonoBehaviour{
public GUISkin customSkin;
public GUISkin customSkinHighlighted;
/// <summary>
/// Layout coordinates assume a 480x320 screen and are multiplied by these factors, so a 960x640
/// screen gives 2.0 on both axes and a 22 font becomes 44.
/// </summary>
private float widthScale { get { return Screen.width / 480.0f; } } 
private float heightScale { get { return Screen.height / 320.0f; } }
/// <summary>
/// Stays false until Start finishes its one-second wait, so OnGUI draws nothing before then.
/// </summary>
private bool showGUI = false;

private string chapter1 = "";
private string chapter2 = "";
private string chapter3 = "";

private string completed = "";
private string time = "";
private string bonus = "";
private string events = "";
private string score = "";

public GameObject star1;
public GameObject star2;
public GameObject star3;

/// <summary>
/// Must be "c1", "c2" or "c3" for a page to be drawn and for a chapter's best values to be saved;
/// any other value still adds to the overall score.
/// </summary>
public string currentPage = "c1";
private float totalScoreTemp;


public IEnumerator Start () {
    Screen.lockCursor = false;
    staticC.canLock = false;
    
    customSkin.label.fontSize = (int)(22*heightScale);
    
    selectLanguage();
    
    // The timer is clamped before the score uses it, so a timer above 999 counts at most 999/10
    // towards the score.
    if (staticC.timer > 999){staticC.timer = 999;}
    
    // For example, timer 500, bonus 40 and 10 events give 50 + 20 + 110 = 180.
    totalScoreTemp = (staticC.timer/10) + (staticC.bonusPoints/2) + (staticC.eventCounter * 11);
    if (totalScoreTemp > 999){totalScoreTemp = 999;}
    
    // Runs before showGUI is set, so the star checks in OnGUI already see this run's score if it
    // became the new best.
    saveGame();
    
    yield return new WaitForSeconds(1);
    showGUI = true;
    }

public void OnGUI () {
if (showGUI){

    GUI.skin = customSkin;
   
    if (currentPage == "c1"){
    
    // The skin is shared and its font size is changed within each page, so each label group sets
    // its own size.
    customSkin.label.fontSize = (int)(22*heightScale);
    GUI.Label(new Rect(100*widthScale,55*heightScale,200*widthScale,35*heightScale ),chapter1);
    GUI.Label(new Rect(100*widthScale,85*heightScale,200*widthScale,35*heightScale ),completed+"!");
    
    customSkin.label.fontSize = (int)(18*heightScale);
    GUI.Label(new Rect(95*widthScale,125*heightScale,220*widthScale,35*heightScale ),events+": "+staticC.eventCounter+"/16");
    
    GUI.Label(new Rect(105*widthScale,155*heightScale,200*widthScale,35*heightScale ),time+": "+staticC.timer);
    GUI.Label(new Rect(105*widthScale,185*heightScale,200*widthScale,35*heightScale ),bonus+": "+staticC.bonusPoints);
    customSkin.label.fontSize = (int)(22*heightScale);
    GUI.Label(new Rect(105*widthScale,230*heightScale,200*widthScale,35*heightScale ),score+": "+totalScoreTemp.ToString("F0"));
        
                    // Stars are only ever switched on here, and they follow the stored best score,
                    // which may come from an earlier run rather than this one.
                    if (staticC.totalScoreChapter1 > 0)      {star1.gameObject.SetActive(true);}
        if (staticC.totalScoreChapter1 > 210)    {star2.gameObject.SetActive(true);}
        if (staticC.totalScoreChapter1 > 277 && staticC.eventCounterChapter1 >= 16) {star3.gameObject.SetActive(true);}
        
        }
    
    if (currentPage == "c2"){
    
    customSkin.label.fontSize = (int)(22*heightScale);
    GUI.Label(new Rect(100*widthScale,55*heightScale,200*widthScale,35*heightScale ),chapter2);
    GUI.Label(new Rect(100*widthScale,85*heightScale,200*widthScale,35*heightScale ),completed+"!");
    
    customSkin.label.fontSize = (int)(18*heightScale);
    GUI.Label(new Rect(95*widthScale,125*heightScale,220*widthScale,35*heightScale ),events+": "+staticC.eventCounter+"/16");
    
    GUI.Label(new Rect(105*widthScale,155*heightScale,200*widthScale,35*heightScale ),time+": "+staticC.timer.ToString("F0"));
    GUI.Label(new Rect(105*widthScale,185*heightScale,200*widthScale,35*heightScale ),bonus+": "+staticC.bonusPoints);
    customSkin.label.fontSize = (int)(22*heightScale);
    GUI.Label(new Rect(105*widthScale,230*heightScale,200*widthScale,35*heightScale ),score+": "+totalScoreTemp.ToString("F0"));
    
        if (staticC.totalScoreChapter2 > 0)      {star1.gameObject.SetActive(true);}
        if (staticC.totalScoreChapter2 > 190)    {star2.gameObject.SetActive(true);}
        if (staticC.totalScoreChapter2 > 270 && staticC.eventCounterChapter2 >= 16) {star3.gameObject.SetActive(true);}
    
        }
    
    if (currentPage == "c3"){
    customSkin.label.fontSize = (int)(22*heightScale);
    GUI.Label(new Rect(100*widthScale,55*heightScale,200*widthScale,35*heightScale ),chapter3);
    GUI.Label(new Rect(100*widthScale,85*heightScale,200*widthScale,35*heightScale ),completed+"!");
    
    customSkin.label.fontSize = (int)(18*heightScale);
    // Chapter 3 counts events out of 20, and its third star needs all 20.
    GUI.Label(new Rect(95*widthScale,125*heightScale,220*widthScale,35*heightScale ),events+": "+staticC.eventCounter+"/20");
    
    GUI.Label(new Rect(105*widthScale,155*heightScale,200*widthScale,35*heightScale ),time+": "+staticC.timer.ToString("F0"));
    GUI.Label(new Rect(105*widthScale,185*heightScale,200*widthScale,35*heightScale ),bonus+": "+staticC.bonusPoints);
    customSkin.label.fontSize = (int)(22*heightScale);
    GUI.Label(new Rect(105*widthScale,230*heightScale,200*widthScale,35*heightScale ),score+": "+totalScoreTemp.ToString("F0"));
        
                if (staticC.totalScoreChapter3 > 0)      {star1.gameObject.SetActive(true);}
       if (staticC.totalScoreChapter3 > 222)    {star2.gameObject.SetActive(true);}
        if (staticC.totalScoreChapter3 > 333 && staticC.eventCounterChapter3 >= 20) {star3.gameObject.SetActive(true);}       
        }
        
        }
    }
    
    /// <summary>
    /// Fills the label words for the language code in staticC.language. With an unknown code the
    /// strings stay empty, and labels show only ": " followed by the value.
    /// </summary>
    public void selectLanguage () {
    if (staticC.language == "uk"){
    events = "Events";
    score = "Score";
    chapter1 = "Chapter 1";
    chapter2 = "Chapter 2";
    chapter3 = "Chapter 3"; 
    time = "Time";
    bonus = "Bonus";
    completed = "Completed";
    }
    
    if (staticC.language == "jp"){
    events = "イベント";
    score = "スコア";
    chapter1 = "第1章";
    chapter2 = "第2章";
    chapter3 = "第3章"; 
    time = "時間";
    bonus = "ボーナス";
    completed = "コンプリート";
    }
    
    if (staticC.language == "gr"){
    events = "Ereignisse";
    score = "Punkte";
    chapter1 = "Kapitel 1";
    chapter2 = "Kapitel 2";
    chapter3 = "Kapitel 3"; 
    time = "Zeit";
    bonus = "Bonus";
    completed = "Abschluss";
    }    
    
    if (staticC.language == "fr"){
    events = "événements";
    score = "Score";
    chapter1 = "chapitre 1";
    chapter2 = "chapitre 2";
    chapter3 = "chapitre 3"; 
    time = "temps";
    bonus = "prime";
    completed = "terminé";
    }    
    
    if (staticC.language == "it"){
    events = "eventi";
    score = "punteggio";
    chapter1 = "Capitolo 1";
    chapter2 = "Capitolo 2";
    chapter3 = "Capitolo 3"; 
    time = "tempo";
    bonus = "indennità";
    completed = "completato";
    }
    
}

    
    /// <summary>
    /// Keeps a per-chapter best: the score is replaced when the new value is greater than or equal
    /// to the stored one. The cast to int drops any fraction. The best event count is tracked
    /// separately, so the two stored bests can come from different runs.
    /// </summary>
    public void saveGame () {
        if (currentPage == "c1"){if (totalScoreTemp >= staticC.totalScoreChapter1)     {staticC.totalScoreChapter1 = (int)totalScoreTemp;     PlayerPrefs.SetInt("TOTALCHAPTER1",staticC.totalScoreChapter1);}
        if (staticC.eventCounter >= staticC.eventCounterChapter1)     {staticC.eventCounterChapter1 = staticC.eventCounter;     PlayerPrefs.SetInt("EVENTSCHAPTER1",staticC.eventCounterChapter1);}
        }
        
        if (currentPage == "c2"){if (totalScoreTemp >= staticC.totalScoreChapter2)     {staticC.totalScoreChapter2 = (int)totalScoreTemp;     PlayerPrefs.SetInt("TOTALCHAPTER2",staticC.totalScoreChapter2);}
        if (staticC.eventCounter >= staticC.eventCounterChapter2)     {staticC.eventCounterChapter2 = staticC.eventCounter;     PlayerPrefs.SetInt("EVENTSCHAPTER2",staticC.eventCounterChapter2);}
        }
        
        if (currentPage == "c3"){if (totalScoreTemp >= staticC.totalScoreChapter3)     {staticC.totalScoreChapter3 = (int)totalScoreTemp;     PlayerPrefs.SetInt("TOTALCHAPTER3",staticC.totalScoreChapter3);}
        if (staticC.eventCounter >= staticC.eventCounterChapter3)     {staticC.eventCounterChapter3 = staticC.eventCounter;     PlayerPrefs.SetInt("EVENTSCHAPTER3",staticC.eventCounterChapter3);}
        }
        
        PlayerPrefs.SetInt("PHOTOSTAKEN",staticC.photosTaken);
        
        // Each call adds this run's score to the running total, so replaying a chapter keeps
        // raising the overall score.
        staticC.overallScore = (int)(totalScoreTemp + staticC.overallScore);
        PlayerPrefs.SetInt("OVERALLSCORE",staticC.overallScore);
        // Writes the PlayerPrefs values set above to disk.
        PlayerPrefs.Save();
    }
}

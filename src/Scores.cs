/*
 * Draws a high score screen with four chapter tabs, a name field, the player's score for the
 * selected chapter, a submit button and a scrolling list of scores sent back by a remote script.
 * Start loads the saved name, localises the text, caps the chapter totals and starts the first
 * fetch. OnGUI then runs the screen: a tab click starts GetScore for that chapter, and Submit
 * filters the name with checkWords and starts PostScore, which calls GetScore again once the
 * server replies "done". The coroutines and OnGUI share currentPage with its chapter number, the
 * cached list text Score1-4 with their gotScore flags, and the status string. Any non-empty status
 * hides the submit button, and wait() ignores further clicks for 0.3 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

 
 [System.Serializable]
 public class Scores:MonoBehaviour {
         	/// <summary>
         	/// The layout is written for a 480x320 reference screen. On a 960 pixel wide screen
         	/// widthScale is 2, so every x position and width in OnGUI is doubled.
         	/// </summary>
         	private float  widthScale { get { return Screen.width / 480f; } }
	private float  heightScale { get { return Screen.height / 320f; } }

        /// <summary>
        /// Used for unselected tabs and every other control. Start changes its font sizes, and
        /// those changes apply to the skin asset itself.
        /// </summary>
        public GUISkin  customSkin;
        /// <summary>
        /// Used only to draw the chapter tab that matches currentPage.
        /// </summary>
        public GUISkin  customSkinHighlighted;
        private Vector2  scrollViewVector = Vector2.zero;

        
	// This is our score server URL. It will read/write/output to php file
        private int getLimitScore = 50; //max score output from server.
        /// <summary>
        /// A single endpoint serves both requests. GetScore posts "limit" and "chapter", and
        /// PostScore posts "name" plus one "chapterNscore" field.
        /// </summary>
        private string ScoreUrl = "http://www.highscores.example/highscores/ScoresDMH.php?";
        /// <summary>
        /// Takes the values "c1" to "c4". OnGUI always sets it together with the chapter number, so
        /// "c3" goes with chapter 3.
        /// </summary>
        private string currentPage = "c1";
        private string inputField = string.Empty;
        /// <summary>
        /// These localised texts stay empty until selectLanguage runs. status is compared against
        /// loading, error and recent, so they must be filled before the first request starts.
        /// </summary>
        private string recent = string.Empty;
        private string loading = string.Empty;
        private string error = string.Empty;
        private string dmh1 = string.Empty;
        private string dmh2 = string.Empty;
        private string dmh3 = string.Empty;
        private string dmh4 = string.Empty;
        private string chapter1 = string.Empty;
        private string chapter2 = string.Empty;
        private string chapter3 = string.Empty;
        private string chapter4 = string.Empty;
        private string submit = string.Empty;
        private string toolow = string.Empty;
        private string nameme = string.Empty;
        /// <summary>
        /// Passed to GUI.TextField, and also used to cut the name down to 10 characters after each
        /// pass.
        /// </summary>
        private int maxInput = 10;



         /// <summary>
         /// An empty status draws the submit button; any other value is shown in its place in the
         /// top bar. OnGUI recalculates it on every pass.
         /// </summary>
         private string status = "Loading..";//Let's use this for simple error checking.

        /// <summary>
        /// Holds the server's reply text unchanged, one field per chapter, and the scroll view
        /// shows it as a single label.
        /// </summary>
        private string Score1 = string.Empty; //String to store the High score list
        private string Score2 = string.Empty; //String to store the High score list
        private string Score3 = string.Empty; //String to store the High score list
        private string Score4 = string.Empty; //String to store the High score list

         /// <summary>
         /// Sent to the server as the "chapter" field. It must match currentPage, because the reply
         /// is stored under the page while the request is built from this number.
         /// </summary>
         private int chapter = 1;

         /// <summary>
         /// Mark a submission made during this screen's lifetime. The staticC.subCn flags are set
         /// at the same moment, so a chapter with subCn set but submittedN false shows the "recent"
         /// message instead of the submit button.
         /// </summary>
         private bool submitted1 = false;
         private bool submitted2 = false;
         private bool submitted3 = false;
         private bool submitted4 = false;

         /// <summary>
         /// Set false by wait() for 0.3 seconds. Tab and submit actions are ignored while it is
         /// false.
         /// </summary>
         private bool hasWaited = true;



         // These functions check if have score already loaded, so we don't need to reload
         // every time we go back to each chapters scores. Ask server for info once instead
         private bool gotScore1 = false;
         /// <summary>
         /// GetScore skips the request while the flag is set. PostScore and Submit clear the flags
         /// so that a list fetched before a submission is requested again.
         /// </summary>
         private bool gotScore2 = false;
         private bool gotScore3 = false;
         private bool gotScore4 = false;
         


	 /// <summary>
	 /// The skin edits come first so that the first OnGUI pass already uses the scaled fonts. For
	 /// example, a 640 pixel high screen gives heightScale 2, so skin buttons get font size 32 and
	 /// highlighted buttons 40.
	 /// </summary>
	 public virtual void Start () {
	 
		//if game is hd, resize some gui features
		customSkin.verticalScrollbarThumb.fixedWidth = 35 * heightScale;
		customSkin.verticalScrollbar.fixedWidth = 35 * heightScale;
		//reset skin size variables according to resolution
		
		staticC.playerName = PlayerPrefs.GetString ("PLAYERNAME");
                // A missing or empty saved name becomes "anonymous". The name checks in OnGUI
                // reject any name containing "anonymous", so the player must type another name
                // before the submit button appears.
                if (staticC.playerName == null || staticC.playerName == string.Empty) {
                  staticC.playerName = "anonymous";
                 }
                inputField = staticC.playerName;

                customSkin.button.fontSize = (int)(16 * heightScale);
                customSkinHighlighted.button.fontSize = (int)(20 * heightScale);
                customSkin.label.fontSize = (int)(14 * heightScale);
                customSkin.textField.fontSize = (int)(16 * heightScale);
                customSkin.customStyles[ 0].fontSize = (int)(14 * heightScale);
                // Must run before GetScore, because GetScore copies the localised loading text
                // into status.
                selectLanguage ();

                //Cap the scores shown
                if (staticC.totalScoreChapter1 > 999) {
                  // The caps are written back into staticC, so they last beyond this screen and
                  // are what gets posted. For example, a chapter 1 total of 1234 becomes 999.
                  staticC.totalScoreChapter1 = 999;
                  }
                if (staticC.totalScoreChapter2 > 999) {
                  staticC.totalScoreChapter2 = 999;
                }
                if (staticC.totalScoreChapter3 > 999) {
                  staticC.totalScoreChapter3 = 999;
                }
                // Chapter 4 has a four-digit cap instead: 12000 becomes 9999, while 9999 itself is
                // left alone.
                if (staticC.totalScoreChapter4 >= 10000) {
                  staticC.totalScoreChapter4 = 9999;
                }
                // The first fetch uses the starting values, page "c1" and chapter 1.
                StartCoroutine(GetScore());
         }
        

        /// <summary>
        /// Returns at once if the current page's list is cached. Otherwise it posts the limit and
        /// chapter numbers, waits for the reply, and stores the text under the page that made the
        /// request.
        /// </summary>
        public virtual IEnumerator GetScore() {
            if ( (currentPage == "c1" && gotScore1 == true) || (currentPage == "c2" && gotScore2 == true) || (currentPage == "c3" && gotScore3 == true) || (currentPage == "c4" && gotScore4 == true)) {
                //No request, we have score on that page already! Clear an old loading or error message.
                status = string.Empty;
            } else {
             //we don't have the score info, so lets ask for it.
             string page = currentPage;
             // From here until the reply arrives, OnGUI sees the loading text in status, keeps it,
             // and hides the submit button.
             status = loading;
             WWWForm form = new WWWForm();
             form.AddField("limit", getLimitScore);
             form.AddField("chapter", chapter);
             // Passing a WWWForm makes this a POST request. The yield hands control back to Unity
             // until the download finishes.
             WWW www = new WWW(ScoreUrl, form);
             yield return www;
             // On failure gotScore stays false, so the next visit to the tab tries again.
             if (!string.IsNullOrEmpty(www.error)) {
               status = error;
             } else {
                       //Display results, under the page that asked for them
                       status = string.Empty;
                       // page was copied before the yield. If the player asks for c1 and switches
                       // to c2 before the reply arrives, the text still goes into Score1 and c2
                       // keeps its own state.
                       if (page == "c1") {
                       Score1 = www.text;
                       gotScore1 = true;
                       } else if (page == "c2") {
                       Score2 = www.text;
                       gotScore2 = true;
                       } else if (page == "c3") {
                       Score3 = www.text;
                       gotScore3 = true;
                       }else if (page == "c4") {
                       Score4 = www.text;
                       gotScore4 = true;
                       }
              }

            }
        }

        /// <summary>
        /// StartCoroutine runs this up to the yield straight away, so hasWaited is already false
        /// when the calling OnGUI code returns.
        /// </summary>
        public virtual IEnumerator wait() {
            hasWaited = false;
            yield return new WaitForSeconds(0.3f);
            hasWaited = true;
        }


         /// <summary>
         /// Posts the name and the current chapter's total, and clears that chapter's cache flag
         /// first so the list is fetched again afterwards.
         /// </summary>
         public virtual IEnumerator PostScore() {//Sends the record the our high score list
             status = loading;

             // status: Loading...
             // Create a form object for posting high scores
             WWWForm form = new WWWForm(); //here you create a new form connection
             // Add the player name

             form.AddField("name", staticC.playerName);
             // Only the selected chapter's score is sent, and the field name tells the server
             // which chapter it is for.
             if (currentPage == "c1") {
              form.AddField("chapter1score", staticC.totalScoreChapter1);
              gotScore1 = false;
             }else if (currentPage == "c2") {
              form.AddField("chapter2score", staticC.totalScoreChapter2);
              gotScore2 = false;
             }else if (currentPage == "c3") {
              form.AddField("chapter3score", staticC.totalScoreChapter3);
              gotScore3 = false;
             }else if (currentPage == "c4") {
              form.AddField("chapter4score", staticC.totalScoreChapter4);
              gotScore4 = false;
             }

             // Submit the player's name and score to the PHP script
             WWW www = new WWW(ScoreUrl,form); //post the information to the file
             yield return www;
             // The reply must be exactly "done". Any other text, including an empty reply from a
             // failed connection, sets the error message.
             if (www.text == "done") {
                     status = string.Empty;
                     // This fetch follows a success, so the updated list replaces the cached one
                     // for this page.
                     StartCoroutine(GetScore());
             }
             else{
                     status = error;
             }
        }

         /// <summary>
         /// Unity may call this several times per frame. Each pass draws the tabs, then the name
         /// field and score box, then either the submit button or the status, then recalculates
         /// status, then draws the list. Because status is recalculated after the button, the
         /// button's visibility uses the status from the previous pass.
         /// </summary>
         public virtual void OnGUI () {
                 // Every tab has two branches that differ only in skin, so the selected chapter is
                 // drawn with the highlighted skin. The number keys 1 to 4 work only while no
                 // control has keyboard focus, so digits typed into the name field do not switch
                 // tabs.
                 if (currentPage == "c1") {
                 GUI.skin = customSkinHighlighted;
                 if (GUI.Button(new Rect(5*widthScale,95*heightScale,130*widthScale, 40*heightScale), chapter1) || (GUIUtility.keyboardControl == 0 && Input.GetKeyDown(KeyCode.Alpha1))) {
                         // GetKeyDown stays true for the whole frame, across every OnGUI pass.
                         // Clearing hasWaited on the first pass stops the same key press from
                         // acting twice.
                         if (hasWaited) {
                           // Scrolls the new list back to the top.
                           scrollViewVector.y = 0;
                           audio.Play();
                           currentPage = "c1";
                           chapter = 1;
                           StartCoroutine(GetScore());

                           // Switching tabs also saves whatever is in the name field to
                           // PlayerPrefs, even if that name would be rejected for submission.
                           staticC.playerName = inputField;
                           PlayerPrefs.SetString ("PLAYERNAME", staticC.playerName);
                           StartCoroutine( wait());
                         }
                 }
                 } else {
                 GUI.skin = customSkin;
                 if (GUI.Button(new Rect(5*widthScale,95*heightScale,130*widthScale, 40*heightScale), chapter1) || (GUIUtility.keyboardControl == 0 && Input.GetKeyDown(KeyCode.Alpha1))) {
                        if (hasWaited) {
                          scrollViewVector.y = 0;
                          audio.Play();
                          currentPage = "c1";
                          chapter = 1;
                          StartCoroutine(GetScore());

                          staticC.playerName = inputField;
                          PlayerPrefs.SetString ("PLAYERNAME", staticC.playerName);
                          StartCoroutine( wait());
                        }
                 }
                 }


                 // The tabs are stacked 45 reference pixels apart, at y = 95, 140, 185 and 230.
                 if (currentPage == "c2") {
                 GUI.skin = customSkinHighlighted;
                 if (GUI.Button(new Rect(5*widthScale,140*heightScale,130*widthScale, 40*heightScale), chapter2) || (GUIUtility.keyboardControl == 0 && Input.GetKeyDown(KeyCode.Alpha2))) {
                        if (hasWaited) {
                          scrollViewVector.y = 0;
                          audio.Play();
                          currentPage = "c2";
                          chapter = 2;
                          StartCoroutine(GetScore());
                          staticC.playerName = inputField;
                          PlayerPrefs.SetString ("PLAYERNAME", staticC.playerName);
                          StartCoroutine( wait());
                        }
                 }
                 } else {
                 GUI.skin = customSkin;
                 if (GUI.Button(new Rect(5*widthScale,140*heightScale,130*widthScale, 40*heightScale), chapter2) || (GUIUtility.keyboardControl == 0 && Input.GetKeyDown(KeyCode.Alpha2))) {
                        if (hasWaited) {
                          scrollViewVector.y = 0;
                          audio.Play();
                          currentPage = "c2";
                          chapter = 2;
                          StartCoroutine(GetScore());
                          staticC.playerName = inputField;
                          PlayerPrefs.SetString ("PLAYERNAME", staticC.playerName);
                          StartCoroutine( wait());
                        }
                 }
                 }


                 if (currentPage == "c3") {
                 GUI.skin = customSkinHighlighted;
                 if (GUI.Button(new Rect(5*widthScale,185*heightScale,130*widthScale, 40*heightScale), chapter3) || (GUIUtility.keyboardControl == 0 && Input.GetKeyDown(KeyCode.Alpha3))) {
                        if (hasWaited) {
                          scrollViewVector.y = 0;
                          audio.Play();
                          currentPage = "c3";
                          chapter = 3;
                          StartCoroutine(GetScore());
                          staticC.playerName = inputField;
                          PlayerPrefs.SetString ("PLAYERNAME", staticC.playerName);
                          StartCoroutine( wait());
                        }
                 }
                 } else {
                 GUI.skin = customSkin;
                 if (GUI.Button(new Rect(5*widthScale,185*heightScale,130*widthScale, 40*heightScale), chapter3) || (GUIUtility.keyboardControl == 0 && Input.GetKeyDown(KeyCode.Alpha3))) {
                        if (hasWaited) {
                          scrollViewVector.y = 0;
                          audio.Play();
                          currentPage = "c3";
                          chapter = 3;
                          StartCoroutine(GetScore());
                          staticC.playerName = inputField;
                          PlayerPrefs.SetString ("PLAYERNAME", staticC.playerName);
                          StartCoroutine( wait());
                        }
                 }
                 }

                 if (currentPage == "c4") {
                 GUI.skin = customSkinHighlighted;
                 if (GUI.Button(new Rect(5*widthScale,230*heightScale,130*widthScale, 40*heightScale), chapter4) || (GUIUtility.keyboardControl == 0 && Input.GetKeyDown(KeyCode.Alpha4))) {
                        if (hasWaited) {
                          scrollViewVector.y = 0;
                          audio.Play();
                          currentPage = "c4";
                          chapter = 4;
                          StartCoroutine(GetScore());
                          staticC.playerName = inputField;
                          PlayerPrefs.SetString ("PLAYERNAME", staticC.playerName);
                          StartCoroutine( wait());
                        }
                 }
                 } else {
                 GUI.skin = customSkin;
                 if (GUI.Button(new Rect(5*widthScale,230*heightScale,130*widthScale, 40*heightScale), chapter4) || (GUIUtility.keyboardControl == 0 && Input.GetKeyDown(KeyCode.Alpha4))) {
                        if (hasWaited) {
                          scrollViewVector.y = 0;
                          audio.Play();
                          currentPage = "c4";
                          chapter = 4;
                          StartCoroutine(GetScore());
                          staticC.playerName = inputField;
                          PlayerPrefs.SetString ("PLAYERNAME", staticC.playerName);
                          StartCoroutine( wait());
                        }
                 }
                 }


		GUI.skin = customSkin;
                // The maxInput argument stops the field from taking more than 10 characters of
                // typing.
                inputField = GUI.TextField(new Rect(45*widthScale,50*heightScale,200*widthScale,35*heightScale),inputField, maxInput);
                if (currentPage == "c1") {
                  // A button is used only to display the chapter total in a box; its click result
                  // is ignored.
                  GUI.Button(new Rect(250*widthScale,50*heightScale,100*widthScale,35*heightScale), string.Empty + staticC.totalScoreChapter1);
                }
                if (currentPage == "c2") {
                  GUI.Button(new Rect(250*widthScale,50*heightScale,100*widthScale,35*heightScale), string.Empty + staticC.totalScoreChapter2);
                }
                if (currentPage == "c3") {
                  GUI.Button(new Rect(250*widthScale,50*heightScale,100*widthScale,35*heightScale), string.Empty + staticC.totalScoreChapter3);
                }
                if (currentPage == "c4") {
                  GUI.Button(new Rect(250*widthScale,50*heightScale,100*widthScale,35*heightScale), string.Empty + staticC.totalScoreChapter4);
                }



                //Don't allow to send name with no chars in it
                 if (status == string.Empty) {
                   // Submit can be triggered by the button, by joystick button 0 even while the
                   // name field has focus, or by E when nothing has focus.
                   if (GUI.Button(new Rect(360*widthScale,50*heightScale,110*widthScale,35*heightScale), submit) || Input.GetKeyDown(KeyCode.JoystickButton0) || (GUIUtility.keyboardControl == 0 && Input.GetKeyDown(KeyCode.E))){
                    if (hasWaited) {

                      // Clears the cached lists for chapters 1 to 3, so they are fetched again the
                      // next time those tabs are opened.
                      gotScore1 = false;
                      gotScore2 = false;
                      gotScore3 = false;
                          // Filtering happens before the name is copied into staticC, so both
                          // PlayerPrefs and the server get the filtered name.
                          checkWords();
                          audio.Play();

                          staticC.playerName = inputField;
                          PlayerPrefs.SetString ("PLAYERNAME", staticC.playerName);
                          // PostScore runs up to its first yield right here and sets status to the
                          // loading text. The status checks further down then leave that message
                          // in place until the request ends.
                          StartCoroutine(PostScore());
                          // Both flags are set: subCn records the submission in staticC, and
                          // submittedN gives the "^_^" status for this tab while the screen stays
                          // open.
                          if (currentPage == "c1") {
                            staticC.subC1 = true;
                            submitted1 = true;

                          } else if(currentPage == "c2") {
                            staticC.subC2 = true;
                            submitted2 = true;
                          } else if (currentPage == "c3") {
                            staticC.subC3 = true;
                            submitted3 = true;
                          } else if (currentPage == "c4") {
                            staticC.subC4 = true;
                            submitted4 = true;
                          }

                          StartCoroutine( wait());
                    }
                   }
                 } else {
                         // The status takes the place of the submit button and is drawn as a wide
                         // bar across the top of the screen.
                         GUI.Button(new Rect(90*widthScale,5*heightScale,390*widthScale, 35*heightScale), status);
                 }


	
                //Dont allow to have more than a certain char
                if (inputField.Length > maxInput) {
                   // Cuts the name down to maxInput characters if it is longer.
                   inputField = inputField.Substring( 0, maxInput);
                }
                //only let the user submit scores bigger than or equal to 150 DMH points
                if (status == loading || status == error) {
                //Do nothing, the loading or error message stays until the request ends
                } else if (staticC.subC1 == true && currentPage == "c1" && submitted1 == false) {
                // The checks below run in priority order, and the first match sets status. A
                // pending request or error is left alone. Next comes the "recent" message for an
                // earlier submission, then "^_^" for a submission on this screen, then the too-low
                // message, then the name message. If nothing matches, status is cleared. For
                // example, a chapter 2 total of 120 that has not been submitted gives the too-low
                // text and no submit button.
                status = recent;
                } else if (staticC.subC2 == true && currentPage == "c2" && submitted2 == false) {
                status = recent;
                } else if (staticC.subC3 == true && currentPage == "c3" && submitted3 == false) {
                status = recent;
                } else if (staticC.subC4 == true && currentPage == "c4" && submitted4 == false) {
                status = recent;
                } else if (currentPage == "c1" && submitted1 == true) {
                status = "^_^";
                } else if (currentPage == "c2" && submitted2 == true) {
                status = "^_^";
                } else if (currentPage == "c3" && submitted3 == true) {
                status = "^_^";
                } else if (currentPage == "c4" && submitted4 == true) {
                status = "^_^";
                }

                else if (staticC.totalScoreChapter1 < 150 && currentPage == "c1") {
                // Chapters 1 to 3 need at least 150 points, but chapter 4 needs only 50, so a
                // chapter 4 total of 60 can still be submitted.
                status = toolow;
                } else if (staticC.totalScoreChapter2 < 150 && currentPage == "c2") {
                status = toolow;
                } else if (staticC.totalScoreChapter3 < 150 && currentPage == "c3") {
                status = toolow;
                } else if (staticC.totalScoreChapter4 < 50 && currentPage == "c4") {
                status = toolow;
                } else if (inputField.Length < 2 || inputField.Length > 12  || inputField.Contains("   ") || inputField.Contains("name") || inputField.Contains("anonymous") || inputField.Contains("\n") || inputField == "nam") {
                // checkWords runs on every pass while the name is rejected, so typed capitals turn
                // lowercase at once. For example, a single typed "Q" shows as "q".
                status = nameme;
                
			//double check words to filter out bad ones
			checkWords();
                }
		else {
                // An empty status makes the submit button appear on the next pass.
                status = string.Empty;
                }


                // The content area is 900 scaled units tall, shown through a 215-unit window, so
                // long replies scroll vertically.
                scrollViewVector = GUI.BeginScrollView (new Rect(145*widthScale,100*heightScale,330*widthScale,215*heightScale), scrollViewVector, new Rect(145*widthScale,100*heightScale,281*widthScale,900*heightScale)); //scrollable area new using function
                if (currentPage == "c1"){
                // "Scores" names a custom style, looked up in GUI.skin, which is customSkin at
                // this point.
                GUI.Label(new Rect(145*widthScale,100*heightScale,280*widthScale,900*heightScale), Score1 , "Scores");
                } else if (currentPage == "c2") {
                GUI.Label(new Rect(145*widthScale,100*heightScale,280*widthScale,900*heightScale), Score2 , "Scores");
                } else if (currentPage == "c3") {
                GUI.Label(new Rect(145*widthScale,100*heightScale,280*widthScale,900*heightScale), Score3 , "Scores");
                } else if (currentPage == "c4") {
                GUI.Label(new Rect(145*widthScale,100*heightScale,280*widthScale,900*heightScale), Score4 , "Scores");
                }
	

                GUI.EndScrollView (); //if this is NOT called after closing scrollbar, other gui elements will not show
         }

        /// <summary>
        /// First turns ASCII capitals into lowercase letters, then applies a fixed list of
        /// replacements to inputField in order. Each step sees the output of the step before it, so
        /// the lowercase patterns below match whatever case was typed. Replace works left to right
        /// without overlaps. Letters outside A to Z are not changed.
        /// </summary>
        public virtual void checkWords () {
		inputField = inputField.Replace("A", "a");
		inputField = inputField.Replace("B", "b");
		inputField = inputField.Replace("C", "c");
		inputField = inputField.Replace("D", "d");
		inputField = inputField.Replace("E", "e");
		inputField = inputField.Replace("F", "f");
		inputField = inputField.Replace("G", "g");
		inputField = inputField.Replace("H", "h");
		inputField = inputField.Replace("I", "i");
		inputField = inputField.Replace("J", "j");
		inputField = inputField.Replace("K", "k");
		inputField = inputField.Replace("L", "l");
		inputField = inputField.Replace("M", "m");
		inputField = inputField.Replace("N", "n");
		inputField = inputField.Replace("O", "o");
		inputField = inputField.Replace("P", "p");
		inputField = inputField.Replace("Q", "q");
		inputField = inputField.Replace("R", "r");
		inputField = inputField.Replace("S", "s");
		inputField = inputField.Replace("T", "t");
		inputField = inputField.Replace("U", "u");
		inputField = inputField.Replace("V", "v");
		inputField = inputField.Replace("W", "w");
		inputField = inputField.Replace("X", "x");
		inputField = inputField.Replace("Y", "y");
		inputField = inputField.Replace("Z", "z");

		// Swaps each listed offensive word, wherever it appears, for a harmless word, including
		// inside longer words.
		inputField = inputField.Replace("penis", "pasta");
		inputField = inputField.Replace("vagina", "oreo");
		inputField = inputField.Replace("asshole", "bottom");
		inputField = inputField.Replace("fuck", "love");
		inputField = inputField.Replace("bitch", "bunny");
		inputField = inputField.Replace("shit", "poo");
		inputField = inputField.Replace("cock", "cake");
		inputField = inputField.Replace("twat", "fish");
		inputField = inputField.Replace("slut", "stig");
		inputField = inputField.Replace("dick", "sock");
		inputField = inputField.Replace("cunt", "nice");
		inputField = inputField.Replace("nigga", "bro");
		inputField = inputField.Replace("nigger", "pony");
		inputField = inputField.Replace("pussy", "kitty");
		inputField = inputField.Replace("bastard", "sausage");
		inputField = inputField.Replace("fag", "pug");
		inputField = inputField.Replace("gay", "joy");
		// Slashes, backslashes and curly braces each become "*".
		inputField = inputField.Replace("/", "*");
		inputField = inputField.Replace("{", "*");
		inputField = inputField.Replace("}", "*");
		inputField = inputField.Replace("\\", "*");
		inputField = inputField.Replace("sex", "ham");

		// These patterns catch spaced-out spellings. They only match when the spaces fall exactly
		// where the pattern has them.
		inputField = inputField.Replace("s h i t", "butter");
		inputField = inputField.Replace("b i t c h", "bacon");
		inputField = inputField.Replace("f u c k", "potato");

		// The trailing space means this pattern only matches when a space follows.
		inputField = inputField.Replace("fk ", "lol");
		inputField = inputField.Replace("fuk", "eat");
		inputField = inputField.Replace("fck", "pea");

		inputField = inputField.Replace("whore", "party");
		inputField = inputField.Replace("c u n t", "alien");
		inputField = inputField.Replace("negro", "calm");
		inputField = inputField.Replace("niga", "wind");
		inputField = inputField.Replace(" weed", "mud");
		inputField = inputField.Replace("sperm", "flower");
		inputField = inputField.Replace("bich", "ball");
		inputField = inputField.Replace("slag", "sun");
		// Patterns with spaces at one or both ends only match where those spaces are actually
		// present in the name.
		inputField = inputField.Replace(" ass ", "cool");

		inputField = inputField.Replace("s e x", "no");
		inputField = inputField.Replace("horny", "funny");
		inputField = inputField.Replace(" porn", "radio");

		// These catch dotted and symbol spellings, such as digits or "$" standing in for letters.
		inputField = inputField.Replace("s.e.x", "no");
		inputField = inputField.Replace("s.h.i.t", "butter");
		inputField = inputField.Replace("b.i.t.c.h", "bacon");
		inputField = inputField.Replace("f.u.c.k", "potato");
		inputField = inputField.Replace("$ex", "ham");
		inputField = inputField.Replace("5ex", "ham");
		inputField = inputField.Replace("cex", "ham");
		// Runs of four collapse to one character, so "********" becomes "##".
		inputField = inputField.Replace("****", "#");
		inputField = inputField.Replace("$$$$", "€");
		inputField = inputField.Replace("%%%%", "§");

		// Shortens runs of a repeated letter: "wwwwwwww" becomes "ww".
		inputField = inputField.Replace("wwww", "w");
		inputField = inputField.Replace("mmmm", "m");
		inputField = inputField.Replace("oooo", "o");



		inputField = inputField.Replace("    ", " ");
		// "...." becomes "..", because only the first three dots form a match.
		inputField = inputField.Replace("...", ".");

		// These phrases are rewritten to fixed text. Since the name is lowercase by this point,
		// "DELETE FROM" is caught as well.
		inputField = inputField.Replace("delete from", "no hax");
		inputField = inputField.Replace("or 1", "no hax");
       	}

	//this function selects the text based on current language
	public virtual void selectLanguage () {
	// Fills every localised text for one of five language codes. For any other code the fields
	// stay empty.
	if (staticC.language == "uk") {
		recent = "Recently submitted score!";
		loading = "Loading...";
		error = "Error, check connection";
		dmh1 = "Chapter 1 Scores";
		dmh2 = "Chapter 2 Scores";
		dmh3 = "Chapter 3 Scores";
		dmh4 = "Chapter 4 Scores";
		chapter1 = "Chapter 1";
		chapter2 = "Chapter 2";
		chapter3 = "Chapter 3";
		chapter4 = "Chapter 4";
		submit = "Submit";
		toolow = "Score too low.";
		nameme = "Choose a name.";
	} else if (staticC.language == "jp") {
		recent = "最近のスコアを提出！";
		loading = "ロード中...";
		error = "エラー、接続チェック";
		dmh1 = "第1章スコア";
		dmh2 = "第2章スコア";
		dmh3 = "第3章スコア";
		dmh4 = "第4章スコア";
		chapter1 = "第1章";
		chapter2 = "第2章";
		chapter3 = "第3章";
		chapter4 = "第4章";
		submit = "提出する";
		toolow = "低すぎるスコア";
		nameme = "名前を選択してください";
	} else if (staticC.language == "gr") {
		recent = "Kürzlich eingereichten Punktzahl!";
		loading = "Spiel wird geladen...";
		error = "Fehler, Check-Verbindung";
		dmh1 = "Kapitel 1 der Ergebnisse";
		dmh2 = "Kapitel 2 der Ergebnisse";
		dmh3 = "Kapitel 3 der Ergebnisse";
		dmh4 = "Kapitel 4 der Ergebnisse";
		chapter1 = "Kapitel 1";
		chapter2 = "Kapitel 2";
		chapter3 = "Kapitel 3";
		chapter4 = "Kapitel 4";
		submit = "einreichen";
		toolow = "Ergebnis zu niedrig";
		nameme = "Wähle einen Namen.";
	} else if (staticC.language == "fr") {
		recent = "Récemment soumis score!";
		loading = "Chargement en cours...";
		error = "Erreur, Chèque connexion";
		dmh1 = "Chapitre 1 scores";
		dmh2 = "Chapitre 2 scores";
		dmh3 = "Chapitre 3 scores";
		dmh4 = "Chapitre 4 scores";
		chapter1 = "chapitre 1";
		chapter2 = "chapitre 2";
		chapter3 = "chapitre 3";
		chapter4 = "chapitre 4";
		submit = "soumettre";
		toolow = "Note trop faible";
		nameme = "Choisir un nom";
	} else if (staticC.language == "it") {
		recent = "Recentemente presentato punteggio!";
		loading = "Caricamento in corso...";
		error = "Errore, collegamento di controllo";
		dmh1 = "Capitolo 1 punteggi";
		dmh2 = "Capitolo 2 punteggi";
		dmh3 = "Capitolo 3 punteggi";
		dmh4 = "Capitolo 4 punteggi";
		chapter1 = "Capitolo 1";
		chapter2 = "Capitolo 2";
		chapter3 = "Capitolo 3";
		chapter4 = "Capitolo 4";
		submit = "presentare";
		toolow = "Punteggio troppo basso";
		nameme = "Scegli un nome";
	}
	}
        
}

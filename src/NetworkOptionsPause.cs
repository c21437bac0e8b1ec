/*
 * Draws and runs the in-game pause, options and chat overlay for a networked chapter scene, using
 * Unity's immediate-mode GUI. Start scales fonts from a 480x320 reference layout, finds the local
 * player and its camera, applies the stored graphics quality and announces the player to the
 * others. OnGUI then redraws every call and switches between the pause menu and the in-play
 * overlay through showMenu. Chat lines and emote announcements travel between peers through the
 * two RPC methods, which write into adventureText and entries and start timed coroutines that
 * clear them again. Short coroutines flip hasWaited and waited so that one press or send is acted
 * on only once.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class NetworkOptionsPause : MonoBehaviour
{
    /// <summary>
    /// Runs as a coroutine so it can wait before sending the join announcement over the network.
    /// </summary>
    public virtual IEnumerator Start()
    {
        // The scale factors map the 480x320 design grid onto the current screen. On 960x640 both
        // are 2, so the button font below becomes 14*2 = 28. On 800x480 heightScale is 1.5, so the
        // highlighted button font is 15*1.5 = 22.5, which the int cast truncates to 22.
        widthScale = Screen.width / 480.0f;
        heightScale = Screen.height / 320.0f;
        customSkin.button.fontSize = (int) (14 * heightScale);
        customSkinHighlighted.button.fontSize = (int) (15 * heightScale);
        customSkin.label.fontSize = (int) (12 * heightScale);
        // These customStyles indices must exist in customSkinM: 10 is used by the two top status
        // lines, 11 and 12 by own and others' chat entries, 17 by the chat input field, and 26 and
        // 27 by the two emote buttons in OnGUI.
        customSkinM.customStyles[10].fontSize = (int) (13 * heightScale);
        customSkinM.customStyles[11].fontSize = (int) (12 * heightScale);
        customSkinM.customStyles[12].fontSize = (int) (12 * heightScale);
        customSkinM.customStyles[17].fontSize = (int) (13 * heightScale);
        customSkinM.customStyles[17].padding.top = (int) (5 * heightScale);
        customSkinM.customStyles[26].fontSize = (int) (11 * heightScale);
        customSkinM.customStyles[27].fontSize = (int) (11 * heightScale);

        // The player lookup is repeated later in Start, including after the 1.5 second wait, so a
        // player object that appears in the scene later is still picked up.
        if (networkP == null)
        {
            findPlayer();
        }
        // Counts of 11 and above are kept; any lower count is reset to 0 each time this component
        // starts.
        if (staticC.eventCounterChapter4 < 11)
        {
            staticC.eventCounterChapter4 = 0	;
        }
        if (Network.isServer)
        {
            IsServer = true;
        }

        // selectLanguage fills every menu string for the stored language code and itself refreshes
        // the invert labels through updateyesno.
        selectLanguage();
        updateyesno();
        // Only Start turns the overlay on, so OnGUI draws nothing until this point.
        showGUI = true;
        // Shows the join line locally right away; the copy for the other peers is sent only after
        // the wait below.
        StartCoroutine(networkAT(staticC.playerName + " entered Sui's mind!"));
        if (networkP == null)
        {
            findPlayer();
        }

        // Low quality shortens the camera's far clip plane per chapter and shows the low-detail
        // object set. Level names other than the four chapters keep the camera's existing far clip
        // plane. The Graphics page in OnGUI repeats the same values when quality is changed at
        // runtime.
        if (staticC.quality == "Low")
        {
            if (cameraObj)
            {
				if(Application.loadedLevelName == "Chapter 1")
				{
					cameraObj.farClipPlane = 12;
				}
				else if(Application.loadedLevelName == "Chapter 2")
				{
					cameraObj.farClipPlane = 10;
				}
				else if(Application.loadedLevelName == "Chapter 3")
				{
					cameraObj.farClipPlane = 20;
				}
				else if(Application.loadedLevelName == "Chapter 4")
				{
					cameraObj.farClipPlane = 18;
				}
            }
            if (lowOBJ)
            {
                lowOBJ.SetActive(true);
            }
            if (highOBJ)
            {
                highOBJ.SetActive(false);
            }
        }
        else
        {
            // Medium and High share these longer distances, for example 22 in Chapter 1 against 12
            // at Low.
            if (cameraObj)
            {
				if(Application.loadedLevelName == "Chapter 1")
				{
					cameraObj.farClipPlane = 22;
				}
				else if(Application.loadedLevelName == "Chapter 2")
				{
					cameraObj.farClipPlane = 14;
				}
				else if(Application.loadedLevelName == "Chapter 3")
				{
					cameraObj.farClipPlane = 23;
				}
				else if(Application.loadedLevelName == "Chapter 4")
				{
					cameraObj.farClipPlane = 22;
				}
            }
            if (lowOBJ)
            {
                lowOBJ.SetActive(false);
            }
            if (highOBJ)
            {
                highOBJ.SetActive(true);
            }
        }

        // Rain is turned off only at Low quality; the null checks let scenes without a rain object
        // skip this step.
        if ((staticC.quality == "Low") && (rain != null))
        {
            rain.SetActive(false);
        }
        else if ((staticC.quality != "Low") && (rain != null))
        {
            rain.SetActive(true);
        }

        // After 1.5 seconds the join line goes to every other peer through the networkAT RPC; the
        // local copy was already shown above.
        yield return new WaitForSeconds(1.5f);
        networkView.RPC("networkAT", RPCMode.Others, staticC.playerName + " entered Sui's mind!");
        if (networkP == null)
        {
            findPlayer();
        }
    }

    /// <summary>
    /// Called by Unity once per GUI event, so several times per frame, which means an Input key
    /// press can be seen more than once in the same frame. adventureText needs at least two
    /// entries: slot 0 holds the chat preview line and slot 1 the latest network announcement.
    /// </summary>
    public virtual void OnGUI()
    {
        if (showGUI)
        {
            GUI.skin = customSkinM;
            GUI.Label(new Rect(50 * widthScale, 0 * heightScale, 300 * widthScale, 30 * heightScale), adventureText[0], customSkinM.customStyles[10]);
            GUI.Label(new Rect(50 * widthScale, 30 * heightScale, 300 * widthScale, 30 * heightScale), adventureText[1], customSkinM.customStyles[10]);
            // showMenu selects between the paused options menu and the in-play overlay of pause,
            // chat, emote and event buttons.
            if (showMenu)
            {
                //unpause
                GUI.skin = customSkinPauseHighlighted;
                // The button is sized by heightScale on both axes, so it stays square on any
                // aspect ratio.
                if (GUI.Button(new Rect(0 * widthScale, 0 * heightScale, 45 * heightScale, 45 * heightScale), string.Empty) || Input.GetKeyDown(KeyCode.JoystickButton7) || Input.GetKeyDown(KeyCode.P))
                {
                    // hasWaited guards against double toggling. wait() is started below and clears
                    // hasWaited before its first yield, so the same key press seen again in a
                    // later GUI event of the frame is ignored for 0.1 seconds.
                    if (hasWaited)
                    {
                        doMe();
                        // Resuming restores pauseSpeed 1 and locks the cursor again. waitPress
                        // then clears the selected page and status, so the menu reopens with no
                        // tab chosen.
                        staticC.pauseSpeed = 1;
                        showMenu = false;
                        Screen.lockCursor = true;
                        staticC.canLock = true;
                        StartCoroutine(waitPress());
                        StartCoroutine(wait());
                    }
                }
                GUI.skin = customSkin;
                //QUIT
                if (GUI.Button(new Rect(360 * widthScale, 0 * heightScale, 120 * widthScale, 40 * heightScale), exit + " X") && hasWaited)
                {
                    // Quitting saves the chapter score first and disconnects; buQuit loads the
                    // chapter selection scene one second later.
                    doMe();
                    save();
                    Network.Disconnect();
                    StartCoroutine(buQuit());
                    StartCoroutine(wait());
                }

                //CONTROLS
                if (currentPage == "Controls" || status == 1)
                    GUI.skin = customSkinHighlighted;
                else GUI.skin = customSkin;
                // A tab is drawn with the highlighted skin while it is the current page or status
                // holds its number (1 Controls, 2 Language, 3 Graphics, 4 Credits). A click only
                // sets currentPage, and the page body below is chosen from it.
                if (GUI.Button(new Rect(20 * widthScale, 50 * heightScale, 120 * widthScale, 30 * heightScale), controls))
                {
                    doMe();
                    currentPage = "Controls";
                }

                //LANGUAGE
                if (currentPage == "Language" || status == 2)
                    GUI.skin = customSkinHighlighted;
                else GUI.skin = customSkin;
                if (GUI.Button(new Rect(140 * widthScale, 50 * heightScale, 100 * widthScale, 30 * heightScale), language))
                {
                    doMe();
                    currentPage = "Language";
                }

                //GRAPHICS
                if (currentPage == "Graphics" || status == 3)
                    GUI.skin = customSkinHighlighted;
                else GUI.skin = customSkin;
                if (GUI.Button(new Rect(240 * widthScale, 50 * heightScale, 100 * widthScale, 30 * heightScale), graphics))
                {
                    doMe();
                    currentPage = "Graphics";
                }

                //CREDITS
                if (currentPage == "Credits" || status == 4)
                    GUI.skin = customSkinHighlighted;
                else GUI.skin = customSkin;
                // Unlike the other tabs, which switch on any click, Credits also needs hasWaited
                // and starts wait().
                if (GUI.Button(new Rect(340 * widthScale, 50 * heightScale, 120 * widthScale, 30 * heightScale), credits) && hasWaited)
                {
                    StartCoroutine(wait());
                    doMe();
                    currentPage = "Credits";
                }
                // The score label shows staticC.totalScoreChapter4 on every menu page; save()
                // clamps that value to 9999 on quit.
                GUI.skin = customSkin;
                //SCORE
                GUI.Label(new Rect(20 * widthScale, 285 * heightScale, 200 * widthScale, 30 * heightScale), score + ": " + staticC.totalScoreChapter4);
                if (currentPage == "Credits")
                {
                    // The label font size is set again on each draw because the Controls page
                    // enlarges the same shared label style.
                    customSkin.label.fontSize = (int) (12 * heightScale);
                    // The link button that follows also responds to E or joystick button 0. Those
                    // keys are checked only during the Repaint event, so the link opens once per
                    // frame rather than once per GUI event.
                    GUI.Label(new Rect(10 * widthScale, 75 * heightScale, 460 * widthScale, 200 * heightScale),
                              "Developer - Alex Morgan" + "\n\nGraphics contribution and DiS Sui portraits - Sam"
                              + "\nJapanese translation improvements - Kenji-T" + "\nGerman translation improvements - Lukas B\n\nWith thanks to" + "\n 'Frank Knows font' 'Orator std font' 'Chalkduster font' 'flaticon.com' 'freesfx.co.uk' 'Unity Asset Store' \n \n Website");
                    //WEBSITE BUTTON
                    if (GUI.Button(new Rect(140 * widthScale, 255 * heightScale, 220 * widthScale, 40 * heightScale), "www.gamestudio.example") || (Event.current.type == EventType.Repaint && (Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.JoystickButton0))))
                        Application.OpenURL("http://www.gamestudio.example");
                }

                if (currentPage == "Controls")
                {
                    // This size is computed from widthScale, unlike the heightScale-based sizes
                    // set in Start. Because the label style is shared, Credits resets its own
                    // size.
                    customSkin.label.fontSize = (int) (20 * widthScale);
                    GUI.Label(new Rect(10 * widthScale, 75 * heightScale, 460 * widthScale, 150 * heightScale), cont);
                    //INVERT Y
                    if (GUI.Button(new Rect(120 * widthScale, 195 * heightScale, 180 * widthScale, 35 * heightScale), iny + invertInfoy))
                    {
                        doMe();
                        // Any value other than "Yes" flips to "Yes", so an unset setting becomes
                        // "Yes" on the first click. The new value is stored under the INVERTY key,
                        // and updateyesno refreshes the button text.
                        staticC.inverty = staticC.inverty == "Yes" ? "No" : "Yes";
                        PlayerPrefs.SetString("INVERTY", staticC.inverty);
                        updateyesno();
                    }
                    //INVERT X
                    if (GUI.Button(new Rect(120 * widthScale, 240 * heightScale, 180 * widthScale, 35 * heightScale), inx + invertInfox))
                    {
                        doMe();
                        // The same toggle for the X axis, stored under INVERTX.
                        staticC.invertx = staticC.invertx == "Yes" ? "No" : "Yes";
                        PlayerPrefs.SetString("INVERTX", staticC.invertx);
                        updateyesno();
                    }
                }

                // Each flag button uses its highlighted skin (the name ending in f) while its code
                // is the active language. Clicking stores the code in staticC.language, and
                // selectLanguage rewrites every menu string immediately.
                if (currentPage == "Language")
                {
                    //UK
                    GUI.skin = staticC.language == "uk" ? customSkinukf : customSkinuk;
                    if (GUI.Button(new Rect(200 * widthScale, 70 * heightScale, 80 * heightScale, 80 * heightScale), string.Empty))
                    {
                        doMe();
                        staticC.language = "uk";
                        selectLanguage();
                    }
                    //JP
                    GUI.skin = staticC.language == "jp" ? customSkinjpf : customSkinjp;
                    if (GUI.Button(new Rect(200 * widthScale, 140 * heightScale, 80 * heightScale, 80 * heightScale), string.Empty))
                    {
                        doMe();
                        staticC.language = "jp";
                        selectLanguage();
                    }
                    //GR
                    GUI.skin = staticC.language == "gr" ? customSkingrf : customSkingr;
                    if (GUI.Button(new Rect(200 * widthScale, 210 * heightScale, 80 * heightScale, 80 * heightScale), string.Empty))
                    {
                        doMe();
                        staticC.language = "gr";
                        selectLanguage();
                    }
                    //FR
                    GUI.skin = staticC.language == "fr" ? customSkinfrf : customSkinfr;
                    if (GUI.Button(new Rect(110 * widthScale, 140 * heightScale, 80 * heightScale, 80 * heightScale), string.Empty))
                    {
                        doMe();
                        staticC.language = "fr";
                        selectLanguage();
                    }
                    //IT
                    GUI.skin = staticC.language == "it" ? customSkinitf : customSkinit;
                    if (GUI.Button(new Rect(290 * widthScale, 140 * heightScale, 80 * heightScale, 80 * heightScale), string.Empty))
                    {
                        doMe();
                        staticC.language = "it";
                        selectLanguage();
                    }
                }

                if (currentPage == "Graphics")
                {
                    //LOW: the far clip planes Start gives Low
                    GUI.skin = staticC.quality == "Low" ? customSkinHighlighted : customSkin;
                    if (GUI.Button(new Rect(80 * widthScale, 120 * heightScale, 90 * widthScale, 45 * heightScale), low))
                    {
                        doMe();
                        staticC.quality = "Low";
                        // The false argument switches the quality level without applying the
                        // expensive changes; Medium and High below pass true.
                        QualitySettings.SetQualityLevel(0, false);
                        lowOBJ.SetActive(true);
                        highOBJ.SetActive(false);
                        if (Application.loadedLevelName == "Chapter 1")
                            cameraObj.farClipPlane = 12;
                        else if (Application.loadedLevelName == "Chapter 2")
                            cameraObj.farClipPlane = 10;
                        else if (Application.loadedLevelName == "Chapter 3")
                            cameraObj.farClipPlane = 20;
                        else if (Application.loadedLevelName == "Chapter 4")
                            cameraObj.farClipPlane = 18;
                        if (rain != null)
                            rain.SetActive(false);
                    }
                    //MEDIUM and HIGH: the far clip planes Start gives the rest
                    GUI.skin = staticC.quality == "Medium" ? customSkinHighlighted : customSkin;
                    // Medium's click is read first, and both buttons are drawn on every call, so
                    // one handler serves both. Clicking Medium gives quality "Medium" and level 1;
                    // clicking High gives "High" and level 2.
                    bool pickMedium = GUI.Button(new Rect(190 * widthScale, 120 * heightScale, 90 * widthScale, 45 * heightScale), medium);
                    GUI.skin = staticC.quality == "High" ? customSkinHighlighted : customSkin;
                    if (GUI.Button(new Rect(300 * widthScale, 120 * heightScale, 90 * widthScale, 45 * heightScale), high) || pickMedium)
                    {
                        doMe();
                        staticC.quality = pickMedium ? "Medium" : "High";
                        QualitySettings.SetQualityLevel(pickMedium ? 1 : 2, true);
                        lowOBJ.SetActive(false);
                        highOBJ.SetActive(true);
                        if (Application.loadedLevelName == "Chapter 1")
                            cameraObj.farClipPlane = 22;
                        else if (Application.loadedLevelName == "Chapter 2")
                            cameraObj.farClipPlane = 14;
                        else if (Application.loadedLevelName == "Chapter 3")
                            cameraObj.farClipPlane = 23;
                        else if (Application.loadedLevelName == "Chapter 4")
                            cameraObj.farClipPlane = 22;
                        if (rain != null)
                            rain.SetActive(true);
                    }
                }
            }
            else
            {
                //pause
                GUI.skin = customSkinPause;
                // In play, P pauses only while chat is closed, so typing the letter into the chat
                // box does not open the menu; joystick button 7 works either way. Pausing sets
                // pauseSpeed 0 and frees the cursor.
                if (GUI.Button(new Rect(0 * widthScale, 0 * heightScale, 45 * heightScale, 45 * heightScale), string.Empty) || Input.GetKeyDown(KeyCode.JoystickButton7) || (!showChat && Input.GetKeyDown(KeyCode.P)))
                {
                    if (hasWaited)
                    {
                        doMe();
                        staticC.pauseSpeed = 0;
                        showMenu = true;
                        Screen.lockCursor = false;
                        staticC.canLock = false;
                        StartCoroutine(wait());
                    }
                }
                //CHAT and EMOTES
                GUI.skin = customSkinM;
                // The style is looked up by the name "chat" in customSkinM; the button shows or
                // hides the chat panel drawn further down.
                if (GUI.Button(new Rect(0 * widthScale, 275 * heightScale, 45 * heightScale, 45 * heightScale), string.Empty, "chat"))
                {
                    showChat = !showChat;
                }
                // The style named in guighost becomes "ghost1" or "ghost2" after each emote, so
                // the icon shows the last emote. For six seconds after an emote, emoteWait keeps
                // this button from opening the list.
                if (GUI.Button(new Rect(435 * widthScale, 275 * heightScale, 45 * heightScale, 45 * heightScale), string.Empty, guighost) && !emoteWait)
                {
                    showEmotes = !showEmotes;
                }
                if (showEmotes)
                {
                    // Each emote plays a sound locally and sends its line only to the other peers.
                    // Receivers add 2 points for the scared line and 1 for the hug line in
                    // networkAT.
                    if (GUI.Button(new Rect(330 * widthScale, 230 * heightScale, 100 * widthScale, 40 * heightScale), "Scared", customSkinM.customStyles[26]))
                    {
                        emotes = 1;
                        emoteMe();
                        networkView.RPC("networkAT", RPCMode.Others, staticC.playerName + " is scared..");
                    }
                    if (GUI.Button(new Rect(330 * widthScale, 185 * heightScale, 100 * widthScale, 40 * heightScale), "Hug", customSkinM.customStyles[27]))
                    {
                        emotes = 2;
                        emoteMe();
                        networkView.RPC("networkAT", RPCMode.Others, staticC.playerName + " needs a hug..");
                    }
                }
                //EVENTS
                if (GUI.Button(new Rect(390 * widthScale, 275 * heightScale, 45 * heightScale, 45 * heightScale), string.Empty, guievent) || (!showChat && Input.GetKeyDown(KeyCode.E)))
                {
                    // Toggles the local player's selectedEvent: 1 becomes 0, and any other value
                    // becomes 1. The icon style name follows as "event0" or "event1". networkP
                    // must already have been found by findPlayer.
                    networkP.selectedEvent = networkP.selectedEvent == 1 ? 0 : 1;
                    guievent = "event" + networkP.selectedEvent;
                }
            }
            // The chat panel is drawn after both branches, so it stays visible whether the menu is
            // open or closed.
            if (showChat)
            {
                GUI.skin = customSkinM;
                // entries holds at most nine lines, so rows run from y 60 to 220 on the 320-high
                // grid; own lines use style 11 and others style 12.
                int i = 0;
                foreach (ChatEntry entry in entries)
                {
                    GUI.Label(new Rect(50 * widthScale, (60 + i * 20) * heightScale, 300 * widthScale, 20 * heightScale), entry.text, customSkinM.customStyles[entry.mine ? 11 : 12]);
                    i++;
                }
                // TextField caps the input at charLimit, which the constructor sets to 30
                // characters.
                inputField = GUI.TextField(new Rect(50 * widthScale, 275 * heightScale, 250 * widthScale, 40 * heightScale), inputField, charLimit, customSkinM.customStyles[17]);
                // Sending needs non-empty text and waited. pleaseWait clears waited before its
                // first yield, so a Return seen again in another GUI event cannot send twice, and
                // the next send must wait three seconds. checkWords rewrites inputField first, so
                // the local copy (mine 1) and the copy sent to other peers (mine 0) carry the same
                // rewritten text.
                if ((GUI.Button(new Rect(305 * widthScale, 275 * heightScale, 70 * widthScale, 40 * heightScale), "Send") || Input.GetKeyDown(KeyCode.Return)) && waited && inputField != string.Empty)
                {
                    checkWords();
                    ApplyGlobalChatText(inputField, 1);
                    networkView.RPC("ApplyGlobalChatText", RPCMode.Others, inputField, 0);
                    inputField = string.Empty;
                    StartCoroutine(pleaseWait());
                    StartCoroutine(cantype());
                }
            }
        }
    }

    /// <summary>
    /// Locates the local player by its object name. When it is absent, networkP becomes null and
    /// the camera fields keep their current values; when it is found, both the camera transform and
    /// its Camera come from the player's cameraObj.
    /// </summary>
    public virtual void  findPlayer()
    {
        GameObject mine = GameObject.Find("Player(Clone)Mine");
        networkP = mine ? (NetworkPlayers) mine.GetComponent(typeof(NetworkPlayers)) : null;

        if (networkP)
        {
            cameraOBJ = networkP.cameraObj.transform;
            cameraObj = networkP.cameraObj.GetComponent<Camera>();
        }
    }

    /// <summary>
    /// Clears the chosen page and status 0.1 seconds after unpausing.
    /// </summary>
    public virtual IEnumerator waitPress()
    {
        yield return new WaitForSeconds(0.1f);
        currentPage = string.Empty;
        status = 0;
    }

    /// <summary>
    /// Debounce that keeps hasWaited false for 0.1 seconds. The first assignment runs as soon as
    /// StartCoroutine is called, before the yield, and that is what blocks repeated handling within
    /// the same frame.
    /// </summary>
    public virtual IEnumerator wait()
    {
        hasWaited = false;
        yield return new WaitForSeconds(0.1f);
        hasWaited = true;
    }

    /// <summary>
    /// Plays sounds[1], closes the emote list, sets the emote icon to "ghost" plus the emote
    /// number, relocks the cursor and starts the six-second emote cooldown. Sending the emote text
    /// to the other peers is left to the caller in OnGUI.
    /// </summary>
    public virtual void  emoteMe()
    {
        sounds[1].audio.Play();
        showEmotes = false;
        guighost = "ghost" + emotes;
        Screen.lockCursor = true;
        staticC.canLock = true;
        StartCoroutine(emotewait());
        StartCoroutine(wait());
    }

    /// <summary>
    /// Holds emoteWait true for six seconds; OnGUI ignores the emote button meanwhile.
    /// </summary>
    public virtual IEnumerator emotewait()
    {
        emoteWait = true;
        yield return new WaitForSeconds(6);
        emoteWait = false;
    }

    /// <summary>
    /// Receives announcement lines from other peers and is also run locally from Start. Each line
    /// replaces adventureText[1] and is remembered in lastNetworkText, and emote lines raise the
    /// chapter score on the receiving side. After five seconds the line is cleared only if no
    /// different announcement has replaced lastNetworkText meanwhile, so an older timer does not
    /// wipe a fresh line.
    /// </summary>
    [RPC]
    public virtual IEnumerator  networkAT( string ntext   )
    {
        lastNetworkText = ntext;
        adventureText[1] = ntext;

        if (adventureText[1].Contains(" is scared.."))
        {
            staticC.totalScoreChapter4 += 2;
        }
        else if (adventureText[1].Contains(" needs a hug.."))
        {
            staticC.totalScoreChapter4  += 1;
        }

        if (lastNetworkText == ntext)
        {
            yield return new WaitForSeconds(5);
            if (lastNetworkText == ntext)
            {
                adventureText[1] = string.Empty;
            }
        }
    }
    /// <summary>
    /// Waits one second after disconnecting before loading the chapter selection scene.
    /// </summary>
    public virtual IEnumerator buQuit()
    {
        yield return new WaitForSeconds(1);
        Debug.Log("buQuitting");
        Application.LoadLevel("ChapterSelection");
    }
    /// <summary>
    /// Clears the chat preview line four seconds after it was set, unless a different message has
    /// replaced adventureText[0] during the wait.
    /// </summary>
    public virtual IEnumerator chatAT()
    {
        lastChatText = adventureText[0];
        if (lastChatText == adventureText[0])
        {
            yield return new WaitForSeconds(4);
            if (lastChatText == adventureText[0])
            {
                adventureText[0] = string.Empty;
            }
        }
    }

    /// <summary>
    /// Adds a chat line to the panel and to the top preview. mine is 1 for the sender's own copy
    /// and 0 for copies received from other peers. Any other value adds the entry with mine false
    /// and leaves the preview untruncated.
    /// </summary>
    [RPC]
    public virtual void  ApplyGlobalChatText( string str ,   int mine  )
    {
        ChatEntry entry = new ChatEntry();
        entry.sender = "Not implemented";
        entry.text = str;

        adventureText[0] =  str;

        if (mine == 1)
        {
            // Own messages are cut to 12 characters plus "...", so "hello everyone" becomes "hello
            // everyo...". Shorter messages still get the suffix.
            if (adventureText[0].Length > 12)
            {
                adventureText[0]  = adventureText[0].Substring(0, 12);
            }
            adventureText[0] += "...";
            entry.mine = true;
        }
        else if (mine == 0)
        {
            // A received message only plays sounds[4] while the chat panel is open, and the
            // preview keeps the full text. With the panel closed, the preview is cut to 12
            // characters and prefixed with "Chat: ".
            if (showChat == true)
            {
                sounds[4].audio.Play();
            }
            else
            {
                if (adventureText[0].Length > 12)
                {
                    adventureText[0]  = adventureText[0].Substring(0, 12);
                }
                adventureText[0] = "Chat: " + adventureText[0] + "...";
            }
            entry.mine = false;
        }
        entries.Add(entry);

        // Keeps the newest nine entries by dropping the oldest once a tenth is added.
        if (entries.Count  > 9)
        {
            entries.RemoveAt(0);
        }

        // Starts the four-second preview timer for this message.
        StartCoroutine(chatAT());
    }

    /// <summary>
    /// Holds canType false for 0.1 seconds after a send.
    /// </summary>
    public virtual IEnumerator cantype()
    {
		canType = false;
		yield return new WaitForSeconds(0.1f);
		canType = true;
    }

    /// <summary>
    /// Send cooldown that keeps waited false for three seconds after each chat message.
    /// </summary>
    public virtual IEnumerator pleaseWait()
    {
        waited = false;
        yield return new WaitForSeconds(3f);
        waited = true;
    }

    /// <summary>
    /// Each UI click spawns a copy of the buttonSound prefab.
    /// </summary>
    public virtual void  doMe()
    {
        Instantiate(buttonSound );
    }

    /// <summary>
    /// Sets all menu strings for the language code in staticC.language. Codes other than uk, jp,
    /// gr, fr and it leave the previous strings, which start empty from the constructor.
    /// updateyesno runs last because the yes and no words change with the language.
    /// </summary>
    public virtual void  selectLanguage()
    {
        if (staticC.language == "uk")
        {
            graphics = "Graphics";
            language = "Language";
            credits = "Credits";
            controls = "Controls";
            iny = "Invert Y Axis:";
            inx = "Invert X Axis:";
            yes = "Yes";
            no = "No";
            cont = "Left Touch Pad: Move\nRight Touch: Look\nDouble touch Right Pad: Run";
            contMac = "Arrow keys: Move   Mouse: Look\nQ: Run/Back  E: Next/Accept\nP: In game Pause/Options\nZ: Zoom  E: Events  X: Deploy";
            contVita = "Left stick: Move\nRight stick: Look\nX: Next  []: Run  O: Back\nStart button: Options menu";
            low = "Low";
            medium = "Medium";
            high = "High";
            exit = "Quit";
            shadows = "Shadows";
            score = "Score";
        }

        if (staticC.language == "jp")
        {
            graphics = "グラフィック";
            language = "言語";
            credits = "クレジット";
            controls = "操作";
            iny = "Y軸を反転：";
            inx = "X軸を反転：";
            yes = "はい";
            no = "いいえ";
            cont = "左のタッチパッド：移動\n右タッチ：見て\nダブルタッチで右パッド：ラン";
            contMac = "矢印キー：移動\nマウス：視点操作\nQ：走る/戻る  E：進む/決定  Z：ズーム\nP：ゲームの一時停止/オプション";
            contVita = "左スティック：移動\n右スティック：次   []：実行   O：戻る[スタート\nボタン：オプションメニュー\n Xを見て";
            low = "ロー";
            medium = "メディア";
            high = "ハイ";
            exit = "終了";
            shadows = "影";
            score = "スコア";
        }

        if (staticC.language == "gr")
        {
            graphics = "Graphics";
            language = "Sprache";
            credits = "Abspann";
            controls = "Steuerung";
            iny = "Umkehren Y-Achse:";
            inx = "Umkehren X-Achse:";
            yes = "Ja";
            no = "Nicht";
            cont = "Linken Touch Pad: Bewegen \n rechten Touch: Schauen \n Doppel Touch Pad Rechts: Run";
            contMac = "Pfeiltasten: Bewegen\nMaus: Umsehen\nQ: Rennen/Zurück  E: Vor/Akzeptieren\nP: Spiel Pausieren/Optionen  Z: Zoom";
            contVita = "Linker Stick: Bewegen \n Rechter Stick: Schauen \n X: Nächstes  []: Führen  O: Zurück \n Start-Taste: Optionen-Menü";
            low = "niedrig";
            medium = "Medium";
            high = "hoch";
            exit = "Ausgang";
            shadows = "Schatten";
            score = "Ergebnis";
        }

        if (staticC.language == "fr")
        {
            graphics = "Graphique";
            language = "Langue";
            credits = "crédits";
            controls = "contrôles";
            iny = "Inverser l'axe Y:";
            inx = "Inverser l'axe X:";
            yes = "Oui";
            no = "Non";
            cont = "Gauche de la tablette tactile: Déplacez \n droit Touch: Regardez \n Double touche droite Pad: Run";
            contMac = "Les touches fléchées : Déplacer\nSouris : Regardez\nQ : Run / Retour E : Suivant / Accepter\nP : En jeu Pause / Options";
            contVita = "Joystick gauche: Déplacer\nbâton droit: Regardez\nX: Suivant  []: Exécutez  O: menu\nOptions: Retour bouton START";
            low = "faible";
            medium = "moyen";
            high = "haut";
            exit = "sortie";
            shadows = "ombres";
            score = "Score";
        }

        if (staticC.language == "it")
        {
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
            exit = "uscita";
            shadows = "ombre";
            score = "Punto";
        }

        updateyesno();
    }

    /// <summary>
    /// Copies the current language's yes or no word into the invert labels; a value other than
    /// exactly "Yes" or "No" leaves that label unchanged.
    /// </summary>
    public virtual void  updateyesno()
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

    /// <summary>
    /// Rewrites inputField in place before it is sent. Upper-case ASCII letters are lowered first,
    /// so every later lower-case pattern matches regardless of the original case. The replacements
    /// run in the listed order, so each one sees the output of those before it.
    /// </summary>
    public virtual void  checkWords()
    {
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
        // Slashes, braces and backslashes become "*", and line breaks are removed. Four such
        // characters in a row later collapse to "#", so "////" ends up as "#".
        inputField = inputField.Replace("/", "*");
        inputField = inputField.Replace("{", "*");
        inputField = inputField.Replace("}", "*");
        inputField = inputField.Replace("\\", "*");
        inputField = inputField.Replace("\n", string.Empty );
        inputField = inputField.Replace("sex", "ham");
        //l33t
        inputField = inputField.Replace("s h i t", "butter");
        inputField = inputField.Replace("b i t c h", "bacon");
        inputField = inputField.Replace("f u c k", "potato");
        inputField = inputField.Replace("fk ", "lol");
        inputField = inputField.Replace("fuk", "eat");
        inputField = inputField.Replace("fck", "pea");
        inputField = inputField.Replace("whore", "party");
        inputField = inputField.Replace("c u n t", "alien");
        inputField = inputField.Replace("negro", "calm");
        inputField = inputField.Replace("niga", "wind");
        inputField = inputField.Replace(" weed", " mud");
        inputField = inputField.Replace("sperm", "flower");
        inputField = inputField.Replace("bich", "ball");
        inputField = inputField.Replace("slag", "sun");
        inputField = inputField.Replace(" ass ", " cool ");
        inputField = inputField.Replace("s e x", "no");
        inputField = inputField.Replace("horny", "funny");
        inputField = inputField.Replace(" porn", " radio");
        inputField = inputField.Replace("s.e.x", "no");
        inputField = inputField.Replace("s.h.i.t", "butter");
        inputField = inputField.Replace("b.i.t.c.h", "bacon");
        inputField = inputField.Replace("f.u.c.k", "potato");
        inputField = inputField.Replace("$ex", "ham");
        inputField = inputField.Replace("5ex", "ham");
        inputField = inputField.Replace("cex", "ham");
        // Runs of four identical characters shrink: "****" becomes "#", and four spaces become
        // one, so eight become two. Any "..." becomes ".".
        inputField = inputField.Replace("****", "#");
        inputField = inputField.Replace("$$$$", "€");
        inputField = inputField.Replace("%%%%", "§");
        inputField = inputField.Replace("wwww", "w");
        inputField = inputField.Replace("mmmm", "m");
        inputField = inputField.Replace("oooo", "o");
        inputField = inputField.Replace("    ", " ");
		inputField = inputField.Replace("...", ".");
        inputField = inputField.Replace("delete from", "no hax");
        inputField = inputField.Replace("or 1", "no hax");
    }

    /// <summary>
    /// Clamps the chapter score to 9999, then stores it under TOTALCHAPTER4 and the event counter
    /// under EVENTSCHAPTER4.
    /// </summary>
    public virtual void  save()
    {
        if (staticC.totalScoreChapter4 > 9999)
        {
            staticC.totalScoreChapter4 = 9999;
        }
        PlayerPrefs.SetInt("TOTALCHAPTER4", staticC.totalScoreChapter4);
        PlayerPrefs.SetInt("EVENTSCHAPTER4", staticC.eventCounterChapter4);
    }
	
    /// <summary>
    /// hasWaited and waited start true so the first press and the first send work. guievent and
    /// guighost name the initial icon styles, and emotes 2 matches the "ghost2" icon.
    /// </summary>
    public NetworkOptionsPause()
    {
        graphics = String.Empty;
        language = String.Empty;
        credits = String.Empty;
        controls = String.Empty;
        exit = String.Empty;
        low = String.Empty;
        medium = String.Empty;
        high = String.Empty;
        shadowz = String.Empty;
        shadows = String.Empty;
        iny = String.Empty;
        inx = String.Empty;
        yes = String.Empty;
        no = String.Empty;
        cont = String.Empty;
        contVita = String.Empty;
        contMac = String.Empty;
        invertInfoy = String.Empty;
        invertInfox = String.Empty;
        currentPage = String.Empty;
        guievent = "event1";
        guighost = "ghost2";
        previousInput = string.Empty;
        inputField = string.Empty;
        entries = new ArrayList();
        waited = true;
        charLimit = 30;
        emotes = 2;
        score = String.Empty;
        hasWaited = true;
        lastNetworkText = String.Empty;
        lastChatText = String.Empty;
    }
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
    public GUISkin customSkinM;
    /// <summary>
    /// Ratios of the screen size to the 480x320 layout grid, set in Start; every Rect in OnGUI is
    /// multiplied by them.
    /// </summary>
    private float widthScale;
    private float heightScale;
    private bool showGUI;
    private bool showMenu;
    private string graphics;
    private string language;
    private string credits;
    private string controls;
    private string exit;
    private string low;
    private string medium;
    private string high;
    private string shadowz;
    private string shadows;
    private string iny;
    private string inx;
    private string yes;
    private string no;
    private string cont;
    private string contVita;
    private string contMac;
    private string invertInfoy;
    private string invertInfox;
    public GameObject buttonSound;
    public GameObject bgSound;
    public GameObject lowOBJ;
    public GameObject highOBJ;
    private float totalScoreTemp;
    /// <summary>
    /// The selected options tab: "Controls", "Language", "Graphics", "Credits" or empty.
    /// </summary>
    private string currentPage;
    public GameObject rain;
    /// <summary>
    /// Indices 1 and 4 are played, so at least five entries are needed.
    /// </summary>
    public GameObject[] sounds;
    public Camera cameraObj;
    public Transform cameraOBJ;
    public GUISkin[] skinArray;
    public Font jpFont;
    public Font ukFont;
    private int status;
    public NetworkPlayers networkP;
    private string guievent;
    private string guighost;
    private string previousInput;
    public bool showChat;
    private string inputField;
    /// <summary>
    /// Chat lines as ChatEntry objects, oldest first, capped at nine by ApplyGlobalChatText.
    /// </summary>
    private ArrayList entries;
    private bool waited;
    private int charLimit;
    private int windowSize;
    public string[] adventureText;
    private int emotes;
    private bool showEmotes;
    private bool emoteWait;
    private bool showPing;
    private bool IsServer;
    private string score;
    private bool hasWaited;
    private string lastNetworkText;
    private string lastChatText;
    private bool canType;
}

/*
 * Runs the name and character screen. Start loads the saved name, picks UI strings for the
 * language, scales fonts to the screen and saves the chapter-4 totals. OnGUI checks the name every
 * frame, cycles through characters 1, 3 and 5, and shows either a status prompt or the Play
 * button. Play filters the name, stores it in PlayerPrefs and loads the Lobby scene. The wait
 * coroutine clears hasWaited for 0.2 s so one press is not handled twice.
 */
using UnityEngine;
using System.Collections;

public class PlayerSetup : MonoBehaviour
{
    /// <summary>
    /// Layout is designed for 480×320. Example: on 960×640 both factors are 2, so the button font
    /// becomes 32.
    /// </summary>
    float widthScale { get { return Screen.width / 480.0f; } }
    float heightScale { get { return Screen.height / 320.0f; } }

    string inputField = string.Empty;
    string submit = string.Empty;
    string play = string.Empty;
    string characterme = string.Empty;
    string nameme = string.Empty;
    int maxInput = 10;
    public GUISkin customSkin;
    string status = "Loading..";
    bool hasWaited = true;
    int selectedChar = 1;

    public GameObject[] obg;

    public IEnumerator wait()
    {
        hasWaited = false;
        yield return new WaitForSeconds(0.2f);
        hasWaited = true;
    }

    public void Start()
    {
        staticC.pauseSpeed = 1;
        staticC.playerName = PlayerPrefs.GetString("PLAYERNAME");
        // The "anonymous" default fails the per-frame check in OnGUI, so a new player must type a
        // name before Play appears.
        if (staticC.playerName == null || staticC.playerName == string.Empty) staticC.playerName = "anonymous";

        if (!staticC.fullVersion)
        {
            // Color is a struct, so each channel change has to be written back. The result is that
            // obg[2] turns black when the game is not the full version.
            Color color = obg[2].guiTexture.color;
            color.r = 0;
            obg[2].guiTexture.color = color;
            color = obg[2].guiTexture.color;
            color.g = 0;
            obg[2].guiTexture.color = color;
            color = obg[2].guiTexture.color;
            color.b = 0;
            obg[2].guiTexture.color = color;

        }

        inputField = staticC.playerName;
        selectedChar = staticC.character;
        // Characters are 1, 3 and 5, and each one's preview object sits at that index in obg.
        obg[selectedChar].SetActive(true);

        selectLanguage();
        customSkin.button.fontSize = (int)(16 * heightScale);
        customSkin.label.fontSize = (int)(14 * heightScale);
        customSkin.textField.fontSize = (int)(16 * heightScale);

        save();
    }

    public void save()
    {
        if(staticC.totalScoreChapter4 > 9999) staticC.totalScoreChapter4 = 9999;
        PlayerPrefs.SetInt("TOTALCHAPTER4",staticC.totalScoreChapter4);
        PlayerPrefs.SetInt("EVENTSCHAPTER4",staticC.eventCounterChapter4);
    }

    public void OnGUI()
    {
        GUI.skin = customSkin;
        inputField = GUI.TextField(new Rect(140 * widthScale, 50 * heightScale, 200 * widthScale, 40 * heightScale), inputField, maxInput);

        // Character 3 in the non-full version makes status non-empty before the check below, which
        // hides Play for that frame.
        if (!staticC.fullVersion && selectedChar == 3)
        {
            status = characterme;
            GUI.Button(new UnityEngine.Rect(180 * widthScale, 225 * heightScale, 120 * widthScale, 50 * heightScale), "Full\nVersion");
        }
        if (status == string.Empty)
        {
            // Play responds to the button, joystick button 0, E or Return, but only while
            // hasWaited is true; E and the character keys D and A count only while the name field
            // has no keyboard focus, so typing them writes the name. checkWords runs before
            // saving, so the stored name is always the filtered one.
            if (GUI.Button(new Rect(180 * widthScale, 230 * heightScale, 120 * widthScale, 40 * heightScale), play) || Input.GetKeyDown(KeyCode.JoystickButton0)
            || (GUIUtility.keyboardControl == 0 && Input.GetKeyDown(KeyCode.E)) || Input.GetKeyDown(KeyCode.Return) )
            {
                if(hasWaited)
                {
                checkWords();
                audio.Play();
                staticC.playerName = inputField;
                PlayerPrefs.SetString("PLAYERNAME", staticC.playerName);
                StartCoroutine(wait());
                Application.LoadLevel("Lobby");
                }
            }
        }
        else GUI.Label(new Rect(90 * widthScale, 5 * heightScale, 390 * widthScale, 35 * heightScale), status);

        GUI.Label(new Rect(240 * widthScale, 95 * heightScale, -60 * heightScale, 120 * heightScale), string.Empty, (selectedChar + string.Empty));
        GUI.Label(new Rect(240 * widthScale, 95 * heightScale, 60 * heightScale, 120 * heightScale), string.Empty, (selectedChar + string.Empty));

        GUI.Label(new Rect(310 * widthScale, 130 * heightScale, 100 * heightScale, 50 * heightScale), string.Empty, "arrowR");
        // Every input here moves forward through the cycle: 1→3→5, and 5+2 = 7 is greater than 5,
        // so it wraps to 1. All three previews are hidden before the new one is shown.
        if (GUI.Button(new Rect(0 * widthScale, 100 * heightScale, 480 * heightScale, 110 * heightScale), string.Empty, "blank") || Input.GetKeyDown(KeyCode.JoystickButton4)
        || Input.GetKeyDown(KeyCode.JoystickButton5) || (GUIUtility.keyboardControl == 0 && (Input.GetKeyDown(KeyCode.D) || Input.GetKeyDown(KeyCode.A))))
        {
            if(hasWaited)
            {
            audio.Play();
            selectedChar = selectedChar + 2;
            obg[1].SetActive(false);
            obg[3].SetActive(false);
            obg[5].SetActive(false);
            if (selectedChar > 5) selectedChar = 1;
            obg[selectedChar].SetActive(true);
            staticC.character = selectedChar;
            StartCoroutine(wait());
            }
        }

        // Checked every frame: the name must be 2–10 characters and must not contain a triple
        // space, "name", "anonymous" or a newline, nor be exactly "nam". A name that fails shows
        // the prompt and is rewritten by checkWords at once, while the player is still typing.
        if (inputField.Length < 2 || inputField.Length > maxInput || inputField.Contains("   ") || inputField.Contains("name")
            || inputField.Contains("anonymous") || inputField.Contains("\n") || inputField == "nam")
        {
            status = nameme;
            checkWords();
        }
        else
        {
            status = string.Empty;
        }

    }

    public void checkWords()
    {
        // Lowercases only ASCII A–Z, one letter at a time, so the lowercase patterns below can
        // match.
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

        // Replaces listed words with harmless ones. The replacements run in order, so the output
        // of one step can be matched by a later step.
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
        // Slashes and braces become "*".
        inputField = inputField.Replace("/", "*");
        inputField = inputField.Replace("{", "*");
        inputField = inputField.Replace("}", "*");
        inputField = inputField.Replace("\\", "*");

        inputField = inputField.Replace("sex", "ham");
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
        inputField = inputField.Replace(" weed", "mud");
        inputField = inputField.Replace("sperm", "flower");
        inputField = inputField.Replace("bich", "ball");
        inputField = inputField.Replace("slag", "sun");
        inputField = inputField.Replace(" ass ", "cool");
        inputField = inputField.Replace("s e x", "no");
        inputField = inputField.Replace("horny", "funny");
        inputField = inputField.Replace(" porn", "radio");

        inputField = inputField.Replace("s.e.x", "no");
        inputField = inputField.Replace("s.h.i.t", "butter");
        inputField = inputField.Replace("b.i.t.c.h", "bacon");
        inputField = inputField.Replace("f.u.c.k", "potato");
        inputField = inputField.Replace("$ex", "ham");
        inputField = inputField.Replace("5ex", "ham");
        inputField = inputField.Replace("cex", "ham");
        // Collapses runs of certain characters. Replace works left to right without overlapping
        // matches, so "......" becomes "..".
        inputField = inputField.Replace("****", "#");
        inputField = inputField.Replace("$$$$", "€");
        inputField = inputField.Replace("%%%%", "§");
        inputField = inputField.Replace("wwww", "w");
        inputField = inputField.Replace("mmmm", "m");
        inputField = inputField.Replace("oooo", "o");
        inputField = inputField.Replace("    ", " ");
        inputField = inputField.Replace("...", ".");
        // Two phrases that look like query text are replaced with "no hax".
        inputField = inputField.Replace("delete from", "no hax");
        inputField = inputField.Replace("or 1", "no hax");
    }

    public void selectLanguage()
    {
        // Only the codes "uk", "jp", "gr", "fr" and "it" set strings. Any other code leaves all
        // four empty, so buttons and prompts show no text.
        if (staticC.language == "uk")
        {
            submit = "Submit";
            nameme = "Choose a name.";
            play = "Play";
            characterme = "Choose a character.";
        }
        else if (staticC.language == "jp")
        {
            submit = "提出する";
            nameme = "名前を選択してください";
            play = "プレイ";
            characterme = "キャラクターを選んで下さい";
        }
        else if (staticC.language == "gr")
        {
            submit = "einreichen";
            nameme = "Wähle einen Namen.";
            play = "Spielen";
            characterme = "Wähl eine Person.";
        }
        else if (staticC.language == "fr")
        {
            submit = "soumettre";
            nameme = "Choisir un nom";
            play = "Jouer";
            characterme = "Choisissez un personnage.";
        }
        else if (staticC.language == "it")
        {
            submit = "presentare";
            nameme = "Scegli un nome";
            play = "Giocare";
            characterme = "Scegli un personaggio.";
        }
    }
}

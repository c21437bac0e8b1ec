/*
 * Shows a five-page tutorial before multiplayer play, with a character built from pose objects
 * that animates as if talking. Start fills the page strings for the chosen language, scales the
 * fonts and shows page one. Each press of the arrow button, the E key or joystick button 0
 * advances status, swaps the text, plays the attached audio and restarts the talking animation.
 * After page five, or at once through Skip, it loads one of two scenes chosen by comparing version
 * numbers. OnGUI and speak share status, which picks both the hint image and the pose the
 * animation ends on.
 */
using System.Collections;

using UnityEngine;

[System.Serializable]
public class MultiplayerIntro : MonoBehaviour
{
    /// <summary>
    /// The GUI is laid out for a 480 by 320 screen and every coordinate is multiplied by these
    /// factors, so on a 960-wide screen widthScale is 2 and the label's x of 160 becomes 320.
    /// </summary>
    private float widthScale { get { return (Screen.width / 480.0f); } }
    private float heightScale { get { return (Screen.height / 320.0f); } }

    public GameObject suiLeer;
    public GameObject suiBlink;
    public GameObject suiChanging;
    public GameObject suiNervous;
    public GameObject suiEvil;
    public GameObject suiNue;
    public GameObject suiTalk;
    public GameObject suiThink;

    private string text = "";
    private string text1 = "";
    private string text2 = "";
    private string text3 = "";
    private string text4 = "";
    private string text5 = "";
    private string skip = "";
    /// <summary>
    /// Debounce flag: both buttons and the key input are read only while it is true.
    /// </summary>
    private bool hasWaited = true;

    public GUISkin customSkin;

    /// <summary>
    /// Current page, 1 to 5; OnGUI advances it and speak reads it to choose the final pose.
    /// </summary>
    private int status = 1;

    /// <summary>
    /// Clears hasWaited for one second. OnGUI can run several times per frame and GetKeyDown stays
    /// true for that whole frame, so without this gate one press could skip several pages.
    /// </summary>
    public virtual IEnumerator wait()
    {
        hasWaited = false;
        yield return new WaitForSeconds(1);

        hasWaited = true;
    }

    public virtual IEnumerator Start()
    {
        // Must run first, because text1 stays empty until the language strings are filled in.
        selectLanguage();

        // Fonts scale with screen height: on a 640-high screen heightScale is 2, which gives 30
        // for buttons and 28 for labels.
        customSkin.button.fontSize = (int)(15 * heightScale);
        customSkin.label.fontSize = (int)(14 * heightScale);

        text = text1;

        // The first talking animation starts after a short pause, and because status is still 1 it
        // ends on suiThink.
        yield return new WaitForSeconds(0.4f);

        StartCoroutine(speak());
    }

    public virtual void OnGUI()
    {
        GUI.skin = customSkin;

        GUI.Label(new Rect(160 * widthScale, 5 * heightScale, 310 * widthScale, 180 * heightScale), text);

        // Skip appears only once totalScoreChapter4 exceeds 10, and only while input is not
        // debounced.
        if ((staticC.totalScoreChapter4 > 10) && hasWaited)
        {
            if (GUI.Button(new Rect(350 * widthScale, 170 * heightScale, 110 * widthScale, 35 * heightScale), skip + " >>"))
            {
                StartCoroutine(wait());

                // PlayerSetup loads when the remote version is nonzero and the local version is
                // not older. A zero remote version or an older local one leads to VCIP, and page
                // five ends with the same test.
                if (!(staticC.thisVersion < staticC.remoteVersion) && (staticC.remoteVersion != 0))
                {
                    Application.LoadLevel("PlayerSetup");
                }
                else
                {
                    Application.LoadLevel("VCIP");
                }
            }
        }

        if (hasWaited)
        {
            if (GUI.Button(new Rect(360 * widthScale, 220 * heightScale, 90 * widthScale, 50 * heightScale), "", "arrowR") || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.JoystickButton0))
            {
                StartCoroutine(wait());

                // speak starts before status changes, but it first reads status 1.3 seconds later,
                // so it sees the new page. Moving to page 2 or 3 ends on suiNue, moving to 4 ends
                // on suiNervous and moving to 5 ends on suiLeer.
                if (status == 1)
                {
                    StartCoroutine(speak());

                    text = text2;
                    status = 2;
                    audio.Play();
                }
                else if (status == 2)
                {
                    StartCoroutine(speak());

                    text = text3;
                    status = 3;
                    audio.Play();
                }
                else if (status == 3)
                {
                    StartCoroutine(speak());

                    text = text4;
                    status = 4;
                    audio.Play();
                }
                else if (status == 4)
                {
                    StartCoroutine(speak());

                    text = text5;
                    status = 5;
                    audio.Play();
                }
                else if (status == 5)
                {
                    if (!(staticC.thisVersion < staticC.remoteVersion) && (staticC.remoteVersion != 0))
                    {
                        Application.LoadLevel("PlayerSetup");
                    }
                    else
                    {
                        Application.LoadLevel("VCIP");
                    }
                }
            }
        }

        // Pages 2, 3 and 4 each draw an illustration through a custom skin style, while pages 1
        // and 5 show only text.
        if (status == 2)
        {
            GUI.Label(new Rect(190 * widthScale, 180 * heightScale, 140 * heightScale, 95 * heightScale), "", "footprints");
        }

        if (status == 3)
        {
            GUI.Label(new Rect(190 * widthScale, 180 * heightScale, 140 * heightScale, 95 * heightScale), "", "zone");
        }

        if (status == 4)
        {
            GUI.Label(new Rect(190 * widthScale, 160 * heightScale, 140 * heightScale, 125 * heightScale), "", "chatemotes");
        }
    }

    /// <summary>
    /// Alternates suiTalk and suiNue over 1.3 seconds to mimic speech, then adds a final pose 0.2
    /// seconds later for pages 1, 4 and 5.
    /// </summary>
    public virtual IEnumerator speak()
    {
        yield return new WaitForSeconds(0.2f);

        hide();

        suiTalk.gameObject.SetActive(true);

        yield return new WaitForSeconds(0.4f);

        hide();

        suiNue.gameObject.SetActive(true);

        yield return new WaitForSeconds(0.3f);

        hide();

        suiTalk.gameObject.SetActive(true);

        yield return new WaitForSeconds(0.4f);

        hide();

        suiNue.gameObject.SetActive(true);

        if (status == 1)
        {
            yield return new WaitForSeconds(0.2f);

            hide();

            suiThink.gameObject.SetActive(true);
        }
        else if (status == 4)
        {
            yield return new WaitForSeconds(0.2f);

            hide();

            suiNervous.gameObject.SetActive(true);
        }
        else if (status == 5)
        {
            yield return new WaitForSeconds(0.2f);

            hide();

            suiLeer.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Deactivates all eight pose objects, so after each call only the pose that speak activates
    /// next is visible.
    /// </summary>
    public virtual void hide()
    {
        suiNervous.gameObject.SetActive(false);
        suiTalk.gameObject.SetActive(false);
        suiNue.gameObject.SetActive(false);
        suiLeer.gameObject.SetActive(false);
        suiEvil.gameObject.SetActive(false);
        suiBlink.gameObject.SetActive(false);
        suiChanging.gameObject.SetActive(false);
        suiThink.gameObject.SetActive(false);
    }

    /// <summary>
    /// Fills the five pages and the skip caption for uk, jp, gr, fr and it. Any other code leaves
    /// the pages blank and the Skip button reads only " &gt;&gt;".
    /// </summary>
    public virtual void selectLanguage()
    {
        if (staticC.language == "uk")
        {
            text1 = "So you think you can scare better than me then? \n\n Enter my mind and lets put that to the test shall we..";
            text2 = "Lost souls, thats you and the others, leave footprints when moving. \n Good for tracking players.. Bad because you can be tracked too!";
            text3 = "Touch events button to choose event, touch deploy button to position, trap and scare other lost souls!\nFind clues and scare players to increase your score.";
            text4 = "Chat\nOr send emoticons to let others know how you are feeling.\nFor example, the 'Scared' or the 'Not scared' emoticon.";
            text5 = "But be truthful.. no one likes a liar!";
            skip = "Skip";
        }
        else if (staticC.language == "jp")
        {
            text1 = "あなたは私よりも誰かを怖がらせることが出来るの？\u3000私の精神に入ってそれを 試してみましょうか…";
            text2 = "失われた魂、それはあなたと他者が離れる時に足跡を残す。追跡するプレイヤー " +
                "に良きものを…悪しき場合は追跡することさえ出来る！";
            text3 = "、イベントを選択した位置、トラップに展開するボタンをタッチし、他の失われた魂を怖がらせるためにイベントボタンをタッチ！\n手掛かりを発見して他のプレイヤー を怯えさせてあなたのスコアを増やしましょう";
            text4 = "キーでチャットを開き キーで絵文字を送信し他の人にあなたがどう感 じているか知らせましょう。例として'怖い'または '怖くない'といった絵文字 を使用出来ます";
            text5 = "でも本当…嘘つきなんて誰も好きじゃない！";
            skip = "スキップ";
        }
        else if (staticC.language == "gr")
        {
            text1 = "Du glaubs also das du besser bist anderen schrecken zu bereiten als ich? Dann trete ein in meine Welt, und beweise es...";
            text2 = "Verlorene Seelen, das bist du und die anderen, hinterlassen Spuren wenn sie sich bewegen. Gut für die Verfolgung von anderen Spielern .. schlecht weil man dich genau so verfolgen kann!";
            text3 = "Berühren Ereignisse um Ereignis wählen, berühren Sie implementieren Taste, um Position, Falle und erschrecken anderen verlorenen Seelen!\nFinde Hinweise und erschrecke andere Spieler um deine Punkte zu steigern.";
            text4 = "Rede mit anderen Spielern oder sende eien Emoticon (zum beispiel „Angst“ oder „nicht Erschrocken“) um anderen mitzuteilen wie due dich gerade fühlst.";
            text5 = "Aber um ehrlich zu sein.. niemand mag einen Lügner!";
            skip = "Überspringen";
        }
        else if (staticC.language == "fr")
        {
            text1 = "Donc, vous pensez que vous pouvez effrayer mieux que moi alors?\n\nEntrez mon esprit et permet de mettre cela à l'épreuve-nous ..";
            text2 = "Âmes perdues, des thats vous et les autres, laissent des empreintes lors du déplacement.\nBon pour les joueurs de suivi .. Bad parce que vous peut être suivi aussi!";
            text3 = "Touchez le bouton des événements de choisir événement, appuyez déployer touche à la position, de piéger et effrayer d'autres âmes perdues!\nTrouvez des indices et des acteurs de la peur pour augmenter votre score.";
            text4 = "Chat\nu envoyez des émoticônes de laisser les autres savent comment vous vous sentez.\nPar exemple, la 'peur' ou l'émoticône 'pas peur'.";
            text5 = "Mais dire la vérité .. personne ne aime un menteur!";
            skip = "Sauter";
        }
        else if (staticC.language == "it")
        {
            text1 = "Così si pensa di poter spaventare meglio di me allora?\n\nInserisci la mia mente e consente di mettere alla prova che dobbiamo ..";
            text2 = "Anime perse, questo è te e gli altri, lasciano impronte quando si spostano.\nBuon per i giocatori di monitoraggio .. Bad perché si può essere rintracciato anche!";
            text3 = "Toccare il pulsante eventi per scegliere evento, toccare il pulsante distribuire posizione, intrappolare e spaventare le altre anime perse!\nTrovare indizi e giocatori intimidatorie per aumentare il tuo punteggio.";
            text4 = "Chat\n inviare emoticons per far sapere agli altri come si sente.\nAd esempio, la 'Scared' o emoticon 'Non paura'.";
            text5 = "Ma essere sincero .. nessuno piace un bugiardo!";
            skip = "Saltare";
        }
    }
}

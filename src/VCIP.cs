/*
 * Runs the startup check: after a short delay it posts to a version endpoint, and if the local
 * version is not older it posts to a server endpoint and stores the returned address in
 * staticC.serverIP before loading the PlayerSetup scene. Developers skip both requests. Every step
 * only sets the numeric state field, and OnGUI, called each GUI pass, turns that state into a
 * localized status line plus Retry and Play Offline buttons. The wait, retrying and hasWaited
 * members throttle those buttons.
 */
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;

[Serializable]
public class VCIP : MonoBehaviour
{
    /// <summary>
    /// Receives a "section" field; the reply text is parsed as a float and compared with
    /// staticC.thisVersion.
    /// </summary>
    private string VCUrl;

    /// <summary>
    /// Receives a "game" field; a non-empty reply text becomes staticC.serverIP.
    /// </summary>
    private string IPUrl;

    private string game;

    /// <summary>
    /// Progress code read by OnGUI: 0 retry running, 1 version request error, 2 empty version
    /// reply, 3 version accepted, 4 local version older, 5 server request error, 6 empty server
    /// reply, 7 server address stored, 8 loading scene, 9 server request pending.
    /// </summary>
    private int state;

    /// <summary>
    /// Keeps its initial text until a known state and language pair rewrites it.
    /// </summary>
    private string status;

    /// <summary>
    /// Both scales map a 480 by 320 layout to the screen; on a 960 by 640 screen both are 2, so the
    /// Retry button sits at x 720.
    /// </summary>
    private float widthScale;

    private float heightScale;

    /// <summary>
    /// False for 3 seconds after a Retry press, which hides both buttons so repeated presses cannot
    /// start overlapping checks.
    /// </summary>
    private bool hasWaited;

    public GUISkin customSkin;

    /// <summary>
    /// Counts Retry presses; Play Offline appears once this reaches 1.
    /// </summary>
    public int retries;

    public VCIP()
    {
        VCUrl = "http://www.studio.example/VersionControl/VersionControl.php?";
        IPUrl = "http://www.studio.example/Servers/ServerIP.php?";
        game = "dmh";
        status = "Checking version...";
        hasWaited = true;
    }

    public virtual IEnumerator wait()
    {
        hasWaited = false;
        yield return new WaitForSeconds(3f);
        hasWaited = true;
    }

    public virtual IEnumerator Start()
    {
        widthScale = Screen.width / 480f;
        heightScale = Screen.height / 320f;
        // Font sizes follow height only: on a 640 pixel tall screen, heightScale 2 gives 28 for
        // buttons and 22 for labels.
        customSkin.button.fontSize = (int)(14f * heightScale);
        customSkin.label.fontSize = (int)(11f * heightScale);
        yield return new WaitForSeconds(0.5f);
        // Developers skip both network requests and go straight to the scene load.
        if (staticC.isDeveloper) StartCoroutine(completed());
        else
        {
            yield return new WaitForSeconds(0.5f);
            StartCoroutine(GetVC());
        }
    }

    public virtual IEnumerator GetVC()
    {
        float remote;
        WWWForm form = new WWWForm();
        form.AddField("section", game);
        WWW www = new WWW(VCUrl, form);
        yield return www;
        // A transport error maps to state 1, and an empty or non-numeric reply maps to state 2;
        // both show Retry. The reply is a dot-decimal number whatever the device's locale.
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.Log("Error: " + www.error);
            state = 1;
        }
        else if (www.text == string.Empty || www.text == null || !float.TryParse(www.text, NumberStyles.Float, CultureInfo.InvariantCulture, out remote))
        {
            Debug.Log("error version");
            state = 2;
        }
        else
        {
            Debug.Log(www.text);
            staticC.remoteVersion = remote;
            // The negated less-than lets equal versions pass. With thisVersion 1.2, a remote 1.2
            // gives state 3 and starts the server lookup, while a remote 1.3 gives state 4, which
            // offers no Retry.
            if (!(staticC.thisVersion < staticC.remoteVersion))
            {
                state = 3;
                StartCoroutine(GetIP());
            }
            else
            {
                state = 4;
            }
        }
    }

    public virtual IEnumerator GetIP()
    {
        // The delays keep the version message visible for a second before "checking server"
        // replaces it.
        yield return new WaitForSeconds(1f);
        state = 9;
        yield return new WaitForSeconds(0.5f);
        WWWForm form = new WWWForm();
        form.AddField("game", game);
        WWW www = new WWW(IPUrl, form);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.Log("Error: " + www.error);
            state = 5;
        }
        else
        {
            // Only a request error stops here. An empty reply still proceeds to completion and
            // leaves staticC.serverIP unchanged.
            if (www.text == string.Empty || www.text == null)
            {
                state = 6;
            }
            else
            {
                Debug.Log("use remote ip:" + www.text);
                staticC.serverIP = www.text;
                state = 7;
            }
            StartCoroutine(completed());
        }
    }

    public virtual IEnumerator completed()
    {
        // State 8 shows the completion message during the 1.5 second pause before PlayerSetup
        // loads.
        state = 8;
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel("PlayerSetup");
    }

    public virtual IEnumerator retrying()
    {
        // The retry count rises 2 seconds after the press, so Play Offline first appears after
        // hasWaited turns true again.
        yield return new WaitForSeconds(2f);
        retries++;
    }

    public virtual void OnGUI()
    {
        GUI.skin = customSkin;
        // Retry and the connection hint appear only for the three failure states, never for an old
        // version.
        if (state == 1 || state == 2 || state == 5)
        {
            if (hasWaited)
            {
                if (GUI.Button(new Rect(360f * widthScale, 100f * heightScale, 110f * widthScale, 35f * heightScale), "Retry") || Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.R))
                {
                    // State 0 matches no status branch, so the previous text stays while the check
                    // reruns. Retry always restarts from the version request, even after a server
                    // failure.
                    state = 0;
                    this.audio.Play();
                    StartCoroutine(wait());
                    StartCoroutine(GetVC());
                    StartCoroutine(retrying());
                }
            }
            GUI.Label(new Rect(90f * widthScale, 50f * heightScale, 390f * widthScale, 40f * heightScale), "Check your internet/firewalls.");
        }
        GUI.Label(new Rect(90f * widthScale, 0f * heightScale, 390f * widthScale, 40f * heightScale), status);
        // Play Offline marks offline mode and loads PlayerSetup directly, skipping any remaining
        // checks.
        if (retries >= 1 && hasWaited)
        {
            if (GUI.Button(new Rect(330f * widthScale, 150f * heightScale, 140f * widthScale, 35f * heightScale), "Play Offline"))
            {
                staticC.playOffline = true;
                Application.LoadLevel("PlayerSetup");
            }
        }
        // Status is rewritten on every GUI pass; a language other than these five keeps whatever
        // text was last set.
        if (state == 1 || state == 2)
        {
            if (staticC.language == "uk")
            {
                status = "Version check failed.";
            }
            else if (staticC.language == "jp")
            {
                status = "バージョンチェックに失敗しました。";
            }
            else if (staticC.language == "gr")
            {
                status = "Versionsprüfung fehlgeschlagen.";
            }
            else if (staticC.language == "fr")
            {
                status = "Vérification de la version échoué.";
            }
            else if (staticC.language == "it")
            {
                status = "Verifica della versione non riuscita.";
            }
        }
        else if (state == 3)
        {
            if (staticC.language == "uk")
            {
                status = "Version okay!";
            }
            else if (staticC.language == "jp")
            {
                status = "バージョン大丈夫！";
            }
            else if (staticC.language == "gr")
            {
                status = "Version okay!";
            }
            else if (staticC.language == "fr")
            {
                status = "Version d\'accord!";
            }
            else if (staticC.language == "it")
            {
                status = "Versione va bene!";
            }
        }
        else if (state == 4)
        {
            if (staticC.language == "uk")
            {
                status = "Old version, please update.";
            }
            else if (staticC.language == "jp")
            {
                status = "古いバージョン、更新してください。";
            }
            else if (staticC.language == "gr")
            {
                status = "Alte, aktualisieren Sie bitte.";
            }
            else if (staticC.language == "fr")
            {
                status = "Vieux, se il vous plaît mettre à jour.";
            }
            else if (staticC.language == "it")
            {
                status = "Vecchio, si prega di aggiornare.";
            }
        }
        else if (state == 5)
        {
            if (staticC.language == "uk")
            {
                status = "Server check failed.";
            }
            else if (staticC.language == "jp")
            {
                status = "Serverチェックに失敗しました。";
            }
            else if (staticC.language == "gr")
            {
                status = "Server-Überprüfung fehlgeschlagen.";
            }
            else if (staticC.language == "fr")
            {
                status = "Contrôle du serveur a échoué.";
            }
            else if (staticC.language == "it")
            {
                status = "Controllo server non riuscita.";
            }
        }
        else if (state == 7 || state == 6)
        {
            // An empty server reply shows the same success message as a stored address.
            if (staticC.language == "uk")
            {
                status = "Server check completed!";
            }
            else if (staticC.language == "jp")
            {
                status = "サーバーのチェックが完了した！";
            }
            else if (staticC.language == "gr")
            {
                status = "Server check completed!";
            }
            else if (staticC.language == "fr")
            {
                status = "Server check completed!";
            }
            else if (staticC.language == "it")
            {
                status = "Controllo Server completato!";
            }
        }
        else if (state == 8)
        {
            if (staticC.language == "uk")
            {
                status = "Checking completed!";
            }
            else if (staticC.language == "jp")
            {
                status = "チェック完成！";
            }
            else if (staticC.language == "gr")
            {
                status = "Überprüfung abgeschlossen!";
            }
            else if (staticC.language == "fr")
            {
                status = "Vérification terminée!";
            }
            else if (staticC.language == "it")
            {
                status = "Controllo completato!";
            }
        }
        else if (state == 9)
        {
            if (staticC.language == "uk")
            {
                status = "Checking server...";
            }
            else if (staticC.language == "jp")
            {
                status = "サーバーのチェック...";
            }
            else if (staticC.language == "gr")
            {
                status = "Überprüfen Server ...";
            }
            else if (staticC.language == "fr")
            {
                status = "Vérification de serveur ...";
            }
            else if (staticC.language == "it")
            {
                status = "Controllo server ...";
            }
        }
    }
}

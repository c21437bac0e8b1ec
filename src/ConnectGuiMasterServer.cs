/*
 * Finds and joins a game host that is listed on the master server under one game type. The host
 * list is drawn with a name field and a submit button for each host. Awake points MasterServer and
 * the NAT facilitator at fixed endpoints before Start requests the list. OnGUI polls the list
 * every frame, and testMessage reports progress steps 1 to 4, or an error from the failure
 * callbacks. On submit, the name is filtered by checkWords, stored in PlayerPrefs and used as the
 * connection starts. Once connected, startChat hides the list and then activates chatOBJ.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class ConnectGuiMasterServer : MonoBehaviour
{
	/// <summary>
	/// This is the game type queried in Connect; Scenes.ChatServer registers its room under the
	/// same "DMH".
	/// </summary>
	private string gameName = "DMH";

	private int serverPort = 25003;

	private string testMessage;

	/// <summary>
	/// The initializer copies staticC.playerName when the component is created; Start may then
	/// replace it with the saved name.
	/// </summary>
	private string inputField = staticC.playerName;

	private float widthScale { get { return Screen.width / 480f; } }

	private float heightScale { get { return Screen.height / 320f; } }

	public GameObject chatOBJ;

	public GUISkin customSkin;

	private bool hideMS = false;

	private bool wait = false;

	private bool hasWaited = true;

	private bool hasListed = false;

	private bool hasReady = false;

	private string loading = string.Empty;

	private string submit = string.Empty;

	private string error = string.Empty;

	private string ready = string.Empty;

	private string Name = string.Empty;

	private string connecting = string.Empty;

	public virtual void Awake()
	{
		// These are set in Awake so they are in place before Start's RequestHostList.
		MasterServer.ipAddress = "203.0.113.10";
		MasterServer.port = 23467;
		Network.natFacilitatorIP = "203.0.113.10";
		Network.natFacilitatorPort = 50006;
	}

	public virtual void Start()
	{
		customSkin.button.fontSize = (int)(17 * heightScale);
		customSkin.label.fontSize = (int)(16 * heightScale);
		customSkin.textField.fontSize = (int)(17 * heightScale);
		staticC.playerName = PlayerPrefs.GetString("PLAYERNAME");
		// An empty saved name keeps the value that inputField got from its initializer.
		if (staticC.playerName != string.Empty) inputField = staticC.playerName;
		chooseLanguage();
		testMessage = connecting + " 1...";
		StartCoroutine(Connect());
	}

	public virtual IEnumerator Connect()
	{
		MasterServer.RequestHostList(gameName);
		// After two seconds the message moves to step 2, whether or not the list has arrived.
		yield return new WaitForSeconds(2f);
		testMessage = connecting + " 2...";
	}

	public virtual void OnGUI()
	{
		GUI.skin = customSkin;
		if (!hideMS)
		{
			GUI.skin = customSkin;
			GUI.Label(new Rect(0 * widthScale, 30 * heightScale, 480 * widthScale, 35 * heightScale), testMessage);
			// PollHostList returns the list received so far. While it is empty the loop draws
			// nothing, and the message keeps its last step.
			HostData[] data = MasterServer.PollHostList();
			int yDistance = 0;
			foreach (HostData host in data)
			{
				if (!hasListed)
				{
					// hasListed makes sure step 3 is set only once, on the first host seen.
					hasListed = true;
					testMessage = connecting + " 3...";
				}
				// For example, 3 players on an 8-player host show "3/8".
				string players = host.connectedPlayers + "/" + host.playerLimit;
				GUI.Label(new Rect(65 * widthScale, (90 + yDistance) * heightScale, 270 * widthScale, 35 * heightScale), host.gameName);
				GUI.Label(new Rect(340 * widthScale, (90 + yDistance) * heightScale, 70 * widthScale, 35 * heightScale), players);
				GUI.Label(new Rect(90 * widthScale, (145 + yDistance) * heightScale, 55 * widthScale, 40 * heightScale), Name + ":");
				// The field takes at most 10 characters.
				inputField = GUI.TextField(new Rect(145 * widthScale, (145 + yDistance) * heightScale, 165 * widthScale, 40 * heightScale), inputField, 10);
				// GUI.Button is evaluated before !wait, so the button is always drawn; a click
				// during the wait is simply ignored.
				if (GUI.Button(new Rect(295 * widthScale, (145 + yDistance) * heightScale, 105 * widthScale, 40 * heightScale), submit) && !wait)
				{
					hasReady = true;
					wait = true;
					// pleaseWait clears wait after three seconds, which allows the next submit.
					StartCoroutine(pleaseWait());
					// checkWords runs before the name is stored, so both staticC and PlayerPrefs
					// get the filtered name.
					checkWords();
					staticC.playerName = inputField;
					PlayerPrefs.SetString("PLAYERNAME", staticC.playerName);
					testMessage = connecting + " 4...";
					audio.Play();
					Network.Connect(host);
				}
				// Each host takes another 40 units down the screen.
				yDistance += 40;
				// Until the first submit, this replaces testMessage on every frame that shows a
				// host, including the step-3 message set in the same frame.
				if (!hasReady)
				{
					testMessage = ready + "..";
				}
			}
		}
	}

	public virtual IEnumerator pleaseWait()
	{
		yield return new WaitForSeconds(3f);
		wait = false;
	}

	public virtual void OnFailedToConnectToMasterServer(NetworkConnectionError info)
	{
		Debug.Log("ms fail " + info);
		testMessage = error + " - " + info;
	}

	public virtual void OnFailedToConnect(NetworkConnectionError info)
	{
		Debug.Log("failed " + info);
		testMessage = error + " - " + info;
	}

	public virtual void OnPlayerConnected(NetworkPlayer player)
	{
		Debug.Log("Player " + " connected from " + player.ipAddress + ":" + player.port);
		testMessage = "Player " + " connected " + player.ipAddress + ":" + player.port;
	}

	public virtual void OnPlayerDisconnected(NetworkPlayer player)
	{
		Debug.Log("Clean up after player " + player);
		testMessage = "Player " + " disconnected " + player.ipAddress + ":" + player.port;
		// RPCs and objects the player left behind are cleared from the server.
		Network.RemoveRPCs(player);
		Network.DestroyPlayerObjects(player);
	}

	public virtual void OnServerInitialized()
	{
		Debug.Log("Server initialized and ready");
		testMessage = loading;
	}

	public virtual void OnConnectedToServer()
	{
		Debug.Log("Connected to server");
		testMessage = loading;
		StartCoroutine(startChat());
	}

	public virtual IEnumerator startChat()
	{
		// The list is hidden one second after connecting, and the chat object is turned on one
		// second after that.
		yield return new WaitForSeconds(1f);
		hideMS = true;
		yield return new WaitForSeconds(1f);
		chatOBJ.gameObject.SetActive(true);
	}

	public virtual void checkWords()
	{
		// Only ASCII capitals are lowered, as in "ABC" becoming "abc". This runs before the word
		// replacements, so those match the word whatever case was typed.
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
		// Replacements run in order on the lowered text, each word swapped for a fixed substitute;
		// a later replacement sees the output of the earlier ones.
		inputField = inputField.Replace("penis", "pasta");
		inputField = inputField.Replace("vagina", "oreo");
		inputField = inputField.Replace("asshole", "bottom");
		inputField = inputField.Replace("fuck", "love");
		inputField = inputField.Replace("shit", "poo");
		inputField = inputField.Replace("bitch", "bunny");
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
		// Slashes, backslashes and braces are mapped to "~" or "@", so none of them reach the
		// stored name.
		inputField = inputField.Replace("/", "~");
		inputField = inputField.Replace("{", "@");
		inputField = inputField.Replace("}", "~");
		inputField = inputField.Replace("\\", "@");
	}

	/// <summary>
	/// An unmatched language code leaves every string empty, so the labels show only their fixed
	/// parts, such as " 1..." or " - " with the error.
	/// </summary>
	public virtual void chooseLanguage()
	{
		if (staticC.language == "uk")
		{
			loading = "Loading";
			error = "Error, check connection";
			submit = "Submit";
			Name = "Name";
			connecting = "Connecting";
			ready = "Ready";
		}
		if (staticC.language == "jp")
		{
			loading = "積載";
			error = "エラー、接続チェック";
			submit = "提出する";
			Name = "名前";
			connecting = "接続する";
			ready = "レディ";
		}
		if (staticC.language == "gr")
		{
			loading = "Verladung";
			error = "Fehler, Scheck-Verbindung";
			submit = "einreichen";
			Name = "Namen";
			connecting = "Anschließen";
			ready = "bereit";
		}
		if (staticC.language == "fr")
		{
			loading = "chargement";
			error = "Erreur, Vérification de la connexion";
			submit = "soumettre";
			Name = "nom";
			connecting = "de liaison";
			ready = "prêt";
		}
		if (staticC.language == "it")
		{
			loading = "caricamento";
			error = "Errore, collegamento controllo";
			submit = "presentare";
			Name = "nome";
			connecting = "Collegamento";
			ready = "pronto";
		}
	}
}

/*
 * Runs the network lobby on the legacy Unity networking API. Awake points the master server and
 * NAT facilitator at fixed endpoints. Start then hosts offline, lists games, or for developers
 * only requests the list. OnGUI draws hosting buttons or a row per listed game, each replacing the
 * level loader object before calling InitializeServer or Connect. The status and status2 strings,
 * set by the coroutines and network callbacks, drive the labels and decide when the Play Offline
 * button appears.
 */
using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class Lobby : MonoBehaviour
{
   /// <summary>
   /// The layout is designed at 480x320. Each rect and font size is multiplied by these ratios, so
   /// on a 960x640 screen both are 2.
   /// </summary>
   float widthScale { get { return Screen.width / 480f; } }
   float heightScale { get { return Screen.height / 320f; } }
   string inputField = "25011";
   string submit = string.Empty;
   string nameme = string.Empty;
   int maxInput = 10;
   string status = "Loading..";
   string status2 = string.Empty;
   /// <summary>
   /// A false value briefly blocks the Join and Play Offline buttons. wait clears it for 0.2 s
   /// after each press so one click can't start two connections.
   /// </summary>
   bool hasWaited = true;
   GameObject networkLevelLoadOld;
   public GameObject networkLevelLoad;
   public GUISkin customSkin;
   int windowSize;
   int port = 25011;
   IEnumerator wait()
   {
     hasWaited = false;
     yield return new WaitForSeconds(0.2f);
     hasWaited = true;
   }
   void Awake()
   {
	MasterServer.ipAddress = "203.0.113.10";
	MasterServer.port = 23467;
	Network.natFacilitatorIP = "203.0.113.10";
	Network.natFacilitatorPort = 50006;
	Debug.Log("Master Server Info:" + MasterServer.ipAddress + ":" + MasterServer.port + ":dmh");
   }
   /// <summary>
   /// Runs as a coroutine. Every branch destroys any existing NetworkLevelLoad(Clone) before
   /// instantiating a fresh one, so only one copy exists.
   /// </summary>
   IEnumerator Start()
   {
	customSkin.button.fontSize = (int)(16 * heightScale);
	customSkin.label.fontSize = (int)(14 * heightScale);
	customSkin.textField.fontSize = (int)(16 * heightScale);
	if (staticC.playOffline)
	{
	    status = "Playing Offline..";
	    networkLevelLoadOld = GameObject.Find("NetworkLevelLoad(Clone)");
	    if (networkLevelLoadOld)
		Destroy(networkLevelLoadOld.gameObject);
	    Instantiate(networkLevelLoad);
	    // Up to 63 connections on the current port, with NAT off.
	    Network.InitializeServer(63, port, false);
	}
	else
	{
	    networkLevelLoadOld = GameObject.Find("NetworkLevelLoad(Clone)");
	    if (networkLevelLoadOld)
		Destroy(networkLevelLoadOld.gameObject);
	    if (!staticC.isDeveloper)
	    {
		Instantiate(networkLevelLoad);
		MasterServer.RequestHostList("dmh");
		yield return new WaitForSeconds(2f);
		status = "Loading Sui's mind..";
		HostData[] data = MasterServer.PollHostList();
		yield return new WaitForSeconds(2f);
		// The list is polled again after a further 2 s so slow replies still count. An empty list
		// falls through to reTry.
		if (MasterServer.PollHostList().Length <= 0)
		{
		    status = "Cannot enter Sui's mind..";
		    StartCoroutine(reTry());
		}
		else
		    status = "Join a chapter..";
	    }
	    else
		MasterServer.RequestHostList("dmh");
	}
    }
    /// <summary>
    /// Makes one more attempt. Its result strings end in three dots, unlike Start's two, and OnGUI
    /// matches only the three-dot failure text to offer offline play and show status2.
    /// </summary>
    IEnumerator reTry()
    {
	yield return new WaitForSeconds(2f);
	status = "Sui's mind needs internet..";
	yield return new WaitForSeconds(2f);
	status = "Retrying..";
	MasterServer.RequestHostList("dmh");
	yield return new WaitForSeconds(2f);
	status = "Loading Sui's mind...";
	HostData[] data = MasterServer.PollHostList();
	yield return new WaitForSeconds(2f);
	if (MasterServer.PollHostList().Length <= 0)
	    status = "Cannot enter Sui's mind...";
	else
	    status = "Join a chapter...";
    }
    /// <summary>
    /// Keeps only digit characters and writes the value straight into port, so "25011" gives 25011,
    /// "2a5" gives 25 and "" gives 0. The 5-character field limit keeps it within int range.
    /// </summary>
    int IntParseFast(string value)
    {
	port = 0;
	for (int i = 0; i < value.Length; i++)
	{
	    char c = value[i];
	    if (Char.IsDigit(c))
		port = (int)(10 * port + Char.GetNumericValue(c));
	}
	return port;
    }
    void OnGUI()
    {
	GUI.skin = customSkin;
	if (staticC.isDeveloper)
	{
	    inputField = GUI.TextField(new Rect(380 * widthScale, 160 * heightScale, 100 * widthScale, 30 * heightScale), inputField, 5);
	    // Runs every GUI pass, so port always follows the text field before a host button is
	    // pressed.
	    IntParseFast(inputField);
	    if (GUI.Button(new Rect(440 * widthScale, 0 * heightScale, 40 * widthScale, 30 * heightScale), "hC1"))
	    {
		staticC.map = "Chapter 1";
		networkLevelLoadOld = GameObject.Find("NetworkLevelLoad(Clone)");
		if (networkLevelLoadOld)
		    Destroy(networkLevelLoadOld.gameObject);
		Instantiate(networkLevelLoad);
		Network.InitializeServer(63, port, false);
		StartCoroutine(wait());
	    }
	    if (GUI.Button(new Rect(440 * widthScale, 40 * heightScale, 40 * widthScale, 30 * heightScale), "hC2"))
	    {
		staticC.map = "Chapter 2";
		networkLevelLoadOld = GameObject.Find("NetworkLevelLoad(Clone)");
		if (networkLevelLoadOld)
		    Destroy(networkLevelLoadOld.gameObject);
		Instantiate(networkLevelLoad);
		Network.InitializeServer(63, port, false);
		StartCoroutine(wait());
	    }
	    if (GUI.Button(new Rect(440 * widthScale, 80 * heightScale, 40 * widthScale, 30 * heightScale), "hC3"))
	    {
		staticC.map = "Chapter 3";
		networkLevelLoadOld = GameObject.Find("NetworkLevelLoad(Clone)");
		if (networkLevelLoadOld)
		    Destroy(networkLevelLoadOld.gameObject);
		Instantiate(networkLevelLoad);
		Network.InitializeServer(63, port, false);
		StartCoroutine(wait());
	    }
	    if (GUI.Button(new Rect(440 * widthScale, 120 * heightScale, 40 * widthScale, 30 * heightScale), "SM"))
	    {
		staticC.map = "Chapter 4";
		networkLevelLoadOld = GameObject.Find("NetworkLevelLoad(Clone)");
		if (networkLevelLoadOld)
		    Destroy(networkLevelLoadOld.gameObject);
		Instantiate(networkLevelLoad);
		Network.InitializeServer(63, port, false);
		StartCoroutine(wait());
	    }
	}
	else
	{
	    var yOffset = 0;
	    var data = MasterServer.PollHostList();
	    foreach (var host in data)
	    {
		GUI.Label(new Rect(0 * widthScale, (60 + yOffset) * heightScale, 175 * widthScale, 45 * heightScale), host.comment);
		GUI.Label(new Rect(175 * widthScale, (60 + yOffset) * heightScale, 125 * widthScale, 45 * heightScale), host.connectedPlayers + "/" + host.playerLimit);
		// Without the full version, only the game whose comment is "Chapter 1" gets a Join button.
		if (!staticC.fullVersion && host.comment != "Chapter 1")
		{
		    if (GUI.Button(new Rect(300 * widthScale, (55 + yOffset) * heightScale, 105 * widthScale, 55 * heightScale), "Full\nVersion") && hasWaited)
		    {
		    }
		}
		else if (GUI.Button(new Rect(300 * widthScale, (60 + yOffset) * heightScale, 105 * widthScale, 45 * heightScale), "Join") && hasWaited)
		{
		    status = "Entering " + host.comment + "..";
		    networkLevelLoadOld = GameObject.Find("NetworkLevelLoad(Clone)");
		    if (networkLevelLoadOld)
			Destroy(networkLevelLoadOld.gameObject);
		    Instantiate(networkLevelLoad);
		    Network.Connect(host);
		    StartCoroutine(wait());
		}
		// Rows are 55 scaled units apart, starting at y 60.
		yOffset += 55;
		windowSize = yOffset;
	    }
	}
	GUI.Label(new Rect(90 * widthScale, 0 * heightScale, 390 * widthScale, 40 * heightScale), status);
	if (status2 != string.Empty && status == "Cannot enter Sui's mind...")
	    GUI.Label(new Rect(90 * widthScale, 50 * heightScale, 390 * widthScale, 40 * heightScale), status2);
	if (status == "Cannot enter Sui's mind..." && hasWaited)
	    if (GUI.Button(new Rect(330 * widthScale, 100 * heightScale, 140 * widthScale, 35 * heightScale), "Play Offline") || Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyDown(KeyCode.E))
	    {
		networkLevelLoadOld = GameObject.Find("NetworkLevelLoad(Clone)");
		if (networkLevelLoadOld)
		    Destroy(networkLevelLoadOld.gameObject);
		Instantiate(networkLevelLoad);
		Network.InitializeServer(63, port, false);
		StartCoroutine(wait());
	    }
    }
    void OnConnectedToServer()
    {
    }
    void OnServerInitialized()
    {
    }
    /// <summary>
    /// Only these five codes set the text. Any other code leaves both strings as they were.
    /// </summary>
    void selectLanguage()
    {
	if (staticC.language == "uk")
	{
	    submit = "Submit";
	    nameme = "Choose a name.";
	}
	if (staticC.language == "jp")
	{
	    submit = "提出する";
	    nameme = "名前を選択してください";
	}
	if (staticC.language == "gr")
	{
	    submit = "einreichen";
	    nameme = "Wähle einen Namen.";
	}
	if (staticC.language == "fr")
	{
	    submit = "soumettre";
	    nameme = "Choisir un nom";
	}
	if (staticC.language == "it")
	{
	    submit = "presentare";
	    nameme = "Scegli un nome";
	}
    }
    void OnFailedToConnect(NetworkConnectionError info)
    {
	// Turns the enum into its name by concatenation and matches on that name. Any error not listed
	// gets the general advice.
	string cInfo = info + string.Empty;
	if (cInfo == "ConnectionFailed")
	    status2 = "Connection\nfailed";
	else if (cInfo == "TooManyConnectedPlayers")
	    status2 = "Server\nfull";
	else if (cInfo == "AlreadyConnectedToServer")
	    status2 = "Disconnect and try again";
	else if (cInfo == "AlreadyConnectedToAnotherServer")
	    status2 = "Disconnect and try again";
	else if (cInfo == "InternalDirectConnectFailed")
	    status2 = "Same Network error";
	else if (cInfo == "NATTargetNotConnected")
	    status2 = "Cannot\nconnect";
	else if (cInfo == "NATTargetConnectionLost")
	    status2 = "Cannot\nconnect";
	else if (cInfo == "NATPunchthroughFailed")
	    status2 = "Cannot\nconnect";
	else
	    status2 = "Check your internet & firewalls.";
    }
    void OnFailedToConnectToMasterServer(NetworkConnectionError info)
    {
	Debug.Log(info + "oftcms");
	status2 = "Check your internet/firewalls.";
    }
    void OnMasterServerEvent(MasterServerEvent msEvent)
    {
	// Set on every list reply. It is displayed only alongside the three-dot failure status.
	if (msEvent == MasterServerEvent.HostListReceived)
	    status2 = "No games to join.";
    }
}

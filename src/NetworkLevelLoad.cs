/*
 * Keeps every peer on the same map and survives scene loads. The server buffers a LoadLevel RPC
 * that all peers, including later joiners, run to switch scenes while network traffic is paused.
 * It also returns to chapter selection on disconnect and clears a leaving player's RPCs and
 * objects.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

[System.Serializable]
public class NetworkLevelLoad : MonoBehaviour
{
    private float widthScale { get { return (Screen.width / 480.0f); } }
    private float heightScale { get { return (Screen.height / 320.0f); } }

    private string level = "";
    private int lastLevelPrefix;

    public virtual void Awake()
    {
        DontDestroyOnLoad(this);
        networkView.group = 1;
    }

    public virtual void Start()
    {
        if (Network.peerType != NetworkPeerType.Disconnected)
        {
            LevelLoad();
        }
    }

    public virtual void LevelLoad()
    {
        if (Network.isServer)
        {
            // Old buffered RPCs are removed first, so a joining client replays only this latest
            // load; the prefix rises each time, for example from 0 to 1.
            Network.RemoveRPCsInGroup(0);
            Network.RemoveRPCsInGroup(1);

            networkView.RPC("LoadLevel", RPCMode.AllBuffered, staticC.map, lastLevelPrefix + 1);

            if (staticC.isDeveloper)
            {
                MasterServer.RegisterHost("dmh", "developer", staticC.map);
            }
        }
    }

    [RPC]
    public virtual IEnumerator LoadLevel(string mapType, int levelPrefix)
    {
        lastLevelPrefix = levelPrefix;

        // Sending and the message queue are paused and the prefix is set before loading, so
        // traffic from the old level is not applied to the new scene.
        Network.SetSendingEnabled(0, false);

        Network.isMessageQueueRunning = false;

        Network.SetLevelPrefix(levelPrefix);

        Application.LoadLevel(mapType);

        // Waits two frames so the load can finish before traffic resumes and objects are told that
        // the level is ready.
        yield return null;
        yield return null;

        Network.isMessageQueueRunning = true;

        Network.SetSendingEnabled(0, true);

        foreach (GameObject go in FindObjectsOfType(typeof(GameObject)))
        {
            go.SendMessage("OnNetworkLoadedLevel", SendMessageOptions.DontRequireReceiver);
        }
    }

    public virtual void OnDisconnectedFromServer()
    {
        Application.LoadLevel("ChapterSelection");
    }

    public virtual void OnPlayerDisconnected(NetworkPlayer player)
    {
        Network.RemoveRPCs(player);
        Network.DestroyPlayerObjects(player);
    }
}

/*
 * Plain stand-in for Unity 4's legacy networking and the master server, not the engine: one
 * process is one peer and no socket is opened, so the fixed addresses in the code are never
 * called. InitializeServer makes this peer a server at once; RPCs run here for All, AllBuffered
 * and Server (when this peer is the server), AllBuffered calls are kept for peers that connect,
 * and Others reaches no peer. The master server keeps the hosts registered in this process. A
 * server this peer hosted keeps serving, after a disconnect too, until this peer hosts another;
 * a connect reaches a registered host whose server still serves, and anything else fails.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum NetworkPeerType
	{
		Disconnected,
		Server,
		Client,
		Connecting
	}

	public enum RPCMode
	{
		Server,
		Others,
		All,
		AllBuffered
	}

	public enum NetworkConnectionError
	{
		NoError,
		ConnectionFailed
	}

	public enum MasterServerEvent
	{
		HostListReceived
	}

	public struct NetworkPlayer
	{
		public string ipAddress;
		public int port;

		public override string ToString()
		{
			return ipAddress + ":" + port;
		}
	}

	public sealed class HostData
	{
		public string gameType;
		public string gameName;
		public string comment;
		public int connectedPlayers;
		public int playerLimit;
		internal Network.Session session;
	}

	public class NetworkView : Behaviour
	{
		private static int lastViewID;
		public bool isMine;
		public int group;
		internal int viewID = ++lastViewID;

		public void RPC(string name, RPCMode mode, params object[] args)
		{
			if (mode == RPCMode.AllBuffered && Network.session != null && Network.peerType != NetworkPeerType.Disconnected)
				Network.session.buffer.Add(new Network.Call { viewID = viewID, group = group, name = name, args = args });
			if (mode == RPCMode.All || mode == RPCMode.AllBuffered || mode == RPCMode.Server && Network.isServer) Receive(name, args);
		}

		internal void Receive(string name, object[] args)
		{
			foreach (Component c in gameObject.components.ToArray())
			{
				if (!(c is MonoBehaviour mb)) continue;
				foreach (MethodInfo m in mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (m.Name == name && m.IsDefined(typeof(RPC), true)) Player.Invoke(mb, m, args);
			}
		}
	}

	public static class Network
	{
		internal sealed class Call
		{
			public int viewID;
			public int group;
			public string name;
			public object[] args;
		}

		internal sealed class Session
		{
			public readonly List<Call> buffer = new List<Call>();
			public int connections;
			public bool running = true;
		}

		internal static Session session;
		private static Session hosted;
		private static HostData connecting;
		public static NetworkPeerType peerType;
		public static string natFacilitatorIP = string.Empty;
		public static int natFacilitatorPort;
		public static bool isMessageQueueRunning = true;

		public static bool isServer
		{
			get { return peerType == NetworkPeerType.Server; }
		}

		internal static void Reset()
		{
			session = hosted = null;
			connecting = null;
			peerType = NetworkPeerType.Disconnected;
			isMessageQueueRunning = true;
			MasterServer.Reset();
		}

		// A new server replaces the one this peer ran before.
		public static NetworkConnectionError InitializeServer(int connections, int listenPort, bool useNat)
		{
			if (hosted != null) hosted.running = false;
			session = hosted = new Session { connections = connections };
			peerType = NetworkPeerType.Server;
			Player.Broadcast("OnServerInitialized", null, false);
			return NetworkConnectionError.NoError;
		}

		public static NetworkConnectionError Connect(HostData host)
		{
			connecting = host;
			peerType = NetworkPeerType.Connecting;
			return NetworkConnectionError.NoError;
		}

		public static void Disconnect()
		{
			session = null;
			peerType = NetworkPeerType.Disconnected;
			Player.Broadcast("OnDisconnectedFromServer", null, false);
		}

		// The connection completes at the start of the next frame, as an answer from the host.
		internal static void Pump()
		{
			HostData host = connecting;
			connecting = null;
			if (host == null) return;
			if (host.session == null || !host.session.running || !MasterServer.hosts.Contains(host))
			{
				peerType = NetworkPeerType.Disconnected;
				Player.Broadcast("OnFailedToConnect", NetworkConnectionError.ConnectionFailed, true);
				return;
			}
			peerType = NetworkPeerType.Client;
			session = host.session;
			host.connectedPlayers++;
			Player.Broadcast("OnConnectedToServer", null, false);
			foreach (Call call in session.buffer.ToArray())
			{
				foreach (Object o in Object.FindObjectsOfType(typeof(NetworkView)))
					if (((NetworkView)o).viewID == call.viewID) ((NetworkView)o).Receive(call.name, call.args);
			}
		}

		public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
		{
			return Player.Instantiate(prefab, position, rotation, go =>
			{
				foreach (Component c in go.components)
				{
					if (!(c is NetworkView view)) continue;
					view.isMine = true;
					view.group = group;
					view.viewID = new NetworkView().viewID;
				}
			});
		}

		public static void RemoveRPCsInGroup(int group)
		{
			session?.buffer.RemoveAll(c => c.group == group);
		}

		// No other peer shares this process, so no remote player has calls or objects to remove.
		public static void RemoveRPCs(NetworkPlayer player)
		{
		}

		public static void DestroyPlayerObjects(NetworkPlayer player)
		{
		}

		public static void SetSendingEnabled(int group, bool enabled)
		{
		}

		public static void SetLevelPrefix(int prefix)
		{
		}
	}

	public static class MasterServer
	{
		internal static readonly List<HostData> hosts = new List<HostData>();
		private static HostData[] received = new HostData[0];
		public static string ipAddress = string.Empty;
		public static int port;

		internal static void Reset()
		{
			hosts.Clear();
			received = new HostData[0];
		}

		public static void RegisterHost(string gameTypeName, string gameName, string comment)
		{
			if (!Network.isServer) return;
			hosts.RemoveAll(h => h.session == Network.session);
			hosts.Add(new HostData { gameType = gameTypeName, gameName = gameName, comment = comment, connectedPlayers = 1, playerLimit = Network.session.connections, session = Network.session });
		}

		public static void RequestHostList(string gameTypeName)
		{
			received = hosts.FindAll(h => h.gameType == gameTypeName).ToArray();
			Player.Broadcast("OnMasterServerEvent", MasterServerEvent.HostListReceived, true);
		}

		public static HostData[] PollHostList()
		{
			return received;
		}
	}
}

/*
 * Owns the chat and transit server connections as one component that survives scene loads. Each
 * connection is opened on demand, subscribed to the heartbeat and watched by a coroutine that
 * calls ReConnect once a second while the connection is neither connecting nor connected and the
 * app is in the foreground. Update processes each connection's received messages on the main
 * thread and, after a connect or reconnect, sends that server's login requests once the status
 * reads connected. The exit methods either close only the socket for the coroutine to reopen, or
 * tear the connection down fully.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DotNetClient;
using strange.extensions.context.api;

[RequireComponent(typeof(HeartBeatService))]
public class NetworkManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it stays null until an instance wakes and then refers to the last one that
    /// did.
    /// </summary>
    private static NetworkManager sInstance;
    private HeartBeatService heartBeatService;
    private NetConnection chatConnection;
    private NetConnection transitConnection;
    public float HeartBeatInterval = 5;
    /// <summary>
    /// Raised when a connection attempt starts; Update clears it after sending the login requests,
    /// so they go out once per successful connection.
    /// </summary>
    private bool isChatConnectionReConnecting = false;
    private bool isTransitConnectionReConnecting = false;
    /// <summary>
    /// Follows OnApplicationPause; while it is true, the reconnect coroutines leave closed
    /// connections alone.
    /// </summary>
    private bool isApplicationBackground = false;
    public static NetworkManager Instance
    {
        get
        {
            return sInstance;
        }
    }

    public bool IsBackground
    {
        get
        {
            return isApplicationBackground;
        }
    }

    void Awake()
    {
        sInstance = this;
        this.heartBeatService = GetComponent<HeartBeatService>();
        // Starts the heartbeat with the inspector interval before any connection subscribes to
        // OnSendHeartBeat.
        this.heartBeatService.StartHeartBeatService(HeartBeatInterval);
        this.heartBeatService.Start();
        

        if (this.heartBeatService == null)
        {
            Debug.LogError("HeartBeatService is missing");
        }
        // Keeps this object and its connections alive across scene loads.
        DontDestroyOnLoad(this.gameObject);
    }
    
    void Start()
    {
    }

    public void StartConnectPCChatServer()
    {
        // Only one chat connection exists at a time, and further calls are ignored until
        // ExitPCChatServer clears the field.
        if (chatConnection != null)
            return;

        Log.Info("StartConnectPCChatServer");
        // Address and port come from GameUrlConfigManager; an empty address or a zero port makes
        // the method use fixed defaults instead.
        string serverIP = GameUrlConfigManager.GetInstance().PCChatServerIP;
        int serverPort = GameUrlConfigManager.GetInstance().PCChatServerPort;

        // using default config if getting failed
        if (string.IsNullOrEmpty(serverIP) || serverPort == 0)
        {
            serverIP = "203.0.113.10";
            serverPort = 8211;
        }

        chatConnection = new NetConnection();
        chatConnection.Tag = "PC Chat Server";
        chatConnection.Connect(serverIP, serverPort);


        // Each heartbeat tick calls sendHeartBeat on this connection until ExitPCChatServer
        // unsubscribes it.
        HeartBeatService.Instance.OnSendHeartBeat += chatConnection.sendHeartBeat;


        SingletonBase<NetCommandsFactory>.instance.InitChatConnection(chatConnection);
        // start reconnect
        this.isChatConnectionReConnecting = true;
        // The coroutine is started by name so that StopCoroutine with the same string can stop it.
        StartCoroutine("chatReConnect");
    }
    public void ExitPCChatServer(bool willReconnect = false)
    {
        if (chatConnection == null) return;

        Log.Info("ExitPCChatServer, willReconnect: " + willReconnect);
        // With willReconnect set, the connection object, its heartbeat subscription and the
        // coroutine are kept. Only the socket closes, and chatReConnect opens it again on its next
        // one-second check.
        if (willReconnect)
        {
            chatConnection.Close(new Exception("client close Chat Socket, will reconnect"));
            return;
        }

        HeartBeatService.Instance.OnSendHeartBeat -= chatConnection.sendHeartBeat;

        chatConnection.Close(new Exception("ExitPCChatServer"));
        // Clearing the field lets a later StartConnectPCChatServer create a new connection.
        chatConnection = null;

        StopCoroutine("chatReConnect");
    }
    IEnumerator chatReConnect()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            // A closed or failed connection is retried once per second, while attempts in progress
            // or already established are left alone.
            if (chatConnection != null && chatConnection.Status != NetConnection.ConnectStatus.NCConnecting && chatConnection.Status != NetConnection.ConnectStatus.NCConnected && !this.isApplicationBackground)
            {
                chatConnection.ReConnect();

                // 开始连接时，触发登陆 Mobile 大厅的请求
                this.isChatConnectionReConnecting = true;

                Log.Info("chatConnection reConnect, change state to isReConnecting");
            }
        }
    }
    /// <summary>
    /// Follows the same lifecycle as the chat connection, with its own field, flag, coroutine and
    /// fallback port.
    /// </summary>
    public void StartConnectTransitServer()
    {
        if (transitConnection != null)
            return;

        Log.Info("StartConnectTransitServer");
        string serverIP = GameUrlConfigManager.GetInstance().TransitServerIP;
        int serverPort = GameUrlConfigManager.GetInstance().TransitServerPort;

        // using default config if getting failed
        if (string.IsNullOrEmpty(serverIP) || serverPort == 0)
        {
            serverIP = "203.0.113.10";
            serverPort = 3661;
        }

        transitConnection = new NetConnection();
        transitConnection.Tag = "Transit Server";
        transitConnection.Connect(serverIP, serverPort);

        HeartBeatService.Instance.OnSendHeartBeat += transitConnection.sendHeartBeat;
        SingletonBase<NetCommandsFactory>.instance.InitTransitConnection(transitConnection);

        // start reconnect
        this.isTransitConnectionReConnecting = true;
        StartCoroutine("transitReconnect");
    }
    public void ExitTransitServer(bool willReconnect = false)
    {
        if (transitConnection == null) return;

        Log.Info("ExitTransitServer, willReconnect: " + willReconnect);
        if (willReconnect)
        {
            transitConnection.Close(new Exception("client close Transit Socket, will reconnect"));
            return;
        }

        HeartBeatService.Instance.OnSendHeartBeat -= transitConnection.sendHeartBeat;

        transitConnection.Close(new Exception("ExitTransitServer"));
        transitConnection = null;

        StopCoroutine("transitReconnect");
    }
    IEnumerator transitReconnect()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            if (transitConnection != null && transitConnection.Status != NetConnection.ConnectStatus.NCConnecting && transitConnection.Status != NetConnection.ConnectStatus.NCConnected && !this.isApplicationBackground)
            {
                transitConnection.ReConnect();

                // 开始连接时，并触发状态的变更
                this.isTransitConnectionReConnecting = true;

                Log.Info("transitConnection reConnect, change state to isTransitConnectionReConnecting");
            }
        }
    }

    void OnEnable()
    {
        // Subscribes to static NetConnection events, which OnDisable removes again; the handlers
        // only log.
        NetConnection.onConnected += new Action<NetConnection>(OnConnectedSuccess);
        NetConnection.onClosed += new Action<NetConnection, Exception>(OnConnectionClose);
        NetConnection.NetWorkStateChangedEvent += new Action<NetConnection, NetConnection.ConnectStatus>(OnNetWorkStateChanged);
    }
    void OnDisable()
    {
        NetConnection.onConnected -= new Action<NetConnection>(OnConnectedSuccess);
        NetConnection.onClosed -= new Action<NetConnection, Exception>(OnConnectionClose);
        NetConnection.NetWorkStateChangedEvent -= new Action<NetConnection, NetConnection.ConnectStatus>(OnNetWorkStateChanged);

        // Disabling the component shuts down both connections, the heartbeat and the command
        // factory, and OnEnable only re-subscribes the events, so nothing reconnects by itself
        // afterwards.
        this.ExitPCChatServer();
        this.ExitTransitServer();
        this.heartBeatService.Stop();
        SingletonBase<NetCommandsFactory>.instance.Shutdown();
    }
    void Update()
    {
        if (chatConnection != null)
        {
            // Received messages are handled here, on the main thread, once per frame.
            chatConnection.OnReceiveNetMessage();

            // On the first frame after a connect or reconnect in which the status is connected,
            // the client logs in to the mobile lobby and then the message server, and the flag is
            // cleared so this happens once.
            if (isChatConnectionReConnecting && chatConnection.Status == NetConnection.ConnectStatus.NCConnected)
            {
                SingletonBase<NetCommandsFactory>.instance.MiscCommands.LoginMobileLobby();
                SingletonBase<NetCommandsFactory>.instance.MiscCommands.LoginMessageServerRequest();
                this.isChatConnectionReConnecting = false;
            }
        }
        if (transitConnection != null)
        {
            transitConnection.OnReceiveNetMessage();
            
            if (isTransitConnectionReConnecting && transitConnection.Status == NetConnection.ConnectStatus.NCConnected)
            {
                // The lobby selection is sent before the pre-bet login on each transit connect.
                SingletonBase<NetCommandsFactory>.instance.BetCommands.SelectLobbyRequest();
                SingletonBase<NetCommandsFactory>.instance.BetCommands.LoginBeforeBet();
                this.isTransitConnectionReConnecting = false;
            }
        }
    }
    void OnNetWorkStateChanged(NetConnection con, NetConnection.ConnectStatus state)
    {
        Log.Info("NetworkManager OnNetWorkStateChangedEvent: " + con.Tag + ", " + state);
    }
    void OnConnectedSuccess(NetConnection con)
    {
    }
    void OnConnectionClose(NetConnection con, System.Exception ex)
    {
        // A null exception is logged as a graceful close.
        if (ex != null)
        {
            Log.Info(con.Tag + " OnConnectionClose " + ex.ToString());
        }
        else
        {
            Log.Info(con.Tag + " OnConnectionClose grateful close");
        }
    }
    void OnApplicationPause(bool pauseStatus)
    {
        this.isApplicationBackground = pauseStatus;
        Log.Info("NetworkManager OnApplicationPause: " + pauseStatus);
    }
}

/*
 * Wraps one TCP socket to a literal IPv4 address, using an asynchronous connect and receive chain
 * and a dedicated send thread. SendNetMessage queues outgoing NetMessages and signals canSend, and
 * OnSend then encodes and writes them. endReceive decodes incoming bytes into the incoming queue,
 * and OnReceiveNetMessage drains that queue into NetDispatcher. _status is shared by all threads:
 * it gates the send loop, the receive re-arm and queueing, and each change is announced through
 * the static NetWorkStateChangedEvent.
 */
using System;

using System.Threading;
using System.Net;
using System.Net.Sockets;

namespace DotNetClient
{
    /// <summary>
    /// Carries the receive buffer as async state; one instance is reused for every BeginReceive, so
    /// its bytes are valid only until the next receive starts.
    /// </summary>
    internal class StateObject
    {
        public const int BufferSize = 4096;

        internal byte[] buffer = new byte[BufferSize];
    }

    public class NetConnection : System.IDisposable
    {
        public enum ConnectStatus
        {
            NCUnconnected,
            NCConnecting,
			NCSendingTGW,
			NCConnected,
            NCClosing,
            NCClosed,
            NCError,
        }
        
        private string _tag = "NetConnection";
        public string Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        private const int MAX_CONNECT_RETRY_COUNT = 3;
        private IPAddress mIPAddress;
        private int mPort;
        private Socket socket;
        private StateObject stateObject = new StateObject();

		NetMessageEncoder _encoder = new NetMessageEncoder();
		NetMessageDecoder _decoder = new NetMessageDecoder();

		NetMessageQueue _incomingQueue = new NetMessageQueue();
		NetMessageQueue _outgoingQueue = new NetMessageQueue();

		/// <summary>
		/// These events are static and shared by every NetConnection, so handlers receive the
		/// connection as the first argument to tell connections apart.
		/// </summary>
		public static System.Action<NetConnection, ConnectStatus> NetWorkStateChangedEvent;
		private void NetWorkChanged(ConnectStatus state)
		{
            MyLog("<color=red> " + state + ", " + Tag + "</color>"); 
            // Written before the event fires, so handlers that read Status see the new value.
            _status = state;
			if(null != NetWorkStateChangedEvent)
			{
				NetWorkStateChangedEvent(this, _status);
			}
		}

		public static System.Action<NetConnection> onConnected;
		public static System.Action<NetConnection, int> onDisconnected;
		public static System.Action<NetConnection, int> onError;
		public static System.Action<NetConnection> onIncomingMessage;
		public static System.Action<NetConnection, System.Exception> onClosed;
        
        private ConnectStatus _status = ConnectStatus.NCUnconnected;
        public ConnectStatus Status
        {
            get
            {
                return _status;
            }
        }
		
		public bool isConnected
		{
			get {return _status == ConnectStatus.NCConnected;}
		}
        
        /// <summary>
        /// Only literal addresses are accepted; a host name fails IPAddress.Parse, which sets
        /// NCError and returns without throwing or connecting.
        /// </summary>
        public void Connect(string host, int port)
        {
            mIPAddress = null;
            try
            {
                mIPAddress = IPAddress.Parse(host);
            }
            catch (Exception e)
            {
                MyLog("<color=red> " + e.ToString() + "</color>");
                NetWorkChanged(ConnectStatus.NCError);
                return ;
            }
            if( null == mIPAddress )
            {
                throw new Exception("can not parse host : " + host);
            }
            mPort = port;
            Connect();
        }

		/// <summary>
		/// Uses the address and port stored by Connect(host, port), so that overload must have run
		/// first. A new socket is created on every call, and ng runs on a thread-pool thread when
		/// the attempt completes.
		/// </summary>
		public void Connect()
		{
            NetWorkChanged(ConnectStatus.NCConnecting);
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IPEndPoint endpoint = new IPEndPoint(mIPAddress, mPort);
			socket.BeginConnect(endpoint, new AsyncCallback(ng), socket);//https://msdn.microsoft.com/zh-cn/library/8w6bt21t(v=vs.110).aspx
		}

        public void sendHeartBeat()
        {
            if (isConnected)
            {
                NetMessage message = new NetMessage();
                message.setMsgTypeID(100);
                message.setFlag(0);
                message.resetProto();

                SendNetMessage(message);
            }
        }

        /// <summary>
        /// Messages are also queued while unconnected or connecting and go out once the send thread
        /// starts after connect; only the closing, closed and error states drop them silently.
        /// </summary>
        public void SendNetMessage(NetMessage message)
        {
            if (_status == ConnectStatus.NCClosing 
                || _status == ConnectStatus.NCClosed 
                || _status == ConnectStatus.NCError)
            {
                return;
            }
            _outgoingQueue.push(message);

            canSend.Set();
        }

        /// <summary>
        /// OnSend resets this itself right after waking and before draining the queue, so a Set
        /// from a push that lands during draining stays signalled and the next WaitOne returns at
        /// once.
        /// </summary>
        private ManualResetEvent canSend = new ManualResetEvent(false);
        private Thread sendThread = null;

        /// <summary>
        /// Runs on sendThread. Each pass blocks until signalled while connected and exits once the
        /// status is anything else. It then moves every queued message into the encoder and writes
        /// the encoded bytes in chunks of up to 4096.
        /// </summary>
        private void OnSend()
        {
            while (true)
            {
                if (this.isConnected)
                {
                    canSend.WaitOne();//waite to signalled
                    canSend.Reset();//Sets the state of the event to nonsignaled, which causes threads to block.
                }

                if (!this.isConnected)
                {
                    break;
                }

                if (_status == ConnectStatus.NCConnected && !onSending)
                {
                    NetMessage message = null;
                    while (this._outgoingQueue.pop(out message))
                    {
                        _encoder.Write(message);
                    }
                    
                    byte[] bytes = new byte[StateObject.BufferSize];
                    int count = 0;
                    while ((count = _encoder.Read(bytes, StateObject.BufferSize, false)) > 0)
                    {
                        try
                        {
                            MyLog("<color=yellow>begin send " + count + " bytes to " + _tag + "</color>");
                            int sent = socket.Send(bytes, count, SocketFlags.None);
                            MyLog("<color=yellow>end send " + sent + " bytes to " + _tag + "</color>");
                            _bytesSent += sent;
                            // Only the count actually sent is erased, so bytes left over from a
                            // partial send remain for the next Read; for example, 4096 read and
                            // 3000 sent leaves 1096.
                            _encoder.Erase(sent);
                        }
                        catch (System.Exception error)
                        {
							// Close changes the status, so after this break the outer loop sees
							// the connection is down and the thread ends.
							Close(error);
							break;
						}
                    }
                }
            }
            MyLog("<color=red>OnSend thread close</color>");
        }

        private IAsyncResult asyncReceive = null;
        private IAsyncResult asyncSend = null;
        private bool onSending = false;
        private bool onReceiving = false;
        /// <summary>
        /// Starts one asynchronous read into the shared buffer; endReceive re-arms it, so one read
        /// is pending at a time while connected.
        /// </summary>
        public void receive()
        {
            MyLog("<color=green>begin receive from " + _tag + "</color>");
            asyncReceive = socket.BeginReceive(stateObject.buffer, 0, stateObject.buffer.Length, SocketFlags.None, new AsyncCallback(endReceive), stateObject);
            onReceiving = true;
        }

        private void endReceive(IAsyncResult asyncReceive)
        {
            // Completions that arrive after the status has left NCConnected are ignored, because
            // the socket may already be shut down.
            if (!this.isConnected)
            {
                return;
            }
            
            StateObject obj = (StateObject)asyncReceive.AsyncState;
            Socket s = socket;
            try
            {             
                int count = s.EndReceive(asyncReceive);
                MyLog("<color=green>end receive " + count + " bytes from " + _tag + "</color>");
                this.onReceiving = false;
                if (count > 0)
                {
                    // Decoding finishes before the next read is started, because both use the same
                    // buffer.
                    OnReceive(obj.buffer, count);
                    if(this.isConnected)
                    {
                        receive();
                    }
                }
                else
                {
                    // count == 0，这是SOCKET关闭的状态，用户方应该按照自己的需求处理
                    this.Close();
                }
            }
            catch (SocketException e)
            {
                this.Close(e);
            }
        }

		/// <summary>
		/// Pops at most one message per call and dispatches it on the caller's thread, so five
		/// queued messages need five calls.
		/// </summary>
		public void OnReceiveNetMessage()
		{
			NetMessage message = null;
			if (_incomingQueue.pop(out message))
			{
				NetDispatcher.instance.Dispatch(message);
			}
		}
		
		/// <summary>
		/// Runs on the receive callback thread. The decoder keeps partial frames between writes, so
		/// a message split across two reads appears only when its last bytes arrive; each complete
		/// message gets tick count 0 and is queued.
		/// </summary>
		private void OnReceive(byte[] bytes, int n)
		{
            _connectRetryCount = 0;
			_bytesReceived += n;
			_decoder.Write(bytes, n);
			NetMessage message = new NetMessage();
			while (_decoder.Read(out message))
			{
				message.setTickCount(0);
				_incomingQueue.push(message);
			}
		}

		private void OnError(int nErrorCode)
		{
			
		}
        private void MyLog(string content)
        {
            UnityEngine.Debug.Log(content);
        }
        private long _bytesReceived = 0;
        private long _bytesSent = 0;

        public long BytesReceived { get { return _bytesReceived; } }
        public long BytesSent { get { return _bytesSent; } }

        private int _connectRetryCount = 0;
        /// <summary>
        /// Returns at once when unconnected, closing or closed, so overlapping calls from the send
        /// and receive threads close only once; from NCError it still runs. The socket is released
        /// first, then canSend wakes the send thread so it sees NCClosed and exits, unsent messages
        /// are dropped, and onClosed gets the exception, or null after a zero-byte read.
        /// </summary>
        public void Close(System.Exception ex = null)
        {
            if(ConnectStatus.NCUnconnected == _status
                || ConnectStatus.NCClosing == _status
                || ConnectStatus.NCClosed == _status)
            {
                return ;
            }
            NetWorkChanged(ConnectStatus.NCClosing);
            Dispose();
            NetWorkChanged(ConnectStatus.NCClosed);
            canSend.Set();
            _outgoingQueue.clear();
            if (null != onClosed)
            {
                onClosed(this, ex);
            }
        }
        /// <summary>
        /// Clears the codec state and both queues so that partial frames and messages from the
        /// previous socket do not mix with the new one, then connects again to the stored address.
        /// </summary>
        public void ReConnect()
        {
            _encoder.Clear();
            _decoder.Clear();
            _incomingQueue.clear();
            _outgoingQueue.clear();
            
            Connect();
        }
        public void Dispose()
        {
            Dispose(disposing: true);

            GC.SuppressFinalize(this);
        }
       
        /// <summary>
        /// Only shuts down and releases the socket and leaves _status unchanged, since Close and ng
        /// set the status around it; errors during shutdown are only logged.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.socket != null)
                {
                    try
                    {
                        Log.Info(Tag + ": socket shutdown");
                        this.socket.Shutdown(SocketShutdown.Both);
                        this.socket.Close();
                        this.socket = null;
                    }
                    catch (System.Exception e)
                    {
                        Log.Info(Tag + "socket shutdown error." + e.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Completes BeginConnect. The status becomes NCConnected before receive() and the thread
        /// start because both check isConnected. A SocketException from EndConnect sets NCError and
        /// releases the socket. onConnected runs on this callback thread.
        /// </summary>
        void ng(IAsyncResult result)
        {
            try
            {
                socket.EndConnect(result);
                NetWorkChanged(ConnectStatus.NCConnected);
                receive();
                MyLog("双端初始化");
                sendThread = new Thread(OnSend);
                sendThread.Start();

                if (null != onConnected)
                {
                    onConnected(this);
                }
            }
            catch (SocketException)
            {
                NetWorkChanged(ConnectStatus.NCError);
                Dispose();
            }
		}
    }
}

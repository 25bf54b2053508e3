/*
 * Keeps one TCP connection to a game server through a lazily created singleton that survives scene
 * loads, and moves framed messages between socket threads and Unity's main thread. Connecting
 * resolves the host, waits up to three seconds for the connect, then starts a chain of
 * BeginReceive calls. The receive callback splits the byte stream into packets by a two-byte
 * length prefix and pushes each body into m_ReceiveQueue under a lock. Update takes at most five
 * packets per frame, splits each into a command and a payload, and hands them to EventDDispatcher.
 * Socket failures on other threads only set m_InformDisconnection, and Update later clears the
 * queues and raises the disconnect event and OnConnectFail on the main thread.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Event payload for disconnect notices; one instance, m_SocketArgs, is reused and its Message is
/// overwritten on each close error or drop.
/// </summary>
public class SocketMessage : EventArgs {

	public string Message;
    
}
public class MMOGameSocket : MonoBehaviour
{
    private static MMOGameSocket instance = null;
    public Action action;
    bool times = false;
    public byte DataPattern = 1;
    private Action m_CheckSendQuene;
    const int m_CompressLen = 200;
    private IAsyncResult _AsynConnect = null;
    private IAsyncResult _AsyncSend = null;
    private IAsyncResult _AsynRecv = null;
    /// <summary>
    /// Outgoing buffers, taken one at a time by OnCheckSendQueueCallBack after each completed send
    /// and cleared on disconnect.
    /// </summary>
    private Queue<byte[]> m_SendQueue = new Queue<byte[]>();
    /// <summary>
    /// Scratch buffer for a single BeginReceive; each callback copies its bytes into m_ReceiveMS
    /// before the next read reuses it.
    /// </summary>
    private byte[] m_ReceiveBuffer = new byte[2048];
    /// <summary>
    /// Holds received bytes across callbacks until at least one whole length-prefixed packet is
    /// present; a partial tail stays here for the next read.
    /// </summary>
    private MemoryStream_LittleEndian m_ReceiveMS = new MemoryStream_LittleEndian();
    /// <summary>
    /// Handoff from the receive callback thread to Update; the enqueue and the dequeue both lock on
    /// this queue object.
    /// </summary>
    private Queue<byte[]> m_ReceiveQueue = new Queue<byte[]>();
    int m_ReceiveCount = 0;
     /// <summary>
     /// Set by ConnectCallback on a socket thread and cleared by the next Update, so
     /// OnConnect(true) runs on the main thread.
     /// </summary>
     bool m_NotifyConnectOK;
    /// <summary>
    /// Set by InformDisconnected on any thread and handled by UpdateConnection on the main thread.
    /// </summary>
    private bool m_InformDisconnection;
    private Socket m_Client;
    private SocketMessage m_SocketArgs = new SocketMessage();
    private const int CompressWhenLenBigThan = 300;
    /// <summary>
    /// BeginConnectServer sets this to false before it connects, and InformDisconnected ignores
    /// failures while it is true, so one connection's drop is reported only once.
    /// </summary>
    public bool IsDisconnected = true;
    public Action<bool> OnConnect;
    public Action OnConnectFail;
    private float m_AVGDelayTimeForServer;
    private float m_TotalDelayTimeForServer;
    private bool m_LogOnAccountSocket;
    private Queue<float> m_DelayTimeQueue = new Queue<float>();
    /// <summary>
    /// Returns the cached instance, else one found in the loaded scenes, else a new GameObject that
    /// survives scene loads and carries this component.
    /// </summary>
    public static MMOGameSocket Instance
    {
        get
        {
      
            if (instance == null)
            {
                instance = FindObjectOfType<MMOGameSocket>();
                if (instance == null)
                {
                    var go = new GameObject("MMOGameSocket");//在场景里才可以用FindObjectOfType找到，防止意外，先创建游戏对象再添加脚本
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<MMOGameSocket>();
                }
            }
            return instance;
        }
    }
    float iNow ;//单前时间(秒)
    private float LastCommunicationTime = 0;//上一次同 服务器通信时间
    float LastSendHeartbeatTime = 0;//上一次发送心跳时间
    /// <summary>
    /// Keeps this object across scene loads and starts the communication clock at the current game
    /// time.
    /// </summary>
    protected void Start()
    {
        //此物体永不销毁
        DontDestroyOnLoad(this.gameObject);
        iNow = Time.time;
        LastCommunicationTime = iNow;

    }
    protected void Update()
    {

        if (m_NotifyConnectOK)
        {
            m_NotifyConnectOK = false;
            if (OnConnect != null)
            {
                OnConnect(true);//通知连接成功
            }
        }
        iNow = Time.time;

        //处理网络消息
        int loopCount = 0;
        while (true)
        {
            // Caps work at five packets per frame; the rest wait for later frames, so a burst of
            // traffic is spread out.
            if (loopCount++ >= 5)
                break;
            Queue<byte[]> tmpqueue = m_ReceiveQueue;
            if (tmpqueue == null)
            {
                Debuger.Log("receiveQueue 是null");
                break;
            }
            // Locks the same object that ReceiveCallback locks when it enqueues.
            lock (tmpqueue)
            {
                if (m_ReceiveQueue.Count == 0)
                    break;
                byte[] buffer = m_ReceiveQueue.Dequeue();
               
                if (buffer == null)
                {
                    Debuger.Log("buffer 是null");
                    break;
                }
              
                // A queued buffer is a packet without its length prefix: 2-byte cmd, 2-byte port,
                // then the payload. ReceiveCallback queues only buffers of at least 4 bytes, so a
                // 10-byte buffer gives a 6-byte body and none goes negative.
                byte[] body = new byte[buffer.Length-4];
                Int32 port = 0;
                int cmd = 0;
                using (MemoryStream_LittleEndian ms = new MemoryStream_LittleEndian(buffer))
                {
                    cmd = ms.ReadShort();

                    port = ms.ReadShort();

                    // The position is set to 4 so the body read starts right after the two header
                    // shorts.
                    ms.Position = 4;
                    ms.Read(body, 0, body.Length);
                }
                byte[] messageBuffer = body;
                if (messageBuffer != null)
                {
                    // Ping replies are only logged; every other command goes to EventDDispatcher
                    // together with its payload.
                    if (cmd == (int)Proto.ProtocolEnum.S2C_UserPing)
                    {
                        Debug.LogError("心跳返回");
                    }
                    else
                        EventDDispatcher.Instance.Dispatch((short)cmd, messageBuffer);
                    messageBuffer = null;
                }
                else
                {
                    Debuger.Log("ZlibHelper DeCompressBytesToBytes 失败");
                }
                body = null;
                buffer = null;
            }
        }

        // Returns early on the frame in which a pending disconnect is processed.
        if (!UpdateConnection())//是否需要处理服务器断开连接
            return;

        if (iNow > LastSendHeartbeatTime + 30f&&!IsDisconnected)
        {
            LastSendHeartbeatTime = Time.time;
        }
    }
    public void BeginConnectServer(string ip, int port)
    {
        // Remembers the target so that CloseAndJoin and DisconnectCallback can reconnect to it
        // later.
        m_CurrConnectIP = ip;
        m_CurrConnectPort = port;

        lock (this)
        {
            Debuger.LogError("开始连接="+ip+":"+port);
            // With a connection already up, this only calls CloseAndJoin, which tears it down and
            // then calls this method again to reconnect.
            if (!IsDisconnected)
            {
                Debuger.LogError("连接时候 手动断开");
                CloseAndJoin();
                return;
            }
            Debuger.Log("开始连接");
            // When the host resolves to several addresses, the last one wins; when none come back,
            // ip keeps the given string, which IPAddress.Parse must then accept.
            IPAddress[] address=Dns.GetHostAddresses(ip);
            foreach(IPAddress ipaddress in address)
            {
                Debug.Log(ipaddress);
                ip=ipaddress.ToString();
            }
           
            string localIp=string.Empty;
            AddressFamily family = AddressFamily.InterNetwork;
            if (!string.IsNullOrEmpty(localIp))
            {
                ip = localIp;
            }
            m_Client = new Socket(family, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                // Marked connected before the attempt so that InformDisconnected, called from the
                // catch, does not return early and reports the failure.
                IsDisconnected = false;
                _AsynConnect = m_Client.BeginConnect(new IPEndPoint(IPAddress.Parse(ip), port), ConnectCallback, m_Client);
                m_CheckSendQuene = OnCheckSendQueueCallBack;
                m_LogOnAccountSocket = true;
                DataPattern = 1;
                // Blocks the caller for up to 3000 ms; on a timeout the TimeoutException goes to
                // the catch, which closes the socket and reports a disconnect.
                bool success = _AsynConnect.AsyncWaitHandle.WaitOne(3000, false);
                if (!success)
                    throw new TimeoutException();
                Socket socket = (Socket)_AsynConnect.AsyncState;
                // EndConnect rethrows any error from the connect, which also lands in the catch.
                socket.EndConnect(_AsynConnect);
                _AsynConnect = null;
                socket.Blocking = false;
                if (success)
                {
                    if(m_Client!=null)
                    {
                        m_Client.Blocking = false;
                        m_Client.ReceiveTimeout = 3000;
                        m_Client.SendTimeout = 3000;
                        m_Client.SendBufferSize = 40000;
                    }
                  
                    // Drops bytes left from a previous connection before the first receive, so
                    // framing starts at a packet boundary.
                    m_ReceiveMS.SetLength(0);
                    ReceiveMsg();
                    Debug.LogError("连接服务器成功");
                    times = true;
                    // The action callback runs synchronously on the thread that called this
                    // method, inside the lock.
                    if (action != null)
                    {
                        Debug.LogError("action");
                        action();
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.LogError("连接服务器失败");
                m_Client.Close();
                // Hides MessageManager's tip object two seconds later through DisAppear.
                Invoke("DisAppear", 2);

                InformDisconnected();
            }
        }
    }
    /// <summary>
    /// Runs on a socket thread when the connect finishes, whether it succeeded or not; it only
    /// records the result and leaves the OnConnect call to Update.
    /// </summary>
    void ConnectCallback(IAsyncResult ar)
    {
        
        m_NotifyConnectOK = ((Socket)ar.AsyncState).Connected;

    }
    private string m_CurrConnectIP = string.Empty;
    private int m_CurrConnectPort = 0;

    /// <summary>
    /// Closes the current socket, releases pending send, receive and connect handles, and then
    /// reconnects to the last target. Each stage has its own try so one failure does not skip the
    /// rest, and errors only end up in m_SocketArgs.Message.
    /// </summary>
    public void CloseAndJoin()
    {
        try
        {

            if (m_Client != null)
            {
                IsDisconnected = true;
                if (m_Client.Connected)
                    m_Client.Close();

                m_Client = null;
            }
        }
        catch (Exception ex)
        {
            IsDisconnected = true;
            m_SocketArgs.Message = "关闭连接错误: " + ex.ToString();
        }

        try
        {

            // Waits, with no timeout, for a pending send to finish before closing its wait handle.
            if (_AsyncSend != null)
            {
                _AsyncSend.AsyncWaitHandle.WaitOne();
            }

            if (_AsyncSend != null)
            {
                _AsyncSend.AsyncWaitHandle.Close();
                _AsyncSend = null;
            }
        }
        catch (Exception ex)
        {
            IsDisconnected = true;
            m_SocketArgs.Message = "关闭连接错误: " + ex.ToString();
        }
        try
        {
            // Waits in the same way for a pending receive.
            if (_AsynRecv != null)
            {
                _AsynRecv.AsyncWaitHandle.WaitOne();
            }

            if (_AsynRecv != null)
            {
                _AsynRecv.AsyncWaitHandle.Close();
                _AsynRecv = null;
            }


        }
        catch (Exception ex)
        {
            IsDisconnected = true;
            m_SocketArgs.Message = "关闭连接错误: " + ex.ToString();
        }
        try
        {
            if (_AsynConnect != null)
            {
                _AsynConnect.AsyncWaitHandle.Close();
                _AsynConnect = null;
            }
        }
        catch (Exception ex)
        {
            IsDisconnected = true;
            m_SocketArgs.Message = "关闭连接错误: " + ex.ToString();
        }
        IsDisconnected = true;

        try
        {
            // After the first block m_Client is null unless closing it threw, so this branch
            // usually reconnects directly.
            if (m_Client != null && m_Client.Connected)
            {
                Debuger.Log("进行断开连接");
                m_Client.BeginDisconnect(true, DisconnectCallback, m_Client);
            }
            else
            {
                BeginConnectServer(m_CurrConnectIP, m_CurrConnectPort);
            }
        }
        catch (Exception ex)
        {
            Debuger.Log("断开异常="+ex);
        }
    }
    /// <summary>
    /// Runs on a socket thread after a graceful disconnect and starts the reconnect from that
    /// thread.
    /// </summary>
    void DisconnectCallback(IAsyncResult ar)
    {
        m_Client.EndDisconnect(ar);
        IsDisconnected = true;
        m_Client = null;
        BeginConnectServer(m_CurrConnectIP, m_CurrConnectPort);
    }
    /// <summary>
    /// Sends at most one queued buffer; SendCallBack calls this again after each completion, so the
    /// queue drains one send at a time.
    /// </summary>
    void OnCheckSendQueueCallBack()
    {
        lock (m_SendQueue)
        {
            if (m_SendQueue.Count > 0)
            {
                Send(m_SendQueue.Dequeue());
            }
        }
    }

    /// <summary>
    /// Running total of bytes received over all connections, updated on the receive thread.
    /// </summary>
    public static int TotalReceiveBytes = 0;
    private byte[] _RecvBuffer = new byte[10 * 1024];
    /// <summary>
    /// 给服务器发送消息
    /// </summary>
    /// <param name="request"></param>
    public void SendMessage(Int16 Cmd, RequestMsg request)
    {
        // Frame layout: int marker -77777, short command, short payload length, then the payload.
        // The length is cast to short, so a payload over 32767 bytes wraps to a negative length.
        ByteArray msg = new ByteArray();


        msg.WriteInt(-77777);

        msg.WriteShort(Cmd);
        msg.WriteShort((short)request.Data.Length);

        msg.WriteBytes(request.Data);
        byte[] buffer = msg.ToArray();
        // Any error here, including m_Client being null before a connect, reports a disconnect and
        // hides the tip after two seconds.
        try
        {
            _AsyncSend = m_Client.BeginSend(buffer, 0, buffer.Length, SocketFlags.None, SendCallBack, m_Client);



            m_Client.Send(msg.Buffer);
        }
        catch (Exception ex)
        {
            Debug.LogError("网络错误");
            Invoke("DisAppear", 2);
            InformDisconnected();
        }
    }
    private void Send(byte[] buffer)
    {
        try
        {
            _AsyncSend = m_Client.BeginSend(buffer, 0, buffer.Length, SocketFlags.None, SendCallBack, m_Client);
        }
        catch (Exception ex)
        {
            Debug.LogError("异常"+ex.ToString());
            InformDisconnected();
        }
    }

    /// <summary>
    /// Runs on a socket thread; failures are only logged and are not reported as disconnects.
    /// </summary>
    void SendCallBack(IAsyncResult ar)
    {
        try
        {
            m_Client.EndSend(ar);
            OnCheckSendQueueCallBack();
        }
        catch (Exception ex)
        {
            Debug.LogError("异常"+ex.ToString());
        }
    }
    /// <summary>
    /// Starts one asynchronous read into m_ReceiveBuffer; ReceiveCallback restarts it, so reads
    /// happen one at a time while connected.
    /// </summary>
    private void ReceiveMsg()
    {
        try
        {

            _AsynRecv = m_Client.BeginReceive(m_ReceiveBuffer, 0, m_ReceiveBuffer.Length, SocketFlags.None, ReceiveCallback, m_Client);
        }
        catch
        {
            Debuger.Log("ReceiveMsg error 11");
            InformDisconnected();
        }


    }
    /// <summary>
    /// Runs on a socket thread for each completed read and turns the accumulated bytes into whole
    /// packets.
    /// </summary>
    void ReceiveCallback(IAsyncResult ar)
    {
        // iNow holds the game time last stored by Update, not the time of this callback.
        LastCommunicationTime = iNow;
        try
        {

           ar.AsyncWaitHandle.Close();
            _AsynRecv = null;
            Socket socket = (Socket)ar.AsyncState;
            if (socket != null)
            {
                int length = socket.EndReceive(ar);
                // Zero bytes means the peer closed the connection, so the read chain stops here.
                if (length == 0)
                {
                    InformDisconnected();
                    return;
                }

                TotalReceiveBytes += length;
                // Appends at the end so that bytes of an earlier partial packet stay in front.
                m_ReceiveMS.Position = m_ReceiveMS.Length;
                m_ReceiveMS.Write(m_ReceiveBuffer, 0, length);
                while (true)        //第一步：先判断总的数据长度是否大于2，因为2个字节用来描述数据包的长度
                {
                    // Two bytes or fewer cannot hold a length and a body, so the loop waits for
                    // more data.
                    if (m_ReceiveMS.Length <= 2)
                    {
                        break;
                    }
                    m_ReceiveMS.Position = 0;
                    //前面在网络通讯中约定好：前2字节为长度标识
                    Int16 len = m_ReceiveMS.ReadShort();
                    //包体至少包含 cmd(2字节) 和 port(2字节)
                    if (len < 4)
                    {
                        // A length under 4, negative ones included, cannot hold cmd and port; the
                        // buffered bytes are discarded and the connection is reported as dropped.
                        Debuger.Log("数据包长度错误=" + len);
                        m_ReceiveMS.Position = 0;
                        m_ReceiveMS.SetLength(0);
                        InformDisconnected();
                        return;
                    }
                    // Example: a prefix of 10 means 12 bytes in all; with 8 bytes buffered the
                    // loop waits, and with 15 it queues 10 bytes and keeps 3.
                    int realLength = 2 + len;

                    //如果数据包小于实际的数据包长度
                    if (m_ReceiveMS.Length < realLength)
                    {
                        break;
                    }
                    else
                    {
                        byte[] buffer = new byte[len];

                        m_ReceiveMS.Position = 2;
                        m_ReceiveMS.Read(buffer, 0, len);
                        //读取的时候进行通知
                        //一个socket片段，组合成一个数据包buffer
                        lock (m_ReceiveQueue)
                        {
                            m_ReceiveQueue.Enqueue(buffer);
                        }

                        // Leftover bytes are copied to the front of the stream and the loop runs
                        // again, so several packets from one read are all queued.
                        int restLength = (int)m_ReceiveMS.Length - realLength;
                        if (restLength > 0)
                        {
                            //将数组中没有读完的字节全部往前移动
                            m_ReceiveMS.Position = realLength;

                            byte[] oldbuffer = new byte[restLength];
                            m_ReceiveMS.Read(oldbuffer, 0, restLength);
                            m_ReceiveMS.Position = 0;
                            m_ReceiveMS.SetLength(0);
                            m_ReceiveMS.Write(oldbuffer, 0, oldbuffer.Length);
                            m_ReceiveMS.Position = m_ReceiveMS.Length;
                            oldbuffer = null;
                        }
                        else
                        {
                            // Exactly one whole packet was consumed, so the stream is emptied.
                            m_ReceiveMS.Position = 0;
                            m_ReceiveMS.SetLength(0);

                            break;
                        }

                    }
                }
                // Restarts the read only after every complete packet from this chunk is queued.
                ReceiveMsg();
            }
            
            else {
                Debug.Log ("服务器断开连接报错");
                InformDisconnected ();
			}
        }
        catch (Exception ex)
        {
            Debug.Log ("断开服务器连接");
            // Only errors on the current socket are reported; a callback from a socket that has
            // since been replaced is ignored.
            if (ar.AsyncState == m_Client)
                InformDisconnected();
        }
    }

    /// <summary>
    /// Safe to call from any thread because it only sets a flag for UpdateConnection, and it does
    /// nothing once the connection is already marked disconnected.
    /// </summary>
    private void InformDisconnected()
    {
        if (IsDisconnected)
            return;

        m_InformDisconnection = true;
        m_SocketArgs.Message = "已经断开连接";
        Debuger.Log("InformDisconnected 已经断开连接");
    }
    void DisAppear()
    {
        MessageManager.Instance.TipObject.SetActive(false);
    }

    /// <summary>
    /// On the frame it handles a pending disconnect, this clears both queues, marks the connection
    /// disconnected, dispatches m_SocketArgs through EventDDispatcher, calls OnConnectFail and
    /// returns false; otherwise it returns true.
    /// </summary>
    private bool UpdateConnection()
    {
        if (m_InformDisconnection)
        {
            lock (this)
            {
                m_InformDisconnection = false;
                m_SendQueue.Clear();
                m_ReceiveQueue.Clear();
                IsDisconnected = true;
                m_SocketArgs.Message = "网络断开连接";
                Debug.LogError("网络错误");
                Invoke("DisAppear", 2);

                EventDDispatcher.Instance.Dispatch<SocketMessage>(m_SocketArgs);
                if (OnConnectFail != null)
                {
                    OnConnectFail();
                }
                return false;
            }

        }
        return true;
    }

    /// <summary>
    /// Shuts down and closes the socket but leaves IsDisconnected and m_Client as they were.
    /// </summary>
    public void Disconnect()
    {
        if (m_Client != null&&m_Client.Connected)
        {
            m_Client.Shutdown(SocketShutdown.Both);
            m_Client.Close();
        }
    }
}

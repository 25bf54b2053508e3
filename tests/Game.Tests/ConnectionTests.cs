/*
 * Tests MMOGameSocket framing, connection handling and failure reporting, plus the ByteArray
 * string format and the EventDDispatcher listener rules. RawPeer connects the game socket to a
 * loopback listener the test controls and records dispatched messages as "id:bytes". Frame builds
 * packets in the wire layout, and Send pushes bytes and waits until the socket's receive counter
 * has seen them all. Connection failures are observed through OnConnectFail.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ConnectionTests : SceneTest
{
    /// <summary>
    /// Reads the private client socket by reflection, so the test can check its endpoint and
    /// handle.
    /// </summary>
    static Socket Client()
    {
        return (Socket)typeof(MMOGameSocket).GetField("m_Client", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MMOGameSocket.Instance);
    }

    /// <summary>
    /// A frame is a 2-byte length, a 2-byte command, two zero bytes and the body, with the shorts
    /// in the machine's byte order. The length counts everything after itself, 4 + body. For
    /// example, Frame(500, 7, 8, 9) is 9 bytes with length 7.
    /// </summary>
    static byte[] Frame(short cmd, params byte[] body)
    {
        List<byte> f = new List<byte>();
        f.AddRange(System.BitConverter.GetBytes((short)(4 + body.Length)));
        f.AddRange(System.BitConverter.GetBytes(cmd));
        f.AddRange(new byte[2]);
        f.AddRange(body);
        return f.ToArray();
    }

    // MMOGameSocket connected to a raw listener of the test; what it dispatches under 500-502 lands in got.
    static Socket RawPeer(List<string> got)
    {
        // Port 0 lets the system pick a free port. The listener stops after the one accept.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        MMOGameSocket.Instance.BeginConnectServer("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        Socket peer = listener.AcceptSocket();
        listener.Stop();
        // Id 1 is the heartbeat. It is registered too, so the test sees it if it is wrongly
        // dispatched.
        foreach (short id in new short[] { 1, 500, 501, 502 })
        {
            EventDDispatcher.Instance.AddEventListener(id, (m, b) => got.Add(m + ":" + string.Join(",", b)));
        }
        return peer;
    }

    /// <summary>
    /// Waits until the socket's running byte total has grown by the bytes sent. The StepUntil
    /// result is ignored, so this only paces the test.
    /// </summary>
    static void Send(Socket peer, byte[] bytes)
    {
        int before = MMOGameSocket.TotalReceiveBytes;
        peer.Send(bytes);
        StepUntil(() => MMOGameSocket.TotalReceiveBytes >= before + bytes.Length);
    }

    [Fact]
    public void TheSceneConnectsToTheLoginHostAndQuitClosesTheSocket()
    {
        StartScene();
        Socket s = Client();
        Assert.True(s.Connected);
        Assert.Equal("127.0.0.1:8002", s.RemoteEndPoint.ToString());

        // Quitting the engine must close the socket's handle.
        EngineHost.Quit();

        Assert.True(s.SafeHandle.IsClosed);
    }

    [Fact]
    public void ALostConnectionDispatchesSocketMessageAndCallsOnConnectFail()
    {
        LogIn();
        string message = null;
        bool failed = false;
        EventDDispatcher.Instance.AddEventListener<SocketMessage>(e => message = e.Message);
        MMOGameSocket.Instance.OnConnectFail = () => failed = true;

        // Dropping the test server must raise both the SocketMessage event and OnConnectFail, and
        // mark the socket disconnected.
        Server.Dispose();

        Assert.True(StepUntil(() => failed));
        Assert.Equal("网络断开连接", message);
        Assert.True(MMOGameSocket.Instance.IsDisconnected);
    }

    [Fact]
    public void FramesSplitOrJoinedAcrossReadsAreDispatchedWholeAndTheHeartbeatIsNot()
    {
        List<string> got = new List<string>();
        Socket peer = RawPeer(got);
        byte[] a = Frame(500, 7, 8, 9);
        // The first 3 bytes of a 9-byte frame are an incomplete packet, so nothing is dispatched.
        Send(peer, a[..3]);
        Settle(3);
        Assert.Empty(got);

        // The rest of the first frame and three more frames arrive in one read. All but the
        // heartbeat are dispatched in order, with an empty body for 502. The heartbeat is only
        // logged.
        List<byte> rest = new List<byte>(a[3..]);
        rest.AddRange(Frame(501, 1));
        rest.AddRange(Frame(1, 5));
        rest.AddRange(Frame(502));
        Send(peer, rest.ToArray());
        Assert.True(StepUntil(() => got.Count >= 3));
        Settle(3);

        Assert.Equal(new[] { "500:7,8,9", "501:1", "502:" }, got);
        Assert.True(Logged("[Error] 心跳返回"));
        peer.Close();
    }

    [Fact]
    public void ALengthBelowFourDropsTheConnection()
    {
        List<string> got = new List<string>();
        bool failed = false;
        Socket peer = RawPeer(got);
        MMOGameSocket.Instance.OnConnectFail = () => failed = true;

        // A length field of 3 is shorter than the 4-byte header rest, so the socket drops the
        // connection and dispatches nothing.
        Send(peer, new byte[] { 3, 0, 244, 1, 0 });

        Assert.True(StepUntil(() => failed));
        Assert.Empty(got);
        Assert.True(Logged("数据包长度错误=3"));
        peer.Close();
    }

    [Fact]
    public void ARefusedConnectFailsWithoutReportingAConnection()
    {
        // A free port is reserved and released, so connecting to it is refused.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        bool connected = false;
        bool failed = false;
        MMOGameSocket.Instance.OnConnect = ok => connected = ok;
        MMOGameSocket.Instance.OnConnectFail = () => failed = true;

        MMOGameSocket.Instance.BeginConnectServer("127.0.0.1", port);

        Assert.True(StepUntil(() => failed));
        Assert.False(connected);
    }

    [Fact]
    public void AConnectThatGetsNoAnswerGivesUpAfterThreeSeconds()
    {
        // A listener whose backlog is full drops the next connect's handshake unanswered.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start(1);
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        for (int i = 0; i < 2; i++)
        {
            new Socket(SocketType.Stream, ProtocolType.Tcp).Connect(IPAddress.Loopback, port);
        }
        bool failed = false;
        MMOGameSocket.Instance.OnConnectFail = () => failed = true;

        bool returned = System.Threading.Tasks.Task.Run(() => MMOGameSocket.Instance.BeginConnectServer("127.0.0.1", port)).Wait(6000);
        listener.Stop();

        Assert.True(returned);
        Assert.True(StepUntil(() => failed));
    }

    [Fact]
    public void ConnectingAgainWhileConnectedClosesTheOldSocketAndJoinsAgain()
    {
        List<string> got = new List<string>();
        bool failed = false;
        Socket first = RawPeer(got);
        MMOGameSocket.Instance.OnConnectFail = () => failed = true;
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();

        // Connecting anew while connected must reach the new listener within 3 s. The old peer
        // turning readable shows the client closed it.
        MMOGameSocket.Instance.BeginConnectServer("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);

        Assert.True(listener.Server.Poll(3000000, SelectMode.SelectRead));
        Socket second = listener.AcceptSocket();
        Assert.True(first.Poll(3000000, SelectMode.SelectRead));
        // One frame on the new connection is dispatched exactly once, with no failure reported.
        Send(second, Frame(500, 4));
        Assert.True(StepUntil(() => got.Count == 1));
        Settle(3);
        Assert.False(failed);
        Assert.Equal(new[] { "500:4" }, got);
        listener.Stop();
        second.Close();
    }

    [Fact]
    public void AServerThatClosesMidPacketIsReportedAndTheNextConnectionStartsClean()
    {
        List<string> got = new List<string>();
        bool failed = false;
        Socket peer = RawPeer(got);
        MMOGameSocket.Instance.OnConnectFail = () => failed = true;
        // A partial frame is left in the buffer before the peer closes.
        Send(peer, Frame(500, 7, 8, 9)[..3]);

        peer.Close();

        Assert.True(StepUntil(() => failed));
        List<string> after = new List<string>();
        // The next connection starts with an empty buffer, so its frame is dispatched alone and
        // not joined to the three old bytes.
        peer = RawPeer(after);
        Send(peer, Frame(501, 1));
        Assert.True(StepUntil(() => after.Count == 1));
        Assert.Equal(new[] { "501:1" }, after);
        peer.Close();
    }

    [Fact]
    public void AStringIsWrittenAfterItsLengthInItsOwnByteOrder()
    {
        ByteArray data = new ByteArray();

        data.WriteString("登录");

        byte[] text = System.Text.Encoding.UTF8.GetBytes("登录");
        // The length is 4 bytes, most significant first. The two characters take 3 UTF-8 bytes
        // each, hence 6.
        Assert.Equal(new byte[] { 0, 0, 0, 6 }, data.Buffer[..4]);
        Assert.Equal(text, data.Buffer[4..]);
    }

    [Fact]
    public void TheDispatcherCallsWhatIsAddedUntilItIsRemoved()
    {
        List<string> got = new List<string>();
        DataEventHandlerFunction first = (m, b) => got.Add("first" + b.Length);
        DataEventHandlerFunction second = (m, b) => got.Add("second" + m);
        EventDelegate<SocketMessage> typed = e => got.Add(e.Message);
        EventDDispatcher d = EventDDispatcher.Instance;
        d.AddEventListener(9, first);
        d.AddEventListener(9, second);
        d.AddEventListener(typed);

        // Trace: id 9 calls both listeners ("first2", "second9"), id 8 has none, and the typed
        // event gives "typed". After first is removed, id 9 gives "second9" only. After both are
        // removed nothing is recorded.
        d.Dispatch(9, new byte[2]);
        d.Dispatch(8, new byte[1]);
        d.Dispatch(new SocketMessage { Message = "typed" });
        d.RemoveEventListener(9, first);
        d.Dispatch(9, new byte[0]);
        d.RemoveEventListener(9, second);
        d.RemoveEventListener(typed);
        d.Dispatch(9, new byte[0]);
        d.Dispatch(new SocketMessage { Message = "gone" });
        EventDelegate<SocketMessage> other = e => got.Add("other " + e.Message);
        // typed is added twice around other, and RemoveEventAllListener drops both copies, leaving
        // "other all".
        d.AddEventListener(typed);
        d.AddEventListener(other);
        d.AddEventListener(typed);
        d.RemoveEventAllListener(typed);
        d.Dispatch(new SocketMessage { Message = "all" });

        Assert.Equal(new[] { "first2", "second9", "typed", "second9", "other all" }, got);
    }
}

using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ConnectionTests : SceneTest
{
    static Socket Client()
    {
        return (Socket)typeof(MMOGameSocket).GetField("m_Client", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MMOGameSocket.Instance);
    }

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
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        MMOGameSocket.Instance.BeginConnectServer("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        Socket peer = listener.AcceptSocket();
        listener.Stop();
        foreach (short id in new short[] { 1, 500, 501, 502 })
        {
            EventDDispatcher.Instance.AddEventListener(id, (m, b) => got.Add(m + ":" + string.Join(",", b)));
        }
        return peer;
    }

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
        Send(peer, a[..3]);
        Settle(3);
        Assert.Empty(got);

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

        Send(peer, new byte[] { 3, 0, 244, 1, 0 });

        Assert.True(StepUntil(() => failed));
        Assert.Empty(got);
        Assert.True(Logged("数据包长度错误=3"));
        peer.Close();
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

        d.Dispatch(9, new byte[2]);
        d.Dispatch(8, new byte[1]);
        d.Dispatch(new SocketMessage { Message = "typed" });
        d.RemoveEventListener(9, first);
        d.Dispatch(9, new byte[0]);
        d.RemoveEventListener(9, second);
        d.RemoveEventListener(typed);
        d.Dispatch(9, new byte[0]);
        d.Dispatch(new SocketMessage { Message = "gone" });

        Assert.Equal(new[] { "first2", "second9", "typed", "second9" }, got);
    }
}

/*
 * Checks the three ways the game quits: the exit tip's OK button, the XMInput exit with its delay,
 * and Escape. Escape only quits once the platform is set to Android. Where a socket was connected,
 * the test calls EngineHost.Quit itself after the quit request and then checks that the connection
 * is gone.
 */
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;

public class QuitTests : SceneTest
{
    static bool SocketConnected()
    {
        // Reads MMOGameSocket's private m_Client field by reflection, because the socket is not
        // exposed.
        Socket s = (Socket)typeof(MMOGameSocket).GetField("m_Client", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(MMOGameSocket.Instance);
        try
        {
            return s.Connected;
        }
        catch (System.ObjectDisposedException)
        {
            // Once the socket is disposed, reading Connected throws, and that case counts as not
            // connected.
            return false;
        }
    }

    [Fact]
    public void OkOnTheExitTipQuitsAndTheSocketIsClosed()
    {
        LogIn();
        Assert.True(SocketConnected());
        new GameObject("ExitTip").AddComponent<ExitTips>().OKExitClick();
        Assert.True(EngineHost.QuitRequested);
        // The button only requests the quit; the test performs it so the socket's shutdown can be
        // seen.
        EngineHost.Quit();
        Assert.False(SocketConnected());
    }

    [Fact]
    public void XmExitQuitsAfterTwoSeconds()
    {
        StartScene();
        GameObject xm = new GameObject("XMInput");
        LoginScene.Child(xm, "Button");
        xm.AddComponent<XMInput>().Exit();
        EngineHost.Run(100);
        // After 100 frames the delay has not yet run out; 30 more frames must end it.
        Assert.False(EngineHost.QuitRequested);
        EngineHost.Run(30);
        Assert.True(EngineHost.QuitRequested);
    }

    [Fact]
    public void TheBackKeyQuitsOnlyOnAndroidAndTheSocketIsClosed()
    {
        StartScene();
        Assert.True(StepUntil(SocketConnected));
        Press(KeyCode.Escape);
        EngineHost.Step();
        // On the default platform Escape has no effect, so the platform is switched before the
        // second press.
        Assert.False(EngineHost.QuitRequested);
        Application.platform = RuntimePlatform.Android;
        Press(KeyCode.Escape);
        Assert.True(EngineHost.QuitRequested);
        EngineHost.Quit();
        Assert.False(SocketConnected());
    }
}

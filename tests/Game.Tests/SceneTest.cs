/*
 * What every job test starts from: a fresh engine, a fresh dispatcher and a game-server stand-in on
 * the test port (MessageManager's tsetPort, 8002), and the first scene's placeholders from the
 * example, pointed at it. The engine is one set of static state, so the tests run one at a time.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using GameServerStandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest : IDisposable
{
    protected GameServer Server;
    protected LoginScene Scene;

    protected SceneTest()
    {
        NewEngine();
        Server = new GameServer(8002);
        Server.Log = false;
        Server.Start();
    }

    public void Dispose()
    {
        MMOGameSocket.Instance.Disconnect();
        EngineHost.Reset();
        Server.Dispose();
    }

    // The test host keeps pool threads blocked, so socket callbacks would wait for new ones.
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void MorePoolThreads() => ThreadPool.SetMinThreads(8, 8);

    static void NewEngine()
    {
        EngineHost.Reset();
        typeof(EventDDispatcher).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    /// <summary>
    /// Logs in, closes the game and logs the same device in again, as a returning player whose
    /// menu is not locked.
    /// </summary>
    protected void LogInReturning()
    {
        LogIn();
        MMOGameSocket.Instance.Disconnect();
        NewEngine();
        LogIn();
        Assert.Equal(1, LoginTextManager.Instance.issuccess);
    }

    /// <summary>
    /// Builds and wakes the first scene; its MessageManager connects to the server stand-in.
    /// </summary>
    protected LoginScene StartScene()
    {
        Scene = new LoginScene("127.0.0.1", MessageManager.E_loginPort.tsetPort);
        Scene.Activate();
        EngineHost.Step();
        return Scene;
    }

    /// <summary>
    /// Starts the scene and logs in with the login button, as pressing Enter does, until the
    /// player info and the hall have arrived.
    /// </summary>
    protected void LogIn()
    {
        StartScene();
        Press(KeyCode.Return);
        Assert.True(StepUntil(() => HallManager.Instance.Rooms.Count > 0 && DateManager.Instance.InviteCode != null));
        // The replies can all come in one frame: one more lets what login showed run its Start.
        EngineHost.Step();
    }

    protected void Press(KeyCode key)
    {
        Input.SetKey(key, true);
        EngineHost.Step();
        Input.SetKey(key, false);
    }

    /// <summary>
    /// Steps frames, giving the socket threads time between them, until the condition holds.
    /// </summary>
    protected static bool StepUntil(Func<bool> condition, int frames = 2000)
    {
        for (int i = 0; i < frames; i++)
        {
            EngineHost.Step();
            if (condition())
            {
                return true;
            }
            Thread.Sleep(5);
        }
        return false;
    }

    /// <summary>
    /// Steps a few frames so that replies in flight arrive.
    /// </summary>
    protected static void Settle(int frames = 20)
    {
        for (int i = 0; i < frames; i++)
        {
            EngineHost.Step();
            Thread.Sleep(5);
        }
    }

    /// <summary>
    /// A blank placeholder: a child object, or a child carrying one component, or a prefab.
    /// </summary>
    protected static GameObject Ui(GameObject parent, string name) => LoginScene.Child(parent, name);

    protected static T Ui<T>(GameObject parent, string name) where T : Component => Ui(parent, name).AddComponent<T>();

    protected static GameObject Prefab(string name) => EngineHost.MakePrefab(new GameObject(name));

    protected static bool Logged(string text)
    {
        return EngineHost.Logs.Any(l => l.Contains(text));
    }
}

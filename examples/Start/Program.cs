/*
 * Starts the game the way Unity would: builds the first scene's placeholders (LoginScene), pointed
 * at the game server on this machine, wakes them and runs the frame loop at
 * Application.targetFrameRate. Each line of input is one key press a second: an empty line is
 * Enter, which submits the selected login button; another line names a KeyCode (Escape, Space...).
 * The loop ends at Application.Quit or a second after the end of the input, then Unity's
 * OnApplicationQuit runs and the state that login filled in is printed.
 *
 *   dotnet run --project examples/Start [host]
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

public class Program
{
    public static int Main(string[] args)
    {
        string host = args.Length > 0 ? args[0] : "127.0.0.1";
        LoginScene scene = new LoginScene(host, MessageManager.E_loginPort.loginPort);
        scene.Activate();

        BlockingCollection<string> lines = new BlockingCollection<string>();
        Thread reader = new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                lines.Add(line);
            }
            lines.CompleteAdding();
        });
        reader.IsBackground = true;
        reader.Start();

        Stopwatch clock = Stopwatch.StartNew();
        double nextKey = 0;
        KeyCode held = KeyCode.None;
        while (!EngineHost.QuitRequested)
        {
            float frame = 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
            if (held != KeyCode.None)
            {
                Input.SetKey(held, false);
                held = KeyCode.None;
            }
            else if (clock.Elapsed.TotalSeconds >= nextKey)
            {
                string line;
                if (lines.TryTake(out line))
                {
                    KeyCode key;
                    held = Enum.TryParse(line.Trim(), true, out key) && line.Trim().Length > 0 ? key : KeyCode.Return;
                    Input.SetKey(held, true);
                    nextKey = clock.Elapsed.TotalSeconds + 1;
                }
                else if (lines.IsCompleted)
                {
                    break;
                }
            }
            EngineHost.Step(frame);
            Thread.Sleep(TimeSpan.FromSeconds(frame));
        }
        EngineHost.Quit();

        Console.WriteLine("login result: " + LoginTextManager.Instance.issuccess + " (1 returning, 2 new)");
        Console.WriteLine("player: " + DateManager.Instance.NickName + ", bean " + DateManager.bean + ", bear coins " + DateManager.XiongBiNum
            + ", jewel " + DateManager.Jewel + ", games " + DateManager.GameNumber + ", login days " + DateManager.loginDays + ", invite code " + DateManager.Instance.InviteCode);
        Console.WriteLine("hall: rooms " + string.Join(",", HallManager.Instance.Rooms) + "; costs " + string.Join(",", HallManager.Instance.RoomDou));
        return 0;
    }
}

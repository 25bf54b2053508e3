/*
 * Tests the sign-in panel and provides helpers that other menu tests share through JobTests.
 * JobTests builds placeholders, wakes components only after their fields are set, plays a game
 * through MessageManager requests, and logs in again on the open connection. SignInTests adds a
 * SignInManger under the sign panel with seven day images, seven success sprites and a button. It
 * then checks the first sign-in, a refused second one, and that replies still reach the panel
 * after it is hidden and shown again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Shared setup of the menu jobs' tests: placeholders and a won game.</summary>
public abstract class JobTests : SceneTest
{
    /// <summary>
    /// Named sprites, s0 upward, so assertions can compare them by reference.
    /// </summary>
    protected static Sprite[] Sprites(int n)
    {
        Sprite[] s = new Sprite[n];
        for (int i = 0; i < n; i++)
        {
            s[i] = new Sprite { name = "s" + i };
        }
        return s;
    }

    protected static Image[] Images(GameObject parent, int n)
    {
        Image[] images = new Image[n];
        for (int i = 0; i < n; i++)
        {
            images[i] = Ui<Image>(parent, "i" + i);
            // Each image starts with a sprite, so a test can see whether the code replaced it.
            images[i].sprite = new Sprite { name = "s" + i };
        }
        return images;
    }

    /// <summary>A scene object (parent null) or child, woken once its inspector fields are set.</summary>
    protected static T Add<T>(GameObject parent, string name, Action<T> setup) where T : MonoBehaviour
    {
        GameObject go = new GameObject(name);
        if (parent != null)
        {
            go.transform.SetParent(parent.transform, false);
        }
        // Kept inactive while setup fills the fields, so the component's Awake and OnEnable see
        // them once SetActive(true) wakes it.
        go.SetActive(false);
        T c = go.AddComponent<T>();
        setup(c);
        go.SetActive(true);
        return c;
    }

    /// <summary>Plays one game in the room of the prize type, catching that prize or not, then asks
    /// for the bag and the player info as the hall does.</summary>
    protected void Win(int type, bool caught = true)
    {
        MessageManager m = MessageManager.Instance;
        // Records the game count first, so the wait below ends when this game is counted.
        int games = DateManager.GameNumber;
        // Rooms are indexed by prize type, so the type picks both the room and the award.
        m.MSG_C2SJoinroom(HallManager.Instance.Rooms[type]);
        m.MSG_C2SStartgame();
        if (caught)
        {
            m.MSG_C2S_Award(type);
        }
        // The catch record gets 1 for a catch and 0 for a miss.
        m.MSG_C2S_Catchrecordsave(0, type, caught ? 1 : 0);
        m.MSG_C2S_SelectAward();
        m.MSG_C2S_Cinfo("apple");
        // All requests go out without waiting in between; only the game count rising by one marks
        // the end.
        Assert.True(StepUntil(() => DateManager.GameNumber == games + 1));
    }

    /// <summary>Logs in again on the same connection: the device (null) or a named account.</summary>
    protected void LogInAgain(string account)
    {
        // Cleared so the wait below sees the new login's reply rather than the old one.
        DateManager.Instance.InviteCode = null;
        if (account == null)
        {
            // Enter logs in with the device, as LogIn does.
            Press(KeyCode.Return);
        }
        else
        {
            MessageManager.Instance.MSG_C2S_Login(account, "pw");
        }
        Assert.True(StepUntil(() => DateManager.Instance.InviteCode != null));
    }

    /// <summary>A script exception was logged.</summary>
    protected static bool Thrown => Logged("Exception: ");

    protected static void Wait(float seconds) => EngineHost.Step(seconds);
}

public class SignInTests : JobTests
{
    /// <summary>
    /// Seven days, each with a day image and a matching success sprite.
    /// </summary>
    SignInManger AddSignIn() => Add<SignInManger>(ToggleEvent.Instance.SignPanel, "SignInPanel", s =>
    {
        s.itemimage = new Image[7];
        for (int i = 0; i < 7; i++)
        {
            s.itemimage[i] = Ui<Image>(s.gameObject, "Day" + i);
        }
        s.SignInSucesssprite = Sprites(7);
        s.signbutton = Ui<Button>(s.gameObject, "SignButton");
    });

    [Fact]
    public void SignInPanelSignsTodayWithTheBeansOfTheReply()
    {
        LogIn();
        SignInManger sign = AddSignIn();

        Assert.True(StepUntil(() => sign.issuccess == 1));
        // The bean total of 120 comes from the sign-in reply.
        Assert.Equal(120, DateManager.bean);
        // Only day one is marked, with the first success sprite; the next day keeps no sprite.
        Assert.Same(sign.SignInSucesssprite[0], sign.itemimage[0].sprite);
        Assert.Null(sign.itemimage[1].sprite);
        Assert.False(sign.signbutton.interactable);
    }

    [Fact]
    public void SecondSignInTheSameDayIsRefusedButShowsTheSignedDays()
    {
        LogIn();
        SignInManger first = AddSignIn();
        Assert.True(StepUntil(() => first.issuccess == 1));
        // Set to an odd value so the test can see that a refused sign-in leaves the beans alone.
        DateManager.bean = 7;
        SignInManger again = AddSignIn();

        // A refusal still fills in the days already signed.
        Assert.True(StepUntil(() => again.issuccess == 0 && again.itemimage[0].sprite != null));
        Assert.Null(again.itemimage[1].sprite);
        Assert.False(again.signbutton.interactable);
        Assert.Equal(7, DateManager.bean);
    }

    [Fact]
    public void TheSignInPanelHearsRepliesAfterBeingHiddenAndShownAgain()
    {
        LogIn();
        SignInManger sign = AddSignIn();
        Assert.True(StepUntil(() => sign.issuccess == 1));
        // Switching to another tab and back hides and then shows the sign panel.
        ToggleEvent.Instance.GeftToggle.isOn = true;
        EngineHost.Step();
        ToggleEvent.Instance.SignInToggle.isOn = true;
        EngineHost.Step();

        // A second sign-in after the panel is shown again must still get its refusing reply.
        sign.SignInTwo();
        Assert.True(StepUntil(() => sign.issuccess == 0));
    }
}

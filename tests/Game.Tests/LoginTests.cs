/*
 * Tests the login flow and the data it fills in. LogIn is a first-time login, with issuccess 2.
 * The second test disconnects, resets the engine host and clears EventDDispatcher's static
 * instance by reflection, then logs in again as a returning player with issuccess 1 and the same
 * invite code. An empty account logs an error and leaves the hall empty. The last test presets the
 * player counters to -1 so each asserted value must come from the player info reply.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LoginTests : SceneTest
{
    [Fact]
    public void EnterOnTheLoginButtonLogsInAndFillsThePlayerAndTheHall()
    {
        LogIn();

        Assert.Equal(2, LoginTextManager.Instance.issuccess);
        Assert.Equal(90, DateManager.Instance.hl);
        Assert.True(Scene.Canvas.transform.Find("LeftPanel").gameObject.activeSelf);
        Assert.True(ToggleEvent.Instance.SignPanel.activeSelf);
        Assert.Equal(100, DateManager.bean);
        Assert.Equal("100", IntergralAppear.Instance.MainBeanText.text);
    }

    [Fact]
    public void TheSameDeviceLogsInAgainAsAReturningPlayer()
    {
        LogIn();
        string code = DateManager.Instance.InviteCode;
        MMOGameSocket.Instance.Disconnect();
        EngineHost.Reset();
        // Sets the private static instance field to null, so the dispatcher from the first login
        // is not carried into the second.
        typeof(EventDDispatcher).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);

        LogIn();

        Assert.Equal(1, LoginTextManager.Instance.issuccess);
        Assert.Equal(90, DateManager.Instance.hl);
        Assert.Equal(code, DateManager.Instance.InviteCode);
        Assert.True(Scene.Canvas.transform.Find("LeftPanel").gameObject.activeSelf);
        Assert.True(ToggleEvent.Instance.SignPanel.activeSelf);
    }

    [Fact]
    public void ARefusedLoginLogsTheErrorAndRequestsNothing()
    {
        StartScene();

        // An empty account name with any password; the refusal is logged with an [Error] prefix.
        MessageManager.Instance.MSG_C2S_Login("", "secret");

        Assert.True(StepUntil(() => Logged("[Error] 账号不能为空")));
        Settle();
        Assert.Equal(0, LoginTextManager.Instance.issuccess);
        Assert.False(Scene.Canvas.transform.Find("LeftPanel").gameObject.activeSelf);
        // No follow-up log line appears and the hall's room list stays empty.
        Assert.False(Logged("请先登录"));
        Assert.Empty(HallManager.Instance.Rooms);
    }

    [Fact]
    public void ThePlayerInfoFillsDateManagerTheMainTextsAndTheNickname()
    {
        // Presetting -1 makes any counter the reply failed to set fail the comparison below.
        DateManager.bean = DateManager.XiongBiNum = DateManager.GameNumber = DateManager.loginDays = -1;
        DateManager.honorMlevel = DateManager.honorMvalue = DateManager.Jewel = -1;
        LogIn();
        GameObject head = new GameObject("WeChatHead");
        head.SetActive(false);
        head.AddComponent<WeChatHead>().NickText = head.AddComponent<Text>();
        head.SetActive(true);
        EngineHost.Run(2);

        DateManager d = DateManager.Instance;
        // The expected nickname is "玩家" followed by the last six characters of the device id.
        string nick = "玩家" + SystemInfo.deviceUniqueIdentifier.Substring(SystemInfo.deviceUniqueIdentifier.Length - 6);
        Assert.Equal(nick, d.NickName);
        Assert.Equal(nick, head.GetComponent<Text>().text);
        // The order is bean, XiongBiNum, GameNumber, Jewel, honorMlevel, honorMvalue, loginDays.
        Assert.Equal(new[] { 100, 0, 0, 0, 1, 0, 1 }, new[] { DateManager.bean, DateManager.XiongBiNum, DateManager.GameNumber, DateManager.Jewel, DateManager.honorMlevel, DateManager.honorMvalue, DateManager.loginDays });
        Assert.Equal(new[] { 2, 0, 0, 0 }, new[] { d.IsActivityP, d.isinvite, d.InviteMoney, d.invitenum });
        Assert.Equal(6, d.InviteCode.Length);
        Assert.Equal("0", IntergralAppear.Instance.MainIntealText.text);
    }
}

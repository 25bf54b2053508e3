/*
 * Tests the daily login reward panel. Prepare logs in, keeps the login tip image, and adds an
 * ActivityP to panel 1 with two button sprites and seven tip sprites. Open turns on the sign-in
 * toggle and then the gift toggle, stepping after each, and finds the created ActivityP(Clone).
 * Claiming day one pays 100, taking beans from 100 to 200. A second claim on the same day pays
 * nothing, and after the server clock moves a day ahead the next claim pays 90.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LoginRewardTests : JobTests
{
    GameObject tip;

    void Prepare()
    {
        LogIn();
        tip = UnityEngine.Object.FindObjectOfType<LoginActivityManger>().TipImage;
        GameObject p = Scene.Panels[1];
        ActivityP a = p.AddComponent<ActivityP>();
        a.btn = Ui<Image>(p, "Btn");
        a.btnSprites = Sprites(2);
        a.coin = Ui<Text>(p, "Coin");
        a.tips = Ui<Image>(p, "Tips");
        a.tipsSprite = Sprites(7);
        a.check = Ui<Image>(p, "Check");
    }

    ActivityP Open()
    {
        // Turning sign-in on first means the gift toggle changes state on every call to Open, so
        // it fires again even when Open is called twice in one test.
        ToggleEvent.Instance.SignInToggle.isOn = true;
        EngineHost.Step();
        ToggleEvent.Instance.GeftToggle.isOn = true;
        EngineHost.Step();
        return GameObject.Find("ActivityP(Clone)").GetComponent<ActivityP>();
    }

    [Fact]
    public void ActivityPanelShowsTheDayRewardAndGetAwardClaimsIt()
    {
        Prepare();
        ActivityP panel = Open();
        Assert.Equal("100", panel.coin.text);
        // Sprite 0 marks an unclaimed reward; sprite 1 with raycastTarget false marks a claimed
        // one.
        Assert.Same(panel.btnSprites[0], panel.btn.sprite);

        panel.GetAward();

        Assert.True(StepUntil(() => DateManager.bean == 200));
        Assert.Equal(1, DateManager.Instance.IsActivityP);
        Assert.Equal(2, DateManager.loginDays);
        // The tip image shows after a claim and hides itself about three seconds later.
        Assert.True(tip.activeSelf);
        Assert.Equal("领取成功", UnityEngine.Object.FindObjectOfType<LoginActivityManger>().TipText.text);
        Wait(3.1f);
        Assert.False(tip.activeSelf);
    }

    [Fact]
    public void ClaimedRewardShowsLockedAndIsNotPaidTwiceAndTheNextDayPaysItsAmount()
    {
        Prepare();
        Open().GetAward();
        Assert.True(StepUntil(() => DateManager.bean == 200));
        Wait(3.1f);

        ActivityP panel = Open();
        Assert.Equal("100", panel.coin.text);
        Assert.Same(panel.btnSprites[1], panel.btn.sprite);
        Assert.False(panel.btn.raycastTarget);
        panel.GetAward();
        Settle();
        Assert.Equal(200, DateManager.bean);
        Assert.Equal(2, DateManager.loginDays);
        Assert.False(tip.activeSelf);

        // Moving Server.Clock a day ahead makes the next login count as a new day.
        Server.Clock = () => DateTime.Now.AddDays(1);
        LogInAgain(null);
        panel = Open();
        Assert.Equal("90", panel.coin.text);
        panel.GetAward();
        // 200 beans plus the day-two reward of 90 gives 290.
        Assert.True(StepUntil(() => DateManager.bean == 290));
    }
}

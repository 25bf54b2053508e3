/*
 * Tests the end of a claw round in a room scene: a prize landing in the win trigger, and the claw
 * hitting the lose trigger once HP is gone. Each test starts a game from the hall and calls the
 * trigger method by reflection. It then steps the engine until the expected state or panel
 * appears. Last, it presses that panel's play-again button and checks that the room was reset.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WinLoseTests : RoomSceneTest
{
    void StartAGame()
    {
        LogInToTheHall();
        EnterDolls();
        MainView.Instance.GameStartClick();
        Assert.True(StepUntil(() => StartManager.Istartgame));
    }

    /// <summary>
    /// Set by the exit handler added in PlayAgainLeavesTheRoom, so the StepUntil condition can see
    /// the reply across frames.
    /// </summary>
    bool exited;

    void PlayAgainLeavesTheRoom(UnityEngine.UI.Button again)
    {
        // The handler is added before the click so the exit reply cannot be missed; success is
        // reported as issuccess equal to 1.
        MessageManager.Instance.Action_MSG_S2C_Exit += r => exited = r.ExitResult.issuccess == 1;
        again.onClick.Invoke();
        Assert.True(StepUntil(() => exited && !Has("MainPanel(Clone)")));
        Assert.True(Has("Canvas/PlaneKT(Clone)"));
        // Each doll in Shiliwawa must be hidden again, along with the other reset checks below.
        Assert.All(RandomInstance.Instance.Shiliwawa, w => Assert.False(w.activeSelf));
        Assert.False(StartManager.Istartgame);
        Assert.True(MainView.Instance.GameStartBtn.interactable);
        Assert.Equal("gamestart", AudioManager.Instance.DollM.clip.name);
        Assert.Equal(new Vector3(90, 0, 0), ClawMinimap.Instance.FeidieMinimap.transform.localEulerAngles);
        Assert.False(Logged("NullReferenceException"));
    }

    [Fact]
    public void APrizeInTheChutePaysBearCoinsAndShowsTheWinPanelWithTheAchievements()
    {
        StartAGame();
        // Starting from 5, the win must raise the count to 35, a payout of 30, which the panel's
        // imga number must also show.
        DateManager.XiongBiNum = 5;
        ClawRot.Instance.isGodView = true;

        Call(WinManager.Instance, "OnTriggerEnter", RandomInstance.Instance.Shiliwawa[3].GetComponent<Collider>());

        Assert.True(StepUntil(() => DateManager.XiongBiNum == 35));
        Assert.Equal(1, Player.PlayerState);
        Assert.False(StartManager.Istartgame);
        Assert.True(StepUntil(() => Object.FindObjectOfType<WinPanel>() != null, 200));
        WinPanel panel = Object.FindObjectOfType<WinPanel>();
        Assert.Equal(30, panel.GetComponent<imga>().number);
        EngineHost.Run(2);
        string[] achieved = MainCreateCam.Instance.GetComponentsInChildren<GetAchieveUI>().Select(a => a.achievenametext.text).ToArray();
        Assert.Equal(new[] { "进行1次游戏", "抓中1个娃娃" }, achieved);

        PlayAgainLeavesTheRoom(panel.wEnterRoom);
        Assert.False(ClawRot.Instance.isGodView);
    }

    [Fact]
    public void WhenTheHpIsOutTheClawBackInTheCornerLosesAndSavesARecordOfZero()
    {
        StartAGame();
        LoseManager lose = Object.FindObjectOfType<LoseManager>();
        Call(lose, "OnTriggerEnter", Claw);
        // While HP is still above zero, the lose trigger must not open a lose panel within this
        // step limit.
        Assert.False(StepUntil(() => Object.FindObjectOfType<LosePanel>() != null, 250));

        MainCreateCam.Instance.HPSlider.value = 0;
        // HP 0 together with PlayerState 2 is the case that counts as a loss, after which the
        // state must read 0.
        Player.PlayerState = 2;
        Call(lose, "OnTriggerEnter", Claw);

        Assert.True(StepUntil(() => Object.FindObjectOfType<LosePanel>() != null, 300));
        Assert.False(StartManager.Istartgame);
        Assert.Equal(0, Player.PlayerState);
        Settle();
        MessageManager.Instance.MSG_C2S_Catchrecordquery();
        Assert.True(StepUntil(() => RecordManager.Instance.WINorLose.Count > 0));
        // The lost round must come back as a single 0 in both record lists.
        Assert.Equal(new[] { 0 }, RecordManager.Instance.WINorLose);
        Assert.Equal(new[] { 0 }, RecordManager.Instance.BABYTYPE);

        PlayAgainLeavesTheRoom(Object.FindObjectOfType<LosePanel>().lEnterRoom);
    }
}

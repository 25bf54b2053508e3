/*
 * Tests starting a game in the doll room. A start charges the room's fee, counts the game, and
 * readies the claw, joystick and effects. Too few beans, prize type 6, or being outside a room
 * start no game; only the last case gets a reply, which is an error.
 */
using UnityEngine;
using Xunit;

public class StartGameTests : RoomSceneTest
{
    [Fact]
    public void StartingAGameChargesTheRoomAndReadiesTheClaw()
    {
        LogInToTheHall();
        EnterDolls();

        MainView.Instance.GameStartClick();

        Assert.True(StepUntil(() => StartManager.Istartgame));
        // 80 beans remain after the start.
        Assert.Equal(80, DateManager.bean);
        Assert.Equal(1, DateManager.GameNumber);
        Assert.False(Player.WaWaCollider.enabled || Player.WaWaCollider2.enabled);
        Assert.True(ScrollCircle.isok);
        Assert.False(MainView.Instance.GameStartBtn.interactable);
        Assert.True(MainView.Instance.ZHUAmANAGER.activeSelf);
        Assert.True(PlayDonghua.Instance.Anmit.GetBool("IxFly"));
        Assert.True(ToggleEvent.Instance.PackageToggle.interactable);
        Assert.True(Has("MainPanel(Clone)/texiao9(Clone)"));
        Assert.False(Logged("NullReferenceException"));
    }

    [Fact]
    public void NoGameStartsShortOfBeansOrOnARefusal()
    {
        LogInToTheHall();
        EnterDolls();
        int replies = 0;
        MessageManager.Instance.Action_MSG_S2C_Startgame += r => replies++;

        // One bean short of the fee: the coin tip shows, and it is hidden again by frame 125.
        DateManager.bean = 19;
        MainView.Instance.GameStartClick();
        EngineHost.Run(115);
        Assert.True(MainView.Instance.CoinProjectile.activeSelf);
        EngineHost.Run(10);
        Assert.False(MainView.Instance.CoinProjectile.activeSelf);

        // With prize type 6 and 40 beans, no start request is sent at all, and the controls stay
        // usable.
        Player.PlayerWaWaType = 6;
        DateManager.bean = 40;
        MainView.Instance.GameStartClick();
        Settle();
        Assert.Equal(0, replies);
        Assert.False(MainView.Instance.CoinProjectile.activeSelf);
        Assert.True(MainView.Instance.GameStartBtn.interactable && MainView.Instance.ChargeBtn.interactable);
        Assert.False(ScrollCircle.isok);

        // Leaving the room first makes the server refuse the start and reset Istartgame.
        Player.PlayerWaWaType = 0;
        StartManager.Istartgame = true;
        MessageManager.Instance.MSG_C2SExitroom(Player.PlayerRoomTemp);
        MainView.Instance.GameStartClick();
        Assert.True(StepUntil(() => replies == 1));
        Assert.False(StartManager.Istartgame);
        Assert.True(Logged("[Error] 请先进入房间"));
    }
}

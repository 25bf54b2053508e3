/*
 * Checks the claw machine's movement, grab cycle, camera views, joystick and game timer in the
 * room scene. BuildClaw assembles a claw with a hook, four limit markers and fixed heights and
 * speeds. BuildJoystick builds a 100 by 100 joystick with a knob plus a timer text. Until advances
 * game time in fixed frames while real time passes for server replies. Tests press keys or call
 * handlers and read the static flags that MovimientosClaw, ScrollCircle and StartManager share.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class ClawTests : RoomSceneTest
{
    // The claw at (0, 5, 0), its hook 1 below; it may go down to 3.5 and back up to 4.
    MovimientosClaw BuildClaw()
    {
        MovimientosClaw claw = Root("Claw").AddComponent<MovimientosClaw>();
        claw.transform.position = new Vector3(0, 5, 0);
        claw.Motor = Root("Motor");
        claw.Tubos = Root("Tubos");
        claw.Gancho = Ui(claw.gameObject, "Gancho");
        claw.Gancho.AddComponent<Animator>();
        claw.AlturaGancho = claw.Gancho.transform;
        claw.AlturaGancho.localPosition = new Vector3(0, -1, 0);
        // The limit markers fence the claw to ±5 on x and z.
        claw.limitadorLeft = Root("Left").transform;
        claw.limitadorRight = Root("Right").transform;
        claw.limitadorFront = Root("Front").transform;
        claw.limitadorBack = Root("Back").transform;
        claw.limitadorLeft.position = new Vector3(-5, 0, 0);
        claw.limitadorRight.position = new Vector3(5, 0, 0);
        claw.limitadorFront.position = new Vector3(0, 0, -5);
        claw.limitadorBack.position = new Vector3(0, 0, 5);
        claw.LlegadoALaCesta = new bool[3];
        // speed and speed_Claw are both 1, so moves in these tests progress at one unit per
        // second.
        claw.speed = claw.speed_Claw = 1;
        claw.alturaMaxDistance = 4;
        claw.alturaMiniDistance = 3.5f;
        return claw;
    }

    ScrollCircle BuildJoystick()
    {
        // The Time object carries both the Text and the TimeManager that writes the countdown into
        // it.
        GameObject joystick = Root("Joystick");
        joystick.AddComponent<RectTransform>().sizeDelta = new Vector2(100, 100);
        ScrollCircle circle = joystick.AddComponent<ScrollCircle>();
        circle.content = Ui<RectTransform>(joystick, "Knob");
        Root("Time").AddComponent<Text>().gameObject.AddComponent<TimeManager>();
        return circle;
    }

    /// <summary>
    /// Runs frames of 1/30 s until the condition holds or the given game time passes. For example,
    /// 2 s allows at most 60 frames. The 2 ms sleep between frames lets network replies arrive in
    /// real time.
    /// </summary>
    static bool Until(System.Func<bool> condition, float seconds)
    {
        for (float t = 0; t < seconds; t += 1f / 30)
        {
            EngineHost.Step(1f / 30);
            if (condition())
            {
                return true;
            }
            System.Threading.Thread.Sleep(2);
        }
        return false;
    }

    [Fact]
    public void TheClawMovesGrabsRisesAndTheServerSetsTheHp()
    {
        LogInToTheHall();
        EnterDolls();
        MovimientosClaw claw = BuildClaw();
        Activate();
        MainView.Instance.GameStartClick();
        Assert.True(StepUntil(() => StartManager.Istartgame));

        // One frame with the right arrow held must move the claw towards positive x.
        Press(KeyCode.RightArrow);
        EngineHost.Step();
        Assert.True(claw.transform.position.x > 0);

        // The grab switches to the god view, and the hook must drop from its start height of 4 to
        // the 3.5 floor within two seconds.
        Press(KeyCode.Space);
        Assert.True(MovimientosClaw.isZhuaClick);
        Assert.True(ClawRot.Instance.isGodView);
        Assert.True(Until(() => claw.AlturaGancho.position.y <= 3.5f, 2));
        // After releasing the prize the view returns to normal. The server's HP of 60 must reach
        // the slider, and control must return afterwards.
        Assert.True(Until(() => claw.SoltarPremio, 5));
        Assert.False(ClawRot.Instance.isGodView);
        Assert.True(Until(() => MainCreateCam.Instance.HPSlider.value == 60, 10));
        Assert.True(Until(() => MovimientosClaw.isClawControl, 3));
        Assert.False(Logged("NullReferenceException"));
    }

    [Fact]
    public void AtTheTopTheClawOpensOnceAndNoLateOpenFollowsItDown()
    {
        LogInToTheHall();
        MovimientosClaw claw = BuildClaw();
        // The claw starts above its top height. 75 frames at 1/30 s is 2.5 s, then the claw is put
        // back at y 5 for one more second.
        claw.transform.position = new Vector3(0, 6, 0);
        Activate();
        DateManager.GameNumber = 1;
        EngineHost.Run(75, 1f / 30);
        claw.transform.position = new Vector3(0, 5, 0);
        EngineHost.Run(30, 1f / 30);
        Assert.True(claw.animatorClaw.GetBool("Abrir"));

        // After closing, 75 more frames must end with the close flag set, with no late open
        // overriding it.
        claw.CerrarClaw();
        EngineHost.Run(75, 1f / 30);
        Assert.True(claw.animatorClaw.GetBool("Cerrar"));
    }

    [Fact]
    public void LeavingTheGodViewTurnsTheJoystickAndTheIconsBackToTheFront()
    {
        LogInToTheHall();
        ViewRot view = ViewRot.Instance;
        Image icon = Ui<Image>(view.gameObject, "Direction");
        view.DirectionImge = icon.gameObject;
        // One sprite per camera direction. The direction icon shows the sprite of the current
        // direction.
        for (int i = 0; i < 4; i++)
        {
            view.cameraDirectionImgedate.Add(new Sprite());
        }
        // Two Menu presses, one frame apart, turn the camera twice, to direction 2.
        Press(KeyCode.Menu);
        EngineHost.Step();
        Press(KeyCode.Menu);
        Assert.Equal(2, ScrollCircle.camerafangxiang);

        // Entering and leaving the god view resets the direction, the joystick mapping, the icon
        // and the minimap rotation to the front.
        view.SwitchGodView();
        view.SwitchGodView();
        Assert.Equal((0, 0), (view.directionNum, ScrollCircle.camerafangxiang));
        Assert.Same(view.cameraDirectionImgedate[0], icon.sprite);
        Assert.Equal(GameInfo.ClawMinimaoRotate[0], ClawMinimap.Instance.FeidieMinimap.transform.localEulerAngles);
    }

    [Fact]
    public void TheKnobStaysInItsCircleAndTheArrowsFollowTheCamera()
    {
        LogInToTheHall();
        ScrollCircle circle = BuildJoystick();
        Activate();

        // A 300 px drag is clamped to a radius of 150. From (150, 0), a drag of (-60, 120) lands
        // on (90, 120), which also lies exactly 150 from the centre.
        circle.OnDrag(new PointerEventData(null) { delta = new Vector2(300, 0) });
        Assert.Equal(new Vector2(150, 0), circle.content.anchoredPosition);
        circle.OnDrag(new PointerEventData(null) { delta = new Vector2(-60, 120) });
        Assert.Equal(new Vector2(90, 120), circle.content.anchoredPosition);
        // Ending the drag recentres the knob.
        circle.OnEndDrag(new PointerEventData(null));
        Assert.Equal(new Vector2(0, 0), circle.content.anchoredPosition);
        Assert.False(circle.startGame());

        KeyCode[] arrows = { KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.LeftArrow, KeyCode.RightArrow };
        // Row is the camera direction and column is the arrow in the order up, down, left, right.
        // For example, with camera 1 the up arrow gives code 4.
        int[,] codes = { { 1, 2, 3, 4 }, { 4, 3, 1, 2 }, { 2, 1, 4, 3 }, { 3, 4, 2, 1 } };
        // Before the game starts an arrow press leaves yaogan at 0.
        StartManager.Istartgame = false;
        Press(KeyCode.UpArrow);
        Assert.Equal(0, MovimientosClaw.yaogan);
        StartManager.Istartgame = true;
        for (int camera = 0; camera < 4; camera++)
        {
            ScrollCircle.camerafangxiang = camera;
            for (int k = 0; k < 4; k++)
            {
                Press(arrows[k]);
                Assert.Equal(codes[camera, k], MovimientosClaw.yaogan);
            }
        }
    }

    [Fact]
    public void TheConfirmKeyGrabsOncePerGame()
    {
        LogInToTheHall();
        BuildJoystick();
        Activate();
        // Without isok the confirm key does nothing.
        Press(KeyCode.Space);
        Assert.False(MovimientosClaw.isZhuaClick);

        // Once isok is set and a frame has passed, Space grabs, clears isok again and assigns the
        // scene's Minimap as the minimap camera.
        ScrollCircle.isok = true;
        EngineHost.Step();
        Press(KeyCode.Space);
        Assert.True(MovimientosClaw.isZhuaClick);
        Assert.False(ScrollCircle.isok);
        Assert.Same(GameObject.Find("Minimap"), ClawRot.Instance.minimapcamera);

        MovimientosClaw.isZhuaClick = false;
        ScrollCircle.isok = true;
        EngineHost.Step();
        // The joystick confirm key does not grab in this state, and Player.ZhuaNumber reads 2.
        Press(KeyCode.Joystick1Button0);
        Assert.False(MovimientosClaw.isZhuaClick);
        Assert.Equal(2, Player.ZhuaNumber);
    }

    [Fact]
    public void AtTheEndOfTheSixtySecondsTheClawGrabs()
    {
        LogInToTheHall();
        BuildJoystick();
        BuildClaw();
        Activate();
        StartManager.Istartgame = true;

        // 30 frames at 1/60 s is half a second, which shows as "59".
        EngineHost.Run(30, 1f / 60);
        Assert.Equal("59", TimeManager.Instance.GetComponent<Text>().text);
        // 590 frames of 0.1 s add 59 s, so 59.5 s have passed and no grab has fired yet.
        EngineHost.Run(590, 0.1f);
        Assert.False(MovimientosClaw.isZhuaClick);
        // Steps until the timer reaches 0, at most 10 frames, then one more so the timeout handler
        // runs.
        for (int i = 0; i < 10 && TimeManager.Instance.timeT > 0; i++)
        {
            EngineHost.Step(0.1f);
        }
        EngineHost.Step(0.1f);

        // At zero the timer stops movement and grabs automatically, in the god view.
        Assert.Equal(0, TimeManager.Instance.timeT);
        Assert.False(TimeManager.Instance.IsCanMove);
        Assert.True(MovimientosClaw.isZhuaClick);
        Assert.True(ClawRot.Instance.isGodView);
    }
}

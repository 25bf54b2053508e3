/*
 * Builds the room scene on top of a logged-in hall and tests entering a prize machine, a refused
 * join, leaving for the scene choice, and the machine list. RoomSceneTest creates every
 * placeholder the room scripts look up. New root objects stay inactive until Activate wakes them
 * together, after their fields and sibling managers exist. Each test calls LogInToTheHall first;
 * EnterRoom then drives the start toggle and the scene choice. Prize lists from RandomInstance are
 * compared across machine changes to show that the prizes come back from the pool.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The placeholders the room tests touch: the machine, the panels they open, the managers.
public abstract class RoomSceneTest : SceneTest
{
    /// <summary>
    /// Set by LogInToTheHall to the sphere collider tagged "Claw".
    /// </summary>
    protected Collider Claw;
    /// <summary>
    /// Root objects made since the last Activate, still inactive.
    /// </summary>
    readonly List<GameObject> roots = new List<GameObject>();

    /// <summary>
    /// Creates an inactive scene root and queues it for Activate, so components added to it do not
    /// wake early.
    /// </summary>
    protected GameObject Root(string name)
    {
        GameObject g = new GameObject(name);
        g.SetActive(false);
        roots.Add(g);
        return g;
    }

    /// <summary>
    /// Activates the queued roots in creation order and empties the queue, so a later call wakes
    /// only newer roots. It then steps one frame.
    /// </summary>
    protected void Activate()
    {
        roots.ForEach(g => g.SetActive(true));
        roots.Clear();
        EngineHost.Step();
    }

    /// <summary>
    /// Makes n prefabs named name plus index; for example, Prefabs("texiao", 10) gives texiao0 to
    /// texiao9.
    /// </summary>
    protected static GameObject[] Prefabs(string name, int n)
    {
        GameObject[] a = new GameObject[n];
        for (int i = 0; i < n; i++)
        {
            a[i] = Prefab(name + i);
        }
        return a;
    }

    /// <summary>
    /// Invokes an instance method by name, public or not. A missing name makes GetMethod return
    /// null, so Invoke then throws a NullReferenceException.
    /// </summary>
    protected static void Call(object target, string method, params object[] args)
    {
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
    }

    /// <summary>
    /// GameObject.Find only finds active objects, so this also tells whether a panel is currently
    /// shown.
    /// </summary>
    protected static bool Has(string path) => GameObject.Find(path) != null;

    /// <summary>
    /// Resets the static player and control state, logs in, then fills the machine parts, managers,
    /// room panels and resource prefabs the room scripts need. At the end it activates every queued
    /// root.
    /// </summary>
    protected void LogInToTheHall()
    {
        // Zeroes the static player and control fields so that values from an earlier test do not
        // carry into this one.
        Player.PlayerWaWaType = Player.PlayerRoomTemp = Player.PlayerScence = Player.PlayerState = Player.ZhuaNumber = 0;
        MovimientosClaw.yaogan = ScrollCircle.camerafangxiang = 0;
        MovimientosClaw.isZhuaClick = TimeManager.isTiming = TimeManager.isTimeGet = ScrollCircle.isok = false;
        LogIn();
        // Panels are picked by index, so the setup depends on LoginScene.Panels keeping its order;
        // index 12 holds the machine's parts.
        GameObject[] p = Scene.Panels;
        GameObject machine = p[12];
        // Every scene variant starts hidden, and the entered scene decides which shows: CuboMotor
        // for dolls, feidie_prefab for the castle, haidishijie for the sea.
        foreach (string n in new[] { "feidie_prefab", "ClawBody", "CuboMotor", "ClawBodyTWO", "Tubos", "chengbao", "haidishijie" })
        {
            Ui(machine, n).SetActive(false);
        }
        Ui<BoxCollider>(machine, "Wall");
        Ui<BoxCollider>(machine, "Wall2");
        // Each spawn-point group gets 15 points, p0 to p14, spread along x; the doll scene fills
        // 14 of them and the castle scene 15.
        foreach (GameObject points in new[] { Ui(machine, "GenericPoint"), Ui(machine, "castleGenericPoint") })
        {
            for (int i = 0; i < 15; i++)
            {
                Ui(points, "p" + i).transform.localPosition = new Vector3(i, 0, 0);
            }
        }
        // Eight prize prefabs, wawa0 to wawa7, each tagged "wawa" with a PrizeID equal to its
        // index, feed both RandomInstance and the pool.
        GameObject[] prizes = new GameObject[8];
        for (int i = 0; i < 8; i++)
        {
            prizes[i] = Prefab("wawa" + i);
            prizes[i].tag = "wawa";
            prizes[i].AddComponent<PrizeStates>().PrizeID = i;
            prizes[i].AddComponent<BoxCollider>();
        }
        // Parent of the spawned machine, which the tests later find as
        // WaWaJiManager/WAWAJI(Clone).
        Root("WaWaJiManager");
        Root("RandomInstance").AddComponent<RandomInstance>().GMlist.AddRange(prizes);
        Root("PoolControl").AddComponent<PoolControl>().Prefabs.AddRange(prizes);
        GameObject managers = Root("Managers");
        managers.AddComponent<PoolManger>();
        managers.AddComponent<InstWAWAJI>();
        managers.AddComponent<JoininHallManager>();
        managers.AddComponent<ExitHallManager>();
        managers.AddComponent<StartManager>();
        managers.AddComponent<BloodManager>();
        managers.AddComponent<WawaRange>();
        Root("LoseManager").AddComponent<LoseManager>();
        Root("PlayDonghua").AddComponent<Animator>().gameObject.AddComponent<PlayDonghua>();
        Root("MusicManager").AddComponent<AudioSource>();
        AudioManager.Instance.Audio2 = Root("Audio2").AddComponent<AudioSource>();
        GameObject cam = Root("Main Camera");
        cam.tag = "MainCamera";
        cam.AddComponent<ClawRot>();
        Root("Minimap").tag = "nimimapCamera";
        Root("ClawMinimap").AddComponent<ClawMinimap>().FeidieMinimap = Root("MinimapCamera").AddComponent<Camera>();
        Root("ViewRot").AddComponent<ViewRot>();
        GameObject win = Root("winPCollider");
        win.AddComponent<CapsuleCollider>();
        win.AddComponent<WinManager>();
        Claw = Root("Claw").AddComponent<SphereCollider>();
        Claw.tag = "Claw";

        // The DateManager arrays hold 10 effect prefabs, 9 list icons and 8 machine prefabs; the 8
        // textures stay null.
        DateManager date = DateManager.Instance;
        date.TexiaoPackage = Prefabs("texiao", 10);
        date.UIwawa = Prefabs("uiwawa", 9);
        date.wawas = Prefabs("machine", 8);
        date.textures = new Texture[8];

        MainView view = p[7].AddComponent<MainView>();
        view.ChargeBtn = Ui<Button>(p[7], "ChargeBtn");
        view.GameStartBtn = Ui<Button>(p[7], "GameStartBtn");
        view.CoinProjectile = Ui(p[7], "CoinProjectile");
        view.ZHUAmANAGER = Ui(p[7], "ZHUAmANAGER");
        // The coin tip and grab controls start hidden, because the tests check them becoming
        // active.
        view.CoinProjectile.SetActive(false);
        view.ZHUAmANAGER.SetActive(false);
        MainCreateCam mc = p[7].AddComponent<MainCreateCam>();
        mc.StartGameObject = Ui(p[7], "StartGameObject");
        mc.HPSlider = Ui<Slider>(p[7], "HPSlider");
        mc.ShaderGames = Ui(p[7], "ShaderGames");
        mc.ShaderGames.SetActive(false);
        GameObject joystick = Ui(p[7], "Joystick");
        joystick.AddComponent<RectTransform>().sizeDelta = new Vector2(100, 100);
        joystick.AddComponent<ScrollCircle>().content = Ui<RectTransform>(joystick, "Knob");
        Ui<Text>(p[7], "Time").gameObject.AddComponent<TimeManager>();

        LoadingTime loading = p[6].AddComponent<LoadingTime>();
        loading.Sima = Ui<Slider>(p[6], "Slider");
        loading.Sima2 = Ui<Image>(p[6], "Image");
        p[5].tag = "hpmanager";
        p[5].AddComponent<HPmanager>();
        MoppetView list = p[9].AddComponent<MoppetView>();
        list.content = Ui(p[9], "Content").transform;
        Ui(p[9], "UIwawaList");
        Ui<Text>(p[9], "BeanNumber");
        SelectScenceView select = p[10].AddComponent<SelectScenceView>();
        select.DollBtn = Ui<Button>(p[10], "DollBtn");
        select.CastleBtn = Ui<Button>(p[10], "CastleBtn");
        select.SeaBtn = Ui<Button>(p[10], "SeaBtn");
        // Registered under resource paths so that code loading these names receives these
        // placeholders.
        Resources.Add("Prefab/ScenceSelectPanel", p[10]);
        GetAchieveUI achieve = p[3].AddComponent<GetAchieveUI>();
        achieve.achievenametext = Ui<Text>(p[3], "Name");
        achieve.closeAchieveBtn = Ui<Button>(p[3], "Close");
        achieve.DoPanel = Ui(p[3], "DoPanel");

        // The machine-list row prefab. SelectRoomText shares the Number text with MoppetoneBtn, so
        // the room button reads what the row displays.
        GameObject button = Prefab("MoppetOneBtn");
        MoppetoneBtn one = button.AddComponent<MoppetoneBtn>();
        one.rawImage = Ui<RawImage>(button, "RawImage");
        one.wawaNametx = Ui<Text>(button, "Name");
        one.BeanNumbertx = Ui<Text>(button, "Bean");
        one.wawanumbertx = Ui<Text>(button, "Number");
        SelectRoomP selectRoom = button.AddComponent<SelectRoomP>();
        selectRoom.SelectRoomBtn = button.AddComponent<Button>();
        selectRoom.SelectRoomText = one.wawanumbertx;
        Resources.Add("Prefab/MoppetOneBtn", button);
        GameObject winP = Prefab("WinP");
        winP.AddComponent<WinPanel>().wEnterRoom = Ui<Button>(winP, "Again");
        imga digits = winP.AddComponent<imga>();
        digits.im1 = Ui(winP, "im1");
        digits.im2 = Ui(winP, "im2");
        digits.im3 = Ui(winP, "im3");
        digits.im4 = Ui(winP, "im4");
        digits.Result = Ui(winP, "Result");
        // The Result child gets four digit images, d0 to d3.
        for (int i = 0; i < 4; i++)
        {
            Ui<Image>(digits.Result, "d" + i);
        }
        Resources.Add("WinP", winP);
        GameObject loseP = Prefab("LoseP");
        loseP.AddComponent<LosePanel>().lEnterRoom = Ui<Button>(loseP, "Again");
        Resources.Add("LoseP", loseP);
        // Wakes every root created above in one go, once all fields are set.
        Activate();
    }

    // The start toggle opens the scene choice; choose(view) picks a machine; waits for the room panel.
    protected void EnterRoom(System.Action<SelectScenceView> choose)
    {
        // Switching the toggle off and then on fires its change even if it was already on.
        ToggleEvent.Instance.StartToggle.isOn = false;
        ToggleEvent.Instance.StartToggle.isOn = true;
        EngineHost.Step();
        choose(SelectScenceView.Instance);
        // Entry is complete when the room panel exists and the loading panel has gone; if
        // StepUntil's frame limit runs out, the assert fails.
        Assert.True(StepUntil(() => Has("MainPanel(Clone)") && !Has("LoadingPanel(Clone)")));
    }

    protected void EnterDolls() => EnterRoom(v => v.DollsOnClick());
}

public class RoomTests : RoomSceneTest
{
    [Fact]
    public void TheDollMachineLoadsItsPrizesAndJoinsTheFirstRoom()
    {
        LogInToTheHall();

        EnterDolls();

        GameObject machine = GameObject.Find("WaWaJiManager/WAWAJI(Clone)");
        Assert.True(machine.transform.Find("CuboMotor").gameObject.activeSelf);
        Assert.False(machine.transform.Find("feidie_prefab").gameObject.activeSelf);
        Assert.Equal(0, Player.PlayerScence);
        Assert.Equal(101, Player.PlayerRoomTemp);
        // The doll scene places 14 prizes, all under GenericPoint points rather than
        // castleGenericPoint.
        Assert.Equal(14, RandomInstance.Instance.Shiliwawa.Count);
        Assert.All(RandomInstance.Instance.Shiliwawa, w => Assert.Equal("GenericPoint", w.transform.parent.parent.name));
        Assert.Equal(30, RandomInstance.Instance.Shiliwawa[0].GetComponent<PrizeStates>().PrizePrice);
        Assert.True(Player.WaWaCollider.enabled);
        // Entering a room hides the sign panel.
        Assert.False(ToggleEvent.Instance.SignPanel.activeSelf);
        Assert.Equal("Canvas", GameObject.Find("MainPanel(Clone)").transform.parent.name);
        Assert.Equal("gamein1", AudioManager.Instance.DollM.clip.name);
        // Checks that no script logged a null reference while the room was entered.
        Assert.False(Logged("NullReferenceException"));
    }

    [Fact]
    public void AJoinRefusedLogsTheErrorAndOpensNoRoom()
    {
        LogInToTheHall();

        MessageManager.Instance.MSG_C2SJoinroom(999);

        Assert.True(StepUntil(() => Logged("[Error] 房间不存在")));
        Assert.False(Has("MainPanel(Clone)"));
    }

    [Fact]
    public void LeavingForTheSceneChoiceExitsAndPoolsThePrizesForTheNextMachine()
    {
        LogInToTheHall();
        EnterDolls();
        // Copies the prize list before leaving, because RandomInstance's list is refilled on the
        // next entry.
        List<GameObject> prizes = new List<GameObject>(RandomInstance.Instance.Shiliwawa);
        bool exited = false;
        // Listens for the exit reply; an issuccess of 1 means the exit was accepted.
        MessageManager.Instance.Action_MSG_S2C_Exit += r => exited = r.ExitResult.issuccess == 1;

        MainView.Instance.MainSelectSenceClick();

        Assert.True(StepUntil(() => exited));
        // Pooled prizes are hidden and moved under Managers, where PoolManger lives.
        Assert.All(prizes, w => Assert.False(w.activeSelf));
        Assert.All(prizes, w => Assert.Equal("Managers", w.transform.parent.name));
        Assert.False(Has("WAWAJI(Clone)") || Has("MainPanel(Clone)"));
        Assert.Equal("gamestart", AudioManager.Instance.DollM.clip.name);

        EnterRoom(v => v.SeasOnClick());

        Assert.Equal(2, Player.PlayerScence);
        Assert.True(GameObject.Find("WAWAJI(Clone)/haidishijie").activeSelf);
        // The sea machine reuses pooled objects: every prize it spawns was among those pooled.
        Assert.All(RandomInstance.Instance.Shiliwawa, w => Assert.Contains(w, prizes));
        Assert.False(Logged("NullReferenceException"));
    }

    [Fact]
    public void TheMachineListShowsTheEightMachinesAndJoinsTheOneChosen()
    {
        LogInToTheHall();
        EnterRoom(v => v.CastleOnclick());
        // The castle scene fills all 15 points.
        Assert.Equal(15, RandomInstance.Instance.Shiliwawa.Count);
        Assert.True(GameObject.Find("WAWAJI(Clone)/feidie_prefab").activeSelf);
        bool exited = false;
        MessageManager.Instance.Action_MSG_S2C_Exit += r => exited = r.ExitResult.issuccess == 1;

        // Opening the machine list also leaves the room, so the test waits for both the exit reply
        // and the panel closing.
        MainView.Instance.ChargeMoppetClick();
        Assert.True(StepUntil(() => exited && !Has("MainPanel(Clone)")));
        SelectRoomP[] machines = GameObject.Find("PlaneKT(Clone)/Content").GetComponentsInChildren<SelectRoomP>();
        MoppetoneBtn six = machines[6].GetComponent<MoppetoneBtn>();

        Assert.Equal(8, machines.Length);
        // Compares the seventh row's three texts as one array, so a mismatch shows all three at
        // once.
        Assert.Equal(new[] { "120", "50", "6" }, new[] { six.wawaNametx.text, six.BeanNumbertx.text, six.wawanumbertx.text });
        machines[6].SelectRoomClick();

        Assert.True(StepUntil(() => Has("MainPanel(Clone)")));
        // Row 6 joins room 107 (the doll test shows row 0 is 101) and sets prize type 6, so the
        // spawned prizes are clones of wawa6.
        Assert.Equal(107, Player.PlayerRoomTemp);
        Assert.Equal(6, Player.PlayerWaWaType);
        Assert.Equal("wawa6(Clone)", RandomInstance.Instance.Shiliwawa[0].name);
        Assert.Equal("gamein2", AudioManager.Instance.DollM.clip.name);

        MainView.Instance.MainSelectSenceClick();
        Assert.True(StepUntil(() => !Has("MainPanel(Clone)")));
        // Going back through the scene choice to the sea rejoins room 101, which spawns only type
        // 0 prizes.
        EnterRoom(v => v.SeasOnClick());
        Assert.Equal(101, Player.PlayerRoomTemp);
        Assert.All(RandomInstance.Instance.Shiliwawa, w => Assert.Equal("wawa0(Clone)", w.name));
        Assert.False(Logged("NullReferenceException"));
    }
}

/*
 * Tests the main menu toggles. Menu finds a toggle by object name, Clones lists canvas children
 * whose names end in "(Clone)", and Click sends a pointer click with null event data and then
 * steps once. GiveStoreItsScript builds the store item prefab, sets six recharge sprites, and adds
 * StoreInfo and GetAward to their panels. For a returning player, each toggle must leave exactly
 * its own panel under the canvas, hide the sign panel, and show the right panel only for recharge
 * and gifts. A new player's exchange toggle stays locked until MainView.GameStartClick runs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    Toggle Menu(string name) => GameObject.Find(name).GetComponent<Toggle>();

    string[] Clones() => Scene.Canvas.transform.Cast<Transform>().Select(t => t.name).Where(n => n.EndsWith("(Clone)")).ToArray();

    void Click(string toggle)
    {
        Menu(toggle).OnPointerClick(null);
        EngineHost.Step();
    }

    void GiveStoreItsScript()
    {
        GameObject item = EngineHost.MakePrefab(new GameObject("zuanshiitem"));
        item.AddComponent<Infos>();
        LoginScene.Child(item, "price").AddComponent<Text>();
        LoginScene.Child(item, "DiomandNumber").AddComponent<Text>();
        GameObject image = LoginScene.Child(item, "Image");
        image.AddComponent<Image>();
        image.AddComponent<Button>();
        StoreInfo store = Scene.Panels[11].AddComponent<StoreInfo>();
        store.zuanshiitem = item;
        store.parentTransForm = LoginScene.Child(Scene.Panels[11], "Content").transform;
        // Six recharge sprites, matching the six store rows expected after the recharge click.
        DateManager.Instance.RechangeImage = Enumerable.Range(0, 6).Select(i => new Sprite()).ToArray();
        Scene.Panels[8].AddComponent<GetAward>();
    }

    [Fact]
    public void EachToggleOpensItsPanelUnderTheCanvasAndClosesTheOthers()
    {
        LogInReturning();
        GiveStoreItsScript();
        GameObject right = Scene.Canvas.transform.Find("RightEventP").gameObject;
        GameObject sign = Scene.Canvas.transform.Find("SignPanel").gameObject;
        Assert.True(sign.activeSelf);

        Click("RechargeToggle");
        // A single clone under the canvas also shows that no earlier panel remains.
        Assert.Equal(new[] { "StorePanel(Clone)" }, Clones());
        Assert.Equal(6, GameObject.Find("StorePanel(Clone)/Content").transform.childCount);
        Assert.Equal("648", Infos.Instance.Price.text);
        Assert.False(sign.activeSelf);
        Assert.True(right.activeSelf);
        (string, string, bool)[] others =
        {
            ("GeftToggle", "ActivityP(Clone)", true), ("AchieveToggle", "AchievementPanel(Clone)", false), ("PackageToggle", "MoppetListPanel(Clone)", false),
            ("ExchangeToggle", "ExchangePanel(Clone)", false), ("StartToggle", "ScenceSelectPanel(Clone)", false)
        };
        foreach ((string toggle, string panel, bool rightShown) in others)
        {
            // The sign panel is shown again before each click, so every toggle is seen to hide it.
            sign.SetActive(true);
            Click(toggle);
            Assert.Equal(new[] { panel }, Clones());
            Assert.False(sign.activeSelf);
            Assert.Equal(rightShown, right.activeSelf);
        }
        // The DollM audio source is still playing after all the panel switches.
        Assert.True(AudioManager.Instance.DollM.isPlaying);
        Click("SignInToggle");
        Assert.Empty(Clones());
        Assert.True(sign.activeSelf && right.activeSelf);

        // CreatUIPanel is called directly once an ExchangePanel prefab is registered. Its result
        // must be parented to Tools.UIParent and be the only clone on the canvas.
        Resources.Add("Prefab/ExchangePanel", new GameObject("ExchangePanel"));
        Assert.Same(Tools.UIParent, Tools.CreatUIPanel(PanelType.ExchangePanel).transform.parent);
        Assert.Equal(new[] { "ExchangePanel(Clone)" }, Clones());
        Assert.False(Logged("NullReferenceException"));
    }

    [Fact]
    public void ANewPlayersMenuStaysLockedUntilTheFirstGame()
    {
        LogIn();
        EngineHost.Step();
        Assert.Equal(2, LoginTextManager.Instance.issuccess);

        // Before the first game, the exchange click opens nothing and leaves the toggle
        // non-interactable, while the start toggle still opens its panel.
        Click("ExchangeToggle");
        Assert.False(Menu("ExchangeToggle").interactable);
        Assert.Empty(Clones());
        Click("StartToggle");
        Assert.Equal(new[] { "ScenceSelectPanel(Clone)" }, Clones());

        GameObject main = new GameObject("MainPanel");
        // Kept inactive until its buttons and child objects are assigned, so its components start
        // only with every field set.
        main.SetActive(false);
        MainView view = main.AddComponent<MainView>();
        view.ChargeBtn = LoginScene.Child(main, "Charge").AddComponent<Button>();
        view.GameStartBtn = LoginScene.Child(main, "Start").AddComponent<Button>();
        view.CoinProjectile = LoginScene.Child(main, "Coin");
        view.ZHUAmANAGER = LoginScene.Child(main, "Zhua");
        main.AddComponent<WawaRange>();
        main.AddComponent<PlayDonghua>().Anmit = main.AddComponent<Animator>();
        main.AddComponent<MainCreateCam>();
        main.SetActive(true);
        // Prize type 0 is set before the start click. Afterwards the exchange toggle becomes
        // interactable and opens its panel.
        Player.PlayerWaWaType = 0;
        view.GameStartClick();
        main.SetActive(false);

        Assert.True(Menu("ExchangeToggle").interactable);
        Click("ExchangeToggle");
        Assert.Equal(new[] { "ExchangePanel(Clone)" }, Clones());
    }
}

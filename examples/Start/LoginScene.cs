/*
 * The first scene's objects that start-up and login touch, built as blank placeholders the way the
 * scene holds them: the managers with their inspector fields, the UI root named Canvas with the
 * left panel (the menu: ToggleEvent and its seven toggles, shown at login) and the login button,
 * Audio1 and the event system. Build creates them inactive; Activate wakes MessageManager first,
 * then the rest, as the scene's execution order does.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Holds the placeholders and the references that other code needs after start-up: Messages,
/// Canvas, the panel prefabs and LoginButton.
/// </summary>
public class LoginScene
{
    /// <summary>
    /// Order matters: the constructor assigns the toggles by index, RechargeToggle from [0] through
    /// StartToggle from [6], so inserting a name shifts every toggle after it.
    /// </summary>
    public static readonly string[] ToggleNames = { "RechargeToggle", "SignInToggle", "GeftToggle", "AchieveToggle", "PackageToggle", "ExchangeToggle", "StartToggle" };
    /// <summary>
    /// Index i becomes clip i in AudioManager.audioArray, and AuiodIndex depends on that: gamein1
    /// must stay at 12 and Ufocatchsuccess at 16, so new names go only at the end.
    /// </summary>
    public static readonly string[] ClipNames = { "Enter", "Exit", "Goldcoin", "Victory", "back_com", "voice", "voice1", "voice2", "voice3", "voice4", "voice5", "voice16", "gamein1", "gamein2", "gamein3", "gamestart", "Ufocatchsuccess" };

    /// <summary>
    /// Holds only the roots made by Add; Activate wakes them in this list's order. Objects made by
    /// Child are not listed and follow their root.
    /// </summary>
    public List<GameObject> Objects = new List<GameObject>();
    public MessageManager Messages;
    public GameObject Canvas;
    /// <summary>
    /// Sized for the thirteen panelNames; a fourteenth name would throw IndexOutOfRangeException in
    /// the loop that fills it.
    /// </summary>
    public GameObject[] Panels = new GameObject[13];
    public Button LoginButton;

    public LoginScene(string host, MessageManager.E_loginPort port)
    {
        // Tools.UIParent finds this object by the name Canvas, so the name must not change.
        Canvas = Add("Canvas");
        GameObject left = Child(Canvas, "LeftPanel");
        GameObject sign = Child(Canvas, "SignPanel");
        GameObject right = Child(Canvas, "RightEventP");
        GameObject shader = Child(Canvas, "ShaderGam");
        // These children switch themselves off, so waking Canvas leaves them hidden until some
        // code shows them.
        left.SetActive(false);
        sign.SetActive(false);
        shader.SetActive(false);

        // Unity runs Awake only when the object becomes active, so every field set here is in
        // place before MessageManager wakes.
        Messages = Add("MessageManager").AddComponent<MessageManager>();
        Messages.LoginIP = MessageManager.E_LoginIP.Localhost;
        Messages.LocalhostIP = host;
        Messages.LoginPort = port;
        Messages.TipObject = Child(Canvas, "Tip");
        Messages.TipText = Messages.TipObject.AddComponent<Text>();

        GameObject audio1 = Add("Audio1");
        audio1.AddComponent<AudioSource>();
        GameObject audio = Add("AudioManager");
        audio.AddComponent<AudioSource>();
        AudioManager audioManager = audio.AddComponent<AudioManager>();
        // Same length as ClipNames, so every AuiodIndex value points inside the array.
        audioManager.audioArray = new AudioClip[ClipNames.Length];
        for (int i = 0; i < ClipNames.Length; i++)
        {
            audioManager.audioArray[i] = new AudioClip();
            audioManager.audioArray[i].name = ClipNames[i];
        }

        string[] panelNames = { "AchievementPanel", "ActivityP", "ExchangePanel", "GetAchieveUI", "GetHonorUI", "HPPanel", "LoadingPanel", "MainPanel", "MoppetListPanel", "PlaneKT", "ScenceSelectPanel", "StorePanel", "WAWAJI" };
        for (int i = 0; i < panelNames.Length; i++)
        {
            // These objects are not passed to Add, so Activate never wakes them.
            Panels[i] = EngineHost.MakePrefab(new GameObject(panelNames[i]));
        }
        // PanelAllManager gets this same array, not a copy.
        Add("PanelAllManager").AddComponent<PanelAllManager>().PanelAll = Panels;

        DateManager date = Add("DateManager").AddComponent<DateManager>();
        date.TexiaoPackage = new GameObject[10];
        Add("HallManager").AddComponent<HallManager>();
        Add("RoomFieryManager").AddComponent<RoomFieryManager>();
        Add("InquiryManager").AddComponent<InquiryManager>();
        Add("RecordManager").AddComponent<RecordManager>();
        Add("Ordermanagement").AddComponent<Ordermanagement>();
        OrderManager order = Add("OrderManager").AddComponent<OrderManager>();
        order.OrderImage = Child(Canvas, "OrderImage");
        order.OrderText = order.OrderImage.AddComponent<Text>();
        Add("AwardManager").AddComponent<AwardManager>();
        Add("CoinExchangeManager").AddComponent<CoinExchangeManager>();
        Add("PayManager").AddComponent<PayManager>();
        LoginTextManager login = Add("LoginTextManager").AddComponent<LoginTextManager>();
        login.LeftPanel = left;
        LoginActivityManger activity = Add("LoginActivityManger").AddComponent<LoginActivityManger>();
        activity.TipImage = Child(Canvas, "TipImage");
        activity.TipText = activity.TipImage.AddComponent<Text>();
        IntergralAppear intergral = Add("IntergralAppear").AddComponent<IntergralAppear>();
        intergral.MainIntealText = Child(Canvas, "MainIntealText").AddComponent<Text>();
        intergral.MainBeanText = Child(Canvas, "MainBeanText").AddComponent<Text>();

        ToggleEvent menu = Child(left, "ToggleEvent").AddComponent<ToggleEvent>();
        menu.RightEventP = right;
        menu.SignPanel = sign;
        menu.ShaderGam = shader;
        ToggleGroup group = Child(left, "Toggles").AddComponent<ToggleGroup>();
        Toggle[] toggles = new Toggle[ToggleNames.Length];
        for (int i = 0; i < ToggleNames.Length; i++)
        {
            toggles[i] = Child(group.gameObject, ToggleNames[i]).AddComponent<Toggle>();
            toggles[i].group = group;
        }
        menu.RechargeToggle = toggles[0];
        menu.SignInToggle = toggles[1];
        menu.GeftToggle = toggles[2];
        menu.AchieveToggle = toggles[3];
        menu.PackageToggle = toggles[4];
        menu.ExchangeToggle = toggles[5];
        menu.StartToggle = toggles[6];

        LoginButton = Child(Canvas, "LoginButton").AddComponent<Button>();
        // The click goes to the LoginTextManager that also holds LeftPanel.
        LoginButton.onClick.AddListener(login.LoginonClick);
        Add("EventSystem").AddComponent<EventSystem>();
    }

    /// <summary>
    /// A root object of the scene, left inactive until Activate.
    /// </summary>
    public GameObject Add(string name)
    {
        GameObject go = new GameObject(name);
        // The object is switched off before any component is added, so no Awake or OnEnable runs
        // while the scene is being built.
        go.SetActive(false);
        Objects.Add(go);
        return go;
    }

    public static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        // Passing false keeps the child's local position, rotation and scale rather than its world
        // placement.
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    public void Activate()
    {
        foreach (GameObject go in Objects)
        {
            go.SetActive(true);
        }
        // EventSystem.current is set only once the EventSystem root is enabled, which the loop
        // above does. Selecting the button lets a submit, which is Enter in Program, press it.
        EventSystem.current.SetSelectedGameObject(LoginButton.gameObject);
    }
}

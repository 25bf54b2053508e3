/*
 * Drives the main menu's seven category toggles and the first-run prompt. Start looks up each
 * toggle by GameObject name and routes its change event to OnValueChanged, which switches on the
 * sender's name. The chosen category shows or hides the right-hand panel and SignPanel, creates
 * its own prefab from PanelAllManager.PanelAll if no clone of it is found, and destroys the clones
 * of the other categories. When LoginTextManager.Instance.issuccess is 2, Start shows ShaderGam
 * and locks six toggles, and Update waits for a confirm key to remove ShaderGam and open the scene
 * select panel.
 */
using DG.Tweening;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;
public class ToggleEvent : MonoBehaviour
{
    /// <summary>
    /// Key code built from a raw integer; Update accepts it as a second confirm key next to
    /// joystick button 0.
    /// </summary>
    KeyCode DPAD_CENTER = (KeyCode)10;
    /// <summary>
    /// 右边活动界面界面开启
    /// </summary>
    public GameObject RightEventP;
    public List<string> togglesName;
    /// <summary>
    /// Set in Awake; Instance is null until then, and if several ToggleEvent objects exist, the
    /// last one to wake is returned.
    /// </summary>
    private static ToggleEvent m_Instance;
    /// <summary>
    /// Gets the instance.
    /// 引用当前类
    /// </summary>
    /// <value>The instance.</value>
    public static ToggleEvent Instance
    {
        get { return m_Instance; }
    }


    /// <summary>
    /// Assigning in Awake makes Instance available to the Start methods of other scene scripts.
    /// </summary>
    void Awake()
    {


        m_Instance = this;
    }
    /// <summary>
    /// Prompt object shown in Start when issuccess is 2; once Destroy has run, Unity's overloaded
    /// null check makes the Update test false, so the key handling happens only once.
    /// </summary>
    public GameObject ShaderGam;
    private void Update()
    {

        // Both conditions are checked every frame, and LoginTextManager.Instance must exist or
        // this throws.
        if (ShaderGam != null && LoginTextManager.Instance.issuccess == 2)
        {
            if (Input.GetKeyDown(KeyCode.Joystick1Button0) || Input.GetKeyDown(DPAD_CENTER))
            {
                Destroy(ShaderGam);
                // The check stops a second scene select panel from being created if StartToggle
                // already opened one; PanelAll[10] must be the prefab whose clone is named
                // ScenceSelectPanel(Clone).
                if (GameObject.Find("ScenceSelectPanel(Clone)") == null) {
                    GameObject scenceSelectPanel = Instantiate(PanelAllManager.Instance.PanelAll[10]);
                    scenceSelectPanel.transform.SetParent(Tools.UIParent, false);
                }
                // Runs whether or not a panel was just created, so SelectScenceView.Instance must
                // be set by this point.
                SelectScenceView.Instance.ShaderGamTwo.SetActive(true);
            }
        }
     
        
    }


    /// <summary>
    /// 七个不同分类的Toggle按钮
    /// </summary>
    public Toggle RechargeToggle, SignInToggle, GeftToggle, AchieveToggle, PackageToggle, ExchangeToggle, StartToggle;
    /// <summary>
    /// Scene object shown only by SignInToggle and hidden by every other category, rather than
    /// instantiated and destroyed like the other panels.
    /// </summary>
    public GameObject SignPanel;


    void Start()
    {
        // These names must match both the GameObjects in the scene and the case labels in
        // OnValueChanged.
        togglesName = new List<string>();
        togglesName.Add("RechargeToggle");
        togglesName.Add("SignInToggle");
        togglesName.Add("GeftToggle");
        togglesName.Add("AchieveToggle");
        togglesName.Add("PackageToggle");
        togglesName.Add("ExchangeToggle");
        togglesName.Add("StartToggle");
        foreach (var toggleName in togglesName)
        {
            // GameObject.Find returns only active objects; a missing or inactive toggle makes
            // btnObj null and GetComponent throw, which stops Start before the lock below runs.
            GameObject btnObj = GameObject.Find(toggleName);
            Toggle toggle = btnObj.GetComponent<Toggle>();
            // btnObj is declared inside the loop, so each listener captures its own toggle object
            // and passes it as sender.
            toggle.onValueChanged.AddListener(delegate (bool isOn) { OnValueChanged(isOn, btnObj); });
        }

        // StartToggle is the one category toggle not locked here, and ShaderGam is later removed
        // by Update on a confirm key.
        if (LoginTextManager.Instance.issuccess == 2) {
            ShaderGam.SetActive(true);
            RechargeToggle.interactable = false;
            SignInToggle.interactable = false;
            GeftToggle.interactable = false;
            AchieveToggle.interactable = false;
            PackageToggle.interactable = false;
            ExchangeToggle.interactable = false;
        }
    }
    /// <summary>
    /// 签到页面
    /// 打开右边物体
    /// </summary>
    public void GetRightEventP()
    {
        // Used by the SignIn, Recharge and Geft branches; the other four categories hide the
        // right-hand panel through DisGetRightEventP.
        RightEventP.SetActive(true);
    }
    /// <summary>
    /// 关闭右边物体
    /// </summary>
    void DisGetRightEventP()
    {
        RightEventP.SetActive(false);
    }
    /// <summary>
    /// Called for both on and off changes, but every branch acts only when ison is true, so turning
    /// a toggle off leaves the panels as they are. Each branch follows the same pattern: set the
    /// right-hand panel and SignPanel, make sure its own clone exists, then destroy the other
    /// clones by name. Find matches the default name Unity gives an instantiated prefab, which is
    /// the prefab name plus (Clone), so renaming a prefab or a spawned object breaks both the
    /// checks and the cleanup.
    /// </summary>
    public void OnValueChanged(bool ison, GameObject sender)
    {
        /// <summary>
        /// 根据Toggle名字判断加载预制体，这种做法是耦合性最低的
        /// 存储游戏
        /// 
        /// SignInToggle--签到打开右边物体，并且初始化签到页面的数据
        /// RechargeToggle--加载充值的预制体
        /// GeftToggle--加载活动面板
        /// AchieveToggle--加载成就界面，如果开启成就界面关闭右边活动物体
        /// PackageToggle--加载娃娃列表预制体
        /// ExchangeToggle--加载兑礼预制体
        /// StartToggle--加载场景选择预制体,并且关闭右边物体，关闭喷衣服的物体
        /// </summary>
        switch (sender.name)
        {
            // Sign-in has no prefab of its own: it destroys every cloned panel this method knows,
            // including StorePanel, and shows the scene's SignPanel instead.
            case "SignInToggle":

                if (ison)
                {
                    GetRightEventP();
                    if (GameObject.Find("StorePanel(Clone)") != null)
                    {
                        // Destroy is deferred to the end of the frame, so a second Find for the
                        // same name in this frame still returns the object.
                        Destroy(GameObject.Find("StorePanel(Clone)"));
                    }
                    SignPanel.SetActive(true);



                    if (GameObject.Find("ActivityP(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ActivityP(Clone)"));
                    }
                    if (GameObject.Find("AchievementPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("AchievementPanel(Clone)"));
                    }
                    if (GameObject.Find("MoppetListPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("MoppetListPanel(Clone)"));

                    }
                    if (GameObject.Find("ExchangePanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ExchangePanel(Clone)"));

                    }
                    if (GameObject.Find("ScenceSelectPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ScenceSelectPanel(Clone)"));
                    }
                    // MainPanel and MoppetPanel are destroyed by every category but never created
                    // in this class.
                    if (GameObject.Find("MainPanel(Clone)") != null) {
                        Destroy(GameObject.Find("MainPanel(Clone)"));
                    }
                    if (GameObject.Find("MoppetPanel(Clone)") != null) {
                        Destroy(GameObject.Find("MoppetPanel(Clone)"));
                    }
                }

                break;

            case "RechargeToggle":
                if (ison)
                {
                    GetRightEventP();
                    // The store is created, and its setup call made, only when no store clone is
                    // found, so selecting Recharge again while the store is open does not rebuild
                    // it.
                    if (GameObject.Find("StorePanel(Clone)") == null)
                    {
                        // PanelAll[11] must produce a clone named StorePanel(Clone); otherwise the
                        // check above never matches, and each selection adds another copy.
                        GameObject storePanel = Instantiate(PanelAllManager.Instance.PanelAll[11]);
                        storePanel.transform.SetParent(Tools.UIParent, false);
                        AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);
                        StoreInfo.Instance.zuanshionClick();
                    }
                    SignPanel.SetActive(false);
                    if (GameObject.Find("ActivityP(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ActivityP(Clone)"));
                    }
                    if (GameObject.Find("AchievementPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("AchievementPanel(Clone)"));
                    }
                    if (GameObject.Find("MoppetListPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("MoppetListPanel(Clone)"));

                    }
                    if (GameObject.Find("ExchangePanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ExchangePanel(Clone)"));

                    }
                    if (GameObject.Find("ScenceSelectPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ScenceSelectPanel(Clone)"));
                    }
                    if (GameObject.Find("MainPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("MainPanel(Clone)"));
                    }
                    if (GameObject.Find("MoppetPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("MoppetPanel(Clone)"));
                    }
                }

                break;

            case "GeftToggle":
                if (ison)
                {
                    GetRightEventP();
                    if (GameObject.Find("StorePanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("StorePanel(Clone)"));
                    }
                    SignPanel.SetActive(false);
                    if (GameObject.Find("ActivityP(Clone)") == null)
                    {
                        // ActivityP comes from PanelAll[1]; unlike the other panels, its name has
                        // no Panel suffix, and the Find strings match that name.
                        GameObject ActivityP = Instantiate(PanelAllManager.Instance.PanelAll[1]);
                        ActivityP.transform.SetParent(Tools.UIParent, false);
                        AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);
                    }

                    if (GameObject.Find("AchievementPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("AchievementPanel(Clone)"));
                    }
                    if (GameObject.Find("MoppetListPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("MoppetListPanel(Clone)"));

                    }
                    if (GameObject.Find("ExchangePanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ExchangePanel(Clone)"));

                    }
                    if (GameObject.Find("ScenceSelectPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ScenceSelectPanel(Clone)"));
                    }
                    if (GameObject.Find("MainPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("MainPanel(Clone)"));
                    }
                    if (GameObject.Find("MoppetPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("MoppetPanel(Clone)"));
                    }


                }
                break;

            case "AchieveToggle":
                if (ison)
                {
                    // Achievement, Package, Exchange and Start hide the right-hand panel, so it is
                    // visible only for the three categories above.
                    DisGetRightEventP();
                    if (GameObject.Find("StorePanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("StorePanel(Clone)"));
                    }
                    SignPanel.SetActive(false);
                    if (GameObject.Find("ActivityP(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ActivityP(Clone)"));
                    }
                    if (GameObject.Find("AchievementPanel(Clone)") == null)
                    {
                        AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);
                        GameObject achievementPanel = Instantiate(PanelAllManager.Instance.PanelAll[0]);
                        achievementPanel.transform.SetParent(Tools.UIParent, false);
                        // BobyType is replaced with eight zeros and six record lists are emptied
                        // before the two queries are sent. The order matters if the replies are
                        // stored in these same lists, since any leftover entries would mix with
                        // the new records.
                        RecordManager.Instance.BobyType = new List<int>() { 0, 0, 0, 0, 0, 0, 0, 0 };
                        RecordManager.Instance.AchieveWaWa.Clear();
                        RecordManager.Instance.ScenceType.Clear();
                        RecordManager.Instance.BABYTYPE.Clear();
                        RecordManager.Instance.CatchTime.Clear();
                        RecordManager.Instance.WINorLose.Clear();
                        RecordManager.Instance.Money.Clear();
                        MessageManager.Instance.MSG_C2S_Catchrecordquery();
                        MessageManager.Instance.MSG_C2S_Achievement();
                    }

                    if (GameObject.Find("MoppetListPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("MoppetListPanel(Clone)"));

                    }
                    if (GameObject.Find("ExchangePanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ExchangePanel(Clone)"));

                    }
                    if (GameObject.Find("ScenceSelectPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ScenceSelectPanel(Clone)"));
                    }
                    if (GameObject.Find("MainPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("MainPanel(Clone)"));
                    }
                    if (GameObject.Find("MoppetPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("MoppetPanel(Clone)"));
                    }


                }
                break;

            // Package resets only five record lists; AchieveWaWa and BobyType are left as the
            // achievement branch last set them.
            case "PackageToggle":
                if (ison)
                {
                    DisGetRightEventP();
                    if (GameObject.Find("StorePanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("StorePanel(Clone)"));
                    }
                    SignPanel.SetActive(false);
                    if (GameObject.Find("ActivityP(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ActivityP(Clone)"));
                    }
                    if (GameObject.Find("AchievementPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("AchievementPanel(Clone)"));
                    }
                    /// <summary>
                    /// 娃娃列表物体
                    /// </summary>
                    if (GameObject.Find("MoppetListPanel(Clone)") == null)
                    {


                        // Sent before the panel is created, and only when no moppet list clone
                        // exists, together with the catch record and address queries below.
                        MessageManager.Instance.MSG_C2S_SelectAward();

                        RecordManager.Instance.ScenceType.Clear();
                        RecordManager.Instance.BABYTYPE.Clear();
                        RecordManager.Instance.CatchTime.Clear();
                        RecordManager.Instance.WINorLose.Clear();
                        RecordManager.Instance.Money.Clear();
                        MessageManager.Instance.MSG_C2S_Catchrecordquery();
                        // The panel is instantiated before GetAward.Instance.GetMoppetListFromSQL
                        // is called, so the new list already exists when that call runs.
                        GameObject moppetList = Instantiate(PanelAllManager.Instance.PanelAll[8]);
                        moppetList.transform.SetParent(Tools.UIParent, false);
                        GetAward.Instance.GetMoppetListFromSQL();

                        AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);

                        // Package also refreshes the address list, the same query AddNewAdsView
                        // sends when its back button is pressed.
                        MessageManager.Instance.C2S_QueryAddress();




                    }
                    if (GameObject.Find("ExchangePanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ExchangePanel(Clone)"));

                    }
                    if (GameObject.Find("ScenceSelectPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ScenceSelectPanel(Clone)"));
                    }
                    if (GameObject.Find("MainPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("MainPanel(Clone)"));
                    }
                    if (GameObject.Find("MoppetPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("MoppetPanel(Clone)"));
                    }


                }
                break;

            case "ExchangeToggle":
                if (ison)
                {
                    DisGetRightEventP();
                    if (GameObject.Find("StorePanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("StorePanel(Clone)"));
                    }
                    SignPanel.SetActive(false);
                    if (GameObject.Find("ActivityP(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ActivityP(Clone)"));
                    }
                    if (GameObject.Find("AchievementPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("AchievementPanel(Clone)"));
                    }
                    if (GameObject.Find("MoppetListPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("MoppetListPanel(Clone)"));
                    }
                    // Exchange only creates its prefab from PanelAll[2] and plays the sound; it
                    // sends no server request.
                    if (GameObject.Find("ExchangePanel(Clone)") == null)
                    {
                        GameObject exchangePanel = Instantiate(PanelAllManager.Instance.PanelAll[2]);
                        exchangePanel.transform.SetParent(Tools.UIParent, false);
                        AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);
                    }
                    if (GameObject.Find("ScenceSelectPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ScenceSelectPanel(Clone)"));
                    }
                    if (GameObject.Find("MainPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("MainPanel(Clone)"));
                    }
                    if (GameObject.Find("MoppetPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("MoppetPanel(Clone)"));
                    }


                }
                break;


            // Leaving for scene select tears down the current room: the doll machine clone is
            // destroyed, the server is told which room is left, and the start music plays.
            case "StartToggle":
                if (ison)
                {
                    DisGetRightEventP();
                    if (GameObject.Find("StorePanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("StorePanel(Clone)"));
                    }
                    SignPanel.SetActive(false);
                    if (GameObject.Find("ActivityP(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ActivityP(Clone)"));
                    }
                    if (GameObject.Find("AchievementPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("AchievementPanel(Clone)"));
                    }
                    if (GameObject.Find("MoppetListPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("MoppetListPanel(Clone)"));

                    }
                    if (GameObject.Find("ExchangePanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ExchangePanel(Clone)"));

                    }
                    // The whole teardown sits inside this check, so selecting Start while a scene
                    // select clone is present does not exit the room again.
                    if (GameObject.Find("ScenceSelectPanel(Clone)") == null)
                    {
                        GameObject scenceSelectPanel = Instantiate(PanelAllManager.Instance.PanelAll[10]);
                        scenceSelectPanel.transform.SetParent(Tools.UIParent, false);
                        // RandomInstance.Instance is touched only when a WAWAJI clone is found.
                        if (GameObject.Find("WAWAJI(Clone)") != null) {
                            RandomInstance.Instance.WawaOnDestroy();
                        }
                        GameObject DollMach = GameObject.Find("chaorenshanzhuxia_prefab(Clone)");
                        Destroy(DollMach);
                        // Player.PlayerRoomTemp supplies the room to leave; this class never sets
                        // it.
                        MessageManager.Instance.MSG_C2SExitroom(Player.PlayerRoomTemp);
                        // The clip is picked from audioArray by casting AuiodIndex.gamestart to an
                        // int index, and DollM restarts with it.
                        AudioManager.Instance.DollM.clip = AudioManager.Instance.audioArray[(int)AuiodIndex.gamestart];
                        AudioManager.Instance.DollM.Play();
                        // Start sends SelectAward too, the same request the Package branch makes
                        // when it opens the moppet list.
                        MessageManager.Instance.MSG_C2S_SelectAward();
                    }
                    if (GameObject.Find("MainPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("MainPanel(Clone)"));
                    }
                    if (GameObject.Find("MoppetPanel(Clone)") != null)
                    {
                        Destroy(GameObject.Find("MoppetPanel(Clone)"));
                    }


                }
                break;
            // Any sender name not listed above does nothing.
            default:

                break;
        }



    }


}

/*
 * Drives the main claw-machine screen. It starts a game when the player has enough beans, and it
 * handles leaving to the machine list or to scene selection. Starting a game rolls random values
 * kept on DateManager, with the first one bounded by WawaRange, sends the start message and locks
 * the buttons. Too few beans shows a coin effect for two seconds instead.
 */
using UnityEngine;

/// <summary>
/// 主场景
/// </summary>
public class MainView : MonoBehaviour
{

    private static MainView m_Instance;

    public static MainView Instance
    {
        get
        {
            return m_Instance;
        }
    }


    void Awake()
    {
        m_Instance = this;
    }

    public UnityEngine.UI.Button ChargeBtn;

    //投币特效
    public GameObject CoinProjectile;

    public UnityEngine.UI.Button GameStartBtn;

    //抓抓生成管理
    public GameObject ZHUAmANAGER;

    public void Start()
    {
        // When issuccess is 2 the charge button starts hidden, and GameStartClick shows it again.
        if (LoginTextManager.Instance.issuccess == 2)
        {
            ChargeBtn.gameObject.SetActive(false);
        }

        //主界面倒计时
        Instantiate(DateManager.Instance.UIwawa[8]);
    }

    //返回娃娃机选择页面
    public void MainSelectSenceClick()
    {
        RandomInstance.Instance.WawaOnDestroy();
        // These lookups go by clone names, so they only match objects spawned from prefabs with
        // exactly these names.
        GameObject instWAWAJI = GameObject.Find("WAWAJI(Clone)");
        Destroy(instWAWAJI);
        GameObject chaorenshanzhuxia_prefab = GameObject.Find("chaorenshanzhuxia_prefab(Clone)");
        Destroy(chaorenshanzhuxia_prefab);
        Destroy(gameObject);
        Tools.CreatUIPanel(PanelType.ScenceSelectPanel);
        MessageManager.Instance.MSG_C2SExitroom(Player.PlayerRoomTemp);
        AudioManager.Instance.GetAudioClip("Exit", AudioManager.audioSouce);
        AudioManager.Instance.DollM.clip = AudioManager.Instance.audioArray[(int)AuiodIndex.gamestart];
        AudioManager.Instance.DollM.Play();
        MessageManager.Instance.MSG_C2S_SelectAward();
    }

    //返回娃娃机列表的画面
    public void ChargeMoppetClick()
    {
        if (MainCreateCam.Instance.ShaderGames != null)
        {
            Destroy(MainCreateCam.Instance.ShaderGames);
        }
        RandomInstance.Instance.WawaOnDestroy();
        //找到房间服务器号码
        for (int i = 0; i < HallManager.Instance.Rooms.Count; i++)
        {
            //进入对应服务器
            if (HallManager.Instance.Rooms[i] == Player.PlayerRoomTemp)
            {
                //发出消息：退出一个房间====
                AudioManager.Instance.GetAudioClip("Enter", GameObject.Find("Audio1").GetComponent<AudioSource>());
                // Runs once for each Rooms entry equal to PlayerRoomTemp: it sends the exit
                // message, swaps the panel and restores the gamestart music. With no match, only
                // the effect destroy and WawaOnDestroy above happen.
                MessageManager.Instance.MSG_C2SExitroom(Player.PlayerRoomTemp);
                GetOutRoom();
                AudioManager.Instance.DollM.clip = AudioManager.Instance.audioArray[(int)AuiodIndex.gamestart];
                AudioManager.Instance.DollM.Play();
            }
        }
    }

    private void GetOutRoom()
    {
        GameObject mainpanle = GameObject.Find("MainPanel(Clone)");
        Destroy(mainpanle);
        GameObject texiaoPanelKT = Instantiate(PanelAllManager.Instance.PanelAll[9]);
        texiaoPanelKT.transform.SetParent(Tools.UIParent, false);
    }

    /// <summary>
    /// 主界面开始
    /// </summary>
    public void GameStartClick()
    {
        Player.ZhuaNumber = 0;

        if (LoginTextManager.Instance.issuccess == 2)
        {
            ChargeBtn.gameObject.SetActive(true);
        }

        // Twenty beans is the entry threshold here; the room's own RoomDou price is checked
        // against beans again inside the loop below.
        if (DateManager.bean >= 20)
        {
            // Integer Random.Range excludes the upper bound, so GetRange falls between 0 and
            // FirstCatchWawaRange minus one. The float TempRange includes both ends, and
            // PlaneRange is 0 to 49.
            DateManager.GetRange = Random.Range(0, WawaRange.Instance.FirstCatchWawaRange(Player.PlayerWaWaType));
            DateManager.TempRange = Random.Range(0.200f, 0.400f);
            DateManager.PlaneRange = Random.Range(0, 50);
            // The claw manager is switched on as soon as beans reach 20, even if no machine type
            // passes the price check below.
            ZHUAmANAGER.SetActive(true);
            //遍历服务器娃娃机类型
            for (int i = 0; i < HallManager.Instance.WAWAType.Count; i++)
            {
                //娃娃币足够时开始抓取
                if (Player.PlayerWaWaType == HallManager.Instance.WAWAType[i]&& HallManager.Instance.RoomDou[i]<=DateManager.bean)
                {
                    // Runs for each WAWAType entry that matches the player's machine type and
                    // whose price is within the bean count.
                    PlayDonghua.Instance.Anmit.SetBool("IxFly", true);
                    AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);
                    MessageManager.Instance.MSG_C2SStartgame();
                    //开始游戏禁止按钮
                    ChargeBtn.interactable = false;
                    GameStartBtn.interactable = false;
                    ScrollCircle.isok = true;
                }
            }
        }
        else
        {
            CoinProjectile.SetActive(true);
            // Invoke looks the method up by its string name, so renaming CoinDisAppear stops the
            // effect from hiding.
            Invoke("CoinDisAppear", 2);
        }

        if (LoginTextManager.Instance.issuccess == 2)
        {
            ToggleEvent.Instance.RechargeToggle.interactable = true;
            ToggleEvent.Instance.SignInToggle.interactable = true;
            ToggleEvent.Instance.GeftToggle.interactable = true;
            ToggleEvent.Instance.AchieveToggle.interactable = true;
            ToggleEvent.Instance.PackageToggle.interactable = true;
            ToggleEvent.Instance.ExchangeToggle.interactable = true;
        }

        if (MainCreateCam.Instance.ShaderGames != null)
        {
            Destroy(MainCreateCam.Instance.ShaderGames);
        }
    }

    public void CoinDisAppear()
    {
        CoinProjectile.SetActive(false);
    }

    public void EnterStoreDUIHUAN()
    {
        AudioManager.Instance.GetAudioClip("Enter",AudioManager.audioSouce);
        Tools.CreatUIPanel(PanelType.ExchangePanel);
    }
}

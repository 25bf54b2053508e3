/*
 * Runs the scene selection screen. Each of the three choices hides scenery on the claw machine
 * model, switches the music, records the scene in Player.PlayerScence, destroys this screen and
 * opens PanelAll[6]. When issuccess is 2, a remote button also picks the doll scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System;


/// <summary>
/// 进入页面场景选择
/// </summary>
public class SelectScenceView : MonoBehaviour
{
    private static SelectScenceView m_Instance;

    public static SelectScenceView Instance
    {
        get
        {
            return m_Instance;
        }
    }

    void Awake()
    {
        m_Instance = this;
        // Integer Range excludes 14, so the roll is 5 to 13. Only 12 or 13 plays a clip, voice12
        // or voice13: two chances in nine.
        int randomVoice = UnityEngine.Random.Range(5, 14);

        if (randomVoice > 11)
        {
            AudioManager.Instance.GetAudioClip("voice" + randomVoice.ToString(), AudioManager.audioSouce);
        } 
    }

    /// <summary>
    /// 海底
    /// </summary>
    public Button SeaBtn;

    /// <summary>
    /// 抓抓
    /// </summary>
    public Button DollBtn;

    /// <summary>
    /// 城堡
    /// </summary>
    public Button CastleBtn;
    public GameObject ShaderGamTwo;

    public Button SeaImageBtn;

    public Button DollImageBtn;

    public Button CastleImageBtn;

    #region 显隐空气物体
    GameObject root;
    public GameObject Chengbao;

    public GameObject Haidi;
    #endregion
    /// <summary>
    /// 进入就获得场景
    /// </summary>
    void Start()
    {
         root = GameObject.Find("WAWAJI(Clone)");
        // Without WAWAJI(Clone), Chengbao and Haidi keep their inspector values, and the click
        // handlers skip the scenery steps.
        if (root != null)
        {
            Chengbao = root.transform.Find("chengbao").gameObject;
            Haidi = root.transform.Find("haidishijie").gameObject;
        }
    }

    private KeyCode DPAD_CENTER = (KeyCode)10;
    /// <summary>
    /// 遥控器的按键
    /// </summary>
    private void Update()
    {

        // Remote input is read only when issuccess is 2; either button runs the same path as
        // clicking the doll scene.
        if (LoginTextManager.Instance.issuccess == 2)
        {
            if (Input.GetKeyDown(KeyCode.Joystick1Button0) ||Input.GetKeyDown(DPAD_CENTER))
            {
                DollsOnClick();
            }
        }
    }

    /// <summary>
    /// 娃娃机游戏场景
    /// </summary>
    public ScenceGet scenceGet;
    public Button ScenceBtn;

    public void DollsOnClick()
    {
        if (root != null)
        {
            // The doll scene hides both castle and undersea scenery and destroys the bubble
            // effects. The castle choice hides only the undersea scenery, and the sea choice hides
            // only the castle and leaves the bubbles.
            Chengbao.SetActive(false);
            Haidi.SetActive(false);
            DesTexiaoPaopao();
        }
        // ShaderGamTwo is destroyed only on this doll path and only when issuccess is 2.
        if (ShaderGamTwo != null&&LoginTextManager.Instance.issuccess == 2)
        {
            Destroy(ShaderGamTwo);
        }

        AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);
        AudioManager.Instance.DollM.clip = AudioManager.Instance.audioArray[(int)AuiodIndex.gamein1];
        AudioManager.Instance.DollM.Play();

        // Destroy is deferred to the end of the frame, so the lines after it still run on this
        // object.
        Destroy(this.gameObject);
        // The values 0, 1 and 2 set here match the music choices in SelectRoomP.MusicGet.
        Player.PlayerScence = 0;
        GameObject go = Instantiate(PanelAllManager.Instance.PanelAll[6]);
        go.transform.SetParent(Tools.UIParent, false);
        DollBtn.GetComponent<Button>().interactable = false;
    }

    public void CastleOnclick()
    {
        if (root != null)
        {
            Haidi.SetActive(false);
            DesTexiaoPaopao();
        }

        AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);
        AudioManager.Instance.DollM.clip = AudioManager.Instance.audioArray[(int)AuiodIndex.gamein2];
        AudioManager.Instance.DollM.Play();

        Destroy(this.gameObject);
        Player.PlayerScence = 1;
        GameObject go = Instantiate(PanelAllManager.Instance.PanelAll[6]);
        go.transform.SetParent(Tools.UIParent, false);
        CastleBtn.GetComponent<Button>().interactable = false;
    }
    public void SeasOnClick()
    {
        if (root != null)
        {
            Chengbao.SetActive(false);
        }

        AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);
        AudioManager.Instance.DollM.clip = AudioManager.Instance.audioArray[(int)AuiodIndex.gamein3];
        AudioManager.Instance.DollM.Play();

        Destroy(this.gameObject);
        Player.PlayerScence = 2;
        GameObject go =Instantiate(PanelAllManager.Instance.PanelAll[6]);
        go.transform.SetParent(Tools.UIParent, false);
        SeaBtn.GetComponent<Button>().interactable = false;
    }

    /// <summary>
    /// 进入娃娃机场景 发起碰撞----在服务器操作开始解除碰撞
    /// </summary>
    public void ControllerCollider()
    {
        Player.WaWaCollider = GameObject.Find("WAWAJI(Clone)/Wall").GetComponent<Collider>();
        Player.WaWaCollider2 = GameObject.Find("WAWAJI(Clone)/Wall2").GetComponent<Collider>();
        Player.WaWaCollider.enabled = true;
        Player.WaWaCollider2.enabled = true;
    }

    /// <summary>
    /// 进入房间
    /// </summary>
    public  void JoionRoom()
    {
        // Always joins Rooms[0], unlike SelectRoomP, which takes the index from its text.
        MessageManager.Instance.MSG_C2SJoinroom(HallManager.Instance.Rooms[0]);
        Player.PlayerRoomTemp = HallManager.Instance.Rooms[0];

        HallManager.Instance.RoomPlayerType();
        Player.PlayerState = 0;
    }


    //销毁泡泡特效
    void DesTexiaoPaopao()
    {
        // Each effect is destroyed only if present, so this can run when none were spawned.
        if (InstWAWAJI.Instance.cxx2 != null)
            Destroy(InstWAWAJI.Instance.cxx2);
        if (InstWAWAJI.Instance.cxx3 != null)
            Destroy(InstWAWAJI.Instance.cxx3);
    }
}

/*
 * Sends a login with the last six characters of the device identifier when the button is pressed,
 * and handles the server's reply. Results 1 and 2 both request player info, the award list, the
 * room list and the sign-in state, then open the left and sign panels. Result 2 also sets the
 * first-play flags. Any other result is logged. issuccess stays public so that LoadingTime can
 * check it for 2 later.
 */
using protobuf;
using UnityEngine;
using UnityEngine.UI;

public class LoginTextManager : MonoBehaviour {
    private static LoginTextManager m_Instance;
    public static string NickName;
    public int issuccess;
    public bool istest;

    public GameObject LeftPanel;
    

    private string deviceId;
    private string Sixstr;
    public static LoginTextManager Instance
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

    void OnEnable () {
        MessageManager.Instance.Action_MSG_S2C_Login += M_Login;
    }

    // Use this for initialization
    void Start () {



        deviceId= SystemInfo.deviceUniqueIdentifier;
        // Substring needs at least six characters. For an identifier 40 characters long, it takes
        // characters 34 to 39.
        Sixstr= deviceId.Substring(deviceId.Length - 6, 6);



    }

    void M_Login(S2C_Login Loginresult)
    {
        issuccess = Loginresult.LoginResult.issuccess;
        string Error = Loginresult.LoginResult.errormessage;
        if (issuccess == 1) //旧用户
        {
            DateManager.Instance.hl = 90;


            MessageManager.Instance.MSG_C2S_Cinfo("apple");//获取玩家信息1.游戏币数量 2.熊币数量 3.熊粉数量 4.今日所获娃娃次数 5.一个用户数据库ID 6.一个用户头像地址 7.一个用户的昵称
            MessageManager.Instance.MSG_C2S_SelectAward();//查询获取该用户的获取娃娃的列表
            MessageManager.Instance.MSG_C2S_RoomPlayerList();//获取房间列表
            MessageManager.Instance.MSG_C2SQuerySign();//查询签到
            LeftPanel.SetActive(true);
            ToggleEvent.Instance.SignPanel.SetActive(true);
        }
        else if(issuccess == 2) //新用户
        {
            // These are the same requests as in the issuccess == 1 branch; only the first-play
            // flags set here differ.
            DateManager.isfirstPlay = 2;
            DateManager.Instance.hl = 90;
            DateManager.Instance.firstgame = true;
            MessageManager.Instance.MSG_C2S_Cinfo("apple");//获取玩家信息1.游戏币数量 2.熊币数量 3.熊粉数量 4.今日所获娃娃次数 5.一个用户数据库ID 6.一个用户头像地址 7.一个用户的昵称
            MessageManager.Instance.MSG_C2S_SelectAward();//查询获取该用户的获取娃娃的列表
            MessageManager.Instance.MSG_C2S_RoomPlayerList();//获取房间列表
            MessageManager.Instance.MSG_C2SQuerySign();//查询签到
            LeftPanel.SetActive(true);
            ToggleEvent.Instance.SignPanel.SetActive(true);
        }
        else
        {
            Debug.LogError(Error);
        }
    }



    public void LoginonClick()
    {
        AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);
        // Sixstr is assigned in Start, so a press before Start has run sends a null value.
        MessageManager.Instance.MSG_C2SWechatLogin(Sixstr, string.Empty, string.Empty, "1", string.Empty, 2);
    }




    void OnDisable()
    {
        MessageManager.Instance.Action_MSG_S2C_Login -= M_Login;
    }


}

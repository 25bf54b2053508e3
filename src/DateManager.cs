/*
 * Central store for player data: the static members are shared game-wide, and the instance members
 * are read through Instance, which Awake sets. While enabled, it listens for the client-info reply
 * and copies each of its fields into these members. Only then does it ask IntergralAppear to
 * refresh the main screen, so that refresh reads the new values. AwardManager later adjusts
 * XiongBiNum from award and charge replies.
 */
using UnityEngine;


/// <summary>
/// 存储一些静态的变量，各模块网络消息接收发送后保存到这里，查询存储数据
/// </summary>
public class DateManager : MonoBehaviour {
    
    private static DateManager m_Instance;
    public Texture[] textures;
    public GameObject[] wawas;
    public static int bean { get; set; }//消息传到此
    public static int XiongBiNum { get; set; }//熊币
    public static int honorMlevel { get; set; }//荣誉等级
    public string NickName { get; set; }
    public static int Jewel { get; set; }
    public int hl { get; set; }
    public static int honorMvalue { get; set; }//荣誉值
    public static int isfirstPlay { get; set; }//是不是第一次游戏，领取任务时赋值
    public static int GetRange;//记录当前实际道具位置，默认为1
    public static float TempRange;//道具偏离值
    public static int PlaneRange;
    public static int GameNumber;
    public static int loginDays;
    public bool firstgame { get; set; }//判断当晚是否是第一次游戏

    public int IsActivityP;
    public string InviteCode;
    public int InviteMoney;
    public int isinvite;
    public int invitenum;

    public GameObject[] TexiaoPackage;
    public GameObject[] UIwawa;
    public Sprite[] EmailAwardImage;//邮箱兑换奖励图片
    public Sprite[] RechangeImage;//充值界面图片

    public static DateManager Instance
    {
        get
        {
            return m_Instance;
        }
    }

    public void Awake()
    {
        m_Instance = this;
    }
	void OnEnable () {
        MessageManager.Instance.Action_MSG_S2C_Cinfo += MSG_Cinfo;
    }
    /// <summary>
    /// 客户端信息
    /// </summary>
    /// <param name="s2cinfo"></param>
    public void MSG_Cinfo(protobuf.S2C_Cinfo s2cinfo)
    {
        bean = s2cinfo.money;
        // XiongBiNum is loaded from the reply's integral field, and AwardManager later adds to it
        // or replaces it.
        XiongBiNum = s2cinfo.integral;
        string PhotoUrl = s2cinfo.headurl;
        NickName = s2cinfo.nickname;
        GameNumber = s2cinfo.gametotal;
        Jewel = s2cinfo.jewel;
        honorMlevel = s2cinfo.level;
        honorMvalue = s2cinfo.medalvalue;
        loginDays = s2cinfo.days;

        IsActivityP = s2cinfo.CinfoResult.issuccess;
        InviteCode = s2cinfo.invitecode;
        InviteMoney= s2cinfo.invitemoney;
        isinvite = s2cinfo.isinvite;
        invitenum= s2cinfo.invitenum;
        
        // Runs last so the main screen is drawn from the values assigned above; it needs an
        // IntergralAppear instance to exist already.
        IntergralAppear.Instance.MainIntegral();//主界面积分等赋值
    }

    private void OnDisable()
    {
        MessageManager.Instance.Action_MSG_S2C_Cinfo -= MSG_Cinfo;
    }

}

/*
 * Builds the claw machine list. For each of eight machines it spawns a list button, filled with
 * its texture, name, bean price and index, and also the machine model under UIwawaList. Start then
 * removes extra UIwawaList children that share a name. FanhuiOnClick joins the room indexed by
 * Player.PlayerWaWaType.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoppetView : MonoBehaviour
{
    //房间里玩家头上娃娃币的显示
    private Text BcountText;

    private int PostY = -60;

    //生成娃娃机的地方的父物体
    private GameObject UIwawalist;

    //生成的动态Btn
    private MoppetoneBtn moppetOneBtn;

    public Transform content;

    private static MoppetView m_Instance;

    //动态生成的够机的父物体
    private GameObject wawa;


    public static MoppetView Instance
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

    public void Start()
    {
        GetCount();  
        BcountText = GameObject.Find("BeanNumber").GetComponent<Text>();

        #region 避免某未知原因导致的娃娃机生成
        //找到父物体，查找生成到一起的物体，进行判断销毁相同
       GameObject uiWawaList = GameObject.Find("UIwawaList");
        // Destroy takes effect at the end of the frame, so childCount stays the same through both
        // loops and the earliest child of each name is kept.
        for (int i = 0; i < uiWawaList.transform.childCount; i++)
        {
            for (int j = i + 1; j < uiWawaList.transform.childCount; j++)
            {
                if (uiWawaList.transform.GetChild(i).gameObject.name == uiWawaList.transform.GetChild(j).gameObject.name)
                {
                    Destroy(uiWawaList.transform.GetChild(j).gameObject);
                }
            }
        }
        #endregion
    }

    public void FanhuiOnClick()
    {
        //进行选中抓取房间的+操作，自此开始计算进入的总人数
        Destroy(this.gameObject);
        MessageManager.Instance.MSG_C2SJoinroom(HallManager.Instance.Rooms[Player.PlayerWaWaType]);
        Player.PlayerRoomTemp = HallManager.Instance.Rooms[Player.PlayerWaWaType];

        SelectRoomP.Instance.MusicGet();
    }
    public void GetCount()
    {
        //父物体，生成按钮
        UIwawalist = GameObject.Find("UIwawaList");
        //图片
        Texture texture = null;

        //获取预设1
        GameObject go = Resources.Load<GameObject>("Prefab/MoppetOneBtn");
        //实例化生成娃娃机
        for (int i = 0; i < 8; i++)
        {
            // DateManager.textures, DateManager.wawas, GameInfo.wawanamesMoney and RoomDou must
            // each hold at least eight entries for this loop.
            GameObject btnObject = Instantiate(go);
            //获取图片文本
            moppetOneBtn = btnObject.GetComponent<MoppetoneBtn>();

            //获取图片
            texture = DateManager.Instance.textures[i];

            //生成娃娃机
            wawa = Instantiate(DateManager.Instance.wawas[i]);
            wawa.transform.SetParent(UIwawalist.transform, false);
            // PostY starts at -60 and rises by one per machine, so the models sit at Y -1200,
            // -1180 and so on up to -1060. Because PostY is a field, a second GetCount call
            // carries on from -52.
            wawa.transform.position = new Vector3(0, PostY * 20, 0);

            //添加参数
            moppetOneBtn.rawImage.texture = texture;
            moppetOneBtn.wawaNametx.text = GameInfo.wawanamesMoney[i].ToString();
            moppetOneBtn.BeanNumbertx.text = HallManager.Instance.RoomDou[i].ToString();
            moppetOneBtn.wawanumbertx.text = i.ToString();
            PostY++;
            //设置父物体
            btnObject.transform.SetParent(content, false);

        }
        go = null;
    }
}

/*
 * Handles picking a room from the machine list. It closes the list panel, sends a join-room
 * message, records the room in Player, resets the claw machine and then starts the background
 * music for the current scene. MusicGet is also called from MoppetView.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectRoomP : MonoBehaviour
{
    //选择按钮
    public Button SelectRoomBtn;

    //选择的文本
    public Text SelectRoomText;

    private static SelectRoomP m_Instance;

    public static SelectRoomP Instance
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


    /// <summary>
    /// 娃娃机选择页面：点击选择的房间
    /// </summary>
    public void SelectRoomClick()
    {
        AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);

        // The list panel is destroyed first. SelectRoomText below must parse as a whole-number
        // Rooms index, because int.Parse throws on anything else.
        GameObject moppetPanel = GameObject.Find("MoppetPanel(Clone)");
        Destroy(moppetPanel);
        //进行选中抓取房间的+操作，自此开始计算进入的总人数
        MessageManager.Instance.MSG_C2SJoinroom(HallManager.Instance.Rooms[int.Parse(SelectRoomText.text)]);

        //在Player类中储存所选娃娃的服务器
        Player.PlayerRoomTemp = HallManager.Instance.Rooms[int.Parse(SelectRoomText.text)];

        Replay();

        MusicGet();
    }

    public void MusicGet()
    {
        //背景音乐
        if (Player.PlayerScence == 0)
        {
            // PlayerScence values 0, 1 and 2 pick gamein1, gamein2 and gamein3; any other value
            // leaves the current music playing.
            AudioManager.Instance.DollM.clip = AudioManager.Instance.audioArray[(int)AuiodIndex.gamein1];
            AudioManager.Instance.DollM.Play();
        }
        else if (Player.PlayerScence == 1)
        {
            AudioManager.Instance.DollM.clip = AudioManager.Instance.audioArray[(int)AuiodIndex.gamein2];
            AudioManager.Instance.DollM.Play();
        }
        else if (Player.PlayerScence == 2)
        {
            AudioManager.Instance.DollM.clip = AudioManager.Instance.audioArray[(int)AuiodIndex.gamein3];
            AudioManager.Instance.DollM.Play();
        }
    }

    //娃娃机重置
    public void Replay()
    {
        //匹配到其他服务器中对应服的玩家
        HallManager.Instance.RoomPlayerType();
        Player.PlayerState = 0;
        StartManager.Istartgame = false;
        // Re-enables both wall colliders before StartInstant runs.
        FoundCollider();
        RandomInstance.Instance.StartInstant();
        SUPERDestroy();
    }

    private void FoundCollider()
    {
         // Needs a WAWAJI(Clone) object with Wall and Wall2 children; if GameObject.Find returns
         // null, the GetComponent call throws.
         Player.WaWaCollider = GameObject.Find("WAWAJI(Clone)/Wall").GetComponent<Collider>();
         Player.WaWaCollider2 = GameObject.Find("WAWAJI(Clone)/Wall2").GetComponent<Collider>();
        Player.WaWaCollider.enabled = true;
        Player.WaWaCollider2.enabled = true;
    }

    public void SUPERDestroy()
    {
        GameObject chaorenshanzhuxia_prefab = GameObject.Find("chaorenshanzhuxia_prefab(Clone)");
        Destroy(chaorenshanzhuxia_prefab);
    }
}

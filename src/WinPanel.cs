/*
 * Drives the win panel. Start hooks up the replay button and opens one achievement panel per
 * flagged entry. Both exit paths clear the catch state, send an exit for the room in
 * PlayerRoomTemp, destroy MainPanel(Clone), and reset the lobby buttons, the minimap and the
 * camera to their first stored pose. PlayGameNextRoom also picks the scene music and joins the
 * room chosen by prize type. PlayGameAgain instead plays the start music, spawns a new panel and
 * clears the prizes.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using protobuf;
using UnityEngine.SceneManagement;
using DG.Tweening.Core.Easing;

public class WinPanel : MonoBehaviour
{
    public Button wEnterRoom;
    public Button shareGame;
    private MainCreateCam mainCreateCam;
    private GameObject FeidieF;
    void Start()
    {
        // Looked up once here; both exit paths re-enable its SphereCollider in scene 1.
        FeidieF = GameObject.FindGameObjectWithTag("Claw");
        wEnterRoom.onClick.AddListener(PlayGameAgain);
        // Popups appear only when the list has at most 13 entries, but it is cleared either way,
        // so a longer list is dropped without any popup. Example: entries 0, 1, 0, 1 open two
        // panels, with IDs 1 and 3.
        if (RecordManager.Instance.isShowAchievement.Count <= 13)
        {
            for (int i = 0; i < RecordManager.Instance.isShowAchievement.Count; i++)
            {
                if (RecordManager.Instance.isShowAchievement[i] == 1)
                {
                    Debug.LogError("弹出记录为：：" + i);
                    GameObject PanlePrefab = Instantiate(PanelAllManager.Instance.PanelAll[3], transform.parent);
                    PanlePrefab.GetComponent<GetAchieveUI>().getAchievemissionID = i;
                }
            }
        }
        RecordManager.Instance.isShowAchievement.Clear();

    }
    /// <summary>
    /// 继续开玩（进入下一个子房间）
    /// </summary>
    public void PlayGameNextRoom()
    {
        Destroy(GameObject.Find("PlaneKT(Clone)"));
        Player.IsCanUp = false;
        WinManager.Instance.isgetwawa = false;
        MusicGet();
        mainCreateCam = GameObject.Find("MainPanel(Clone)").GetComponent<MainCreateCam>();
        StartCoroutine(mainCreateCam.PanleBack(true, false, "WinP(Clone)", 1.0f));
        MessageManager.Instance.MSG_C2SExitroom(Player.PlayerRoomTemp);
        GameObject mainPanel = GameObject.Find("MainPanel(Clone)");
        Destroy(mainPanel);
        HallManager.Instance.RoomPlayerType();
        StartManager.Istartgame = false;
        MainView.Instance.ChargeBtn.interactable = true;
        MainView.Instance.GameStartBtn.interactable = true;
        ScrollCircle.camerafangxiang = 0;
        if (Player.PlayerScence == 1)
        {
            FeidieF.GetComponent<SphereCollider>().enabled = true;
        }
        // Scene 1 resets the FeiDie minimap; any other scene resets the claw minimap to its first
        // stored rotation.
        if (Player.PlayerScence == 1)
        {
            FeiDieMinimap.Instance.FeidieMinimap.transform.localEulerAngles = GameInfo.FeiDieMinimaoRotate[0];
        }
        else
        {
            ClawMinimap.Instance.FeidieMinimap.transform.localEulerAngles = GameInfo.ClawMinimaoRotate[0];
        }
         //改让的左右设置成0, 并进入房间
        MessageManager.Instance.MSG_C2SJoinroom(HallManager.Instance.Rooms[Player.PlayerWaWaType]);

        // The new room comes from HallManager.Rooms by prize type. The exit sent above used the
        // previous PlayerRoomTemp, which is replaced only here.
        Player.PlayerRoomTemp = HallManager.Instance.Rooms[Player.PlayerWaWaType];

        // The camera returns to entry 0 of ClawRot's stored positions and rotations, with god view
        // off.
        ViewRot.Instance.maincamera.GetComponent<ClawRot>().isGodView = false;
        ViewRot.Instance.maincamera.transform.position = ViewRot.Instance.maincamera.GetComponent<ClawRot>().maincameraPosListVect3[0];
        ViewRot.Instance.maincamera.transform.eulerAngles = ViewRot.Instance.maincamera.GetComponent<ClawRot>().maincameraRotListVect3[0];
    }

    private void PlayGameAgain()
    {
        Destroy(GameObject.Find("PlaneKT(Clone)"));
        Player.IsCanUp = false;
        WinManager.Instance.isgetwawa = false;
        AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);
        AudioManager.Instance.DollM.clip = AudioManager.Instance.audioArray[(int)AuiodIndex.gamestart];
        AudioManager.Instance.DollM.Play();
        mainCreateCam = GameObject.Find("MainPanel(Clone)").GetComponent<MainCreateCam>();
        StartCoroutine(mainCreateCam.PanleBack(true, false, "WinP(Clone)", 1.0f));
        MessageManager.Instance.MSG_C2SExitroom(Player.PlayerRoomTemp);
        GameObject mainPanel = GameObject.Find("MainPanel(Clone)");
        Destroy(mainPanel);
        // Unlike PlayGameNextRoom, this spawns PanelAll[9] under UIParent, clears prizes through
        // WawaOnDestroy and sends no join request, so PlayerRoomTemp keeps the room just left.
        GameObject texiaoPanelKT = Instantiate(PanelAllManager.Instance.PanelAll[9]);//开图自动生成
        texiaoPanelKT.transform.SetParent(Tools.UIParent, false);
        RandomInstance.Instance.WawaOnDestroy();
        HallManager.Instance.RoomPlayerType();
        StartManager.Istartgame = false;
        MainView.Instance.ChargeBtn.interactable = true;
        MainView.Instance.GameStartBtn.interactable = true;
        ScrollCircle.camerafangxiang = 0;
        if (Player.PlayerScence == 1)

        {
            FeidieF.GetComponent<SphereCollider>().enabled = true;
        }
        if (Player.PlayerScence == 1)
        {
            FeiDieMinimap.Instance.FeidieMinimap.transform.localEulerAngles = GameInfo.FeiDieMinimaoRotate[0];
        }
        else
        {
            ClawMinimap.Instance.FeidieMinimap.transform.localEulerAngles = GameInfo.ClawMinimaoRotate[0];
        }

        ViewRot.Instance.maincamera.GetComponent<ClawRot>().isGodView = false;
        ViewRot.Instance.maincamera.transform.position = ViewRot.Instance.maincamera.GetComponent<ClawRot>().maincameraPosListVect3[0];
        ViewRot.Instance.maincamera.transform.eulerAngles = ViewRot.Instance.maincamera.GetComponent<ClawRot>().maincameraRotListVect3[0];
    }

    //进入下个房间音乐
    public void MusicGet()
    {
        // Scenes 0, 1 and 2 each get their own track; any other value leaves the current clip
        // playing.
        if (Player.PlayerScence == 0)
        {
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
}

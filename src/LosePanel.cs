/*
 * Handles the retry button on the loss panel. It restores the start music, closes the lose panel,
 * tells the server the player left the room and replaces MainPanel with a PanelAll[9] instance. It
 * also removes the dolls and resets the hall, start, camera and minimap state for the current
 * scene. EnterRoomNext repeats most of that teardown, but it plays the scene music, makes the claw
 * colliders solid and joins the room for the current doll type again. Start wires the button,
 * caches the Claw-tagged object and clears isShowAchievement.
 */
using UnityEngine;
using UnityEngine.UI;
using protobuf;


/// <summary>
/// 失败面板
/// </summary>
public class LosePanel : MonoBehaviour
{

    public Button lEnterRoom;
    private MainCreateCam mainCreateCam;


    GameObject FeidieF;

    // Use this for initialization
    void Start()
    {
        lEnterRoom.onClick.AddListener(PlayGameAgain);

        // FeidieF is used only in scene 1 to re-enable its SphereCollider.
        FeidieF = GameObject.FindGameObjectWithTag("Claw");

        RecordManager.Instance.isShowAchievement.Clear();
    }




    //失败面板上的按钮
    public void PlayGameAgain()
    {
        AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);
        // AuiodIndex values index into audioArray, so the order of audioArray has to match that
        // enum.
        AudioManager.Instance.DollM.clip = AudioManager.Instance.audioArray[(int)AuiodIndex.gamestart];

        Debug.LogError("音乐片段" + AudioManager.Instance.DollM.clip);

        AudioManager.Instance.DollM.Play();

        mainCreateCam = GameObject.Find("MainPanel(Clone)").GetComponent<MainCreateCam>();

        // The coroutine is started on this component, so it is tied to this LosePanel's lifetime,
        // not to MainPanel's, which is destroyed below.
        StartCoroutine(mainCreateCam.PanleBack(true, false, "LoseP(Clone)", 2f));
        MessageManager.Instance.MSG_C2SExitroom(Player.PlayerRoomTemp);

        

        GameObject PanelMain = GameObject.Find("MainPanel(Clone)");
        // Destroy takes effect at the end of the frame. The replacement PanelAll[9] clone is
        // parented under Tools.UIParent in the same frame.
        Destroy(PanelMain);

        GameObject PanelMainChild = Instantiate(PanelAllManager.Instance.PanelAll[9]);

        PanelMainChild.transform.SetParent(Tools.UIParent, false);




        RandomInstance.Instance.WawaOnDestroy();
        HallManager.Instance.RoomPlayerType();
        StartManager.Istartgame = false;
        // These resets restore the hall state: no game started, charge and start buttons usable,
        // camera direction 0.
        MainView.Instance.ChargeBtn.interactable = true;
        MainView.Instance.GameStartBtn.interactable = true;
        ScrollCircle.camerafangxiang = 0;


        if (Player.PlayerScence == 1)
        {
            FeidieF.GetComponent<SphereCollider>().enabled = true;
        }


        if (Player.PlayerScence == 1)
        {
            // The minimap returns to the first entry of its rotation table. Scene 1 uses the
            // feidie minimap; other scenes use the claw minimap.
            FeiDieMinimap.Instance.FeidieMinimap.transform.localEulerAngles = GameInfo.FeiDieMinimaoRotate[0];
        }
        else
        {

            ClawMinimap.Instance.FeidieMinimap.transform.localEulerAngles = GameInfo.ClawMinimaoRotate[0];
        }
    }





    //失败面板上的按钮
    void EnterRoomNext()
    {

        if (Player.PlayerScence != 1)
        {
            // Outside scene 1, all nine claw box colliders stop being triggers so they collide
            // again.
            MovimientosClaw.Instance.ZhuaZiCollider.GetComponent<BoxCollider>().isTrigger = false;
            MovimientosClaw.Instance.ZhuaZiCollider1.GetComponent<BoxCollider>().isTrigger = false;

            MovimientosClaw.Instance.ZhuaZiCollider2.GetComponent<BoxCollider>().isTrigger = false;
            MovimientosClaw.Instance.ZhuaZiCollider3.GetComponent<BoxCollider>().isTrigger = false;
            MovimientosClaw.Instance.ZhuaZiCollider4.GetComponent<BoxCollider>().isTrigger = false;
            MovimientosClaw.Instance.ZhuaZiCollider5.GetComponent<BoxCollider>().isTrigger = false;
            MovimientosClaw.Instance.ZhuaZiCollider6.GetComponent<BoxCollider>().isTrigger = false;
            MovimientosClaw.Instance.ZhuaZiCollider7.GetComponent<BoxCollider>().isTrigger = false;
            MovimientosClaw.Instance.ZhuaZiCollider8.GetComponent<BoxCollider>().isTrigger = false;
        }

        Destroy(GameObject.Find("PlaneKT(Clone)"));



        Player.IsCanUp = false;


        AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);

        mainCreateCam = GameObject.Find("MainPanel(Clone)").GetComponent<MainCreateCam>();

        StartCoroutine(mainCreateCam.PanleBack(true, false, "LoseP(Clone)", 2f));
        MessageManager.Instance.MSG_C2SExitroom(Player.PlayerRoomTemp);



        GameObject PanelMain = GameObject.Find("MainPanel(Clone)");
        Destroy(PanelMain);


        MusicGet();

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



        // Rooms is indexed by doll type. The same room is kept in PlayerRoomTemp so that a later
        // exit request names it.
        MessageManager.Instance.MSG_C2SJoinroom(HallManager.Instance.Rooms[Player.PlayerWaWaType]);
        Player.PlayerRoomTemp = HallManager.Instance.Rooms[Player.PlayerWaWaType];



    }
    public void MusicGet()
    {
        // Scenes 0, 1 and 2 map to gamein1, gamein2 and gamein3; any other scene leaves DollM as
        // it is.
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

/*
 * Cycles the claw machine camera through four preset views and a top-down view copied from the
 * minimap camera. SwitchDirection advances directionNum, moves the main camera to that index in
 * ClawRot's position and rotation lists, and updates the direction icon, the minimap rotation and
 * ScrollCircle.camerafangxiang. SwitchGodView toggles the top-down view. Both methods read and
 * write ClawRot.isGodView on the main camera.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class ViewRot : MonoBehaviour
{
    private static ViewRot m_Instance;
    
    public int directionNum = 0;//记录当前镜头方向
    public GameObject DirectionImge;//指示镜头方向的图标
    public GameObject maincamera;//娃娃机镜头
    public List<Sprite> cameraDirectionImgedate = new List<Sprite>();
    public static ViewRot Instance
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

    // Use this for initialization
    void Start()
    {
        maincamera = GameObject.FindGameObjectWithTag("MainCamera");
        // Both lookups are by tag, so cameras tagged MainCamera and nimimapCamera must exist when
        // this starts.
        maincamera.GetComponent<ClawRot>().minimapcamera = GameObject.FindGameObjectWithTag("nimimapCamera");
    }

    // Update is called once per frame

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Menu))
        {
           SwitchDirection();
        }
    }
    /// <summary>
	/// 遥控控制镜头
	/// </summary>
    public void SwitchDirection()
    { 
            directionNum += 1;
           
            // Coming from the top-down view always lands on direction 0 instead of the next one.
            if (maincamera.GetComponent<ClawRot>().isGodView == true)
            {
                directionNum = 0;
                maincamera.GetComponent<ClawRot>().isGodView = false;
                DirectionImge.GetComponent<Image>().sprite = cameraDirectionImgedate[directionNum];
                maincamera.transform.position = maincamera.GetComponent<ClawRot>().maincameraPosListVect3[directionNum];
                maincamera.transform.eulerAngles = maincamera.GetComponent<ClawRot>().maincameraRotListVect3[directionNum];
                //指示方向的图表根据镜头改变为相应的角度
                if (Player.PlayerScence == 1)
                {
                    // Scene 1 uses the FeiDie rotation table; every other scene uses the claw
                    // table.
                    FeiDieMinimap.Instance.FeidieMinimap.transform.localEulerAngles = GameInfo.FeiDieMinimaoRotate[directionNum];
                }
                else
                {
                    ClawMinimap.Instance.FeidieMinimap.transform.localEulerAngles = GameInfo.ClawMinimaoRotate[directionNum];
                }
                ScrollCircle.camerafangxiang = directionNum;
            }
            else
            {
                // Wraps 3 back to 0, since the increment gives 4. The sprite, position, rotation
                // and minimap lists therefore need at least four entries.
                if (directionNum == 4)
                    directionNum = 0;

                // Both branches leave camerafangxiang equal to directionNum, so the joystick
                // direction follows the view.
                ScrollCircle.camerafangxiang = directionNum;
                Debug.LogError("当前镜头是："+ directionNum);
                DirectionImge.GetComponent<Image>().sprite = cameraDirectionImgedate[directionNum];
                maincamera.transform.position = maincamera.GetComponent<ClawRot>().maincameraPosListVect3[directionNum];
                maincamera.transform.eulerAngles = maincamera.GetComponent<ClawRot>().maincameraRotListVect3[directionNum];
                //指示方向的图表根据镜头改变为相应的角度
                if (Player.PlayerScence == 1)
                {
                    FeiDieMinimap.Instance.FeidieMinimap.transform.localEulerAngles = GameInfo.FeiDieMinimaoRotate[directionNum];
                }
                else
                {
                    ClawMinimap.Instance.FeidieMinimap.transform.localEulerAngles = GameInfo.ClawMinimaoRotate[directionNum];
                }
            }
    }
    public void SwitchGodView()
    {
        if (maincamera.GetComponent<ClawRot>().isGodView == false)
        {
            maincamera.GetComponent<ClawRot>().isGodView = true;
            // Copies the minimap camera's transform, so the main camera sees what the minimap
            // shows.
            maincamera.transform.position = maincamera.GetComponent<ClawRot>().minimapcamera.transform.position;
            maincamera.transform.rotation = maincamera.GetComponent<ClawRot>().minimapcamera.transform.rotation;

        }
        else
        {
            SwitchDirection();//离开上帝视角：镜头、摇杆方向、图标和小地图都回到方向0
            // SwitchDirection has already cleared isGodView and applied view 0; these lines set
            // the same values again.
            maincamera.GetComponent<ClawRot>().isGodView = false;
            maincamera.transform.position = maincamera.GetComponent<ClawRot>().maincameraPosListVect3[0];
            maincamera.transform.eulerAngles = maincamera.GetComponent<ClawRot>().maincameraRotListVect3[0];
        }
    } 
}

/*
 * Handles the server's join-room reply. On success it spawns a panel from PanelAllManager under
 * the UI root; otherwise it logs the server's error text. The handler is attached only while the
 * component is enabled.
 */
using UnityEngine;
using protobuf;
public class JoininHallManager : MonoBehaviour {

    private static JoininHallManager m_Instance;
    public static JoininHallManager Instance { get { return m_Instance; } }
    public int RoomBeanCount { get; set;}

    void Awake()
    {
        m_Instance = this;
    }
    // Use this for initialization
    void OnEnable () {
        MessageManager.Instance.Action_MSG_S2C_Join += MSG_Join;
    }
    private void MSG_Join(S2C_Joinroom Joinroomresult)
    {
        int JoinisSuccess = Joinroomresult.JoinResult.issuccess;
        string JoinErrorInfo = Joinroomresult.JoinResult.errormessage;
        // Only 1 counts as success; any other value takes the error path.
        if (JoinisSuccess == 1)
        {
            GameObject Joinroomgame = GameObject.Instantiate(PanelAllManager.Instance.PanelAll[7]);
           Joinroomgame.transform.SetParent(Tools.UIParent,false);
                  
        }
         else
        {
            Debug.LogError(JoinErrorInfo);
        }
    }

   


    void OnDisable()
    {
        MessageManager.Instance.Action_MSG_S2C_Join -= MSG_Join;
    }
}

/*
 * Handles the server's start-game reply. On success it removes the prompt object, resets the
 * player state, disables the machine's two wall colliders, spawns an effect under the main panel,
 * and stores the new bean and game totals. On failure it logs the error. Istartgame is reset on
 * each enable, and MovimientosClaw reads it to allow the drop.
 */
using UnityEngine;
using protobuf;
using UnityEngine.UI;
public class StartManager : MonoBehaviour {
    public static bool Istartgame;
    // Use this for initialization
    void OnEnable () {
        Istartgame = false;
        MessageManager.Instance.Action_MSG_S2C_Startgame += MSG_Startgame;
    }

    public void MSG_Startgame(S2C_Startgame Startgameresult) {
        int StartgameisSuccess= Startgameresult.StartgameResult.issuccess;
        string StartError= Startgameresult.StartgameResult.errormessage;
        if (StartgameisSuccess == 1)
        {
            Destroy(GameObject.Find("qingkaishi(Clone)"));
            Player.PlayerState = 0;
            Istartgame = true;
            // These paths need WAWAJI(Clone) with Wall and Wall2 children in the scene, or the
            // lines throw.
            Player.WaWaCollider = GameObject.Find("WAWAJI(Clone)/Wall").GetComponent<Collider>();
            Player.WaWaCollider2 = GameObject.Find("WAWAJI(Clone)/Wall2").GetComponent<Collider>();
            Player.WaWaCollider.enabled = false;
            Player.WaWaCollider2.enabled = false;
            GameObject GameStartgameObj = GameObject.Instantiate(DateManager.Instance.TexiaoPackage[9]);
            GameStartgameObj.transform.SetParent(GameObject.Find("MainPanel(Clone)").transform,false);
             DateManager.bean= Startgameresult.money;
            DateManager.GameNumber = Startgameresult.gametotal;
            
        }
        else
        {
            Istartgame = false;
            Debug.LogError(StartError);
            Debug.LogError("现在的游戏状态"+Istartgame);
        }
       
    }



    void OnDisable()
    {
        MessageManager.Instance.Action_MSG_S2C_Startgame -= MSG_Startgame;
    }
}

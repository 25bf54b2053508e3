/*
 * Subscribes to the server's exit-room reply while enabled and logs the error text when issuccess
 * is anything other than 1. A successful reply triggers no action here.
 */
using protobuf;
using UnityEngine;

public class ExitHallManager : MonoBehaviour {

    void OnEnable()
    {
        MessageManager.Instance.Action_MSG_S2C_Exit += S2C_Exit;
    }





    void S2C_Exit(S2C_Exitroom Exitroomresult)
    {

        int Issucess = Exitroomresult.ExitResult.issuccess;
        string Error = Exitroomresult.ExitResult.errormessage;

        if (Issucess == 1)
        {
        }
        else
        {
            Debug.LogError(Error);
        }
    }




    void OnDisable()
    {
        MessageManager.Instance.Action_MSG_S2C_Exit -= S2C_Exit;
    }




    }

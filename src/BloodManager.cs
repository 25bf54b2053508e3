/*
 * Listens for the server's HP reply while enabled and copies the remaining HP into the main HP
 * slider. In scene 1 the slider updates at once; in other scenes BloodDely applies the stored
 * value two seconds later.
 */
using protobuf;
using UnityEngine;

public class BloodManager : MonoBehaviour {
    public int HPBlood;


    private static BloodManager m_Instance;

    int TempBlood;



    public static BloodManager Instance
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
    void OnEnable () {
        MessageManager.Instance.Action_MSG_S2C_Hp += MSG_HP;

    }



    void MSG_HP(S2C_Hp HPNumber)
    {
        int issue = HPNumber.HpResult.issuccess;
        string error = HPNumber.HpResult.errormessage;

        if (issue == 1)
        {
            TempBlood = HPNumber.remain;

            if (Player.PlayerScence == 1)
            {
                MainCreateCam.Instance.HPSlider.value = TempBlood;

            }
            else
            {
                // TempBlood holds the value until BloodDely runs. A second reply within those two
                // seconds overwrites it, so the last value wins.
                Invoke("BloodDely", 2);


            }
         
        }
    }

    void OnDisable()
    {
        MessageManager.Instance.Action_MSG_S2C_Hp -= MSG_HP;
    }



    void BloodDely()
    {
        MainCreateCam.Instance.HPSlider.value = TempBlood;
    }
}

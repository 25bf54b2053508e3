/*
 * Shows short server replies as a tip: Start subscribes to MessageManager's login-reward and
 * invite-code callbacks, and each reply sets the tip text, shows TipImage and schedules
 * TipDisAppear by name three seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoginActivityManger : MonoBehaviour
{
    public GameObject TipImage;
    public Text TipText;

    void Start()
    {
        MessageManager.Instance.Action_MSG_S2C_LoginActivity += MSG_S2C_LoginActivityCall;  //接收登录奖励
        MessageManager.Instance.Action_MSG_S2C_Invitecode += MSG_S2C_InvitecodeCall; //接收邀请码
        
    }

    private void MSG_S2C_InvitecodeCall(protobuf.S2C_Invitecode obj)
    {

        int result = obj.InviteResult.issuccess;

        // Any issuccess other than 1 is reported as an invite code that does not exist.
        if (result == 1)
        {
            TipImage.SetActive(true);
            TipMessage("邀请成功");
            Invoke("TipDisAppear", 3.0f);
        }
        else
        {
            TipImage.SetActive(true);
            TipMessage("邀请码不存在");
            Invoke("TipDisAppear", 3.0f);
        }
    }

    private void MSG_S2C_LoginActivityCall(protobuf.S2C_LoginActivity obj)
    {
        int result = obj.ActivityResult.issuccess;

        // Only a successful claim updates DateManager: bean is set from money, the activity flag
        // is set to 1 and loginDays goes up by one. A failed claim shows no tip at all.
        if (result == 1)
        {
            DateManager.bean = obj.money;
            DateManager.Instance.IsActivityP = 1;
            DateManager.loginDays ++;
            TipImage.SetActive(true);
            TipMessage("领取成功");
            Invoke("TipDisAppear", 3.0f);
        }
    }

    void OnDestroy()
    {
        MessageManager.Instance.Action_MSG_S2C_LoginActivity -= MSG_S2C_LoginActivityCall;
        MessageManager.Instance.Action_MSG_S2C_Invitecode -= MSG_S2C_InvitecodeCall;
    }

    void TipMessage(string Tip)
    {
        TipText.text = Tip;
    }

    void TipDisAppear()
    {
        TipImage.SetActive(false);
    }
}

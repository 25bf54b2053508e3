/*
 * Sends a purchase callback to the server as an exchange request and handles the recharge reply.
 * On success it shows StoreInfo's exchange image and a message, then hides the image after two
 * seconds; on failure it logs the error.
 */
using UnityEngine;
using protobuf;
public class PayManager : MonoBehaviour {
    public void IpayCallback(string zuanshinum)
    {
        // int.Parse throws if the string is not a whole number.
        MessageManager.Instance.MSG_C2S_Exchange(int.Parse(zuanshinum));
    }
    void OnEnable () {
        MessageManager.Instance.Action_MSG_S2C_Recharge += MSG_rECHER;
	}
    private void MSG_rECHER(S2C_Recharge obj)
    {
        int PayIsSuccess = obj.RechargeResult.issuccess;
        string PayError = obj.RechargeResult.errormessage;
        if (PayIsSuccess == 1)
        {
            StoreInfo.Instance.CoinExchangeImage.SetActive(true);
            StoreInfo.Instance.MessageAppear("充值成功");
            Invoke("DisAppear", 2);
        }
        else
        {
            Debug.LogError(PayError);
        }
    }
    void OnDisable()
    {
        MessageManager.Instance.Action_MSG_S2C_Recharge -= MSG_rECHER;
    }
    void DisAppear()
    {
        StoreInfo.Instance.CoinExchangeImage.SetActive(false);
    }
}

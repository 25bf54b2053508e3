/*
 * Button handlers: one sends a charge request for the doll id in Player.WaWaExchangeTemp, and the
 * other just hides this panel.
 */
using UnityEngine;

/// <summary>
/// 兑换到个人中心
/// </summary>
public class DollExchangeOK : MonoBehaviour {

    public void ExchangeVictoryClick() {
        MessageManager.Instance.MSG_C2S_Chargebobby(Player.WaWaExchangeTemp);//Player.WaWaExchangeTemp娃娃id
        Debug.LogError("dddddddddddddd"+ Player.WaWaExchangeTemp);
    }
    public void ExcelExchange() {
        gameObject.SetActive(false);
    }
}

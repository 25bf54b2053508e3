/*
 * Holds the UI references for one exchange row, which ExchangeInfo fills per prize.
 */
using UnityEngine;
using UnityEngine.UI;
//提交兑换请求
public class ExchangeInfoItem : MonoBehaviour {
    public Text WaWaName;
    public Image WaWa;
    public Text BearValueText;
    public Button ExchangeBtn;
    public Text WAWAID;
}

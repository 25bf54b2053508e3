/*
 * Button handlers for one prize row, where IDText selects the entry. One hides the other exhibits
 * and shows the matching ExhibitionList entry; the other sends an exchange request.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using protobuf;

public class SpoilMoppetList : MonoBehaviour
{

    public Button ExhibitionBtn;
    public Text IDText;
    public Button OkBtn;

    public void ExhibitionClick()
    {
        SetActiveWaWa.Instance.DestoryChildCounts();
        Player.WaWaExchangeTemp = int.Parse(IDText.text);
        // IDText must parse to a valid index into ExhibitionList.
        ExchangeInfo.Instance.ExhibitionList[int.Parse(IDText.text)].gameObject.SetActive(true);
        AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);
    }

    public void SpoilExchangeClick()
    {
        Player.WaWaExchangeTemp = int.Parse(IDText.text);
        MessageManager.Instance.MSG_C2S_Chargebobby(Player.WaWaExchangeTemp);
        Debug.LogError("当前的娃娃是" + Player.WaWaExchangeTemp);
    }
}

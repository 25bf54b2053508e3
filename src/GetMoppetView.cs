/*
 * Opens the mail panel and copies stored order details into the address form and into Player's
 * temporary fields; Messagers sets the tip text and EdisAppear hides the tip.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetMoppetView : MonoBehaviour
{
    public GameObject eMAILpANEL;
    public GameObject Tip;
    public Text TipText;

	public void EnterMailPanel()
    {
        AudioManager.Instance.GetAudioClip("Enter",AudioManager.audioSouce);
        eMAILpANEL.SetActive(true);
        // Each pass overwrites the same three fields, so only the last stored order remains; with
        // no stored orders the form keeps its previous text.
        for (int i = 0; i < Ordermanagement.Instance.ORNameCount.Count; i++)
        {
            WriteAdsView.Instance.ResevceInputField.text = Ordermanagement.Instance.ORNameCount[i];
            WriteAdsView.Instance.PhoneInputField.text = Ordermanagement.Instance.ORPhoneCount[i];
            WriteAdsView.Instance.CityInputField.text = Ordermanagement.Instance.ORAdressCount[i];
            Player.TempName = WriteAdsView.Instance.ResevceInputField.text;
            Player.TempPhone = WriteAdsView.Instance.PhoneInputField.text;
            Player.TempAdress = WriteAdsView.Instance.CityInputField.text;
        }
    }

    void Messagers(string EmailText)
    {
        TipText.text = EmailText;
    }

    void EdisAppear()
    {
        Tip.SetActive(false);
    }
}

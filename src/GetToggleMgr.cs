/*
 * Lets the player choose how many of one prize type to mail, with the Toggle gating the plus and
 * minus buttons. Start reads the starting count and the cap from two texts. EmailAdd and
 * EmailDelet step a local count between 0 and that cap and copy it into the Player counter
 * selected by the number in WaWaType. Update sums the sixteen per-type counters every frame into
 * TotalEmailCount and shows the sum in BG/ThingNumber, so all rows using this component feed one
 * shared total.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class GetToggleMgr : MonoBehaviour
{

    public Toggle MoppetToggle;
    public Text WaNumber;
    public Text WaValue;
    public Text EmailCount;
    int TempEmailCount;
    int TempWaCount;
    public Text WaWaType;
    /// <summary>
    /// Static, so every row shares it; it is recomputed each frame rather than adjusted as counts
    /// change.
    /// </summary>
    public static int TotalEmailCount;
  
    void Start()
    {
        MoppetToggle.onValueChanged.AddListener(GetNumberWaWa);
        // int.Parse throws if either text is not a plain integer, and these values are read only
        // here, so later changes to the texts from elsewhere do not reach the counters.
        TempEmailCount = int.Parse(EmailCount.text);
        TempWaCount = int.Parse(WaNumber.text);
    }
    private void Update()
    {
        // BG/ThingNumber must exist and be active, since Find runs every frame and its result is
        // used directly.
        TotalEmailCount = Player.TypeZeroCount + Player.TypeOneCount + Player.TypeTwoCount + Player.TypeThreeCount + Player.TypeFourCount + Player.TypeFiveCount
          + Player.TypeSixCount + Player.TypeSevenCount + Player.TypeEightCount + Player.TypeNineCount + Player.TypeTenCount + Player.TypeElevenCount
          + Player.TypeTwelveCount + Player.TypeThirteenCount + Player.TypeFourteenCount + Player.TypeFivteenCount;
            GameObject.Find("BG/ThingNumber").GetComponent<Text>().text = TotalEmailCount.ToString();
    }

    public void EmailAdd()
    {
        // Example: with a cap of 3 and a count of 0, three calls give 1, 2 and 3, and a fourth
        // call is ignored. Nothing changes while the toggle is off.
        if (TempEmailCount < TempWaCount && MoppetToggle.isOn)
        {
            TempEmailCount++;
            EmailCount.text = TempEmailCount.ToString();
            // The count is parsed back from the text just written; a type outside 0 to 15 matches
            // no case, so no Player counter changes.
            switch (int.Parse(WaWaType.text))
            {
                case 0:
                    Player.TypeZeroCount = int.Parse(EmailCount.text);
                    break;
                case 1:
                    Player.TypeOneCount = int.Parse(EmailCount.text);
                    break;
                case 2:
                    Player.TypeTwoCount = int.Parse(EmailCount.text);
                    break;
                case 3:
                    Player.TypeThreeCount = int.Parse(EmailCount.text);
                    break;
                case 4:
                    Player.TypeFourCount = int.Parse(EmailCount.text);
                    break;
                case 5:
                    Player.TypeFiveCount = int.Parse(EmailCount.text);
                    break;
                case 6:
                    Player.TypeSixCount = int.Parse(EmailCount.text);
                    break;
                case 7:
                    Player.TypeSevenCount = int.Parse(EmailCount.text);
                    break;
                case 8:
                    Player.TypeEightCount = int.Parse(EmailCount.text);
                    break;
                case 9:
                    Player.TypeNineCount = int.Parse(EmailCount.text);
                    break;
                case 10:
                    Player.TypeTenCount = int.Parse(EmailCount.text);
                    break;
                case 11:
                    Player.TypeElevenCount = int.Parse(EmailCount.text);
                    break;
                case 12:
                    Player.TypeTwelveCount = int.Parse(EmailCount.text);
                    break;
                case 13:
                    Player.TypeThirteenCount = int.Parse(EmailCount.text);
                    break;
                case 14:
                    Player.TypeFourteenCount = int.Parse(EmailCount.text);
                    break;
                case 15:
                    Player.TypeFivteenCount = int.Parse(EmailCount.text);
                    break;
            }
            // The type string is added at most once, whichever case ran above; EmailDelet never
            // removes it, even when the count reaches zero.
            if (!GameInfo.WaWaTypwList.Contains(WaWaType.text))
            {
                GameInfo.WaWaTypwList.Add(WaWaType.text);
            }
        }
    }

    public void EmailDelet()
    {
        // Floors at 0: at a count of 0 the call does nothing.
        if (TempEmailCount > 0 && MoppetToggle.isOn)
        {
            TempEmailCount--;
            EmailCount.text = TempEmailCount.ToString();
            switch (int.Parse(WaWaType.text))
            {
                case 0:
                    Player.TypeZeroCount = int.Parse(EmailCount.text);
                    break;
                case 1:
                    Player.TypeOneCount = int.Parse(EmailCount.text);
                    break;
                case 2:
                    Player.TypeTwoCount = int.Parse(EmailCount.text);
                    break;
                case 3:
                    Player.TypeThreeCount = int.Parse(EmailCount.text);
                    break;
                case 4:
                    Player.TypeFourCount = int.Parse(EmailCount.text);
                    break;
                case 5:
                    Player.TypeFiveCount = int.Parse(EmailCount.text);
                    break;
                case 6:
                    Player.TypeSixCount = int.Parse(EmailCount.text);
                    break;
                case 7:
                    Player.TypeSevenCount = int.Parse(EmailCount.text);
                    break;
                case 8:
                    Player.TypeEightCount = int.Parse(EmailCount.text);
                    break;
                case 9:
                    Player.TypeNineCount = int.Parse(EmailCount.text);
                    break;
                case 10:
                    Player.TypeTenCount = int.Parse(EmailCount.text);
                    break;
                case 11:
                    Player.TypeElevenCount = int.Parse(EmailCount.text);
                    break;
                case 12:
                    Player.TypeTwelveCount = int.Parse(EmailCount.text);
                    break;
                case 13:
                    Player.TypeThirteenCount = int.Parse(EmailCount.text);
                    break;
                case 14:
                    Player.TypeFourteenCount = int.Parse(EmailCount.text);
                    break;
                case 15:
                    Player.TypeFivteenCount = int.Parse(EmailCount.text);
                    break;
            }
        }
    }


    void GetNumberWaWa(bool isOn)
    {
        // Reads the toggle's state directly; the isOn argument carries the same value when the
        // event fires.
        if (MoppetToggle.isOn)
        {

            Debug.LogError("当前娃娃的类型" + WaWaType.text);


        }
    }
}

/*
 * Collects the doll type codes in GameInfo.WaWaTypwList when the object starts. SendEmailMessage
 * then sends one backstage request per collected code, carrying the address held in
 * Player.TempName, TempPhone and TempAdress plus that type's counter. Afterwards all sixteen
 * Player type counters are zeroed and the shared list is cleared.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConfirmDate : MonoBehaviour
{
   /// <summary>
   /// Snapshot of the type codes taken in Start; later changes to GameInfo.WaWaTypwList are not
   /// seen here, and SendEmailMessage does not empty this list.
   /// </summary>
   public List<string> ttt=new List<string>
           ();


    // Use this for initialization
    void Start()
    {
        // Copies element by element, so ttt is its own list; an empty shared list leaves ttt
        // empty, and SendEmailMessage then sends nothing.
        for (int i = 0; i < GameInfo.WaWaTypwList.Count; i++)
        {
            ttt.Add(GameInfo.WaWaTypwList[i]);
        }
    }



    public void SendEmailMessage()
    {
        for (int i = 0; i < ttt.Count; i++)
        {
            // Each entry must be a decimal integer string or int.Parse throws, which leaves the
            // method before the counters are reset. Codes 0 to 15 each pick the counter of the
            // same number; duplicates are not filtered, so entries "2","2" send two requests, each
            // with TypeTwoCount.
            switch (int.Parse(ttt[i]))
            {
                case 0:
                    // Only the type code and its counter change from case to case; the leading 0
                    // is the same in every call.
                    MessageManager.Instance.C2S_Backstage(0, Player.TempName, Player.TempPhone, Player.TempAdress, 0, Player.TypeZeroCount);
                    break;
                case 1:
                    MessageManager.Instance.C2S_Backstage(0, Player.TempName, Player.TempPhone, Player.TempAdress, 1, Player.TypeOneCount);
                    break;
                case 2:
                    MessageManager.Instance.C2S_Backstage(0, Player.TempName, Player.TempPhone, Player.TempAdress, 2, Player.TypeTwoCount);

                    break;
                case 3:
                    MessageManager.Instance.C2S_Backstage(0, Player.TempName, Player.TempPhone, Player.TempAdress, 3, Player.TypeThreeCount);

                    break;
                case 4:
                    MessageManager.Instance.C2S_Backstage(0, Player.TempName, Player.TempPhone, Player.TempAdress, 4, Player.TypeFourCount);

                    break;
                case 5:
                    MessageManager.Instance.C2S_Backstage(0, Player.TempName, Player.TempPhone, Player.TempAdress, 5, Player.TypeFiveCount);

                    break;
                case 6:
                    MessageManager.Instance.C2S_Backstage(0, Player.TempName, Player.TempPhone, Player.TempAdress, 6, Player.TypeSixCount);

                    break;
                case 7:
                    MessageManager.Instance.C2S_Backstage(0, Player.TempName, Player.TempPhone, Player.TempAdress, 7, Player.TypeSevenCount);

                    break;
                case 8:
                    MessageManager.Instance.C2S_Backstage(0, Player.TempName, Player.TempPhone, Player.TempAdress, 8, Player.TypeEightCount);

                    break;
                case 9:
                    MessageManager.Instance.C2S_Backstage(0, Player.TempName, Player.TempPhone, Player.TempAdress, 9, Player.TypeNineCount);

                    break;
                case 10:
                    MessageManager.Instance.C2S_Backstage(0, Player.TempName, Player.TempPhone, Player.TempAdress, 10, Player.TypeTenCount);
                    break;
                case 11:
                    MessageManager.Instance.C2S_Backstage(0, Player.TempName, Player.TempPhone, Player.TempAdress, 11, Player.TypeElevenCount);

                    break;
                case 12:
                    MessageManager.Instance.C2S_Backstage(0, Player.TempName, Player.TempPhone, Player.TempAdress, 12, Player.TypeTwelveCount);

                    break;
                case 13:
                    MessageManager.Instance.C2S_Backstage(0, Player.TempName, Player.TempPhone, Player.TempAdress, 13, Player.TypeThirteenCount);

                    break;
                case 14:
                    MessageManager.Instance.C2S_Backstage(0, Player.TempName, Player.TempPhone, Player.TempAdress, 14, Player.TypeFourteenCount);

                    break;
                case 15:
                    MessageManager.Instance.C2S_Backstage(0, Player.TempName, Player.TempPhone, Player.TempAdress, 15, Player.TypeFivteenCount);

                    break;
                // Codes outside 0 to 15 send nothing and are skipped.
                default:
                    

                    break;
            }
        }
        // Counters are reset only after every request has been made, since each call reads its
        // counter at the moment it is made.
        Player.TypeZeroCount = 0;
        Player.TypeOneCount = 0;
        Player.TypeTwoCount = 0;
        Player.TypeThreeCount = 0;
        Player.TypeFourCount = 0;
        Player.TypeFiveCount = 0;
        Player.TypeSixCount = 0;
        Player.TypeSevenCount = 0;
        Player.TypeEightCount = 0;
        Player.TypeNineCount = 0;
        Player.TypeTenCount = 0;
        Player.TypeElevenCount = 0;
        Player.TypeTwelveCount = 0;
        Player.TypeThirteenCount = 0;
        Player.TypeFourteenCount = 0;
        Player.TypeFivteenCount = 0;
        // Clearing the shared list does not touch ttt, which was copied in Start.
        GameInfo.WaWaTypwList.Clear();
    }





}

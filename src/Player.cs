/*
 * Holds game-wide state as public static fields that any script reads and writes without an
 * instance: the current scene, room and prize type, colliders, profile strings, per-type counters,
 * temporary exchange form text, slider values and a grab counter. The three static helpers switch
 * UI nodes under the object named Canvas on or off by path, so that hierarchy must be loaded
 * before they are called.
 */
using System.Collections.Generic;
using UnityEngine;

public class Player : MonoBehaviour
{
    public static int PlayerRoomTemp;
    public static int PlayerWaWaType;
    public static int PlayerState;
    public static int PlayerScence;
    public static Collider WaWaCollider;
    public static Collider WaWaCollider2;
    public static int ColliderOb;
    public static string Sopenid;
    public static string Snickname;
    public static string Ssex;
    public static string Sheadimgurl;
    public static int TypeZeroCount;
    public static int TypeOneCount;
    public static int TypeTwoCount;
    public static int TypeThreeCount;
    public static int TypeFourCount;
    public static int TypeFiveCount;
    public static int TypeSixCount;
    public static int TypeSevenCount;
    public static int TypeEightCount;
    public static int TypeNineCount;
    public static int TypeTenCount;
    public static int TypeElevenCount;
    public static int TypeTwelveCount;
    public static int TypeThirteenCount;
    public static int TypeFourteenCount;
    public static int TypeFivteenCount;
    public static string TempName;
    public static string TempPhone;
    public static string TempAdress;
    public static int AchieveNumberTemp;
    public static int WaWaExchangeTemp;
    /// <summary>
    /// Canvas must be active for GameObject.Find to return it; transform.Find can still reach
    /// NpcImage while NpcImage is inactive, which is what lets this method show it.
    /// </summary>
    public static void NpcPanel()
    {
        GameObject canvas = GameObject.Find("Canvas");
        GameObject npcImage = canvas.transform.Find("NpcImage").gameObject;
        npcImage.SetActive(true);
    }
    public static void XunFeiTrue()
    {
        GameObject canvas = GameObject.Find("Canvas");
        GameObject speechButton = canvas.transform.Find("xunfeiSpeech/XFButton").gameObject;
        speechButton.SetActive(true);
        GameObject speechText = canvas.transform.Find("xunfeiSpeech/XFText").gameObject;
        speechText.SetActive(true);
    }
    /// <summary>
    /// GameObject.Find only returns active objects, so this lookup finds the two nodes only while
    /// they are shown, as they are after XunFeiTrue.
    /// </summary>
    public static void XunFeiTrueDis()
    {
        GameObject speechButton = GameObject.Find("Canvas/xunfeiSpeech/XFButton");
        speechButton.SetActive(false);
        GameObject speechText = GameObject.Find("Canvas/xunfeiSpeech/XFText");
        speechText.SetActive(false);
    }
    public static int FirstNum = 0;
    public static float VoiceSliderValue = 1f;
    public static float StopSliderValue = 1f;
    public static List<int> EmailCount = new List<int>();
    public static bool IsNetGetActivity = false;
    public static bool IsCanUp = false;
    /// <summary>
    /// ScrollCircle raises this on each confirm press while isok is set, and grabs only on the
    /// press that brings it to exactly 1.
    /// </summary>
    public static int ZhuaNumber = 0;
    public static int sHADERiNT = 0;
}

/*
 * Holds the Inspector-wired parts of one achievement row: its texts, its state button and its row
 * index used as the ID. It also keeps the row's status value, which is 0, 1 or 2.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;

public class AchievementItem : MonoBehaviour
{
    public Text IndexText;
    public Text TaskText;
    public Text NumText;
    public int btnAchievementItemID;
    public Button StateBtn;
    public bool isStateBtnonclick;
    public List<Sprite> BtnImage = new List<Sprite>();
    public int missComStateBtnStates;//任务完成情况
}

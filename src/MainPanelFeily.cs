/*
 * Fills three image and text slots with random sprites and with numbers built from
 * RoomFieryManager's room values.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using protobuf;
using System;

public class MainPanelFeily : MonoBehaviour {
    private MainPanelFeilyItem mainPanelFeilyItem;
    public Image RoomFeily0;
    public Image RoomFeily1;
    public Image RoomFeily2;
    public Text Text0;
    public Text Text1;
    public Text Text2;
    public List<Image> RoomFeilyList = new List<Image>();

    // Use this for initialization
    void Start () {
        GetFeily();
    }
    public void GetFeily()
    {
        // Each pass overwrites the same three slots, so only the last index's values remain; an
        // empty FielyId changes nothing. Integer Random.Range excludes its upper bound, so sprites
        // come from indices 0–2, 3–5 and 6–7, and RoomFeilyList needs at least 8 entries.
        for (int i = 0; i < RoomFieryManager.Instance.FielyId.Count; i++) {
            RoomFeily0.sprite = RoomFeilyList[UnityEngine.Random.Range(0,3)].sprite;
            RoomFeily1.sprite = RoomFeilyList[UnityEngine.Random.Range(3,6)].sprite;
            RoomFeily2.sprite = RoomFeilyList[UnityEngine.Random.Range(6,8)].sprite;
            // Adds 50 to 199, so a room value of 1000 shows between 1050 and 1199.
            Text0.text = (RoomFieryManager.Instance.RoomFielyNumber[i]+UnityEngine.Random.Range(50, 200)).ToString();
            Text1.text=(RoomFieryManager.Instance.RoomFielyNumber[i]+UnityEngine.Random.Range(50,200)).ToString();
            Text2.text=(RoomFieryManager.Instance.RoomFielyNumber[i]+UnityEngine.Random.Range(50,200)).ToString();
        }
    }
}

/*
 * Holds inspector references to the images and texts of one record row.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using protobuf;

public class RecordList : MonoBehaviour {
    public Image SceneName;
    public Text MoppetName;
    public Text GetTime;
    public Text MoppetValue;
    public Image GetRecord;

}

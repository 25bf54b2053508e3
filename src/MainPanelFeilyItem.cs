/*
 * Holds a raw image and a room number text assigned in the inspector.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using protobuf;

public class MainPanelFeilyItem : MonoBehaviour {
    public RawImage rawImage;
    public Text RoomNumber;

}

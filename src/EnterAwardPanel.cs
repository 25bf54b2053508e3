/*
 * On click, closes its own panel, plays the Enter sound and logs a message.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnterAwardPanel : MonoBehaviour {

	public void EnterAwardClick()
    {
        Destroy(this.gameObject);
        AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);
        Debug.LogError("进入奖品界面");
    }
}

/*
 * Finds the medal panel's back button by its scene path at start and wires it to play the back
 * sound from the Audio1 source.
 */
using UnityEngine;
using UnityEngine.UI;

public class MedalView : MonoBehaviour
{
    /// <summary>
    /// 奖章退出按钮
    /// </summary>
    private Button backbtn;
    // Use this for initialization
    void Start()
    {
        backbtn = GameObject.Find("MedalPanel(Clone)/back").GetComponent<Button>();
        backbtn.onClick.AddListener(BackOnClick);
    }

    //返回按钮点击
    void BackOnClick()
    {
        AudioManager.Instance.GetAudioClip("back_com", GameObject.Find("Audio1").GetComponent<AudioSource>());
    }
}

/*
 * Closes the address-editing view in one of two ways: back asks the server for the address list
 * again, while the other opens the write-address panel, and each plays its own sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class AddNewAdsView : MonoBehaviour
{
    public Button BackBtn;
    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// 编辑完地址点击返回按钮
    /// 
    /// </summary>
    public void BackOnClick()
    {
        MessageManager.Instance.C2S_QueryAddress();
        Destroy(this.gameObject);

        AudioManager.Instance.GetAudioClip("Exit", AudioManager.audioSouce);
    }
    /// <summary>
    /// 进入填写地址Panel
    /// </summary>
    public void EnterWriteAdressPanel()
    {

        Destroy(this.gameObject);

        Tools.CreatUIPanel(PanelType.WriteAdsPanel);
        AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);


    }

}

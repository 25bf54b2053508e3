/*
 * Feedback form: sending plays a sound and submits the three fields only when the advice text is
 * filled in, and exiting hides the panel and blanks every field.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 反馈界面
/// </summary>
public class FeedBackPanel : MonoBehaviour {

    public GameObject advisePanel;
    public InputField AdviceInputField;
    public InputField QQInputField;
    public InputField TelephoneInputField;
    /// <summary>
    /// 发送反馈
    /// </summary>
    public void SendFeedbackMessage() {
        AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);
        // The other two fields may be empty; only the advice is required.
        if (AdviceInputField.text != string.Empty)
        {
            MessageManager.Instance.MSG_C2S_Feedback(AdviceInputField.text, QQInputField.text, TelephoneInputField.text);
        }
    }
    /// <summary>
    /// 退出反馈界面
    /// </summary>
    public void ExitadvisePanel() {
        AudioManager.Instance.GetAudioClip("Exit", AudioManager.audioSouce);
        advisePanel.SetActive(false);
        // Clearing the fields here means the next opening starts with an empty form.
        AdviceInputField.text = string.Empty;
        QQInputField.text = string.Empty;
        TelephoneInputField.text = string.Empty;
    }


}

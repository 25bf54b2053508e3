/*
 * Reacts to the server's feedback reply. On success it closes the advisePanel under the
 * ScenceSelectPanel clone, shows TipsAdvicePanel with a confirmation text and hides it after three
 * seconds. On failure it logs the error. The handler is attached in OnEnable and detached in
 * OnDisable.
 */
using protobuf;
using UnityEngine;
using UnityEngine.UI;

public class FeedbackManager : MonoBehaviour
{
    //建议反馈提示面板
    public GameObject TipsAdvicePanel;
    public Text AdviceText;
    #region 添加的监听事件
    void OnEnable()
    {
        MessageManager.Instance.Action_MSG_S2C_Feedback += MSG_FeedBackAbvice;
    }
    #endregion
    #region 接受相应的事件
    private void MSG_FeedBackAbvice(S2C_Feedback FeedbackObj)
    {
        int issuccess = FeedbackObj.feedbackResult.issuccess;
        string error = FeedbackObj.feedbackResult.errormessage;

        if (issuccess == 1)
        {
            // Find needs this exact path, including the (Clone) suffix, so the panel must be
            // instantiated and active for AdviceSpawn to be found.
            GameObject AdviceSpawn = GameObject.Find("ScenceSelectPanel(Clone)/advisePanel");
            AdviceSpawn.GetComponent<FeedBackPanel>().ExitadvisePanel();//用于发送给服务器之后，退出反馈面板
            TipsAdvicePanel.SetActive(true);
            AdviceText.text = "发送成功";
            Invoke("DisAppear", 3);
        }
        else
        {
            Debug.LogError("服务器没有接收到建议反馈" + error);
        }

        #endregion
    }

    void DisAppear()
    {
        TipsAdvicePanel.SetActive(false);
    }

    #region 移除监听
    void OnDisable()
    {
        MessageManager.Instance.Action_MSG_S2C_Feedback -= MSG_FeedBackAbvice;
    }
    #endregion























}

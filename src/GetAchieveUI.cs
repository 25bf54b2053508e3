/*
 * Shows the name of one earned task and grows DoPanel to full scale over one second. It destroys
 * itself on the close button or after two seconds, whichever comes first. getAchievemissionID must
 * be set before Start runs, since it indexes GameInfo.TaskList.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Events;

public class GetAchieveUI : MonoBehaviour
{
    public Text achievenametext;
    public Button closeAchieveBtn;
    public int getAchievemissionID;
    public GameObject DoPanel;
    /// <summary>
    /// 在Start加载获取成就UI
    /// </summary>
    void Start()
    {
        Debug.LogError("胜利面板传出的值" + getAchievemissionID);
        DoPanel.transform.DOScale(new Vector3(1, 1, 1), 1f);

        achievenametext.text = GameInfo.TaskList[getAchievemissionID];
        closeAchieveBtn.onClick.AddListener(CloseGetAchieveUI);
        Invoke("CloseGetAchieveUI", 2);
    }
    /// <summary>
    /// 领取成就UI 关闭按钮
    /// </summary>
    private void CloseGetAchieveUI()
    {
        Destroy(gameObject);
    }
}

/*
 * Builds and drives the achievement list panel. GetAchievementList destroys the old rows and
 * creates one prefab row per task, reading each row's status from the static Task list that
 * AchieventCallBackManager fills from the achievement reply, so that list must be filled before
 * any rebuild. Each frame, Update watches the confirm keys; when a claimable row's button is
 * selected, it marks the row claimed, stores the honor level in lv and sends the claim message.
 * The claim reply handler compares its new level with lv to decide whether to show the level-up
 * panel. The class also toggles the honor panel and shows the medal and title for the current
 * level.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class AchievementManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so Instance returns the most recently awakened manager and is null before any
    /// Awake has run.
    /// </summary>
    private static AchievementManager m_Instance;

    public Transform Moppetcontent;

    public Image MedalPamel;
    public Image titleImageHonorA;
    public Text AchieveCount;
    public Text TextCount;

    private bool GetMission;
    public List<Sprite> BtnImage = new List<Sprite>();

    public GameObject honUI;

    /// <summary>
    /// Rows are kept in creation order starting at 0, so a row's btnAchievementItemID equals its
    /// index here; inputMission relies on this to find the row.
    /// </summary>
    public List<AchievementItem> achievmentitemlist = new List<AchievementItem>();

    public static List<int> success = new List<int>();
    /// <summary>
    /// Status per task index (0 not done, 1 claimable, 2 claimed), refilled with 13 entries by
    /// AchieventCallBackManager before each rebuild.
    /// </summary>
    public static List<int> Task = new List<int>();
    public static List<int> HonorTask = new List<int>();

    /// <summary>
    /// Filled by the achievement reply: AchieveGeti holds indices of claimed tasks and AchieveGet
    /// their status values, and AchieveNoti and AchieveNot do the same for unfinished tasks;
    /// claimable tasks land in neither.
    /// </summary>
    public List<int> AchieveGeti = new List<int>();
    public List<int> AchieveNoti = new List<int>();

    public List<int> AchieveGet = new List<int>();
    public List<int> AchieveNot = new List<int>();

    public List<Image> Temphonor = new List<Image>();
    public List<Image> TemphonorNameImagelist = new List<Image>();

    /// <summary>
    /// Scratch reference, overwritten by each InitSetPlaneMissSates call.
    /// </summary>
    AchievementItem achievementItem;
    /// <summary>
    /// Honor level stored just before a claim is sent; the claim reply handler compares it with the
    /// level in the reply.
    /// </summary>
    public int lv;

    /// <summary>
    /// Extra confirm key, checked alongside joystick button 0.
    /// </summary>
    KeyCode DPAD_CENTER = (KeyCode)10;
    /// <summary>
    /// 成就实例化对象
    /// </summary>
    public static AchievementManager Instance
    {
        get
        {
            return m_Instance;
        }
    }
    /// <summary>
    /// 创建成就实例化对象
    /// </summary>
    private void Awake()
    {
        m_Instance = this;

    }

    /// <summary>
    /// 初始化参数
    /// </summary>
    void Start()
    {
        // Both lists are indexed by honor level, so they need an entry for every value
        // DateManager.honorMlevel can hold.
        MedalPamel.sprite = Temphonor[DateManager.honorMlevel].sprite;
        titleImageHonorA.sprite = TemphonorNameImagelist[DateManager.honorMlevel].sprite;
    }
    void Update()
    {
        // A confirm press acts on whatever UI object the EventSystem has selected; see
        // inputMission.
        if (Input.GetKeyDown(KeyCode.Joystick1Button0) || Input.GetKeyDown(DPAD_CENTER))
            {
            inputMission();
            Debug.LogError("EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId)");
        }

        // Counts come from the last achievement reply, and the second text is five per claimed
        // achievement; for example, 3 claimed shows 3 and 15.
        AchieveCount.text = Player.AchieveNumberTemp.ToString();
        TextCount.text = (Player.AchieveNumberTemp * 5).ToString();
    }

    /// <summary>
    /// 用于显示成就的百分比文字
    /// </summary>
    /// <returns>The string.</returns>
    private string Winmissonstring(int id)
    {
        string win;
        // Progress is clamped at the goal of 2: a count of 3 shows 2/2, and a count of 1 shows
        // 1/2.
        if (RecordManager.Instance.BobyType[id] >= 2)
        {
            win = "2/2";
        }
        else
        {
            win = (RecordManager.Instance.BobyType[id]).ToString() + "/2";
        }
        return win;
    }

    /// <summary>
    /// 获取任务列表 并设置任务按钮文件
    /// </summary>
    public void GetAchievementList()
    {
        // Old rows are destroyed before the list is cleared, so a rebuild does not stack duplicate
        // rows under Moppetcontent.
        for (int i = 0; i < achievmentitemlist.Count; i++)
        {
            Destroy(achievmentitemlist[i].gameObject);
        }
        achievmentitemlist.Clear();
        // Every index from 0 to 12 builds a row, and any task index past 12 gets none, matching
        // the 13 statuses held in Task.
        for (int i = 0; i < GameInfo.TaskList.Count; i++)
        {
            if (i < 8)
            {
                InitSetPlaneMissSates(i);
            }
            else if (i == 8)
            {
                InitSetPlaneMissSates(i);
            }
            else if (i == 9)
            {
                InitSetPlaneMissSates(i);
            }
            else if (i == 10)
            {
                InitSetPlaneMissSates(i);
            }
            else if (i == 11)
            {
                InitSetPlaneMissSates(i);
            }
            else if (i == 12)
            {
                InitSetPlaneMissSates(i);
            }
        }
    }
    /// <summary>
    /// 点击按钮的实现，实现按钮的变化，实现领取成就
    /// </summary>
    private void inputMission()
    {
        // Only a selected object named Uncompletebtn whose row has status 1 is claimed; rows with
        // status 0 or 2 ignore the press.
        if (EventSystem.current.currentSelectedGameObject)
        {
            GameObject g = EventSystem.current.currentSelectedGameObject;
            if (g.name == "Uncompletebtn"
              && achievmentitemlist[g.transform.parent.GetComponent<AchievementItem>().btnAchievementItemID].missComStateBtnStates == 1)
            {
                achievmentitemlist[g.transform.parent.GetComponent<AchievementItem>().btnAchievementItemID].StateBtn.GetComponent<Image>().sprite = BtnImage[2];
                achievmentitemlist[g.transform.parent.GetComponent<AchievementItem>().btnAchievementItemID].missComStateBtnStates = 2;
                // lv has to be captured before the message goes out so the reply handler can tell
                // whether the level rose.
                intihonorlevel();
                // The row ID is the task index passed with the claim message; the row already
                // shows as claimed locally before any reply arrives.
                MessageManager.Instance.MSG_C2S_GetAchieve(g.transform.parent.GetComponent<AchievementItem>().btnAchievementItemID);
            }
        }
    }
    /// <summary>
    /// 初始化设置任务状态GameObject
    /// </summary>
    private void InitSetPlaneMissSates(int i)//根据有个这list集合去设置
    {
        // The prefab is loaded from Resources on every call and must carry an AchievementItem
        // component.
        GameObject mainViewCtrl = Resources.Load<GameObject>("Prefab/AchieveItem");

        GameObject PlaneMissStatesItem = Instantiate(mainViewCtrl);
        achievementItem = PlaneMissStatesItem.GetComponent<AchievementItem>();
        achievementItem.btnAchievementItemID = i;
        // Task must already hold an entry for index i, or this indexing throws.
        achievementItem.missComStateBtnStates = Task[i];

        PlaneMissStatesItem.gameObject.name += i;
        achievementItem.TaskText.text = GameInfo.TaskList[i];
        achievementItem.IndexText.text = i.ToString();
        // Rows 0 to 7 count BobyType against 2. Rows 8 to 10 count GameNumber against 1, 5 and 10.
        // Rows 11 and 12 count AchieveWaWa entries against 1 and 3. Each count is clamped at its
        // goal; for example, a GameNumber of 7 shows 5/5 on row 9 and 7/10 on row 10.
        if (i < 8)
        {
            achievementItem.NumText.text = this.Winmissonstring(i);

        }
        else if (i == 8)
        {
            if (DateManager.GameNumber <= 1)
            {
                achievementItem.NumText.text = DateManager.GameNumber.ToString() + "/1";

            }
            else
            {
                achievementItem.NumText.text = "1/1";

            }
        }
        else if (i == 9)
        {
            if (DateManager.GameNumber <= 5)
            {
                achievementItem.NumText.text = DateManager.GameNumber.ToString() + "/5";

            }
            else
            {
                achievementItem.NumText.text = "5/5";
            }
        }
        else if (i == 10)
        {
            if (DateManager.GameNumber <= 10)
            {
                achievementItem.NumText.text = DateManager.GameNumber.ToString() + "/10";

            }
            else
            {
                achievementItem.NumText.text = "10/10";
            }

        }
        else if (i == 11)
        {
            if (RecordManager.Instance.AchieveWaWa.Count <= 1)
            {
                achievementItem.NumText.text = (RecordManager.Instance.AchieveWaWa.Count + "/1");
            }
            else
            {
                achievementItem.NumText.text = "1/1";
            }

        }
        else if (i == 12)
        {
            if (RecordManager.Instance.AchieveWaWa.Count <= 3)
            {
                achievementItem.NumText.text = (RecordManager.Instance.AchieveWaWa.Count + "/3");
            }
            else
            {
                achievementItem.NumText.text = "3/3";
            }

        }

        // worldPositionStays false keeps the prefab's local layout inside the content area.
        PlaneMissStatesItem.transform.SetParent(this.Moppetcontent, false);//根据成就list集合实例游戏对象 不改变相对比例

        //条件，根据List集合实例化流对象；
        if (Task[i] == 0)
        {
            // The sprite index matches the status, so 0, 1 and 2 pick BtnImage[0], [1] and [2],
            // and any other value keeps the prefab's own sprite.
            achievementItem.StateBtn.GetComponent<Image>().sprite = BtnImage[0];
        }
        if (Task[i] == 2)
        {
            achievementItem.StateBtn.GetComponent<Image>().sprite = BtnImage[2];
        }
        else if (Task[i] == 1)
        {
            achievementItem.StateBtn.GetComponent<Image>().sprite = BtnImage[1];
        }
        achievmentitemlist.Add(achievementItem);
    }
    private int intihonorlevel()
    {
        // The value returned here is also kept in lv for the later comparison in the claim reply.
        lv = DateManager.honorMlevel;// 获取荣誉等级。
        Debug.LogError("我是初始化的level值LV+++++++" + lv);
        return lv;
    }

    /// <summary>
    /// 地图左上角打开荣誉面板回调函数
    /// </summary>
    public void EnterHonorPanel()
    {

        AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);
        // Opening and closing only toggle honUI; the panel's contents are not rebuilt here.
        honUI.SetActive(true);
    }
    /// <summary>
    /// 退出荣誉面板回调函数
    /// </summary>
    public void ExitHonorPanel()
    {
        AudioManager.Instance.GetAudioClip("Exit", AudioManager.audioSouce);
        honUI.SetActive(false);
    }
}

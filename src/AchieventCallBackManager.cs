/*
 * Handles the two achievement replies from MessageManager while this object is enabled. The list
 * reply rebuilds AchievementManager.Task and the claimed and unfinished tallies, then asks
 * AchievementManager to rebuild its rows. The claim reply stores the new honor level, coin total
 * and medal value in DateManager. When that level is above the lv stored at claim time, it opens
 * the level-up panel under GameRoot.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using protobuf;

public class AchieventCallBackManager : MonoBehaviour
{
    public Transform GameRoot;
    private GetHonorUI GetHonorUI;
    /// <summary>
    /// Level read right after a claim reply is stored, compared with
    /// AchievementManager.Instance.lv.
    /// </summary>
    private int lv2;

    // Use this for initialization
    void OnEnable()
    {
        // These subscriptions are paired with removals in OnDisable, so replies reach this object
        // only while it is enabled.
        MessageManager.Instance.Action_MSG_S2C_Achievement += MSG_Achievement;//注册成就系统
        MessageManager.Instance.Action_MSG_S2C_GetAchieve += MSG_GetAchievement; //注册 领取成就
    }

    /// <summary>
    /// 领取成就回调函数
    /// </summary>
    private void MSG_GetAchievement(S2C_GetAchieve GetAchieve)
    {


        int success = GetAchieve.AchieveResult.issuccess;
        string errormessage = GetAchieve.AchieveResult.errormessage;

        // Any issuccess other than 1 leaves DateManager and the panels untouched, and nothing is
        // logged.
        if (success == 1)
        {
            DateManager.honorMlevel = GetAchieve.level;//获取荣誉等级
            DateManager.bean = GetAchieve.money;//获取荣誉积累娃币
            DateManager.honorMvalue = GetAchieve.medalvalue;
            // Sets lv2 to the level just stored.
            currenthonorlevel();
            // Example: lv is 2 before claiming and the reply carries level 3, so the panel opens
            // with level 2 images on the min side and level 3 images on the max side.
            if (AchievementManager.Instance.lv < lv2)
            {

                // PanelAll must hold, at index 4, a prefab with a GetHonorUI component.
                GameObject getHonorPanel = Instantiate(PanelAllManager.Instance.PanelAll[4]);

                getHonorPanel.transform.SetParent(GameRoot, false); //世界坐标为true、flase相对坐标不变 
                this.GetHonorUI = getHonorPanel.GetComponent<GetHonorUI>();
                // The min images use the level one below the new one, and the max images use the
                // new level.
                this.GetHonorUI.minhonoricon.sprite = this.GetHonorUI.GethonorImagelist[DateManager.honorMlevel - 1].sprite;
                this.GetHonorUI.maxhonoricon.sprite = this.GetHonorUI.GethonorImagelist[DateManager.honorMlevel].sprite;
                this.GetHonorUI.minhonorText.sprite = this.GetHonorUI.GethonorNameImagelist[DateManager.honorMlevel - 1].sprite;
                this.GetHonorUI.maxhonorText.sprite = this.GetHonorUI.GethonorNameImagelist[DateManager.honorMlevel].sprite;
                Debug.LogError("荣誉升级了");
            }

            Debug.LogError("我已经点击了领取按钮，完成某项成就的取，获取等级为：：：" + GetAchieve.level);

        }
    }
    private int currenthonorlevel()
    {
        lv2 = DateManager.honorMlevel;// 获取当前荣誉等级。
        Debug.LogError("我是当前的的level值LV2+++++++！！！:" + lv2);
        return lv2;
    }

    private void MSG_Achievement(S2C_Achievement Achievementobj)
    {

        int success = Achievementobj.AchievementResult.issuccess;
        string errormessage = Achievementobj.AchievementResult.errormessage;
        if (success == 1)
        {
            /**
             * Status;   0 表示未完成 1 表示已完成可以领取 2 已领取
             */

            //按照返回的数组大小，清理静态列表中存储的数据。
            AchievementManager.Task.Clear();
            // Task and all four tallies are reset before refilling, so a repeated reply does not
            // append onto old data.
            Player.AchieveNumberTemp = 0;
            AchievementManager.Instance.AchieveGeti.Clear();
            AchievementManager.Instance.AchieveGet.Clear();
            AchievementManager.Instance.AchieveNoti.Clear();
            AchievementManager.Instance.AchieveNot.Clear();
            // Thirteen statuses are added in a fixed order, so Task[i] lines up with row i built
            // by InitSetPlaneMissSates.
            AchievementManager.Task.Add(Achievementobj.achieve.achone);
            AchievementManager.Task.Add(Achievementobj.achieve.achtwo);
            AchievementManager.Task.Add(Achievementobj.achieve.achthree);
            AchievementManager.Task.Add(Achievementobj.achieve.achfour);
            AchievementManager.Task.Add(Achievementobj.achieve.achfive);
            AchievementManager.Task.Add(Achievementobj.achieve.achsix);
            AchievementManager.Task.Add(Achievementobj.achieve.achsenven);
            AchievementManager.Task.Add(Achievementobj.achieve.acheight);
            AchievementManager.Task.Add(Achievementobj.achieve.achnine);
            AchievementManager.Task.Add(Achievementobj.achieve.achten);
            AchievementManager.Task.Add(Achievementobj.achieve.acheleven);
            AchievementManager.Task.Add(Achievementobj.achieve.achtwelve);
            AchievementManager.Task.Add(Achievementobj.achieve.achthriteen);

            /**
             * 将数据正确的声明到列表List<>中。    
             */
            #region
            for (int i = 0; i < AchievementManager.Task.Count; i++)
            {
                // Status 2 adds to the count and the claimed lists, status 0 goes to the
                // unfinished lists, and status 1 goes nowhere. For example, statuses 2, 1, 0 give
                // a count of 1, AchieveGeti {0} and AchieveNoti {2}.
                if (AchievementManager.Task[i] == 2)
                {
                    Player.AchieveNumberTemp++;
                    AchievementManager.Instance.AchieveGeti.Add(i);
                    AchievementManager.Instance.AchieveGet.Add(AchievementManager.Task[i]);
                }
                else if (AchievementManager.Task[i] == 0)
                {
                    AchievementManager.Instance.AchieveNoti.Add(i);
                    AchievementManager.Instance.AchieveNot.Add(AchievementManager.Task[i]);
                }
            }
            #endregion
            // The rebuild runs last because InitSetPlaneMissSates reads the Task list filled just
            // above.
            AchievementManager.Instance.GetAchievementList();
        }
        else
        {
            Debug.LogError("成就" + errormessage);

        }
    }

    void OnDisable()
    {
        MessageManager.Instance.Action_MSG_S2C_Achievement -= MSG_Achievement;//注销 成就系统放在脚本销毁时被销毁
        MessageManager.Instance.Action_MSG_S2C_GetAchieve -= MSG_GetAchievement; //注销 领取成就
    }
}

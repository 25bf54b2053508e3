/*
 * At start, gathers every child whose name contains "Toggle" from the grandchildren of the mail
 * list's Content object. Each one is put in Content's ToggleGroup so only one can be on, and all
 * but the first collected are switched off.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 找到邮箱面板,获取content组件
/// </summary>
public class EmailToggle : MonoBehaviour {
    private GameObject EmailContent;
    private List<Toggle> ToggleList = new List<Toggle>();
    void Start() {
        // Looked up by scene path; the loop in FindContent needs this object to exist.
        EmailContent = GameObject.Find("Scroll View/Viewport/Content");
        FindContent();
        if (ToggleList.Count>=0&&ToggleList != null)
        {
            for (int i = 0; i < ToggleList.Count; i++)
            {
                if (i != 0)
                {
                    ToggleList[i].isOn = false;
                }
            }
        }
    }

    /// <summary>
    /// 找域名空间下的子物体tolle添加到list中
    /// </summary>
    private void FindContent() {
        // Nothing is collected unless this object has at least one child; the search itself walks
        // Content's grandchildren.
        if (transform.childCount < 1) {
            return;
        }
        if (transform.childCount>=1)
        {
            ToggleList.Clear();
            foreach (Transform TData in EmailContent.transform) {
                foreach (Transform Data in TData.transform) {
                    if (Data.gameObject.name.Contains("Toggle"))
                    {
                        Data.gameObject.GetComponent<Toggle>().group = EmailContent.GetComponent<ToggleGroup>();
                        ToggleList.Add(Data.gameObject.GetComponent<Toggle>());
                    }
                }
            }
        }
    }
}

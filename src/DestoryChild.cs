/*
 * Destroys every child under this object, which serves as the exchange window's container.
 */
using UnityEngine;

/// <summary>
/// 负责销毁兑换界面主窗口父节点下的兑换成功子预制体
/// </summary>
public class DestoryChild : MonoBehaviour
{
    private static DestoryChild m_Instance;

    public static DestoryChild Instance
    {
        get
        {
            return m_Instance;
        }
    }

    private void Awake()
    {
        m_Instance = this;
    }
    /// <summary>
    /// 销毁兑换界面主窗口父节点下的兑换成功子预制体
    /// </summary>
    public void DestoryChildCounts()
    {
        // Destroy takes effect at frame end, so childCount stays constant and index i stays valid
        // throughout the loop.
        for (int i = 0; i < transform.childCount; i++)
        {
            Object.Destroy(transform.GetChild(i).gameObject);
        }
    }
}

/*
 * Publishes the last awakened instance statically and holds an inspector-assigned ScrollCircle
 * reference, yaoganScroll; it has no other behavior.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ScrollCircleControl : MonoBehaviour 
{
    private static ScrollCircleControl m_Instance;
    public ScrollCircle yaoganScroll;
    public static ScrollCircleControl Instance
    {
        get
        {
            return m_Instance;
        }
    }
    private void Awake()
    {
        m_Instance = this;  //把类的引用赋值给静态变量
    }
}

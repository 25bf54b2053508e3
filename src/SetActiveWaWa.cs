/*
 * Hides every child of this object without destroying it, through a static instance that Awake
 * points at the latest component.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SetActiveWaWa : MonoBehaviour
{
    private static SetActiveWaWa m_Instance;
    public static SetActiveWaWa Instance { get { return m_Instance; } }
    private void Awake()
    {
        m_Instance = this;
    }
    public void DestoryChildCounts()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
    }
}

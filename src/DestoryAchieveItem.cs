/*
 * Destroys all children of this object, reached through a static instance that Awake sets.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class DestoryAchieveItem : MonoBehaviour
{
    private static DestoryAchieveItem m_Instance;
    public static DestoryAchieveItem Instance { get { return m_Instance; } }
    private void Awake()
    {
        m_Instance = this;
    }
    public void DestoryChildCounts()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            // Destroy takes effect at the end of the frame, so childCount stays fixed during the
            // loop and each child is reached.
            Destroy(transform.GetChild(i).gameObject);
        }
    }
}

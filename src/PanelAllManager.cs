/*
 * Holds the panel prefabs that other scripts instantiate by index, such as PanelAll[5] and
 * PanelAll[7].
 */
using UnityEngine;

public class PanelAllManager : MonoBehaviour {
    private static PanelAllManager m_Instance;
    public static PanelAllManager Instance { get { return m_Instance; } }

    public GameObject[] PanelAll;
    void Awake()
    {
        m_Instance = this;
    }
}

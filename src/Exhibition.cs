/*
 * Closes the panel it sits on and plays the "Exit" clip; Instance refers to the last component
 * that ran Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using protobuf;

public class Exhibition : MonoBehaviour
{
    private static Exhibition m_Instance;

    public static Exhibition Instance { get { return m_Instance; } }

    private void Awake()
    {
        m_Instance = this;
    }



    /// <summary>
    /// 删除ExhibitionPanel
    /// </summary>
    public void DesExhibition()
    {
        // Deactivation keeps the panel alive, so it can be shown again later.
        gameObject.SetActive(false);
        AudioManager.Instance.GetAudioClip("Exit", AudioManager.audioSouce);
    }

    /// <summary>
    /// 兑换
    /// </summary>
    public void ExchangeWaWa()
    {
    
    }
}

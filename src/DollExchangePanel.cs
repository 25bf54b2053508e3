/*
 * Opens and closes a panel by playing one paused scale tween forwards or backwards, with isIn
 * blocking repeated opens or closes.
 */
using UnityEngine;
using DG.Tweening;

public class DollExchangePanel : MonoBehaviour {
    private static DollExchangePanel m_Instance;
    public static DollExchangePanel Instance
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
    public RectTransform panelTransform;

    bool isIn = false;

	void Start () {
        Tweener sca = panelTransform.DOScale(new Vector3(1f, 1f, 1f),0.3f);
        // Auto-kill is off so the tween survives finishing and can be replayed in either
        // direction; pausing keeps it from running at Start.
        sca.SetAutoKill(false);sca.Pause();
    }
    public void OnClick()
    {
        if (!isIn)
        {
            panelTransform.DOPlayForward();
            isIn = true;
        }
    }
    /// <summary>
    /// close panel
    /// </summary>
    public void OnClickTwo() 
    {
        if (isIn)
        {
            panelTransform.DOPlayBackwards();
            isIn = false;
        }
    }
}

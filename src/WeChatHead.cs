/*
 * Copies DateManager's NickName into NickText every frame, so the label follows changes without an
 * explicit refresh.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeChatHead : MonoBehaviour {

    private static WeChatHead m_Instance;

    public static WeChatHead Instance
    {
        get
        {
            return m_Instance;
        }
    }


    public Text NickText;
	
	// Update is called once per frame
	void Update () {
        NickText.text = DateManager.Instance.NickName;



    }

    void Awake()
    {
        m_Instance = this;
    }
}

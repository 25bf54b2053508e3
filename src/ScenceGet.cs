using UnityEngine;

/// <summary>
/// 储存界面的页面选择
/// </summary>
public class ScenceGet : MonoBehaviour {

    //数组读取
    public GameObject[] obj;
    private int i;


    // Use this for initialization
    void Start () {
        SeletScene(0);
   }

    public void DollGet()
    {
        i = 0;
        SeletScene(i);
    }

    public void CasteGet()
    {
        i = 1;
        SeletScene(i);
    }

    public void SeaGet()
    {
        i = 2;
        SeletScene(i);
    }


    private void SeletScene(int i)
    {
        switch(i)
        {
            case 0:
                DollSence();
                AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);
                break;
            case 1:
                SeaSence();
                AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);
                break;
            case 2:
                CastleScence();
                AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);
                break;
        }
    }

    //第三储存页面
    private void CastleScence()
    {
        obj[0].SetActive(false);
        obj[1].SetActive(false);
        obj[2].SetActive(true);
    }
    //第二储存页面
    private void SeaSence()
    {
        obj[0].SetActive(false);
        obj[1].SetActive(true);
        obj[2].SetActive(false);
    }
    //第一储存页面
    private void DollSence()
    {
        obj[0].SetActive(true);
        obj[1].SetActive(false);
        obj[2].SetActive(false);
    }
}

/*
 * Switches between three storage pages in obj, showing one and hiding the other two. It plays the
 * Enter sound on each switch, including the first page chosen at start.
 */
using UnityEngine;

/// <summary>
/// 储存界面的页面选择
/// </summary>
public class ScenceGet : MonoBehaviour {

    //数组读取
    public GameObject[] obj;
    private int selectedScene;


    // Use this for initialization
    void Start () {
        SeletScene(0);
   }

    public void DollGet()
    {
        selectedScene = 0;
        SeletScene(selectedScene);
    }

    public void CasteGet()
    {
        selectedScene = 1;
        SeletScene(selectedScene);
    }

    public void SeaGet()
    {
        selectedScene = 2;
        SeletScene(selectedScene);
    }


    /// <summary>
    /// 0 shows obj[0], 1 (from CasteGet) shows obj[1] and 2 (from SeaGet) shows obj[2]; any other
    /// value changes nothing and plays no sound.
    /// </summary>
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
        // obj needs at least three entries, or these lines throw.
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

using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;

public class MainCreateCam : MonoBehaviour
{

    private static MainCreateCam m_Instance;

    public GameObject StartGameObject;
    public Slider HPSlider;
    Vector3 HandCamPos;
    public GameObject ShaderGames;  

    /// <summary>
    /// 手爪生成位置
    /// </summary>
    public static  int wawaRandom;

    public bool WinPisIn;
    public bool LosePisIn;

    public static MainCreateCam Instance
    {
        get
        {
            return m_Instance;
        }
    }

    public void Awake()
    {
        m_Instance = this;
    }
    void Start () {

        //非首局进场时，若体力为180则重置为90
        if(DateManager.Instance.hl == 180&& !DateManager.Instance.firstgame)
        {
            DateManager.Instance.hl = 90;
        }
        DateManager.Instance.firstgame = false;
        HPSlider.maxValue = DateManager.Instance.hl;
        HPSlider.value = DateManager.Instance.hl;

        //生成从手爪飞进来的动画
        GameObject wawaFly = Instantiate(DateManager.Instance.TexiaoPackage[6]);
        wawaFly.transform.SetParent(StartGameObject.transform, false);
    }

    public  IEnumerator PanleRun(bool b1,bool b2,string s,float t)
    {
        if (!b1)
        {
            yield return new WaitForSeconds(t);
            GameObject blackimage = Instantiate(DateManager.Instance.TexiaoPackage[5]);
            blackimage.transform.SetParent(transform, false);
            blackimage.transform.localScale = new Vector3(10, 10, 10);
            GameObject pl = Instantiate(Resources.Load<GameObject>(s));
            pl.transform.DOLocalMoveY(2, 2f).From().SetEase(Ease.OutBack);
            pl.transform.SetParent(transform, false);
            if (s.Contains("Win")) WinPisIn = true; else LosePisIn = true;
           
            if (s.Contains("Win"))
            {
                GameObject gj = GameObject.Find("winPCollider").GetComponent<WinManager>().Buwawa;
                pl.GetComponent<imga>().number = gj.GetComponent<PrizeStates>().PrizePrice;
            }
        }

    }

    public IEnumerator PanleBack(bool b1, bool b2, string s, float t)
    {
        yield return new WaitForSeconds(5);
        if (b1)
        {
            GameObject pl = GameObject.Find(s);
            pl.transform.DOLocalMoveY(1000, 1f).SetEase(Ease.OutBack);
            yield return new WaitForSeconds(1);
            Destroy(pl);
            if (s.Contains("Win")) WinPisIn = false; else LosePisIn = false;
            GameObject bk = GameObject.Find("black");
            Destroy(bk);
        }
    }
}

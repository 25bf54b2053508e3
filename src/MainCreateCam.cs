/*
 * Sets up the claw game scene's stamina slider and fly-in effect, and runs coroutines that slide a
 * result panel in and later out. Both coroutines set or clear WinPisIn when the panel name
 * contains "Win" and LosePisIn otherwise. PanleBack finds the panel and the "black" overlay by
 * name, so objects with those exact names must exist when it runs.
 */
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

    public  IEnumerator PanleRun(bool isBack,bool isRun,string panelName,float delay)
    {
        if (!isBack)
        {
            yield return new WaitForSeconds(delay);
            GameObject blackimage = Instantiate(DateManager.Instance.TexiaoPackage[5]);
            blackimage.transform.SetParent(transform, false);
            blackimage.transform.localScale = new Vector3(10, 10, 10);
            GameObject panel = Instantiate(Resources.Load<GameObject>(panelName));
            // From() tweens the panel from local Y 2 back to its current local Y over two seconds.
            panel.transform.DOLocalMoveY(2, 2f).From().SetEase(Ease.OutBack);
            panel.transform.SetParent(transform, false);
            if (panelName.Contains("Win")) WinPisIn = true; else LosePisIn = true;
           
            if (panelName.Contains("Win"))
            {
                GameObject prize = GameObject.Find("winPCollider").GetComponent<WinManager>().Buwawa;
                panel.GetComponent<imga>().number = prize.GetComponent<PrizeStates>().PrizePrice;
            }
        }

    }

    public IEnumerator PanleBack(bool isBack, bool isRun, string panelName, float delay)
    {
        // Always waits five seconds before acting, then one more second while the panel flies up
        // before it is destroyed.
        yield return new WaitForSeconds(5);
        if (isBack)
        {
            GameObject panel = GameObject.Find(panelName);
            panel.transform.DOLocalMoveY(1000, 1f).SetEase(Ease.OutBack);
            yield return new WaitForSeconds(1);
            Destroy(panel);
            if (panelName.Contains("Win")) WinPisIn = false; else LosePisIn = false;
            GameObject black = GameObject.Find("black");
            Destroy(black);
        }
    }
}

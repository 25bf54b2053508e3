/*
 * Runs the pickup sequence when a prize enters this trigger: it shows the victory panel, then a
 * chain of coroutines lifts the prize toward feidie_prefab and restores physics afterwards. After
 * contact, an effect may spawn at 2 s, the prize turns kinematic and Update starts moving it at 3
 * s, and it drops back under physics at 8 s. IsFeiDieColiderEnable decides whether the claw
 * collider is re-enabled at the end.
 */
using protobuf;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class FeiDie : MonoBehaviour
{
    GameObject gofeidie;
    Rigidbody wawarigibody;
    GameObject wawa;
    bool wawaup = false;
    public MovimientosClaw movimientosClaw;
    public List<GameObject> TouchWaWa = new List<GameObject>();
    public int touchWawaID;
    public GameObject FeiDieClaw;
    /// <summary>
    /// Set on contact; MoveToPosition clears it on any frame its first two branches still move the
    /// prize, which stops DownTime2 from re-enabling the claw collider.
    /// </summary>
    private bool IsFeiDieColiderEnable=false;
    public GameObject FeijiWaWa;
    private GameObject planeEffect;

    void Start()
    {
        gofeidie = GameObject.Find("feidie_prefab");    
    }
    void Update()
    {
        if (wawaup)
        {
            MoveToPosition();
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        // Recorded for any collider, tagged or not; MoveToPosition later drags this object toward
        // planeEffect.
        FeijiWaWa = other.gameObject;
        if (other.CompareTag("wawa"))
        {       
            GameObject panel = GameObject.Find("MainPanel(Clone)");
            GameObject victoryPanel = panel.transform.Find("VictoryPanel").gameObject;
            touchWawaID = other.gameObject.GetComponent<PrizeStates>().PrizeID;
            victoryPanel.SetActive(true);
            wawa = other.gameObject;

            wawarigibody = wawa.GetComponent<Rigidbody>();
            // Turning off this trigger stops further contacts from starting the coroutines again
            // while this sequence runs.
            GetComponent<SphereCollider>().enabled = false;
            IsFeiDieColiderEnable = true;

            StartCoroutine(DownTime());
            StartCoroutine(DownTime3());

        }



    }

    IEnumerator DownTime()

    {

        yield return new WaitForSeconds(3);


        wawarigibody.isKinematic = true;
        ClawStay.iswawaUnderGround = true;
        wawaup = true;

        
        GameObject root = GameObject.Find("MainPanel(Clone)");
        if (root != null)
        {
            GameObject victoryPanel = root.transform.Find("VictoryPanel").gameObject;
            victoryPanel.SetActive(false);
        }
        // Waiting on DownTime2 chains the next 5 seconds onto this coroutine.
        yield return StartCoroutine(DownTime2());

    }

    IEnumerator DownTime2()
    {

        yield return new WaitForSeconds(5f);

        wawarigibody.isKinematic = false;
        wawaup = false;


        if (IsFeiDieColiderEnable)
        {
            FeiDieClaw.GetComponent<SphereCollider>().enabled = true;

            IsFeiDieColiderEnable = false;
        }
    }
    /// <summary>
    /// 一号飞碟机震动
    /// </summary>
    /// <returns></returns>
    IEnumerator DownTime3()
    {
        yield return new WaitForSeconds(2);
        // The effect is spawned only when GetRange is not 1 and PlaneRange equals 20; otherwise
        // planeEffect is not assigned here.
        if (DateManager.GetRange!=1&&(DateManager.PlaneRange==20))
        {
            GameObject texiao1 = DateManager.Instance.TexiaoPackage[8];
            if (GameObject.Find("PlaneKT(Clone)") == null)
            {
                planeEffect = Instantiate(texiao1);
                AudioManager.Instance.DollM.clip = AudioManager.Instance.audioArray[(int)AuiodIndex.Ufocatchsuccess];
                AudioManager.Instance.DollM.PlayOneShot(AudioManager.Instance.DollM.clip);
            }

                
        }
    }
    void MoveToPosition()
    {
        //娃娃移动到飞碟位置
        //游戏第一次进入 直接移动到飞碟的位置
        if (DateManager.isfirstPlay == 2&&DateManager.GameNumber==1)
        {
             // Targets 3.5 units below feidie_prefab at 8 units per second, about 0.13 units per
             // frame at 60 fps; MoveTowards never overshoots the target.
             if (wawa.transform.position != gofeidie.transform.position - new Vector3(0f, 3.5f, 0f))
             {

                 wawa.transform.position = Vector3.MoveTowards(wawa.transform.position, gofeidie.transform.position - new Vector3(0f, 3.5F, 0f), Time.deltaTime * 8);
                 IsFeiDieColiderEnable = false;
             }
        }
        else if (DateManager.GetRange == 1&& DateManager.GameNumber>1)
        {
            if (wawa.transform.position != gofeidie.transform.position - new Vector3(0f, 3.5f, 0f))
            {

                wawa.transform.position = Vector3.MoveTowards(wawa.transform.position, gofeidie.transform.position - new Vector3(0f, 3.5F, 0f), Time.deltaTime * 8);
                IsFeiDieColiderEnable = false;
            }
        }

        // Drags FeijiWaWa toward 3.3 units below the spawned effect at 200 units per second.
        if (DateManager.GetRange != 1&&planeEffect!=null)
        {
            FeijiWaWa.transform.position = Vector3.MoveTowards(FeijiWaWa.transform.position,planeEffect.transform.position - new Vector3(0f, 3.3f, 0f), Time.deltaTime*200);
        }
    }


}

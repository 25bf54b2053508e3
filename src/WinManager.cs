/*
 * Handles a prize landing in this trigger: it reports the prize to the server, spawns fireworks,
 * shows the win panel and resets the round flags. The capsule trigger stays off for the first 5
 * seconds after Start. Instance points at the last component that ran Awake, and other scripts
 * reset isgetwawa.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WinManager : MonoBehaviour
{
    private static WinManager m_Instance;
    private MainCreateCam mainCreateCam;
    public static WinManager Instance { get { return m_Instance; } }
    public int wawaindex; //获得的娃娃
    public bool isgetwawa;
    float tm = 0;
    public GameObject Buwawa;

    public List<GameObject> MoppetLists = new List<GameObject>();
    public void Awake()
    {
        m_Instance = this;
    }

    void Start()
    {
        gameObject.GetComponent<CapsuleCollider>().enabled = false;
    }
    private void Update()
    {
        tm += Time.deltaTime;
        // tm is never reset, so once 5 seconds have passed the collider is enabled again every
        // frame.
        if (tm >= 5)
        {
            gameObject.GetComponent<CapsuleCollider>().enabled = true;
        }
    }
    private void OnTriggerEnter(Collider collider)
    {
        if (collider.CompareTag("wawa"))
        {
            wawaindex = collider.gameObject.GetComponent<PrizeStates>().PrizeID;
            MessageManager.Instance.MSG_C2S_Award(wawaindex);
            AfterGetWaWa();
            AudioManager.Instance.GetAudioClip("yanhua", AudioManager.audioSouce);
        }

    }
    //抓中后
    private void AfterGetWaWa()
    {
        isgetwawa = true;
        mainCreateCam = GameObject.Find("MainPanel(Clone)").GetComponent<MainCreateCam>();     
        Player.PlayerState = 1;
        //礼花脚本
        GameObject texiao1 = Instantiate(DateManager.Instance.TexiaoPackage[1]);
        texiao1.transform.position = new Vector3(-4.91f, -6.59f ,2.78f);
        // FindGameObjectWithTag returns one active object with the tag, which need not be the one
        // that entered the trigger.
        Buwawa = GameObject.FindGameObjectWithTag("wawa");
        MoppetLists.Add(Buwawa);

        //首先销毁失败UI面板
        foreach (Transform child in MainCreateCam.Instance.transform)
        {
            if (child.name == "LoseP(Clone)" || child.name == "WinP(Clone)")
            {
                GameObject PanelLose = GameObject.Find("LoseP(Clone)");
                Destroy(PanelLose);
            }
        }
        // Skipping this block while a WinP(Clone) is active stops a second catch from opening
        // another panel or replaying the sounds.
        if (!GameObject.Find("WinP(Clone)"))
        {
            AudioManager.Instance.GetAudioClip("Victory", AudioManager.audioSouce);
            AudioManager.Instance.GetAudioClip("Goldcoin", AudioManager.audioSouce);
            StartCoroutine(mainCreateCam.PanleRun(false, true, "WinP", 1.5f));

            // Range(0, 3) yields 0, 1 or 2, so the default branch plays voice16 about a third of
            // the time.
            int randomVoice = UnityEngine.Random.Range(0, 3);
            switch (randomVoice)
            {
                case 0:
                    AudioManager.Instance.GetAudioClip("voice1", AudioManager.Instance.Audio2);
                    break;
                case 1:
                    AudioManager.Instance.GetAudioClip("voice2", AudioManager.Instance.Audio2);
                    break;
                default:
                    AudioManager.Instance.GetAudioClip("voice16", AudioManager.Instance.Audio2);
                    break;
            }
        }
        ClawStay.iswawaUnderGround = false;
        StartManager.Istartgame = false;
        InquiryManager.Instance.MopptGet.Clear();
        // Runs after the panel logic, whether or not a win panel already existed.
        MessageManager.Instance.MSG_C2S_Catchrecordsave(Player.PlayerScence, Player.PlayerWaWaType, 1);
    }
}

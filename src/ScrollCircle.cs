/*
 * Drives the on-screen joystick and the grab action. Dragging the ScrollRect content moves the
 * knob inside a circle, and releasing it snaps the knob back to center. While a game runs, Update
 * turns held arrow keys into a MovimientosClaw.yaogan code, remapped by camerafangxiang, and a
 * confirm key starts Zhua when isok is set. Zhua flags the claw, switches ClawRot to its overhead
 * view and starts WaitAppearEffect, which in scene 1 adds a UFO effect that WaitThreeMinite later
 * removes.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class ScrollCircle : ScrollRect
{
    /// <summary>
    /// Knob travel limit, set in Start to 1.5 times the joystick's RectTransform width; a width of
    /// 100 lets the knob move 150 units from center.
    /// </summary>
    protected float mRadius;
    public GameObject CameraObj;  //相机的位置
    public GameObject ShangCamera;
    private bool isDollmachine;
    /// <summary>
    /// Raw key code used as a third confirm key beside Joystick1Button0 and Space.
    /// </summary>
    private KeyCode DPAD_CENTER = (KeyCode)10;
    private int yaoganjingdu = 20;
    private Button zhuaBtn;
    private Vector2 contentPos;
    private Vector2 contentPostion;
    private static ScrollCircle m_Instance = null;
    public static bool isOnDrag;
    private Vector2 HandslistPo;
    /// <summary>
    /// Selects which of the four arrow-to-code tables in Update applies; camerazhong resets it to
    /// 0.
    /// </summary>
    public static int camerafangxiang;
    /// <summary>
    /// Gates the confirm key: a press grabs only while this is true, and Zhua clears it.
    /// </summary>
    public static bool isok;
    public static ScrollCircle Instance
    {
        get
        {
            return m_Instance;
        }
    }
    void Awake()
    {
        m_Instance = this;
    }
    void Start()
    {
        CameraObj = GameObject.Find("Jingtou");
        mRadius = (transform as RectTransform).sizeDelta.x * 1.5f;
    }
    public override void OnDrag(PointerEventData eventData)
    {
        base.OnDrag(eventData);
        contentPostion = this.content.anchoredPosition;
        isOnDrag = true;
        // Keeps the direction but cuts the length: with radius 150, a pull to (300, 0) becomes
        // (150, 0), while (90, 120) has length exactly 150 and stays.
        if (contentPostion.magnitude > mRadius)
        {
            contentPostion = contentPostion.normalized * mRadius;
            SetContentAnchoredPosition(contentPostion);
        }
    }
    public override void OnEndDrag(PointerEventData eventData)
    {
        base.OnEndDrag(eventData);
        SetContentAnchoredPosition(new Vector2(0, 0));
        contentPostion = new Vector2(0, 0);
        isOnDrag = false;
        // Draws 0 to 18; only 6 to 12 play a clip, voice6 through voice12, and only when Audio2 is
        // silent, so roughly 7 releases in 19 trigger speech.
        int RandomClip = Random.Range(0, 19);
        if (RandomClip > 5 && RandomClip < 13)
        {
            Debug.LogError(AudioManager.Instance.Audio2.isPlaying);
            if (!AudioManager.Instance.Audio2.isPlaying)
            {
                AudioManager.Instance.GetAudioClip("voice" + RandomClip.ToString(), AudioManager.Instance.Audio2);
            }
        }
    }
    void Update()
    {
        if (StartManager.Istartgame == true)
        {
            // Each case maps arrows to codes 1 to 4; later checks overwrite earlier ones, so with
            // several arrows held Right wins, then Left, then Down, then Up.
            switch (camerafangxiang)
            {
                case 0:
                    if (Input.GetKey(KeyCode.UpArrow))
                    {
                        MovimientosClaw.yaogan = 1;
                    }
                    if (Input.GetKey(KeyCode.DownArrow))
                    {
                        MovimientosClaw.yaogan = 2;
                    }
                    if (Input.GetKey(KeyCode.LeftArrow))
                    {
                        MovimientosClaw.yaogan = 3;
                    }
                    if (Input.GetKey(KeyCode.RightArrow))
                    {
                        MovimientosClaw.yaogan = 4;
                    }
                    break;
                // Direction 1 rotates the table a quarter turn: Up gives 4, Down 3, Left 1 and
                // Right 2, against 1, 2, 3 and 4 in case 0.
                case 1:
                    if (Input.GetKey(KeyCode.UpArrow))
                    {
                        MovimientosClaw.yaogan = 4;
                    }
                    if (Input.GetKey(KeyCode.DownArrow))
                    {
                        MovimientosClaw.yaogan = 3;
                    }
                    if (Input.GetKey(KeyCode.LeftArrow))
                    {
                        MovimientosClaw.yaogan = 1;
                    }
                    if (Input.GetKey(KeyCode.RightArrow))
                    {
                        MovimientosClaw.yaogan = 2;
                    }
                    break;
                case 2:
                    if (Input.GetKey(KeyCode.UpArrow))
                    {
                        MovimientosClaw.yaogan = 2;
                    }
                    if (Input.GetKey(KeyCode.DownArrow))
                    {
                        MovimientosClaw.yaogan = 1;
                    }
                    if (Input.GetKey(KeyCode.LeftArrow))
                    {
                        MovimientosClaw.yaogan = 4;
                    }
                    if (Input.GetKey(KeyCode.RightArrow))
                    {
                        MovimientosClaw.yaogan = 3;
                    }
                    break;
                case 3:
                    if (Input.GetKey(KeyCode.UpArrow))
                    {
                        MovimientosClaw.yaogan = 3;
                    }
                    if (Input.GetKey(KeyCode.DownArrow))
                    {
                        MovimientosClaw.yaogan = 4;
                    }
                    if (Input.GetKey(KeyCode.LeftArrow))
                    {
                        MovimientosClaw.yaogan = 2;
                    }
                    if (Input.GetKey(KeyCode.RightArrow))
                    {
                        MovimientosClaw.yaogan = 1;
                    }
                    break;
                default:
                    break;
            }
        }

        // Checked even before the game starts; isok alone decides whether the press counts.
        if (Input.GetKeyDown(KeyCode.Joystick1Button0) || Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(DPAD_CENTER))
        {
            if (isok)
            {
                Player.ZhuaNumber++;
                if (Player.ZhuaNumber == 1)
                {
                    Zhua();
                }

            }         
        }
    }
    IEnumerator WaitThreeMinite()
    {
        yield return new WaitForSeconds(5);
        GameObject UfoTexiao = GameObject.Find("UFO(Clone)");
        if (UfoTexiao != null)
        {
            Destroy(UfoTexiao);
        }
    }
    public void Zhua()
    {
        MovimientosClaw.isZhuaClick = true;
        AudioManager.Instance.GetNoPlayingAudioClip("游戏音效_伸出爪子", AudioManager.audioSouce);
        // ClawRot must sit on the MainCamera-tagged object, and the minimap camera is found by the
        // nimimapCamera tag.
        ClawRot clawRot = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<ClawRot>();
        clawRot.minimapcamera = GameObject.FindGameObjectWithTag("nimimapCamera");   //获得小地图相机
        clawRot.isGodView = true;
        StartCoroutine(WaitAppearEffect());
        isok = false;
        TimeManager.isTimeGet = false;
    }
    /// <summary>
    /// Direction 0 maps the arrow keys straight through, which matches the zeroed camera rotation.
    /// </summary>
    public void camerazhong()
    {
        camerafangxiang = 0;
        CameraObj.transform.localEulerAngles = new Vector3(0, 0, 0);
        ShangCamera.SetActive(false);  //关闭相机2显示
    }
    public bool startGame()
    {
        float CountTime = 5;  //开始倒计时总时间
        CountTime -= Time.deltaTime;
        return CountTime <= 0;
    }
       public IEnumerator WaitAppearEffect()
    {
       yield return new WaitForSeconds(1);
        GameObject UfoEffect =  GameObject.Find("UFO(Clone)");
        // Only scene 1 gets the effect, and no second one is made while a UFO(Clone) still exists.
        if (UfoEffect ==null && Player.PlayerScence==1)
        {
            GameObject feidie =  GameObject.Find("WAWAJI(Clone)/feidie_prefab");
            GameObject ufo = Instantiate(DateManager.Instance.TexiaoPackage[4]);
            // Passing false keeps the prefab's local transform, so the effect sits relative to
            // feidie_prefab under WAWAJI(Clone).
            ufo.transform.SetParent(feidie.transform, false);
        }
        StartCoroutine(WaitThreeMinite());
    }
}

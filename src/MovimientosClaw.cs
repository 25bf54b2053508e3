/*
 * Drives the claw machine's carriage on each physics step. It moves on x and z from the yaogan
 * command within four limiter transforms, and lowers the hook while isZhuaClick is set. Reaching
 * the lowest point starts a chain of flags and coroutines. CerrarClaw closes the claw and sets
 * SoltarPremio, which raises the hook to full height. SoltarPremioEnLaCesta then sets
 * bajarGanchoYSoltarPremio, which runs AbrirClawEnlaCesta, which sets subirGanchoDeLaCesta. Player
 * control returns through isClawControl once the hook is at the top again. Motor and Tubos follow
 * the carriage every step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using protobuf;
public class MovimientosClaw : MonoBehaviour
{
    private static MovimientosClaw m_Instance = null;
    public static MovimientosClaw Instance { get { return m_Instance; } }
    private MainCreateCam mainCreateCam;
    /// <summary>
    /// AlturaGancho must pass this world y to count as fully raised. alturaMiniDistance is the
    /// lowest point, where the claw starts closing.
    /// </summary>
    public float alturaMaxDistance;
    public float alturaMiniDistance;
    /// <summary>
    /// A z offset kept between Motor and Tubos on every step.
    /// </summary>
    public float correctorSeparacionTubos;
    public GameObject Tubos;
    public GameObject Motor;
    public GameObject Gancho;
    public Animator animatorClaw;
    public float speed;
    public float speed_Claw;
    Rigidbody rigidBody;
    public Transform AlturaGancho;
    GameObject HandPoseOB;
    public static bool IsDeBlood;
    public Transform limitadorLeft;
    public Transform limitadorRight;
    public Transform limitadorFront;
    public Transform limitadorBack;

    /// <summary>
    /// True while the player may steer and drop. It is cleared when the hook reaches its lowest
    /// point and set again once the hook is back at full height.
    /// </summary>
    public static bool isClawControl;

    public bool SoltarPremio;
    /// <summary>
    /// Index 0 marks the hook at full height during the lift. Indexes 1 and 2 record whether the
    /// automatic return reached the left and front limits. The array is not created here, so it
    /// must hold at least three elements when FixedUpdate runs.
    /// </summary>
    public bool[] LlegadoALaCesta;
    public bool dentroDeLaCesda;
    public bool bajarGanchoYSoltarPremio;
    public bool subirGanchoDeLaCesta;

    private AudioSource audiosource;
    public GameObject ZhuaZiCollider;
    public GameObject ZhuaZiCollider1;
    public GameObject ZhuaZiCollider2;
    public GameObject ZhuaZiCollider3;
    public GameObject ZhuaZiCollider4;
    public GameObject ZhuaZiCollider5;
    public GameObject ZhuaZiCollider6;
    public GameObject ZhuaZiCollider7;
    public GameObject ZhuaZiCollider8;
    /// <summary>
    /// Pending move command. 1 moves toward limitadorBack (+z), 2 toward limitadorFront (-z), 3
    /// toward limitadorLeft (-x) and 4 toward limitadorRight (+x). A move resets it to 0, so one
    /// command gives one step of movement.
    /// </summary>
    public static int yaogan;
    /// <summary>
    /// While set and while the hook is above alturaMiniDistance, the hook descends each step.
    /// </summary>
    public static bool isZhuaClick;
    GameObject hpPanel;
    Coroutine abrirArriba;//本次到顶已开始的延时开爪
    Coroutine coliderArriba;//本次到顶已开始的延时改碰撞
    // Use this for initialization
    void Start()
    {
        // The Animator sits on Gancho, not on this object. AbrirClaw and CerrarClaw drive its
        // Abrir and Cerrar bools.
        animatorClaw = Gancho.gameObject.GetComponent<Animator>();
        rigidBody = GetComponent<Rigidbody>();
        isClawControl = true;
        SoltarPremio = false;
        // Needs an object named MusicManager carrying an AudioSource, or Start throws.
        audiosource = GameObject.Find("MusicManager").GetComponent<AudioSource>();

    }
    void Awake()
    {
        m_Instance = this;
    }
    void OnDisable()
    {
        abrirArriba = coliderArriba = null;//停用时协程已停，再启用时重新开始
    }

    void FixedUpdate()
    {

        // At local y 5.3 or above, three cases set by DateManager and Player values reopen the
        // claw after 3 seconds. The ?? guard starts each delayed coroutine at most once per stay
        // at the top. The else branch clears both handles so the next arrival starts them again.
        if (transform.localPosition.y >= 5.3f)
        {
               if (DateManager.isfirstPlay ==2 && DateManager.GameNumber==1)
               {
                abrirArriba = abrirArriba ?? StartCoroutine(Delayzhuazi(3));
               }
               else if (DateManager.GetRange == 1 && DateManager.GameNumber>1)
               {
                abrirArriba = abrirArriba ?? StartCoroutine(Delayzhuazi(3));
               }
               else if (DateManager.TempRange!=0 && Player.PlayerScence!=1)
               {
                // In the third case the claw colliders also become triggers after TempRange
                // seconds. This happens only once the hook has reached full height and
                // Player.IsCanUp is true.
                if (LlegadoALaCesta[0] && Player.IsCanUp == true)
                {
                    coliderArriba = coliderArriba ?? StartCoroutine(DelayColider(DateManager.TempRange));

                }
                abrirArriba = abrirArriba ?? StartCoroutine(Delayzhuazi(3));
               }
              
            
        }
        else
        {
            abrirArriba = coliderArriba = null;
        }
        // Motor follows the carriage on x and z at its own height. Tubos follows only on z,
        // shifted by correctorSeparacionTubos.
        Motor.transform.position = new Vector3(transform.position.x, Motor.transform.position.y, transform.position.z);
        Tubos.transform.position = new Vector3(Tubos.transform.position.x, Tubos.transform.position.y, Motor.transform.position.z + correctorSeparacionTubos);
        // These checks run only while an object tagged hpmanager exists. An HPSlider value of 0 or
        // less then sets the lose state through LoseWay.
        if (GameObject.FindGameObjectWithTag("hpmanager") != null)
        {
            if (MainCreateCam.Instance.HPSlider.value <= 0)
            {
                LoseWay();
            }
        }
        if (GameObject.FindGameObjectWithTag("hpmanager") != null)
        {
            if (MainCreateCam.Instance.HPSlider.value <= 0 || ClawStay.iswawaUnderGround == true)
            {
                // When HP is gone or the prize is under ground, the carriage drives itself toward
                // the left and front limits and stops 0.5 units short. On arrival,
                // LlegadoALaCesta[1] and [2] become true only when player control is off.
                if (transform.position.x >= limitadorLeft.transform.position.x + 0.5f )
                {
                    transform.Translate(speed * -1 * Time.deltaTime, 0, 0);
                    // PlayVoice plays its clip from its own Start. The check stops a second copy
                    // from being added, so the clip plays once while the component stays attached.
                    if (!gameObject.GetComponent<PlayVoice>())
                    {
                        gameObject.AddComponent<PlayVoice>();
                    }
                }
                else
                {
                    if (isClawControl ==true)
                    {
                        LlegadoALaCesta[1] = false;
                    }                  
                    else
                    {
                        LlegadoALaCesta[1] = true;
                    }
                }

                if (transform.position.z >= limitadorFront.transform.position.z + 0.5f)
                {
                    transform.Translate(0, 0, speed * -1 * Time.deltaTime);
                }
                else
                {
                    if (isClawControl == true)
                    {
                        LlegadoALaCesta[2] = false;
                    }
                    else
                    {
                        LlegadoALaCesta[2] = true;
                    }
                }
            }
        }

        // The lift phase, entered from CerrarClaw. It raises the hook at speed_Claw until
        // AlturaGancho passes alturaMaxDistance, then marks the top in LlegadoALaCesta[0].
        if (SoltarPremio == true)
        {
            if (AlturaGancho.position.y <= alturaMaxDistance)
            {
                transform.Translate(0, speed_Claw * Time.deltaTime, 0);
                if (Player.PlayerScence != 1)
                {
                    AudioManager.Instance.GetNoPlayingAudioClip("游戏音效_天车移动4", AudioManager.audioSouce);

                }
            }
            else
            {
                LlegadoALaCesta[0] = true;
            }
            //爪子到达篮子空中位置
            if (LlegadoALaCesta[0] == true)
            {
                // From the top, SoltarPremioEnLaCesta ends the lift phase after 0.1 seconds and
                // sets bajarGanchoYSoltarPremio.
                dentroDeLaCesda = true;
                if (dentroDeLaCesda == true)
                {
                    StartCoroutine(SoltarPremioEnLaCesta(0.1f));
                    dentroDeLaCesda = false;
                }
            }
            //没有娃娃掉下去
            if (MainCreateCam.Instance.HPSlider.value > 0)
            {
                // While HP remains, OpenClawType sets subirGanchoDeLaCesta after 1 second. It also
                // creates the panel from PanelAll[5] if no hpmanager object exists yet.
                StartCoroutine(OpenClawType(1f));
            }
        }
        //爪子抓住娃娃下降
        if (bajarGanchoYSoltarPremio == true)
        {
            // The flag is cleared right after starting, so each hand-over starts one
            // AbrirClawEnlaCesta.
            StartCoroutine(AbrirClawEnlaCesta(1.0f));
            bajarGanchoYSoltarPremio = false;
        }
        //上升
        if (subirGanchoDeLaCesta == true)
        {
            if (Player.PlayerScence == 1)
            {
                AudioManager.Instance.GetNoPlayingAudioClip("游戏音效_飞碟移动", AudioManager.audioSouce);

            }
            else
            {
                AudioManager.Instance.GetNoPlayingAudioClip("游戏音效_天车移动4", AudioManager.audioSouce);

            }
            // This phase only plays the move sound and checks height, because the hook is raised
            // by the lift phase. At alturaMaxDistance or higher, player control returns.
            if (AlturaGancho.position.y >= alturaMaxDistance)
            {
                isClawControl = true;
                subirGanchoDeLaCesta = false;

            }
        }
        if (isClawControl)
        {


            // Each direction moves only while the carriage is still inside its limiter. At a limit
            // the command is not consumed and stays pending.
            if (transform.position.x > limitadorLeft.transform.position.x && (yaogan.Equals(3)))
            {
                if (Player.PlayerScence == 1)
                {
                    AudioManager.Instance.GetNoPlayingAudioClip("游戏音效_飞碟移动", AudioManager.audioSouce);
                }
                else
                {
                    AudioManager.Instance.GetNoPlayingAudioClip("游戏音效_天车移动4", AudioManager.audioSouce);

                }
                transform.Translate(speed * -1 * Time.deltaTime, 0, 0);
                yaogan = 0;
            }
            if (transform.position.x < limitadorRight.transform.position.x && (yaogan.Equals(4)))
            {
                if (Player.PlayerScence == 1)
                {
                    AudioManager.Instance.GetNoPlayingAudioClip("游戏音效_飞碟移动", AudioManager.audioSouce);
                }
                else
                {
                    AudioManager.Instance.GetNoPlayingAudioClip("游戏音效_天车移动4", AudioManager.audioSouce);

                }
                transform.Translate(speed * Time.deltaTime, 0, 0);
                yaogan = 0;
            }

            if (transform.position.z < limitadorBack.transform.position.z && (yaogan.Equals(1)))
            {
                if (Player.PlayerScence == 1)
                {
                    AudioManager.Instance.GetNoPlayingAudioClip("游戏音效_飞碟移动", AudioManager.audioSouce);
                }
                else
                {
                    AudioManager.Instance.GetNoPlayingAudioClip("游戏音效_天车移动4", AudioManager.audioSouce);

                }
                transform.Translate(0, 0, speed * Time.deltaTime);
                yaogan = 0;
            }
            if (transform.position.z > limitadorFront.transform.position.z && (yaogan.Equals(2)))
            {
                if (Player.PlayerScence == 1)
                {
                    AudioManager.Instance.GetNoPlayingAudioClip("游戏音效_飞碟移动", AudioManager.audioSouce);

                }
                else
                {
                    AudioManager.Instance.GetNoPlayingAudioClip("游戏音效_天车移动4", AudioManager.audioSouce);

                }
                transform.Translate(0, 0, speed * -1 * Time.deltaTime);
                yaogan = 0;
            }
            // Above the lowest point, once the game has started, the timer state may trigger
            // ScrollCircle's Zhua, and isZhuaClick lowers the hook.
            if (AlturaGancho.position.y > alturaMiniDistance)
            {


                if (StartManager.Istartgame)
                {
                    if (TimeManager.isTiming && TimeManager.isTimeGet)
                    {
                        ScrollCircle.Instance.Zhua();
                    }
                    if (isZhuaClick == true)
                    {
                        transform.Translate(0, speed_Claw * -1 * Time.deltaTime, 0);
                    }
                }


            }
            else
            {
                // At the lowest point, descending stops and control passes to the grab sequence.
                // Any pending move is dropped. The float argument picks the coroutine overload of
                // CerrarClaw.
                isZhuaClick = false;
                StartCoroutine(CerrarClaw(2));
                isClawControl = false;
                yaogan = 0;

            }

        }




    }

    /// <summary>
    /// Waits, closes the claw, waits again, then starts the lift phase and refreshes the
    /// MainCamera's ClawRot. With waitTime 2, the claw closes at 2 seconds and the lift begins at 4
    /// seconds.
    /// </summary>
    IEnumerator CerrarClaw(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        CerrarClaw();
        yield return new WaitForSeconds(waitTime);
        SoltarPremio = true;
        ClawRot maincamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<ClawRot>();
        maincamera.RefreshView();
        if (!this.gameObject.GetComponent<PlayVoice>())
        {
            this.gameObject.AddComponent<PlayVoice>();
        }
    }

    /// <summary>
    /// After waitTime, ends the lift phase and starts the lowering phase.
    /// </summary>
    IEnumerator SoltarPremioEnLaCesta(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        if (Player.PlayerScence != 1)
        {
            AudioManager.Instance.GetNoPlayingAudioClip("游戏音效_天车移动4", AudioManager.audioSouce);
        }
        bajarGanchoYSoltarPremio = true;
        SoltarPremio = false;
        yield return new WaitForSeconds(waitTime);



    }

    /// <summary>
    /// Sets the animator speed to 2 after waitTime. After another waitTime it starts the
    /// return-to-top phase, clears the top marker and destroys the panel held in hpPanel.
    /// </summary>
    IEnumerator AbrirClawEnlaCesta(float waitTime)
    {
        if (Player.PlayerScence != 1)
        {
            AudioManager.Instance.GetNoPlayingAudioClip("游戏音效_天车移动4", AudioManager.audioSouce);

        }
        yield return new WaitForSeconds(waitTime);
        animatorClaw.speed = 2;
        yield return new WaitForSeconds(waitTime);
        subirGanchoDeLaCesta = true;
        LlegadoALaCesta[0] = false;
        Destroy(hpPanel);
    }

    /// <summary>
    /// Called on every physics step while HP is at zero, so the state is written repeatedly.
    /// </summary>
    void LoseWay()
    {
        Player.PlayerState = 2;
    }

    IEnumerator OpenClawType(float waitTime)
    {
        if (Player.PlayerScence != 1)
        {
            AudioManager.Instance.GetNoPlayingAudioClip("游戏音效_天车移动4", AudioManager.audioSouce);
        }
        yield return new WaitForSeconds(waitTime);
        subirGanchoDeLaCesta = true;
        if (!GameObject.FindGameObjectWithTag("hpmanager"))
        {
            hpPanel = GameObject.Instantiate(PanelAllManager.Instance.PanelAll[5]);
        }

    }

    /// <summary>
    /// Opening sets Abrir and clears Cerrar. CerrarClaw does the reverse and also raises the
    /// animator speed to 10.
    /// </summary>
    public void AbrirClaw()
    {
        animatorClaw.SetBool("Abrir", true);
        animatorClaw.SetBool("Cerrar", false);
    }

    public void CerrarClaw()
    {
        // The clip depends on whether PlayerScence is 1.
        if (Player.PlayerScence == 1)
        {
            AudioManager.Instance.GetNoPlayingAudioClip("飞碟吸附", AudioManager.audioSouce);

        }
        else
        {
            AudioManager.Instance.GetNoPlayingAudioClip("游戏音效_爪子抓取", AudioManager.audioSouce);

        }
        animatorClaw.speed = 10;
        animatorClaw.SetBool("Abrir", false);
        animatorClaw.SetBool("Cerrar", true);
    }
    IEnumerator Delayzhuazi(float wTime)
    {
        yield return new WaitForSeconds(wTime);
        AbrirClaw();
    }

    /// <summary>
    /// After wTime seconds, turns all nine claw colliders into triggers, so they no longer
    /// physically push other bodies. Nothing in this class turns them back.
    /// </summary>
    IEnumerator DelayColider(float wTime)
    {
        yield return new WaitForSeconds(wTime);
        ZhuaZiCollider.GetComponent<BoxCollider>().isTrigger = true;
        ZhuaZiCollider1.GetComponent<BoxCollider>().isTrigger = true;
        ZhuaZiCollider2.GetComponent<BoxCollider>().isTrigger = true;
        ZhuaZiCollider3.GetComponent<BoxCollider>().isTrigger = true;
        ZhuaZiCollider4.GetComponent<BoxCollider>().isTrigger = true;
        ZhuaZiCollider5.GetComponent<BoxCollider>().isTrigger = true;
        ZhuaZiCollider6.GetComponent<BoxCollider>().isTrigger = true;
        ZhuaZiCollider7.GetComponent<BoxCollider>().isTrigger = true;
        ZhuaZiCollider8.GetComponent<BoxCollider>().isTrigger = true;

    }
}

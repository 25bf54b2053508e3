/*
 * Drives a claw animation object: an animation event attaches an effect to the claw machine, and
 * Update destroys this object once the GoFly state on the base layer has played through.
 */
using UnityEngine;


/// <summary>
/// 播放抓娃娃动画事件
/// </summary>
public class PlayDonghua : MonoBehaviour {

    private static PlayDonghua m_Instance;
    public static PlayDonghua Instance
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
    public Animator Anmit;
    void Start () {
        Anmit = GetComponent<Animator>();
       
    }

    /// <summary>
    /// 动画事件
    /// </summary>
    public void AnimatorEvent() {
   
        //更换爪子动画特效
        GameObject AnewClaws = GameObject.Find("WAWAJI(Clone)");
        GameObject clawEffect = Object.Instantiate(DateManager.Instance.TexiaoPackage[0]);
        // The position is set before parenting with worldPositionStays false, so these numbers end
        // up as the effect's local offset inside the machine.
        clawEffect.transform.position= new Vector3(-0.1f, 3f, -4.32f);
        clawEffect.transform.SetParent(AnewClaws.transform, false);

    }

    private void Update()
    {
        AnimatorStateInfo info = Anmit.GetCurrentAnimatorStateInfo(0);
        if (info.normalizedTime >= 1.0f && info.IsName("Base Layer.GoFly"))
        {
            OndestroyOb();
        }
    }
    private void OndestroyOb()
    {
        Object.Destroy(gameObject);
    }
}

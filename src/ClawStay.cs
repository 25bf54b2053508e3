/*
 * Publishes the last awakened instance statically and holds public claw-contact fields plus a
 * static iswawaUnderGround flag; nothing here changes them from their defaults.
 */
using UnityEngine;

public class ClawStay : MonoBehaviour
{

    public int touchWawaID;  //记录碰撞到的娃娃的下标
    public  GameObject FeijiWaWa;  //用于存储飞碟里面的贴图对象
    private float wawaPosY;    //娃娃的Y坐标
    public string wawaName;
    public int ColliderNum;  //记录碰撞到的娃娃个数
    private float getWawaTime = 10;
    public static bool iswawaUnderGround;  //娃娃是否掉落地下
    private static ClawStay m_Instance = null;
    public static ClawStay Instance
    {
        get 
        {
            return m_Instance;
        }
    }
    public void Awake()
    {
        m_Instance = this;  //把类的引用赋值给静态变量
    }
}

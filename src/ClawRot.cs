/*
 * Moves the main camera in one of two ways. While isGodView is set, every physics step copies the
 * minimap camera's rotation and horizontal position, at a fixed height of 5.22. RefreshView clears
 * that mode, puts the camera back at the first entry of the position and rotation tables, and
 * resets the shared ScrollCircle direction to 0.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
///控制小地图的旋转功能
/// </summary>
public class ClawRot : MonoBehaviour {
    private static ClawRot m_Instance;
    //小地图机身对象
    public GameObject minimapcamera;
    public bool isGodView = false;
    // 摄像机在Y轴上的旋转速度  
    public float roate_Speed = 100f;
    private float Speed = 0.1f;
    //主视角的坐标和主视角的旋转点
    public List<Vector3> maincameraPosListVect3 = new List<Vector3>() {
       new Vector3(-0.17f, 0f, -24.47f),
       new Vector3(-38.22f, 0f, 7.61f),
       new Vector3(-0.17f, 0f, 42.5f),
       new Vector3(38.22f, 0f, 7.61f)
    };

    public List<Vector3> maincameraRotListVect3 = new List<Vector3>() {
       new Vector3(0, 0, 0),
       new Vector3(0, 90, 0),
       new Vector3(0, 180, 0),
       new Vector3(0, -90, 0)
    };
    public static ClawRot Instance
    {
        get
        {
            return m_Instance;
        }
    }
    private void Awake()
    {
       ClawRot.m_Instance = this;
    }
    void FixedUpdate() {
      
        if (isGodView)//让主摄像机跟小地图摄像机重合位置
        {
            transform.position = new Vector3(minimapcamera.transform.position.x, 5.22f, minimapcamera.transform.position.z);
            transform.rotation = minimapcamera.transform.rotation;
        }
    }
    /// <summary>
    /// 视角归正
    /// </summary>
    public void RefreshView() {
        isGodView = false;

        transform.position = maincameraPosListVect3[0];
        transform.eulerAngles = maincameraRotListVect3[0];
        //方向值改变
        ScrollCircle.camerafangxiang = 0;
    }
}

/*
 * Moves this camera in two phases while a main panel clone and a target exist. First it sweeps
 * toward the target while facing it. Once the sweep is done, isfollowvoer is set, and after a win
 * it moves toward winVect3.
 */
using UnityEngine;

public class FollowTarget : MonoBehaviour
{
	//目标物体
	public GameObject targetObj;
	private static FollowTarget m_Instance;
	private GameObject mainpannelF;
	//保证touch下
	public bool isfollowvoer;
	//抓到物体的视角
	public Vector3 winVect3= new Vector3(-4.46f,-10f,-12.38f);

    //开始的
    public Vector3 startVect3= new Vector3(-1.23f,3.1728f,-24.49f);
	//移动速度
	float speed = 10;
	public static FollowTarget Instance
	{
		get
		{
			return m_Instance;
		}
	}

	void Awake ()
	{
		m_Instance = this;
	}

	void FixedUpdate ()
	{
		// GameObject.Find runs on every physics step, and nothing moves until "MainPanel(Clone)"
		// is present.
		if (GameObject.Find("MainPanel(Clone)") && targetObj) {
            FollowTargetOB();
		}
	}

 //开始阶段 看长图
    private void FollowTargetOB()
    {
        // Translate moves along the camera's own axes. With speed 10 and a 0.02 s step, each
        // descent step is about (0.67, -0.02, 1.0).
        if (!isfollowvoer)
        {

            // Below height 6, the camera pushes forward until z reaches -28, which ends the sweep.
            if (this.transform.position.y <= 6f)
            {
                if (this.transform.position.z >= -28f)
                {
                    this.transform.Translate(new Vector3(0,0,0) * speed * Time.deltaTime);
                    isfollowvoer = true;
                }
                else
                {
                    this.transform.Translate(new Vector3(0,0f, 3f) * speed * Time.deltaTime);
                }
            }
            else
            {

                this.transform.Translate(new Vector3(3.35f, -0.1f, 5f) * speed * Time.deltaTime);

            }
            this.transform.LookAt(targetObj.transform.position);
        }
        else
        {
            if (WinManager.Instance.isgetwawa == true)
            {

                // Steps up to 50 units per second toward the win view, and only while WinManager
                // reports a caught prize.
                gameObject.transform.localPosition = Vector3.MoveTowards(transform.position, winVect3, 50 * Time.deltaTime);
            }
        }
    }


}

using UnityEngine;
using UnityEngine.UI;
using protobuf;



/// <summary>
/// 开始界面
/// </summary>
public class StartView : MonoBehaviour {
    public Button LoginBtn;
    void Awake()
    {
        
    }
	// Use this for initialization
	public void Start () {

        

    }
	

}

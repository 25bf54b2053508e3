using UnityEngine;
using UnityEngine.UI;

public class WorldSpaceCanvas : MonoBehaviour {

	Transform tr;

	/// <summary>
	/// 需要对 canvas的mateial 设置为此
	/// </summary>
	Material _material;

	Material material
	{
		get
		{
			if (_material == null)
			{
				_material = new Material(Graphic.defaultGraphicMaterial);

				//设置模板
				_material.SetInt("unity_GUIZTestMode", 8);
			}
			return _material;
		}
	}

	/// <summary>
	/// 初始化物体的scaling
	/// </summary>
	public float scale = 1;

	void Awake ()
	{
		this.tr = GetComponent<Transform> ();
	}

	// Use this for initialization
	void Start () {

		//普通的ui特效并不支持特效相关的UI,因此我们需要对材质进行一些修改
		SetMaterial ();

	}
	
	// Update is called once per frame
	void LateUpdate () {

		//更新transform以适应相机方向
		UpdateTransform(Camera.main);
	}

	/// <summary>
	///  设置特效ui相关的材质
	/// </summary>
	void SetMaterial()
	{
		//我把所有的相关子UI都放在特效根路径下了，因此一次性我都获取出来
		Graphic[] gs = this.GetComponentsInChildren<Graphic> ();
		for(int i = 0;i < gs.Length;i++)
		{
			gs[i].material = material;
		}
	}

	/// <summary>
	/// 更新物体方向使其适应摄像机
	/// </summary>
	/// <param name="cam">Camera.</param>
	void UpdateTransform(Camera cam)
	{

		if (cam == null)
			return;


		Transform camTr = cam.GetComponent<Transform> ();

		//让canvas和摄像机方向保持一致以确保canvas设置为摄像机模式不会出现问题
		tr.rotation = camTr.rotation;

		//缩放物体大小使其适应摄像机的前进后退
		float distance = scale * Vector3.Dot (tr.position - camTr.position, camTr.forward);
		tr.localScale = new Vector3 (distance, distance, distance);
	}
}

/*
 * Holds a static reference to the most recently awakened instance, so other scripts can reach its
 * minimap camera.
 */
using UnityEngine;



public class FeiDieMinimap : MonoBehaviour
{

	public Camera FeidieMinimap;
	private static FeiDieMinimap m_Instance;

	public static FeiDieMinimap Instance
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

}

/*
 * Holds a static reference to the most recently awakened instance, so other scripts can reach its
 * minimap camera.
 */
using UnityEngine;



public class ClawMinimap : MonoBehaviour
{

	public Camera FeidieMinimap;
	private static ClawMinimap m_Instance;

	public static ClawMinimap Instance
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

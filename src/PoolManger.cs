/*
 * Publishes the last awakened instance statically; HideObj returns an object to PoolControl's
 * pool, parented under this component's transform.
 */
using UnityEngine;

public class PoolManger : MonoBehaviour
{
    private static PoolManger m_Instance;
    public static PoolManger Instance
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
    public void HideObj(GameObject obj)
    {
        PoolControl.Instance.UnSpwan(obj,this.transform);
    }

}

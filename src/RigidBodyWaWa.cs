/*
 * Publishes the last awakened instance statically and caches its Rigidbody in Start, so rigid
 * stays null until Start has run.
 */
using UnityEngine;

public class RigidBodyWaWa : MonoBehaviour
{
    private static RigidBodyWaWa m_Instance;
    public Rigidbody rigid;
    public static RigidBodyWaWa Instance
    {
        get { return m_Instance; }
    }
    public void Awake()
    {
        m_Instance = this;
    }
    public void Start()
    {
        rigid = gameObject.GetComponent<Rigidbody>();
    }
    // Update is called once per frame
    void Update()
    {
    }
}

/*
 * A pool of prefab clones by name. Spawn hands out an inactive clone of the named prefab when the
 * pool holds one, else instantiates the prefab from Prefabs; UnSpwan deactivates a clone and
 * parents it back under the given pool transform for later reuse.
 */
using System.Collections.Generic;
using UnityEngine;

public class PoolControl : MonoBehaviour
{
    private static PoolControl m_Instance;
    public static PoolControl Instance { get { return m_Instance; } }

    public List<GameObject> Prefabs = new List<GameObject>();
    private Dictionary<string, Stack<GameObject>> pool = new Dictionary<string, Stack<GameObject>>();

    void Awake()
    {
        m_Instance = this;
    }

    public GameObject Spawn(string prefabName, Transform parent, bool worldPositionStays)
    {
        GameObject obj = null;
        Stack<GameObject> idle;
        while (obj == null && pool.TryGetValue(prefabName, out idle) && idle.Count > 0)
        {
            obj = idle.Pop();
        }
        if (obj == null)
        {
            obj = Instantiate(Prefabs.Find(p => p.name == prefabName));
        }
        obj.transform.SetParent(parent, worldPositionStays);
        obj.SetActive(true);
        return obj;
    }

    public void UnSpwan(GameObject obj, Transform parent)
    {
        obj.SetActive(false);
        obj.transform.SetParent(parent, false);
        string prefabName = obj.name.Replace("(Clone)", "");
        if (!pool.ContainsKey(prefabName))
        {
            pool.Add(prefabName, new Stack<GameObject>());
        }
        pool[prefabName].Push(obj);
    }
}

/*
 * Exposes a read-only static Instance backed by the private m_Instance field.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoginText : MonoBehaviour
{

    private static LoginText m_Instance;

    public static LoginText Instance
    {
        get
        {
            return m_Instance;
        }
    }
}

/*
 * Builds the saved-address list at start: one OldAdress prefab per address held in
 * Ordermanagement, filled from its parallel lists by the same index, after which those lists are
 * emptied. Ordermanagement must have received the address query reply first, and a second call
 * without a new reply builds nothing.
 */
using UnityEngine;
using UnityEngine.UI;
public class GreatAdressItem : MonoBehaviour
{
    private static GreatAdressItem m_Instance;

    public static GreatAdressItem Instance
    {
        get
        {
            return m_Instance;
        }
    }
    public Transform AddressContent;
    private AddAdress addAdress;
    private void Awake()
    {
        m_Instance = this;
    }
    // Use this for initialization
    void Start () {
        ORCreatAdress();
    }
    /// <summary>
    /// 创建已有地址的预制体并赋值，创建后清空Ordermanagement.Instance中各列表的信息
    /// </summary>
    public void ORCreatAdress() {
        GameObject OldAdressObj = Resources.Load<GameObject>("Prefab/OldAdress");
        // ORNameCount sets the count and the other four lists are read at the same index; this
        // holds because Ordermanagement fills all five from one reply.
        for (int i = 0; i < Ordermanagement.Instance.ORNameCount.Count; i++)
        {
            GameObject OldAdress = Object.Instantiate(OldAdressObj);
            OldAdress.name = i.ToString();
            // Passing false keeps the prefab's local layout values instead of preserving its world
            // position.
            OldAdress.transform.SetParent(AddressContent, false);
            addAdress = OldAdress.GetComponent<AddAdress>();
            addAdress.NameText.text = Ordermanagement.Instance.ORNameCount[i];
            addAdress.PhoneText.text = Ordermanagement.Instance.ORPhoneCount[i];
            addAdress.AddressText.text = Ordermanagement.Instance.ORAdressCount[i];
            addAdress.AdressId.text = Ordermanagement.Instance.AdressId[i].ToString();
            // Only a flag of exactly 1 marks the default address.
            if (Ordermanagement.Instance.ORDefeatCount[i] == 1)
            {
                addAdress.MorenToggle.isOn = true;
            }
            else
            {
                addAdress.MorenToggle.isOn = false;
            }
                
            
        }

        Ordermanagement.Instance.ORNameCount.Clear();
        Ordermanagement.Instance.ORPhoneCount.Clear();
        Ordermanagement.Instance.ORAdressCount.Clear();
        Ordermanagement.Instance.ORDefeatCount.Clear();
        Ordermanagement.Instance.AdressId.Clear();
    }
}

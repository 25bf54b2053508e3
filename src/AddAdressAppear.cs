/*
 * Holds the three text fields that AddAdress fills in for display, and on confirm replaces itself
 * with a new AddAddressPanel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AddAdressAppear : MonoBehaviour
{
    //反显填写进入的三个参数
    public Text NameT, PhoneT, AdressT;

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// 在填写地址界面填写地址
    /// </summary>
    public void EnterAddressPanel()
    {

        Destroy(this.gameObject);
        Tools.CreatUIPanel(PanelType.AddAddressPanel);

    }


}

/*
 * Stands for one saved address row. DeleteGame removes the row and asks the server to delete the
 * address whose id AdressId shows. TempMessage copies the row's name, phone and address into
 * static Player fields, closes any AddAddressPanel clone, and opens an AdressAppear prefab under
 * AddAdressGameObject showing those values.
 */
using UnityEngine;
using UnityEngine.UI;

public class AddAdress : MonoBehaviour
{
    public Button DeteBTN;
    public Text NameText, PhoneText, AddressText;
    public Toggle MorenToggle;
    public Text AdressId;
    AddAdressAppear addAdressAppear;

    /// <summary>
    /// 销毁自己
    /// </summary>
    public void DeleteGame()
    {
        Destroy(this.gameObject);
        // Destroy is deferred to the end of the frame, so AdressId is still readable here;
        // int.Parse throws on text that is not an integer.
        MessageManager.Instance.MSG_C2S_DeleteAddress(int.Parse(AdressId.text));
        Debug.LogError("当前的地址ID"+AdressId.text);
    }


    /// <summary>
    /// 点击修改地址的时候需要保留数据
    /// </summary>
    public void TempMessage()
    {
        Player.TempName = NameText.text;
        Player.TempPhone = PhoneText.text;
        Player.TempAdress = AddressText.text;

        GameObject ShaderGam = GameObject.Find("AddAdressGameObject");
        GameObject DisObj = GameObject.Find("AddAddressPanel(Clone)");
        Destroy(DisObj);
        //点击修改地址。
        GameObject _AdressAppear = Instantiate(Resources.Load<GameObject>("Prefab/AdressAppear"));
        _AdressAppear.transform.SetParent(ShaderGam.transform, false);
        addAdressAppear = _AdressAppear.GetComponent<AddAdressAppear>();
        addAdressAppear.NameT.text = Player.TempName;
        addAdressAppear.PhoneT.text = Player.TempPhone;
        addAdressAppear.AdressT.text = Player.TempAdress;
    }
}

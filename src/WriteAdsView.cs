/*
 * Saves a new delivery address from three input fields. SSSSOnClick checks, in order, that no
 * field is empty, that the phone number matches the mobile pattern, and that the address is not
 * already in Ordermanagement.ORAdressCount. It then sends the address with the default flag taken
 * from AddressToggle. Every outcome shows a tip in AdressImage, which AdressDisAppear hides three
 * seconds later.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using UnityEngine.UI;

/// <summary>
/// 添加新地址
/// </summary>
public class WriteAdsView : MonoBehaviour
{

    
    private static WriteAdsView m_Instance;

    public static WriteAdsView Instance
    {
        get
        {
            return m_Instance;
        }
    }
    public InputField ResevceInputField;//收件人
    public InputField PhoneInputField;//电话
    public InputField CityInputField;//城市

    Button BackBtn;
    public Toggle AddressToggle;
    bool ISSend;
    public static int ListCount;
    public GameObject AdressImage;
    public Text AderssText;
    private void Awake()
    {
        m_Instance = this;
    }
    /// <summary>
    /// 保存地址信息
    /// </summary>
    public void SSSSOnClick()
    {
        // All three fields must be non-empty; otherwise the empty-field tip is shown.
        if (ResevceInputField.text != string.Empty && PhoneInputField.text != string.Empty && CityInputField.text != string.Empty)
        {


            bool reg = IsHandset(PhoneInputField.text);
            if (!reg)
            {
                AdressImage.SetActive(true);//打开提示
                AdressMessage("手机号码或地址格式错误");
                Invoke("AdressDisAppear", 3);
            }
            else
            {
                // The duplicate check is an exact, case-sensitive string match against the cached
                // addresses.
                if (!Ordermanagement.Instance.ORAdressCount.Contains(CityInputField.text))
                {
                    if (AddressToggle.isOn)
                    {
                        MessageManager.Instance.C2S_Backstage(1, ResevceInputField.text, PhoneInputField.text, CityInputField.text, -1, 0);

                    }
                    else
                    {
                        MessageManager.Instance.C2S_Backstage(0, ResevceInputField.text, PhoneInputField.text, CityInputField.text, -1, 0);

                    }
                    ISSend = true;
                    AdressImage.SetActive(true);//打开提示
                    // Success is shown as soon as the request is sent, before any server reply
                    // arrives.
                    AdressMessage("保存成功");
                    Invoke("AdressDisAppear", 3);
                }
                else
                {
                    AdressImage.SetActive(true);//打开提示
                    AdressMessage("当前地址已经存在");
                    Invoke("AdressDisAppear", 3);
                }
            }
        }
        else
        {
            AdressImage.SetActive(true);//打开提示
            AdressMessage("当前账号为空");
            Invoke("AdressDisAppear", 3);
        }
    }



    /// <summary>
    /// 正则表达式，判断手机号码是否正确,匹对11位电话号码
    /// </summary>
    /// <param name="str_handset"></param>
    /// <returns></returns>
    public bool IsHandset(string str_handset)
    {

        // Requires 11 digits: a 1, then 3, 4, 5, 7, 8 or 9, then nine more digits. 13812345678
        // passes, 12812345678 fails on the second digit, and a 10-digit number fails on length.
        return System.Text.RegularExpressions.Regex.IsMatch(str_handset, @"^1[345789]\d{9}$");
    }


    void AdressMessage(string tips) {
        AderssText.text = tips;
    }
    void AdressDisAppear() {
        AdressImage.SetActive(false);
    }

}

/*
 * Backs one diamond-pack button. Awake finds the price, DiomandNumber and Image children, wires
 * the Button on the Image child to Buy and fetches the current Android activity. StoreInfo then
 * fills in the texts and Payprice. Buy passes the diamond text and Payprice to the activity's Java
 * pay method.
 */
using UnityEngine;
using UnityEngine.UI;

public class Infos : MonoBehaviour  //每一个充值按钮上会挂载
{
    private Text diomandNumber;
    private Text price;
    private Image image;
    private Button BuyButton;
    private string payprice;
    private static Infos m_Instance;
    private AndroidJavaClass jc;
    private AndroidJavaObject jo;
    public Text Price
    {
        get
        {
            return price;
        }
        set
        {
            price = value;
        }
    }
    public Text DiomandNumber
    {
        get
        {
            return diomandNumber;
        }
        set
        {
            diomandNumber = value;
        }
    }
    public Image Image
    {
        get
        {
            return image;
        }
        set
        {
            image = value;
        }
    }
    /// <summary>
    /// Each Awake overwrites this, so it points at the most recently created item; StoreInfo relies
    /// on that when it fills each new button.
    /// </summary>
    public static Infos Instance
    {
        get
        {
            return m_Instance;
        }
    }
  
    public string Payprice
    {
        get
        {
            return payprice;
        }
        set
        {
            payprice = value;
        }
    }
    private void Awake()
    {
        m_Instance = this;
        Price = transform.Find("price").GetComponent<Text>();
        DiomandNumber = transform.Find("DiomandNumber").GetComponent<Text>();
        Image = transform.Find("Image").GetComponent<Image>();
        BuyButton = transform.Find("Image").GetComponent<Button>();
        BuyButton.onClick.AddListener(Buy);
        // currentActivity is read from the UnityPlayer Java class and kept in jo for Buy.
        jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
    }
    public void Buy()
    {
        Debug.LogError("所购买的商品价格为" + price.text);
        Debug.LogError("所购买的商品数量为" + diomandNumber.text);
        jo.Call("pay", diomandNumber.text, payprice);
    }
}

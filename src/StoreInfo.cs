/*
 * Fills the diamond store: zuanshionClick creates six pack buttons under parentTransForm and sets
 * each one's image, price, diamond count and pay price from parallel arrays.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreInfo : MonoBehaviour  //点击创建充值界面分配数值展示
{
    public GameObject zuanshiitem;
    public Transform parentTransForm;
    public GameObject CoinExchangeImage;
    public Text CtEXT;
    /// <summary>
    /// The three arrays line up by index, and the loop reads indices 1 to 6; index 1, for example,
    /// gives price 10, 100 diamonds and pay price "10".
    /// </summary>
    private int[] zhuanshiprices = new int[] { 0, 10, 30, 68, 128, 268, 648,7,8,9 };
    private int[] DiomandNum = new int[] { 0,100,320,740,1480,3180,7680,7,8,9};
    private string[] payprices = new string[] { 0.ToString(),10.ToString(),30.ToString(),
        68.ToString(),128.ToString(),268.ToString(),648.ToString(),7.ToString(),8.ToString(),9.ToString()};
    private static StoreInfo m_Instance;
    public static StoreInfo Instance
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
    public void zuanshionClick()
    {
        for (int i = 1; i < 7; i++)
        {
            // Instantiate runs the new item's Awake at once, so Infos.Instance below already
            // refers to this copy; its image comes from RechangeImage[i-1].
            Instantiate(zuanshiitem, parentTransForm);
            Infos.Instance.Image.sprite = DateManager.Instance.RechangeImage[i-1];
            Infos.Instance.Price.text = zhuanshiprices[i].ToString();
            Infos.Instance.DiomandNumber.text = DiomandNum[i].ToString();
            Infos.Instance.Payprice = payprices[i];
        }
    }
    public void MessageAppear(string Message)
    {
        CtEXT.text = Message;
    }
}

/*
 * After 1.5 seconds, hides four images, shows Result and renders number as four zero-padded
 * digits. Each digit's sprite is loaded from Resources under image/.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class imga : MonoBehaviour {
    public  GameObject im1, im2, im3, im4, Result;
    public  int number;
    List<Image> Images=new List<Image>();
    string price;
    // Use this for initialization
    void Start () {
        Invoke("stop",1.5f);

    }
    void stop()
    {
        im1.SetActive(false);
        im2.SetActive(false);
        im3.SetActive(false);
        im4.SetActive(false);

        Result.SetActive(true);
        // Pads to four characters. For example, 7 becomes 0007, 42 becomes 0042 and 1234 stays
        // 1234.
        if (number < 10)
        {
            price = "000" + number.ToString();
        }
        if (number<100&&number>=10)
        {
            price = "00"+number.ToString();
        }
        if (number < 1000&&number>=100)
        {
            price = "0" + number.ToString();
        }
        if (number >= 1000)
        {
            price = number.ToString();
        }
        char[] digits = price.ToCharArray();
        foreach (Transform tr in Result.transform)
        {
            Images.Add(tr.transform.GetComponent<Image>());
        }
        // The i-th Image child of Result shows the i-th digit. Its sprite is named by that digit
        // character.
        for (int i = 0; i < Images.Count; i++)
        {
         Sprite digit = Resources.Load("image/" + digits[i], typeof(Sprite)) as Sprite;

          Images[i].overrideSprite = digit;
        }
    }
}

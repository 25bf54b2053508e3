/*
 * Fades its Image in once, keeping the original RGB: starting from alpha 0, alpha rises by 10/255
 * every 0.1 s until it reaches at least 0.5.
 */
using System.Collections;
using UnityEngine;

public class StartImg : MonoBehaviour {
    void Start () {
        StartCoroutine(startImg());
    }
    IEnumerator startImg()
    {
        Color cl = gameObject.GetComponent<UnityEngine.UI.Image>().color;
        float colorN = 0;
        while (true)
        {
            yield return new WaitForSeconds(0.1f);
            // After 12 steps alpha is 120/255, about 0.47; step 13 gives about 0.51 and ends the
            // loop, roughly 1.3 s in.
            colorN += 10;
            gameObject.GetComponent<UnityEngine.UI.Image>().color = new Color(cl.r, cl.g, cl.b, colorN / 255);
            if (gameObject.GetComponent<UnityEngine.UI.Image>().color.a >= 0.5f)
            {
                break;
            }
        }
    }
}

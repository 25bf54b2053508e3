/*
 * Fades this object's Image in by raising its alpha by 10/255 every 0.1 seconds while keeping its
 * colour; the starting alpha is ignored, and the loop stops after 26 steps (260/255), about 2.6
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BlackBG : MonoBehaviour {

	// Use this for initialization
	void Start () {
        StartCoroutine(BlackBGS());
    }
	IEnumerator BlackBGS() {
        Color cl = this.gameObject.GetComponent<Image>().color;
        float num = 0;
        while (true)
        {
            yield return new WaitForSeconds(0.1f);

            num += 10;
            this.gameObject.GetComponent<Image>().color = new Color(cl.r, cl.g, cl.b, num / 255);
            if (this.gameObject.GetComponent<Image>().color.a >= 1)
            {
                break;
            }
        }
    }
}

/*
 * Shows the daily login reward panel: Start reads the login day count from DateManager, and InitP
 * picks the button sprite, coin amount and tip sprite for that day. GetAward sends the claim to
 * the server and locks the button, Back closes the panel, and CheckBtn toggles a check mark.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ActivityP : MonoBehaviour {

    public Image btn;
    public Sprite[] btnSprites;
    public Text coin;
    public Image tips;
    public Sprite[] tipsSprite;
    /// <summary>
    /// Coin reward per login day, indexed from zero, so day 1 pays 100 and days 6 and 7 pay 50.
    /// </summary>
    public List<int> coinCount = new List<int> {
        100,
        90,
        80,
        70,
        60,
        50,
        50
    };
    public Image check;

    private int LoginDays;
    private int checkState = 0;
	
	void Start () {
        LoginDays = DateManager.loginDays;
        InitP();
	}

    public void InitP()
    {
        // A value of 1 means today's reward is already claimed, so the locked button and the entry
        // at LoginDays - 2 are shown. For example, LoginDays 3 gives coinCount[1], which is 90.
        // This branch needs LoginDays from 2 to 8, and the other branch needs 1 to 7.
        if (DateManager.Instance.IsActivityP == 1)
        {
            btn.sprite = btnSprites[1];
            btn.raycastTarget = false;
            coin.text = coinCount[LoginDays - 2] .ToString();
            tips.sprite = tipsSprite[LoginDays - 2];
        }
        else
        {
            btn.sprite = btnSprites[0];
            btn.raycastTarget = true;
            coin.text = coinCount[LoginDays - 1].ToString();
            tips.sprite = tipsSprite[LoginDays - 1];
        }
    }

    public void GetAward()
    {
        MessageManager.Instance.MSG_C2S_LoginActivity();
        // The button locks as soon as the request is sent; it does not wait for a server reply.
        btn.sprite = btnSprites[1];
        btn.raycastTarget = false;
    }
    public void Back()
    {
        Destroy(this.gameObject);
    }

    public void CheckBtn()
    {
        // checkState alternates between 0 and 1 on each click.
        if(checkState == 0)
        {
            check.enabled = true;
            checkState = 1;
        }
        else
        {
            check.enabled = false;
            checkState = 0;
        }

        IntergralAppear.Instance.isTipActivityP = !check.enabled;
    }

}

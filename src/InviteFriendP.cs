/*
 * Runs the invite-friend panel: Start shows the player's own code from DateManager, buttons open
 * or close the code-entry and invite-record subpanels, and Submit sends the typed friend code to
 * the server through MessageManager. Share hides the share button and starts a coroutine that
 * grabs the screen at the end of the frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;

public class InviteFriendP : MonoBehaviour
{
    public Text mycode;

    public Text getCode;

    public GameObject InputCodeP;
    public GameObject InviteRecordP;
    //界面上的
    public Text InviteMoney;
    public Text InviteEnum;

    public GameObject shareBtn;

    void Start()
    {
        mycode.text = DateManager.Instance.InviteCode;
    }


    public void HideSelf()
    {
        Destroy(gameObject);
    }


    public void Copy()
    {
        TextEditor te = new TextEditor();
        // Putting the code into a TextEditor and focusing it selects the whole text, so Copy puts
        // all of it on the system clipboard.
        te.content = new GUIContent(mycode.text);
        te.OnFocus();
        te.Copy();
    }

    void InitInviteRecordP()
    {
        InviteMoney.text = DateManager.Instance.InviteMoney.ToString();
        InviteEnum.text = DateManager.Instance.invitenum.ToString();
    }

    public void HideInviteRecordP()
    {
        InviteRecordP.SetActive(false);
    }

    public void CheckRecord()
    {
        InviteRecordP.SetActive(true);
        // The record values are read from DateManager each time the panel opens, so they show the
        // current counts.
        InitInviteRecordP();
    }

    public void Share()
    {
        shareBtn.SetActive(false);
        ShareWithNative();
    }

    public void EnterYourCode()
    {
        // When isinvite is 1, the entry panel is never opened.
        if (DateManager.Instance.isinvite == 1) return; 
        InputCodeP.SetActive(true);
        
    }

    public void HideInputCodeP()
    {
        InputCodeP.SetActive(false);
    }

    public void Submit()
    {
        MessageManager.Instance.MSG_C2S_Invitecode(getCode.text);
    }


    void OnShareSuccess(string platform)
    {
        shareBtn.SetActive(true);
    }

    void OnShareCancel(string platform)
    {
        shareBtn.SetActive(true);
    }

    public void ShareWithNative()
    {
        StartCoroutine(TakeScreenshot());
    }

    IEnumerator TakeScreenshot()
    {
        // Waiting for the end of the frame lets ReadPixels copy the fully rendered screen, and the
        // share button switched off earlier in the frame is not in it.
        yield return new WaitForEndOfFrame();

        int width = Screen.width;
        int height = Screen.height;

        Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);

        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        tex.Apply();
        Destroy(tex);
    }
}

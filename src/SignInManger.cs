/*
 * Shows a seven-day sign-in calendar from the server's reply. Start builds one slot per item image
 * and at once sends a sign-in request through SignInTwo. MSG_Sign copies the day flags, stores the
 * bean total on success and refreshes the integral display. InitaPanel then swaps in the image for
 * each signed day.
 */
using System.Collections.Generic;
using UnityEngine;
using protobuf;
using UnityEngine.UI;
public class SignInManger : MonoBehaviour {
    public Image[] itemimage;
    public Sprite[] SignInSucesssprite;
    public Button signbutton;
    public GameObject signingm;
    public static bool isshowsignsucesspanel = false;
    public int issuccess;
    private List<int> everysignmessage;


    void OnEnable () {
        MessageManager.Instance.Action_MSG_S2C_sign += MSG_Sign;
    }

    // Use this for initialization
    void Start () {
        // One zero per itemimage. MSG_Sign writes indexes 0 to 6, so at least seven images are
        // needed.
        everysignmessage = new List<int>();
        for (int i = 0; i < itemimage.Length; i++)
        {
            everysignmessage.Add(0);
        }
        SignInTwo();
    }
    public void SignInOne()
    {
        AudioManager.Instance.GetAudioClip("Enter", AudioManager.audioSouce);
    }
    public void SignInTwo()
    {
        isshowsignsucesspanel = true;
        MessageManager.Instance.MSG_C2S_Sign();
    }
    private void MSG_Sign(S2C_UserSignIn signresult)
    {
        issuccess = signresult.SignInResult.issuccess;
        everysignmessage[0] = signresult.signinday.FirstDay;
        everysignmessage[1] = signresult.signinday.SecondDay;
        everysignmessage[2] = signresult.signinday.ThirdDay;
        everysignmessage[3] = signresult.signinday.FourthDay;
        everysignmessage[4] = signresult.signinday.FifthDay;
        everysignmessage[5] = signresult.signinday.SixthDay;
        everysignmessage[6] = signresult.signinday.SeventhDay;

        int bean = signresult.money;


        string error = signresult.SignInResult.errormessage;
        if (issuccess == 1)
        {

            DateManager.bean = bean;
            IntergralAppear.Instance.MainIntegral();
            // SignInTwo sets this flag before sending, so a successful reply to its request
            // disables the button. The button stays usable only if the flag is false when the
            // reply arrives.
            if (isshowsignsucesspanel == true)
            {
                InitaPanel();
                signbutton.interactable = false;
            }
            else
            {
                InitaPanel();
                signbutton.interactable = true;
            }
        }
        else
        {
            // On failure, the calendar is still drawn from the reply's day flags and the button is
            // disabled.
            InitaPanel();
            signbutton.interactable = false;
        
        }

    }
    private void InitaPanel()
    {

        for (int i = 0; i < everysignmessage.Count; i++)
        {
            // A day flag of 1 swaps in the signed sprite at the same index. Any other value leaves
            // the image as it is.
            if (everysignmessage[i] == 1)
            {
                itemimage[i].sprite = SignInSucesssprite[i];
            }
        }
    }
    public void Back()
    {
    }

    void OnDisable()
    {
        MessageManager.Instance.Action_MSG_S2C_sign -= MSG_Sign;
    }

}

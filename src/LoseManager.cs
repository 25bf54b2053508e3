/*
 * Detects the claw entering this trigger and, after 3.5 seconds, ends the round as a loss unless
 * the player state has meanwhile changed to 0 or 1. A loss shows the LoseP panel once, plays the
 * fail sound and one of three random voices, resets the state to 0 and reports a record with
 * result 0.
 */
using UnityEngine;
using System.Collections;

public class LoseManager : MonoBehaviour {

    /// <summary>
    /// 判断输赢
    /// </summary>
    /// <param name="collider"></param>
    void OnTriggerEnter(Collider collider)
    {
        // The lowercase claw tag always counts; the capitalised Claw tag counts only in
        // PlayerState 2.
        if (collider.tag == "claw" || (collider.tag == "Claw"&& Player.PlayerState == 2 ))
        {            
            StartCoroutine(CheckWinorLose());
        }
    }



    IEnumerator CheckWinorLose()
    {
        yield return new WaitForSeconds(3.5f);

        // The delay gives other code time to change PlayerState; states 0 and 1 cancel the loss.
        if (Player.PlayerState != 1 && Player.PlayerState != 0)
        {
            // If either panel already exists the result has been shown, so only the state reset
            // and the record report run again.
            if (GameObject.Find("WinP(Clone)" ) == null && GameObject.Find("LoseP(Clone)") == null)
            {
                StartCoroutine(MainCreateCam.Instance.PanleRun(false, true, "LoseP", 0.1f));
                // Audio2's clip is cleared before PlayClawAudio assigns the Fail clip to it.
                GameObject.Find("Audio2").GetComponent<AudioSource>().clip = null;
                AudioManager.Instance.PlayClawAudio("Fail", GameObject.Find("Audio2").GetComponent<AudioSource>());


                //播放声音
                int randomfail = Random.Range(0, 3);

                // Random.Range with int arguments excludes the upper bound, so the values 0, 1 and
                // 2 each pick one voice.
                if (randomfail == 0)
                {
                    AudioManager.Instance.GetAudioClip("voice3", AudioManager.Instance.Audio2);
                }
                else if (randomfail == 1)
                {
                    AudioManager.Instance.GetAudioClip("voice4", AudioManager.Instance.Audio2);
                }
                else if (randomfail == 2)
                {
                    AudioManager.Instance.GetAudioClip("voice5", AudioManager.Instance.Audio2);
                }
            }
        
            ClawStay.iswawaUnderGround = false;
            Player.PlayerState = 0;

            // An empty HP slider also clears Istartgame, so no new round counts as started.
            if (MainCreateCam.Instance.HPSlider.value <= 0)
            {
                StartManager.Istartgame = false;
            }


            MessageManager.Instance.MSG_C2S_Catchrecordsave(Player.PlayerScence, Player.PlayerWaWaType, 0);

        }


    }



}
